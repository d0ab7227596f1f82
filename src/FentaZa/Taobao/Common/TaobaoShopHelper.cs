/*
 * Pulls shop details out of page HTML with regular expressions, and in one case downloads the page
 * itself. GetShopInfo runs the single-field getters one after another on the same text and puts
 * their results into a TaobaoShop. Each getter works on its own, so a field that no pattern finds
 * is left as an empty string, or as 0 for the rating. The proxy given to the constructor is read
 * only by GetShopIdByWangwang, which downloads a page and passes it to GetShopID. No method
 * changes shared state, so the calls may come in any order.
 */
using System;
using System.Text.RegularExpressions;
using FentaZa.Common;
using System.Net;
using System.Collections.Specialized;

namespace FentaZa.Taobao.Common
{
    /// <summary>
    /// 淘宝店铺帮助类
    /// </summary>
    public class TaobaoShopHelper
    {
        /// <summary>
        /// 代理
        /// </summary>
        IWebProxy _proxy;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="proxy"></param>
        public TaobaoShopHelper(IWebProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// 获取店铺的信息
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public TaobaoShop GetShopInfo(String text)
        {
            TaobaoShop shop = new TaobaoShop();
            // ShopID and ShopNumID get the same value, because GetShopID only forwards to
            // GetShopNumID, so the text is searched for it twice.
            shop.ShopID = GetShopID(text);
            shop.ShopNumID = GetShopNumID(text);
            shop.ShopName = GetShopName(text);
            shop.SellerName = GetSellerName(text);
            shop.SellerRate = GetSellerRate(text);
            return shop;
        }

        /// <summary>
        /// 获取店铺的ID
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetShopID(string text)
        {
            return GetShopNumID(text);
        }

        /// <summary>
        /// 获取店铺的唯一ID
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetShopNumID(string text)
        {
            string sid = "";
            // The first form needs at least one whitespace character after the colon and single
            // quotes around the digits; for example userId: '12345', gives 12345.
            string regex = @"userId:\s+'(\d+)',";
            Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase);
            if (match.Success == true)
            {
                sid = match.Groups[1].Value;
            }
            else
            {
                // Tried only when the first form is missing, and it needs this exact spelling with
                // no spaces, so "shopId":"678", gives 678; if neither form is found the result
                // stays empty.
                regex = @"""shopId"":""(\d+)"",";
                match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success == true)
                {
                    sid = match.Groups[1].Value;
                }
            }
            return sid;
        }

        /// <summary>
        /// 获取店铺的卖家名称，如：好丽友食品旗舰店
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetShopName(string text)
        {
            string shopName = "";            
            string regex = @"<title>([\s\S]+?)</title>";
            Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (match.Success == true)
            {
                // Strips the page-name prefix, both spacings of the site suffix, and all tabs and
                // line breaks; for example a title of 首页-示例旗舰店-淘宝网 becomes 示例旗舰店.
                shopName = match.Groups[1].Value.Replace("首页-", "").Replace("-淘宝网", "").Replace("- 淘宝网", "")
                    .Replace("\t", "").Replace("\r\n", "").Replace("\n", "").Trim();
            }
            return shopName;
        }

        /// <summary>
        /// 获取店铺的掌柜名称
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetSellerName(string text)
        {
            string shopManager = "";
            // Patterns are tried in order and the first match wins, so earlier forms take
            // priority.
            StringCollection regexList = new StringCollection();
            regexList.Add("<input type=\"hidden\" name=\"seller_nickname\" value=\"([^\"]+)\"\\s?/>");
            regexList.Add("<a class=\"hCard fn\" href=\"[^'\"]*?\">(.*?)</a>");
            // Expects ", " with exactly one space between the shopId and name fields.
            regexList.Add("\"shopId\":\"\\d+\", \"name\":\"([^\"]+)\"");
            // Last resort: the text after the full-width colon label, up to the closing tag and
            // line break, which must contain no angle brackets.
            regexList.Add("掌柜：([^<>]*?)</a><br>");
            foreach (string regex in regexList)
            {
                Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success == true)
                {
                    shopManager = match.Groups[1].Value;
                    break;
                }
            }
            return shopManager;
        }

        /// <summary>
        /// 获取店铺的卖家信用
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public int GetSellerRate(string text)
        {
            int rate = 0;
            // Needs the label, then an http link whose path holds exactly 32 hex characters, then
            // a number as the link text; only that number is kept.
            string regex = @"<span>卖家信用：</span>\s*?<a href=""http://rate\.taobao\.com/user-rate-[0-9a-f]{32}.*?"">(\d+)</a>";
            Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            if (match.Success == true)
            {
                // The captured digits carry no sign, so parsing fails only when they exceed the
                // int range, which throws an OverflowException; a missing block gives 0.
                rate = Convert.ToInt32(match.Groups[1].Value);
            }
            return rate;
        }

        /// <summary>
        /// 获取店铺搜索所有商品的链接
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetAllProductsUrl(string text)
        {
            string url = null;
            // Finds the link whose text is 按销量 and returns its href as written, so &amp; entities
            // are not undone and a relative link stays relative.
            string regex = @"<a.*? href=['""]([^'""]*?)['""][^<>]*>按销量</a>";
            Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (match.Success == true)
            {
                url = match.Groups[1].Value;
            }
            // Null, not empty, when the link is absent, unlike the other getters here.
            return url;
        }

        /// <summary>
        /// 获取淘宝店铺的ID
        /// </summary>
        /// <returns></returns>
        public string GetShopIdByWangwang(string wangwang)
        {
            string sid = "";
            // The nick is URL-encoded with the site encoding before it goes into the query string.
            string url = String.Format("http://store.taobao.com/shop/view_shop.htm?asker=wangwang&shop_nick={0}",
                UrlHelper.UrlEncode(wangwang, TaobaoDefine.TaobaoEncoding));
            if (!String.IsNullOrEmpty(url))
            {
                WebCrawler tbCrawler = new WebCrawler();
                string text = tbCrawler.TryDownload(url, TaobaoDefine.TaobaoEncoding, _proxy);
                // Parses the downloaded page with the same patterns as GetShopID.
                sid = GetShopID(text);
            }
            return sid;
        }

        /// <summary>
        /// 获取店铺的首页的链接
        /// <![CDATA[href='(http://store\.taobao\.com/shop/view_shop\.htm[^']*?)']]>
        /// </summary>
        /// <returns></returns>
        public string GetShopHomePage(string text)
        {
            string shopHomePage = "";
            // Only single-quoted http links to the shop view page match; the first one found is
            // returned trimmed, or an empty string if there is none.
            string regex = @"href='(http://store\.taobao\.com/shop/view_shop\.htm[^']*?)'";
            Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase);
            if (match.Success == true)
            {
                shopHomePage = match.Groups[1].Value.Trim();
            }
            return shopHomePage;
        }
    }//end of class

}
