/*
 * Walks a shop's search-result pages and collects the listed products as link and title pairs.
 * GetProducts fetches each page with WebCrawler, using the caller's cookie container and optional
 * proxy. It hands the HTML to Parse for the item-name anchors, then to GetNextPageUrl for the
 * next-page link, and paging stops once no such link is found. The optional callback gets one
 * progress message per page, and products are deduplicated by link across all pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using FentaZa.Common;
using System.Text.RegularExpressions;

namespace FentaZa.Taobao.Common
{
    /// <summary>
    /// 淘宝店铺爬虫类
    /// </summary>
    public class TaobaoShopCrawler
    {
        /// <summary>
        /// Optional; when null, no progress messages are sent.
        /// </summary>
        SetMessageCallback _callback = null;

        /// <summary>
        /// Cookie
        /// </summary>
        CookieContainer _cookies;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="callback">回调函数</param>
        /// <param name="cookies">Cookie</param>
        public TaobaoShopCrawler(SetMessageCallback callback, CookieContainer cookies)
        {
            _callback = callback;
            _cookies = cookies;
        }

        /// <summary>
        /// 获取店铺内在售商品
        /// </summary>
        /// <param name="url">店铺搜索结果页面的链接</param>
        /// <param name="proxy">代理</param>
        /// <returns></returns>
        public List<KeyValuePair<string, string>> GetProducts(string url, IWebProxy proxy)
        {
            List<KeyValuePair<string, string>> result =
                new List<KeyValuePair<string, string>>();
            // Links already put in result; checking each Key here keeps a product that shows up on
            // several pages from being listed twice.
            StringCollection idCol = new StringCollection();
            // A second pass runs only if something inside the loop throws. It resumes from
            // whatever url had been reached, with pageNum restarting at 0 and result and idCol
            // kept, so products already seen are not added again.
            for (int retry = 0; retry < 2; retry++)
            {
                try
                {
                    int pageNum = 0;
                    // A null or empty start url returns an empty list without making any request.
                    while (!String.IsNullOrEmpty(url))
                    {
                        pageNum++;
                        if (_callback != null)
                        {
                            String msg = String.Format("正在获取店铺的在售商品，第{0}页", pageNum);
                            _callback.Invoke(msg);
                        }
                        string text = "";
                        WebCrawler tbCrawler = new WebCrawler();
                        // Each page is tried twice; if both fetches fail, text stays empty, Parse
                        // finds nothing and GetNextPageUrl returns null, which ends the loop.
                        try
                        {
                            text = tbCrawler.CrawlUrl(url, TaobaoDefine.TaobaoEncoding, proxy, _cookies);
                        }
                        catch
                        {
                            try
                            {
                                text = tbCrawler.CrawlUrl(url, TaobaoDefine.TaobaoEncoding, proxy, _cookies);
                            }
                            catch { }
                        }

                        List<KeyValuePair<string, string>> objProducts = Parse(text);
                        foreach (KeyValuePair<string, string> objProduct in objProducts)
                        {
                            if (!idCol.Contains(objProduct.Key))
                            {
                                result.Add(objProduct);
                                idCol.Add(objProduct.Key);
                            }
                        }
                        url = GetNextPageUrl(url, text);
                    }
                    // Reached when paging ends normally, so the retry pass is skipped.
                    break;
                }
                catch { }
            }
            return result;
        }

        /// <summary>
        /// 解析HTML文本，获取在售商品
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        List<KeyValuePair<string, string>> Parse(string text)
        {
            List<KeyValuePair<string, string>> result =
                new List<KeyValuePair<string, string>>();
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(text);
            HtmlAgilityPack.HtmlNodeCollection hnc =
                doc.DocumentNode.SelectNodes("//a[@class=\"item-name\"]");
            // SelectNodes returns null rather than an empty collection when nothing matches.
            if (hnc != null)
            {
                //获取店铺内所有商品的链接地址
                foreach (HtmlAgilityPack.HtmlNode childRow in hnc)
                {
                    String key = childRow.InnerText.Trim();
                    String value = childRow.GetAttributeValue("href", "");
                    // The raw attribute value can hold &amp;, which is turned back into & so the
                    // query string is usable.
                    value = value.Replace("&amp;", "&");
                    // The pair's Key is the href and its Value is the trimmed link text;
                    // GetProducts deduplicates on that Key.
                    KeyValuePair<string, string> product = new KeyValuePair<string, string>(value, key);
                    result.Add(product);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取下一页链接
        /// </summary>
        /// <param name="baseUrl"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        string GetNextPageUrl(string baseUrl, string text)
        {
            StringCollection regexList = new StringCollection();
            // Patterns are tried in order and the first match wins; each captures the href of an
            // anchor whose text is the next-page label, allowing for single or double quotes, a
            // next class or trailing text.
            regexList.Add("<a [^<>]*?href=\"([^\"]*?)\"\\s*>下一页</a>");
            regexList.Add("<a[^<>]*? href=['\"]([^'\"]*?)['\"]( class=\"next\")?>下一页</a>");
            regexList.Add("<a[^<>]*? href=['\"]([^'\"]*?)['\"]( class=\"next\")?>下一页[^<>]*?</a>");
            regexList.Add("<a class=\"J_SearchAsync next\" href=\"(.*?)\">下一页</a>");
            string str = "";
            foreach (string regex in regexList)
            {
                Match match = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success)
                {
                    str = match.Groups[1].Value.Replace("&amp;", "&");
                    // A relative href such as ?page=2 is resolved against baseUrl's scheme, host
                    // and path, while an absolute href is kept as is; a malformed value makes new
                    // Uri throw, which GetProducts's outer catch turns into a retry.
                    Uri uri = new Uri(new Uri(baseUrl), str);
                    return uri.AbsoluteUri;
                }
            }
            // Null tells GetProducts this was the last page.
            return null;
        }
    }//end of TbShopCrawler
}//end of namespace
