/*
 * Pulls the fields of a Taobao item page out of its HTML with regular expressions and fills a
 * TaobaoProductDetail. GetProduct stores the page text in _text and then calls each extractor in
 * turn. Every extractor reads that shared field, so calling one directly before GetProduct
 * searches the empty string and returns its default. Most extractors try several patterns in a
 * fixed order and keep the first match, falling back to "", 0, DateTime.MinValue or
 * DateTime.MaxValue when nothing matches. GetVisits is the one method here that takes its own text
 * and makes a network request, through the proxy given to the constructor.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using FentaZa.Common;

namespace FentaZa.Taobao.Common
{
    /// <summary>
    /// 宝贝详细信息提取类
    /// </summary>
    public class TaobaoProductDetailHelper
    {
        /// <summary>
        /// Proxy handed to WebCrawler.TryDownload in GetVisits; it is stored exactly as given, so a
        /// null proxy is passed on as null.
        /// </summary>
        private System.Net.IWebProxy _proxy;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="proxy">代理</param>
        public TaobaoProductDetailHelper(System.Net.IWebProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// Page HTML shared by every extractor and replaced on each GetProduct call, so concurrent
        /// GetProduct calls on one instance would read each other's text.
        /// </summary>
        private string _text = "";

        /// <summary>
        /// 根据页面内容抓取商品
        /// </summary>
        /// <param name="text">页面内容</param>
        public TaobaoProductDetail GetProduct(string text)
        {
            // This has to be set before any extractor runs, because each extractor matches against
            // _text rather than taking a parameter.
            _text = text;
            TaobaoProductDetail obj = new TaobaoProductDetail();
            obj.ProductID = GetProductID();
            obj.ItemNumID = GetItemNumID();
            obj.SellerID = GetSellerID();
            obj.SellerName = GetSellerName();
            obj.Location = GetLocation();
            obj.ImgUrl = GetImgUrl();
            obj.SellerRate = GetSellerRate();
            obj.ProductName = GetProductName();
            obj.Price = GetPrice();
            obj.SoldCount = GetSoldCount();
            obj.TotalSoldCount = GetTotalSoldCount();
            obj.Favorite = GetFavorite();
            obj.StartTime = GetStartTime();
            obj.EndTime = GetEndTime();
            // GetMarkPoint writes Mark1 to Mark3 directly into obj instead of returning a value.
            // It leaves them untouched when fewer than three scores are found.
            GetMarkPoint(obj);
            obj.GoodRate = GetGoodRate();
            obj.Service = GetService();
            obj.BuyerListUrl = GetBuyerListUrl();
            return obj;
        }

        /// <summary>
        /// 获取宝贝Id
        /// </summary>
        public string GetProductID()
        {
            // Tries the hidden item_id form field first, then a JSON-style "itemId":"…" pair. Only
            // digits are captured, and the result is "" when neither pattern is present.
            string id = "";
            string pattern = @"<input type=""hidden"" name=""item_id"" value=""(\d+)"" />";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
            if (match.Success)
            {
                id = match.Groups[1].Value;
            }
            else
            {
                pattern = "\"itemId\":\"(\\d+)\"";
                match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    id = match.Groups[1].Value;
                }
            }
            return id;
        }

        /// <summary>
        /// 获取宝贝数字Id
        /// </summary>
        public string GetItemNumID()
        {
            string id = "";
            string pattern = @"<input type=""hidden"" name=""item_id_num"" value=""(\d+)"" />";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
            if (match.Success)
            {
                id = match.Groups[1].Value;
            }
            else
            {
                // Matches an unquoted itemId key as written in script object literals, e.g.
                // itemId:"123". The next pattern matches the quoted JSON form "itemId":"123". The
                // hidden item_id_num field takes precedence over both.
                pattern = "itemId:\"(\\d+)\"";
                match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    id = match.Groups[1].Value;
                }
                else
                {
                    pattern = "\"itemId\":\"(\\d+)\"";
                    match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        id = match.Groups[1].Value;
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// 获取卖家Id
        /// </summary>
        public string GetSellerID()
        {
            string id = "";
            // Sources are tried in this order: the data-sellerid attribute, then sellerId=digits,
            // then userNumId=digits. The first hit wins, and the result is "" if none match.
            string pattern = "data-sellerid=\"(\\d+)\"";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
            if (match.Success)
            {
                id = match.Groups[1].Value;
            }
            else
            {
                pattern = @"sellerId=(\d+)";
                match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
                if (match.Success)
                {
                    id = match.Groups[1].Value;
                }
                else
                {
                    pattern = @"userNumId=(\d+)";
                    match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
                    if (match.Success)
                    {
                        id = UrlHelper.UrlDecode(match.Groups[1].Value, System.Text.UTF8Encoding.UTF8);
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// 卖家名称
        /// </summary>
        public string GetSellerName()
        {
            string name = "";
            // Sources in order are sellerNick in script, the "掌柜：" link text, the J_WangWang
            // data-nick attribute (whose %-escapes are decoded as UTF-8), and then the hidden
            // seller_nickname field. Each lazy group stops at the first closing delimiter.
            string pattern = "sellerNick:\"(.*?)\"";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
            if (match.Success)
            {
                name = match.Groups[1].Value;
            }
            else
            {
                // With Singleline the lazy group can span line breaks, so the name includes any
                // markup between "掌柜：" and the first following </a>.
                pattern = "掌柜：(.*?)</a>";
                match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
                if (match.Success)
                {
                    name = match.Groups[1].Value;
                }
                else
                {
                    pattern = "<span class=\"J_WangWang wangwang\" data-nick=\"(.*?)\"";
                    match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
                    if (match.Success)
                    {
                        name = UrlHelper.UrlDecode(match.Groups[1].Value, System.Text.UTF8Encoding.UTF8);
                    }
                    else
                    {
                        pattern = "<input type=\"hidden\" name=\"seller_nickname\" value=\"(.*?)\" />";
                        match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
                        if (match.Success)
                        {
                            name = match.Groups[1].Value;
                        }
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// 所在地区
        /// </summary>
        public string GetLocation()
        {
            string area = "";
            // The captured text cannot contain angle brackets. A location wrapped in further tags
            // inside <em> therefore does not match, and "" is returned.
            string pattern = "<li><span>所在地区：</span><em>([^<>]*?)</em></li>";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
            if (match.Success)
            {
                area = match.Groups[1].Value;
            }
            return area;
        }

        /// <summary>
        /// 商品图片
        /// </summary>
        public string GetImgUrl()
        {
            string src ="";
            //<img id="J_ImgBooth" data-src="http://img04.taobaocdn.com/bao/uploaded/i4/T1kKEiXn8xXXanuW.a_085608.jpg_sum.jpg" alt="【
            string pattern = "<img id=\"J_ImgBooth\" data-src=\"(.*?)\" ";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
            if (match.Success)
            {
                src = match.Groups[1].Value;
            }
            return src;
        }

        /// <summary>
        /// 卖家信誉
        /// </summary>
        public int GetSellerRate()
        {
            int rate = 0;
            // Only a rate link whose path carries exactly 32 hex digits qualifies, and the number
            // inside its span becomes the rate. A digit string beyond Int32 range makes
            // Convert.ToInt32 throw OverflowException.
            string pattern = "卖家信用：.*?<a href=\"http://rate\\.taobao\\.com/user-rate-[0-9a-f]{32}.*?\"><span[^<>]*?>(\\d+)</span></a>";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
            if (match.Success)
            {
                rate = Convert.ToInt32(match.Groups[1].Value);
            }
            return rate;
        }

        /// <summary>
        /// 商品名
        /// </summary>
        public string GetProductName()
        {
            string title = "";
            // Takes the first "title":"…" pair anywhere in the page, so an earlier JSON title wins
            // over the heading. The value is trimmed but not unescaped.
            string pattern = "\"title\":\"(.*?)\"";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success)
            {
                title = match.Groups[1].Value.Trim();
            }
            else
            {
                pattern = "<h3 class=\"tb-item-title\">(.*?)</h3>";
                match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success)
                {
                    title = match.Groups[1].Value.Trim();
                }
                else
                {
                    pattern = "<input type=\"hidden\" name=\"title\" value=\"(.*?)\" />";
                    match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (match.Success)
                    {
                        title = match.Groups[1].Value.Trim();
                    }
                }
            }
            return title;
        }

        /// <summary>
        /// 获取宝贝价格
        /// </summary>
        public decimal GetPrice()
        {
            decimal price = 0.0M;

            // Patterns are tried in list order and the first match wins. Each one requires exactly
            // two decimals and skips any range tail, so "<strong id=\"J_StrPrice\">99.00 -
            // 120.00</strong>" yields 99.00. The result is 0 when no pattern matches.
            StringCollection strList = new StringCollection();
            strList.Add(@"<strong id=""J_StrPrice""\s?>\s*?(\d+\.\d{2})[\d\.\s\-]*?</strong>");//淘宝详情信息页正则
            strList.Add(@"<del id=""J_StrPrice""\s?>\s*?(\d+\.\d{2})[\d\.\s\-]*?</del>");//淘宝详情信息页正则
            strList.Add("<em class=\"tb-rmb-num\"\\s?>\\s*?(\\d+\\.\\d{2})[\\d\\.\\s\\-]*?</em>");//<em class="tb-rmb-num">195.00</em>
            strList.Add("<em class=\"tb-rmb-num\"\\s?>\\s*?(\\d+\\.\\d{2})[\\d\\.\\s\\-]*?</em>");//<em class="tb-rmb-num"> 0.00</em>
            strList.Add("<strong class=\"J_originalPrice\"\\s?>\\s*?(\\d+\\.\\d{2})[\\d\\.\\s\\-]*?</strong>");//<strong class="J_originalPrice"> 0.00</strong>

            foreach (string str in strList)
            {
                Match match = Regex.Match(_text, str, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success)
                {
                    // InvariantCulture keeps "." as the decimal separator whatever the machine's
                    // locale is.
                    price = Math.Round(Convert.ToDecimal(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture), 2);
                    break;
                }
            }
            return price;
        }

        /// <summary>
        /// 获取宝贝成交笔数
        /// </summary>
        public int GetSoldCount()
        {
            int count = 0;
            // Requires "成交记录(" with no space before the parenthesis. GetTotalSoldCount accepts one
            // optional space and has an extra fallback, so the two methods can give different
            // results for the same page.
            string pattern = @"成交记录\(<em>(\d+)</em>件\)";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
            if (match.Success)
            {
                count = Convert.ToInt32(match.Groups[1].Value);
            }
            return count;
        }

        public int GetTotalSoldCount()
        {
            int count = 0;
            string pattern = @"成交记录\s?\(<em>(\d+)</em>件\)";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success)
            {
                count = Convert.ToInt32(match.Groups[1].Value);
            }
            else
            {
                // Used only when no 成交记录 count is found. For example,
                // "<span>累积售出：</span><em>42</em>件" gives 42.
                pattern = @"<span>累积售出：</span><em>(\d+)</em>件";
                match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    count = Convert.ToInt32(match.Groups[1].Value);
                }
            }
            return count;
        }

        /// <summary>
        /// 宝贝收藏人气
        /// </summary>
        public int GetFavorite()
        {
            int favor = 0;
            // The number must follow the label directly. The fallback reads counts such as
            // "(15人收藏)" inside the fav-num span, giving 15.
            string pattern = @"<li><span>收藏人气：</span>(\d+)";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
            if (match.Success)
            {
                favor = Convert.ToInt32(match.Groups[1].Value);
            }
            else
            {
                pattern = @"<span class=""fav-num"">\((\d+)人收藏\)</span>";
                match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    favor = Convert.ToInt32(match.Groups[1].Value);
                }
            }
            return favor;
        }

        public DateTime GetStartTime()
        {
            // DateTime.MinValue stands for "not found", which lets a missing start time be told
            // apart from a parsed one.
            DateTime start = DateTime.MinValue;
            string pattern = @"<li class=""item-float-average""><span>开始:</span>\s+(.*?)\s+</li>";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
            if (match.Success)
            {
                string s = match.Groups[1].Value;
                // Turns the Chinese date words into a form DateTime.Parse accepts, e.g. "2012年5月3日
                // 10点20分30秒" becomes "2012-5-3 10:20:30". Parse uses the current culture and
                // throws FormatException if the rewritten text is not a date.
                s = s.Replace("年", "-");
                s = s.Replace("月", "-");
                s = s.Replace("日", "");
                s = s.Replace("点", ":");
                s = s.Replace("分", ":");
                s = s.Replace("秒", "");
                start = DateTime.Parse(s);
            }
            return start;
        }

        public DateTime GetEndTime()
        {
            // DateTime.MaxValue stands for a missing end time, mirroring the MinValue default in
            // GetStartTime.
            DateTime end = DateTime.MaxValue;
            string pattern = @"<li class=""item-float-average""><span>结束:</span>\s+(.*?)\s+</li>";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
            if (match.Success)
            {
                string s = match.Groups[1].Value;
                // This is the same rewrite as in GetStartTime, so a change to one conversion
                // should be made in both.
                s = s.Replace("年", "-");
                s = s.Replace("月", "-");
                s = s.Replace("日", "");
                s = s.Replace("点", ":");
                s = s.Replace("分", ":");
                s = s.Replace("秒", "");
                end = DateTime.Parse(s);
            }
            return end;
        }
           
        /// <summary>
        /// 宝贝描述结果/服务态度/发货速度的平均得分
        /// </summary>
        public void GetMarkPoint(TaobaoProductDetail data)
        {
            // The first three "N 分" scores in page order go to Mark1, Mark2 and Mark3
            // respectively. Any further matches are ignored.
            string pattern = @"<em>([\d\.]+)\s?分</em></span>";
            MatchCollection matches = Regex.Matches(_text, pattern, RegexOptions.IgnoreCase);
            if (matches.Count >= 3)
            {
                data.Mark1 = Convert.ToDecimal(matches[0].Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
                data.Mark2 = Convert.ToDecimal(matches[1].Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
                data.Mark3 = Convert.ToDecimal(matches[2].Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 卖家好评
        /// </summary>
        public decimal GetGoodRate()
        {
            decimal goodrate = 0;
             // A percentage such as "99.87%" is read as 99.87, not 0.9987. The result is 0 when
             // the label is missing.
             string pattern = @"<li><span>卖家好评率：</span>([\d\.]+)%</li>";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase);
            if (match.Success)
            {
                goodrate = Math.Round(Convert.ToDecimal(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture), 2);
            }
            return goodrate;
        }

        /// <summary>
        /// 服务
        /// 消保，是否有消费者保障服务
        /// </summary>
        public string GetService()
        {
            string service = "";
            // The lazy match stops at the first </dd> after the label. The result is "消保" when
            // that block mentions 消费者保障服务, and "" otherwise, including when the block is missing.
            string pattern = @"<dt>服务：</dt>\s*<dd>.*?</dd>";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success)
            {
                if (match.Value.Contains("消费者保障服务"))
                {
                    service = "消保";
                }
            }
            return service;
        }

        public string GetBuyerListUrl()
        {
            string url = "";
            // The first source is the detail:params attribute of the buyer-list button. The
            // fallbacks look for three buyer-list endpoints in order, each capturing up to the
            // next double quote.
            string pattern = @"<button id=""J_listBuyerOnView"" type=""button"" [^<>]+ detail:params=""(.*?)""\s*?>";
            Match match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success)
            {
                url = match.Groups[1].Value;
            }
            else
            {
                pattern = "(http://detailskip\\.taobao\\.com/json/show_buyer_list\\.htm\\?.*?)\"";
                match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success)
                {
                    url = match.Groups[1].Value;
                }
                else
                {
                    pattern = "(http://tbskip\\.taobao\\.com/json/show_buyer_list\\.htm\\?.*?)\"";
                    match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (match.Success)
                    {
                        url = match.Groups[1].Value;
                    }
                    else
                    {
                        pattern = "(http://ext\\.mdskip\\.taobao\\.com/extension/dealRecords\\.htm\\?.*?)\"";
                        match = Regex.Match(_text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        if (match.Success)
                        {
                            url = match.Groups[1].Value;
                        }
                    }
                }
            }
            // Strips a trailing ",showBuyerList", so "…?id=1,showBuyerList" becomes "…?id=1". Both
            // the check and the search ignore case under the current culture.
            if (url.EndsWith(",showBuyerList", StringComparison.CurrentCultureIgnoreCase))
            {
                url = url.Substring(0, url.LastIndexOf(",showBuyerList", StringComparison.CurrentCultureIgnoreCase));
            }
            return url;
        }

        /// <summary>
        /// Works on the text passed in rather than _text, so it does not depend on GetProduct. It
        /// finds the first quoted count.taobao.com URL, downloads it through _proxy, and returns
        /// the first single-quoted number in the reply. It returns 0 when there is no URL or no
        /// number.
        /// </summary>
        public int GetVisits(string text)
        {
            string pattern = "\"(http://count\\.taobao\\.com/.*?)\"";
            string url = Regex.Match(text, pattern, RegexOptions.IgnoreCase).Groups[1].Value;
            if (string.IsNullOrEmpty(url))
            {
                return 0;
            }
            else
            {
                WebCrawler crawler = new WebCrawler();
                string result = crawler.TryDownload(url, TaobaoDefine.TaobaoEncoding,_proxy);
                pattern = "'(\\d+)'";
                Match match = Regex.Match(result, pattern, RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    return Convert.ToInt32( match.Groups[1].Value);
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
