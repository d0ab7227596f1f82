/*
 * Builds search page URLs from a keyword and scrapes two counts from the pages it downloads: the
 * total hit count, read from an embedded page-config JSON, and the number of mall-item markers on
 * a list-style page. Both counting methods try the download twice and log the second failure. They
 * then parse whatever text they hold and return 0 when nothing can be read.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using FentaZa.Common;
using Newtonsoft.Json.Linq;

namespace FentaZa.Taobao.Common
{
    public class SearchHelper
    {
        public static int GetSearchResultCount(string keyword, IWebProxy proxy)
        {
            string url = GetSearchUrl(keyword);
            string html = "";
            WebCrawler wc = new WebCrawler();
            // A failed download is retried once. If the retry also fails, the error is logged with
            // the keyword and URL, and html stays empty, so the parsing below finds no match.
            try
            {
                html = wc.CrawlUrl(url, TaobaoDefine.TaobaoEncoding, proxy);
            }
            catch
            {
                try
                {
                    html = wc.CrawlUrl(url, TaobaoDefine.TaobaoEncoding, proxy);
                }
                catch (Exception ex)
                {
                    string errmsg = string.Format("关键词={0}\r\n网址={1}\r\n{2}", keyword, url, CommonHelper.GetExceptionMessage(ex));
                    FentaZa.Common.Logger.LogMessage(errmsg);
                }
            }
            int result = 0;
            try
            {
                // The lazy .*? stops at the first "}" that is followed by ";", and that point is
                // taken as the end of the config object.
                string pattern = "g_page_config = ({.*?});";
                Match m = Regex.Match(html, pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                html = m.Groups[1].Value;
                if (!string.IsNullOrEmpty(html))
                {
                    JObject jo = JObject.Parse(html);
                    // A missing level on the mods.nav.data.breadcrumbs path, a null count or a
                    // non-numeric value throws inside this try and is swallowed by the empty
                    // catch, so 0 means either no hits or unreadable data.
                    JObject mods = (JObject)jo["mods"];
                    JObject nav = (JObject)mods["nav"];
                    JObject data = (JObject)nav["data"];
                    JObject breadcrumbs = (JObject)data["breadcrumbs"];
                    string count = breadcrumbs.Value<string>("baobeiTotalHit");
                  
                    // "万" means ten thousand. For example, "1.5万" gives 1.5 × 10000 = 15000. The
                    // number is parsed with a dot as its decimal separator, whatever the culture.
                    if (count.IndexOf("万") > -1)
                    {
                        double doubleConvert = Convert.ToDouble(count.Replace("万", ""), System.Globalization.CultureInfo.InvariantCulture);
                        result = Convert.ToInt32(doubleConvert * 10000); 
                    }
                    else
                        result = Convert.ToInt32(count);
                }
            }
            catch { }
            return result;
        }
        public static int GetSearchMallResultCount(string keyword, IWebProxy proxy)
        {
            int result = 0;
            string url = GetSearchUrlByList(keyword);
            string html = "";
            WebCrawler wc = new WebCrawler();
            try
            {
                html = wc.CrawlUrl(url, TaobaoDefine.TaobaoEncoding, proxy);
            }
            catch
            {
                try
                {
                    html = wc.CrawlUrl(url, TaobaoDefine.TaobaoEncoding, proxy);
                }
                catch (Exception ex)
                {
                    string errmsg = string.Format("GetSearchMallResultCount失败，关键词={0}\r\n网址={1}\r\n{2}", keyword, url, CommonHelper.GetExceptionMessage(ex));
                    Logger.LogMessage(errmsg);
                }
            }
            // Counts occurrences of this exact markup, resuming the search one character after
            // each hit. An empty html left by two failed downloads gives 0.
            string spMallTag = "<div class=\"b2c-icon\"><a class=\"mall-icon\"";
            int currentIndex=0;
            int tmallIndex = html.IndexOf(spMallTag, currentIndex);
            while (tmallIndex >= 0)
            {
                result++;
                currentIndex = tmallIndex + 1;
                tmallIndex = html.IndexOf(spMallTag, currentIndex);
            }
            return result;
        }

        /// <summary>
        /// The keyword is URL-encoded in GBK, not UTF-8, matching the encoding used to read the
        /// pages; a space becomes "+".
        /// </summary>
        public static string GetSearchUrl(string keyword)
        {
            string url = string.Format("http://s.taobao.com/search?q={0}&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index"
                , HttpUtility.UrlEncode(keyword, TaobaoDefine.TaobaoEncoding));
            return url;
        }
        /// <summary>
        /// Uses the same keyword encoding as GetSearchUrl but asks for the list-style layout that
        /// GetSearchMallResultCount scans for its marker.
        /// </summary>
        public static string GetSearchUrlByList(string keyword)
        {
            string url = string.Format("http://s.taobao.com/search?q={0}&commend=all&ssid=s5-e&bcoffset=1&style=list&s=0"
                , HttpUtility.UrlEncode(keyword, TaobaoDefine.TaobaoEncoding));
            return url;
        }
        public static string GetRelWordsUrl(string keyword)
        {
            string url = string.Format("http://s.taobao.com/search?q={0}&keyword=&commend=all&ssid=s5-e&search_type=item&atype=&tracelog=&sourceId=tb.index&"
                , HttpUtility.UrlEncode(keyword, TaobaoDefine.TaobaoEncoding));
            return url;
        }
    }
}
