/*
 * Finds Taobao item links and paging data in listing pages, and fetches and parses individual item
 * pages. GetDetail and GetDetailByUrl download an item page through the stored proxy and pass the
 * HTML to a new TaobaoProductDetailHelper. Both return null when no numeric item ID was extracted.
 * For detail.tmall.com pages, GetMdSkipInfo then calls the page's initApi endpoint and overwrites
 * the sold counts from its JSON. GetSaleCount, GetCollectCount and GetTmallCollectCount each build
 * a counter URL, download it, and pull one number from the reply, returning 0 when that number is
 * absent.
 */
using System;
using FentaZa.Common;
using System.Text.RegularExpressions;
using System.Collections.Specialized;

namespace FentaZa.Taobao.Common
{
    /// <summary>
    /// 淘宝宝贝类
    /// </summary>
    public class TaobaoProductHelper
    {
        /// <summary>
        /// Used by every download in this class, and passed on to each TaobaoProductDetailHelper
        /// the class creates.
        /// </summary>
        private System.Net.IWebProxy _proxy;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="proxy">代理</param>
        public TaobaoProductHelper(System.Net.IWebProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// 获取页面内所有宝贝ID
        /// </summary>
        public StringCollection GetProductIds(string text)
        {
            StringCollection strList = new StringCollection();
            // Captures the 32-hex-digit ID from item_detail URLs ending in .htm or .jhtm. Every
            // match is added in page order, duplicates included.
            string pattern = @"http://item\.taobao\.com/auction/item_detail-[a-z0-9]{3,4}-([0-9a-f]{32})\.j?htm";
            MatchCollection matches = Regex.Matches(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            foreach (Match match in matches)
            {
                strList.Add(match.Groups[1].Value);
            }
            return strList;
        }

        /// <summary>
        /// 获取页面内所有宝贝URL地址
        /// </summary>
        public StringCollection GetProductUrls(string text)
        {
            StringCollection urlList = new StringCollection();
            // All item.taobao.com links come first, then all detail.tmall.com links, with
            // duplicates kept. Each link must be closed by a double quote followed by a space, so
            // a quote followed directly by ">" is not picked up.
            string pattern = "(http://item\\.taobao\\.com/.*?)\" ";
            MatchCollection matches = Regex.Matches(text, pattern, RegexOptions.IgnoreCase);
            foreach (Match match in matches)
            {
                urlList.Add(match.Groups[1].Value);
            }
            pattern = "(http://detail\\.tmall\\.com/.*?)\" ";
            matches = Regex.Matches(text, pattern, RegexOptions.IgnoreCase);
            foreach (Match match in matches)
            {
                urlList.Add(match.Groups[1].Value);
            }
            return urlList;
        }

        /// <summary>
        /// 获取淘宝搜索结果分页数
        /// </summary>
        /// <param name="text">待寻找符合规则的HTML源码</param>
        public int GetPageCount(string text)
        {
            int count = 0;
            // Reads the total from the page-info span, so "3/15" gives 15.
            string pattern = "<span class=\"page-info\">\\d+/(\\d+)</span>";
            Match match = Regex.Match(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (match.Success)
            {
                //获取数据,即最大的分页数
                count = Convert.ToInt32(match.Groups[1].Value);
            }
            else
            {
                //他人买过分页
                pattern = "<a href=\"[^\"]*?\"><span>(\\d+)</span></a>";
                // The fallback takes the number in the last numbered page link, so links 1, 2, 3
                // give 3. The result is 0 when neither form is present.
                MatchCollection matches = Regex.Matches(text, pattern, RegexOptions.IgnoreCase);
                if (matches.Count > 0)
                {
                    count = Convert.ToInt32(matches[matches.Count - 1].Groups[1].Value);
                }
            }
            return count;
        }

        /// <summary>
        /// 在当前页html源码中寻找下一页网址
        /// </summary>
        /// <param name="text">待寻找符合规则的HTML源码</param>
        /// <returns>符合规则的url地址</returns>
        public string NextPageUrl(string text)
        {
            // Returns null, not "", when no next-page link matches. The href is returned exactly
            // as it appears in the markup.
            string url = null;
            string pattern = "<a href=\"([^'\"]*?)\" class=\"(page-next|next-page)\"><span>下一页</span></a>";
            Match match = Regex.Match(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (match.Success)
            {
                url = match.Groups[1].Value;
            }
            return url;
        }

        /// <summary>
        /// 抓取宝贝大概信息
        /// </summary>
        /// <param name="productId">宝贝Id</param>
        /// <param name="deepAnalytics">是否深度信息</param>
        /// <param name="getvisits">获取访客数</param>
        public TaobaoProductDetail GetDetail(string productId, bool deepAnalytics, bool getvisits)
        {
            string url = "";
            // deepAnalytics only adds is_start=true to the item URL; otherwise the two URLs are
            // identical.
            if (deepAnalytics)
            {
                url = string.Format("http://item.taobao.com/auction/item_detail-null-{0}.htm?is_start=true", productId);
            }
            else
            {
                url = string.Format("http://item.taobao.com/auction/item_detail-null-{0}.htm", productId);
            }
            string text = "";
            WebCrawler crawler = new WebCrawler();
            // The page is requested at most twice. If both attempts throw, the method returns null
            // without parsing anything.
            try
            {
                text = crawler.CrawlUrl(url, TaobaoDefine.TaobaoEncoding, _proxy);
            }
            catch
            {
                try
                {
                    text = crawler.CrawlUrl(url, TaobaoDefine.TaobaoEncoding, _proxy);
                }
                catch
                {
                    return null;
                }
            }
            TaobaoProductDetailHelper worker = new TaobaoProductDetailHelper(_proxy);
            TaobaoProductDetail obj = worker.GetProduct(text);
            // The caller's productId overwrites whatever GetProduct extracted, and LinkUrl records
            // the URL that was actually fetched.
            obj.ProductID = productId;
            obj.LinkUrl = url;
            if (getvisits)
            {
                // GetVisits runs before the ItemNumID check, so its request is made even when the
                // method goes on to return null.
                obj.Visit = worker.GetVisits(text);
            }
            if (string.IsNullOrEmpty(obj.ItemNumID))
            {
                return null;
            }
            else
            {
                return obj;
            }
        }

        /// <summary>
        /// 抓取宝贝大概信息
        /// </summary>
        /// <param name="url">宝贝地址</param>
        /// <param name="deepAnalytics">是否深度信息</param>
        /// <param name="getvisits">获取访客数</param>
        public TaobaoProductDetail GetDetailByUrl(string url, bool deepAnalytics,bool getvisits)
        {
            WebCrawler crawler = new WebCrawler();
            // A single TryDownload call with no retry, unlike GetDetail. ProductID keeps the value
            // extracted from the page.
            string text = crawler.TryDownload(url, TaobaoDefine.TaobaoEncoding, _proxy);
            TaobaoProductDetailHelper worker = new TaobaoProductDetailHelper(_proxy);
            TaobaoProductDetail obj = worker.GetProduct(text);
            obj.LinkUrl = url;
            // Only URLs with the exact, case-sensitive detail.tmall.com prefix get the initApi
            // lookup, which can replace SoldCount and TotalSoldCount.
            if (url.StartsWith("http://detail.tmall.com/"))
            {
                GetMdSkipInfo(obj, text,url);
            }
            if (getvisits)
            {
                obj.Visit = worker.GetVisits(text);
            }
            if (string.IsNullOrEmpty(obj.ItemNumID))
            {
                return null;
            }
            else
            {
                return obj;
            }
        }

        public void GetMdSkipInfo(TaobaoProductDetail obj, string text,string refererUrl)
        {
            // "&?" lets the key be followed by optional whitespace and an optional "&" before the colon.
            string pattern = "\"initApi\"\\s*&?:\\s*?\"([^\"]+)\"";
            Match match = Regex.Match(text, pattern, RegexOptions.IgnoreCase);
            if(match.Success)
            {
                // The initApi value is used verbatim as the request URL, and the item page URL is
                // sent as the referer.
                string url=match.Groups[1].Value;
                WebCrawler2 crawler = new WebCrawler2();
                string result = crawler.TryDownload(url,refererUrl, TaobaoDefine.TaobaoEncoding, _proxy);
                // Removes every entry shaped like 123:{"quantity":5,"type":1}, from the reply. Its
                // unquoted numeric key is not valid JSON syntax, so the reply would otherwise fail
                // the JSON check.
                pattern = @"\d+:\{""quantity"":\d+,""type"":\d+\},?";
                result = Regex.Replace(result, pattern, "", RegexOptions.IgnoreCase);
                if (!string.IsNullOrEmpty(result) && StringHelper.IsValidJsonString(result))
                {
                    Newtonsoft.Json.Linq.JObject jobj = Newtonsoft.Json.Linq.JObject.Parse(result);
                    // The counts are replaced only when isSuccess reads as the string "true".
                    // Otherwise obj keeps the values parsed from the HTML.
                    if (jobj.Value<string>("isSuccess") == "true")
                    {
                        Newtonsoft.Json.Linq.JObject defaultModel = (Newtonsoft.Json.Linq.JObject)jobj["defaultModel"];
                        Newtonsoft.Json.Linq.JObject sellCountDO = (Newtonsoft.Json.Linq.JObject)defaultModel["sellCountDO"];
                        // SoldCount and TotalSoldCount both take the same sellCount value.
                        obj.SoldCount = sellCountDO.Value<int>("sellCount");
                        obj.TotalSoldCount = sellCountDO.Value<int>("sellCount");
                    }
                }
            }
        }

        public int GetSaleCount(bool isStart,string sellerId, string itemId)
        {
            // string.Format renders isStart as "True" or "False". sellerId and itemId are inserted
            // without URL encoding.
            string url = string.Format("http://detailskip.taobao.com/json/deal_quantity.htm?isStart={0}&external=false&exterShop=false&sellerId={1}&id={2}&aucType=b&cartBut=true&callback=TShop.mods.SKU.SetDealCounts.render", isStart, sellerId, itemId);
            string text = "";
            WebCrawler crawler = new WebCrawler();
            text = crawler.TryDownload(url, TaobaoDefine.TaobaoEncoding, _proxy);

            //供多少件
            string pattern = "quanity:\\s*?(\\d+)"; //其中quanity是个拼写错误
            // Returns the first number after "quanity:" in the reply, or 0 when it is absent.
            Match match = Regex.Match(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success)
            {
                return Convert.ToInt32(match.Groups[1].Value);
            }
            return 0;
        }

        public int GetCollectCount(string itemId)
        {
            // The key ICCP_1_ plus the item ID is echoed back in the reply, and the pattern
            // rebuilds it from itemId to find the count. This URL is also sent as its own referer.
            string url = string.Format("http://count.tbcdn.cn/counter3?keys=ICCP_1_{0}&t=&callback=TShop.mods.SKU.Stat.setCollectCount", itemId);
            string text = "";
            WebCrawler2 crawler = new WebCrawler2();
            text = crawler.TryDownload(url,url, TaobaoDefine.TaobaoEncoding, _proxy);
            // itemId is spliced into the regex unescaped, so it is expected to contain no regex
            // metacharacters.
            string pattern = "TShop.mods.SKU.Stat.setCollectCount\\({\"ICCP_1_" + itemId + "\":(\\d+)}\\);";
            Match match = Regex.Match(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success)
            {
                return Convert.ToInt32(match.Groups[1].Value);
            }
            return 0;
        }

        public int GetTmallCollectCount(string itemId,string refererUrl)
        {
            // The jsonp263 callback name in this URL must match the one in the pattern below. The
            // reply is expected to look like jsonp263({"ICCP_1_<id>":N}); and N is returned, or 0
            // when the reply does not match.
            string url = string.Format("http://count.tbcdn.cn/counter3?callback=jsonp263&keys=ICCP_1_{0}", itemId);

            string text = "";
            WebCrawler2 crawler = new WebCrawler2();
            text = crawler.TryDownload(url, refererUrl, TaobaoDefine.TaobaoEncoding, _proxy);
            string pattern = "jsonp263\\({\"ICCP_1_" + itemId + "\":(\\d+)}\\);";
            Match match = Regex.Match(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success)
            {
                return Convert.ToInt32(match.Groups[1].Value);
            }
            return 0;
        }
    }
}
