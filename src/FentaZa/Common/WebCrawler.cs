/*
 * WebCrawler passes each request to the Downloader it owns, and TryDownload turns any failure into
 * an empty string. WebCrawler2 sets that Downloader's Referer before downloading.
 */
using System;
using System.Net;
using System.Text;

namespace FentaZa.Common
{
    /// <summary>
    /// 网页抓取，通过Downloader下载
    /// </summary>
    public class WebCrawler
    {
        protected Downloader _downloader = new Downloader();

        /// <summary>
        /// 下载失败时返回空字符串
        /// </summary>
        public string TryDownload(string url, Encoding encoding, IWebProxy proxy)
        {
            try
            {
                return CrawlUrl(url, encoding, proxy);
            }
            catch
            {
                return "";
            }
        }

        public string CrawlUrl(string url, Encoding encoding, IWebProxy proxy)
        {
            return _downloader.DownloadUrl(url, encoding, proxy);
        }

        public string CrawlUrl(string url, Encoding encoding, IWebProxy proxy, CookieContainer cookies)
        {
            return _downloader.DownloadUrl(url, encoding, cookies, proxy);
        }
    }

    /// <summary>
    /// 带来源页（Referer）的网页抓取
    /// </summary>
    public class WebCrawler2 : WebCrawler
    {
        public string TryDownload(string url, string referer, Encoding encoding, IWebProxy proxy)
        {
            // Referer is assigned on the shared Downloader and is not cleared here, so it remains
            // set after this call returns.
            _downloader.Referer = referer;
            return TryDownload(url, encoding, proxy);
        }
    }
}
