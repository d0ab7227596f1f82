/*
 * Drives the downloading classes against a LocalListener that records each raw request and answers
 * with a scripted reply. Each test sets Reply before the call to decide what the server returns,
 * then reads Requests, in arrival order, to check the request line, headers and body that went
 * out. It also checks the decoded text and the cookies that came back. Tests that route through a
 * WebProxy aimed at the listener get the absolute target URL in the request line, so the target
 * host never has to resolve.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using FentaZa.Common;
using Xunit;

namespace FentaZa.Tests
{
    public class DownloaderTests
    {
        [Fact]
        public void CrawlsThroughProxyWithCookieContainerAndGzip()
        {
            using (LocalListener web = new LocalListener())
            {
                // The reply carries a gzip body and a cookie, so one call checks decompression,
                // UTF-8 decoding and cookie capture. The Compress flag is true here for gzip and
                // false in the next test for deflate, matching each Content-Encoding header.
                web.Reply = r => LocalListener.Answer("200 OK\r\nContent-Encoding: gzip\r\nSet-Cookie: b=2; Path=/", LocalListener.Compress("页面", true));
                CookieContainer cookies = new CookieContainer();
                cookies.Add(new Uri("http://shop.test/"), new Cookie("a", "1"));

                string text = new WebCrawler().CrawlUrl("http://shop.test/p?x=1", Encoding.UTF8, new WebProxy("127.0.0.1", web.Port), cookies);

                Assert.Equal("页面", text);
                LocalListener.Request req = web.Requests.Single();
                Assert.Equal("GET http://shop.test/p?x=1 HTTP/1.1", req.Line);
                Assert.Equal("a=1", req.Header("Cookie"));
                Assert.Contains("gzip", req.Header("Accept-Encoding"));
                // b=2 only arrives in the response, so finding it under the target host shows the
                // response cookie was stored against the requested URL.
                Assert.Equal("2", cookies.GetCookies(new Uri("http://shop.test/"))["b"].Value);
            }
        }

        [Fact]
        public void DownloadsWithCookieCollectionAndDeflateMergingEverySetCookie()
        {
            using (LocalListener web = new LocalListener())
            {
                // Two Set-Cookie headers, one with an expiry and one with a domain attribute,
                // check that every one is merged, not only the first.
                web.Reply = r => LocalListener.Answer("200 OK\r\nContent-Encoding: deflate\r\n" +
                    "Set-Cookie: b=2; expires=Wed, 01 Jan 2031 00:00:00 GMT; path=/\r\nSet-Cookie: c=3; domain=.shop.test",
                    LocalListener.Compress("内容", false));
                CookieCollection cookies = new CookieCollection();
                cookies.Add(new Cookie("a", "1"));
                string text;

                Assert.True(new Downloader().TryDownload(web.Url, Encoding.UTF8, cookies, null, out text));

                Assert.Equal("内容", text);
                Assert.Equal("a=1", web.Requests.Single().Header("Cookie"));
                // The sent cookie comes first, then the two received ones in header order.
                Assert.Equal("a=1; b=2; c=3", CookieHelper.GetHeaderString(cookies));
                Assert.Equal(".shop.test", cookies["c"].Domain);
            }
        }

        [Fact]
        public void PostsFormWithCookieCollectionOrContainer()
        {
            using (LocalListener web = new LocalListener())
            {
                Encoding gbk = Encoding.GetEncoding("gbk");
                // Requests.Count already includes the request being answered, so the first post is
                // told s=1 and the second s=2, which ties each cookie to its call.
                web.Reply = r => LocalListener.Answer("200 OK\r\nSet-Cookie: s=" + web.Requests.Count + "; Path=/", gbk.GetBytes("已保存"));
                IWebProxy proxy = new WebProxy("127.0.0.1", web.Port);
                CookieCollection collection = new CookieCollection();
                collection.Add(new Cookie("a", "1"));
                CookieContainer container = new CookieContainer();
                container.Add(new Uri("http://shop.test/"), new Cookie("k", "v"));

                // Same URL, encoding and proxy through both overloads: one keeps cookies in a
                // CookieCollection, the other in a CookieContainer.
                Assert.Equal("已保存", new Downloader().PostData("http://shop.test/save", gbk, collection, "q=中文&n=1", proxy));
                Assert.Equal("已保存", new Downloader().PostData("http://shop.test/save", gbk, container, "x=2", proxy));

                LocalListener.Request first = web.Requests[0], second = web.Requests[1];
                Assert.Equal("POST http://shop.test/save HTTP/1.1", first.Line);
                Assert.Equal("application/x-www-form-urlencoded; charset=" + gbk.HeaderName, first.Header("Content-Type"));
                // The body is exactly the form string's GBK bytes, so the text is encoded but its
                // values are not percent-encoded.
                Assert.Equal(gbk.GetBytes("q=中文&n=1"), first.Body);
                Assert.Equal("a=1", first.Header("Cookie"));
                Assert.Equal("a=1; s=1", CookieHelper.GetHeaderString(collection));
                Assert.Equal("x=2", Encoding.ASCII.GetString(second.Body));
                Assert.Equal("k=v", second.Header("Cookie"));
                Assert.Equal("k=v; s=2", container.GetCookieHeader(new Uri("http://shop.test/")));
            }
        }

        [Fact]
        public void WebCrawler2SendsTheGivenRefererWebCrawlerTheUrl()
        {
            using (LocalListener web = new LocalListener())
            {
                web.Reply = r => LocalListener.Answer("200 OK", Encoding.UTF8.GetBytes("ok"));

                // WebCrawler2 sends the referer it is given, while WebCrawler's TryDownload sends
                // the requested URL itself as Referer.
                Assert.Equal("ok", new WebCrawler2().TryDownload(web.Url + "a", "http://ref.test/page", Encoding.UTF8, null));
                Assert.Equal("ok", new WebCrawler().TryDownload(web.Url + "b", Encoding.UTF8, null));

                Assert.Equal("http://ref.test/page", web.Requests[0].Header("Referer"));
                Assert.Equal(web.Url + "b", web.Requests[1].Header("Referer"));
            }
        }

        [Fact]
        public void FailedDownloadsThrowOrGiveEmptyAfterOneRetryAndAreLogged()
        {
            using (LocalListener web = new LocalListener())
            {
                web.Reply = r => LocalListener.Answer("500 Internal Server Error", new byte[0]);
                string url = web.Url + "broken";
                // Both start with values the failing call must overwrite, so the asserts below
                // show TryDownload resets them.
                string text = "x";
                bool ok = true;

                var logged = Logs.Written(@"log/exception", () =>
                {
                    Assert.Equal("", new WebCrawler().TryDownload(url, Encoding.UTF8, null));
                    Assert.Throws<WebException>(() => new WebCrawler().CrawlUrl(url, Encoding.UTF8, null));
                    ok = new Downloader().TryDownload(url, Encoding.UTF8, new CookieContainer(), null, out text);
                });

                Assert.False(ok);
                Assert.Equal("", text);
                // One request each from WebCrawler's TryDownload and CrawlUrl, and two from
                // Downloader's TryDownload, which tries again once: 1 + 1 + 2 = 4.
                Assert.Equal(4, web.Requests.Count);
                // Each failed request logs its url with the request's properties; TryDownload then
                // logs the second failure once more.
                Assert.Equal(5, logged.Count);
                // The four per-request entries hold all three markers; the extra entry from
                // TryDownload does not.
                Assert.Equal(4, logged.Count(t => t.Contains(url) && t.Contains("Contexts") && t.Contains("System.Net.HttpWebRequest")));
            }
        }
    }
}
