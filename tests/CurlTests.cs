/*
 * Runs CurlDownloader against LocalListener, which records each raw request and replies with
 * canned bytes. Some tests use the listener as proxy, so the request line carries the full target
 * URL and a made-up host such as shop.test never needs to resolve. Other tests check the command
 * line that CurlParameterBuilder builds and how CurlStreamReader finds the last response in curl's
 * captured output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using FentaZa.Common;
using Xunit;

namespace FentaZa.Tests
{
    public class CurlTests
    {
        [Fact]
        public void GetsThroughProxyWithCookiesRefererAndGzip()
        {
            using (LocalListener web = new LocalListener())
            {
                // The body is gzip-compressed, and the cookie names a parent domain.
                web.Reply = r => LocalListener.Answer("200 OK\r\nContent-Encoding: gzip\r\nSet-Cookie: b=2; Domain=.shop.test; Path=/", LocalListener.Compress("商品", true));
                CookieCollection cookies = new CookieCollection();
                cookies.Add(new Cookie("a", "1"));
                string result;

                Assert.True(CurlDownloader.GET("http://shop.test/item?id=1", "http://ref.test/", Encoding.UTF8, cookies, "127.0.0.1:" + web.Port, 20, out result));

                Assert.Equal("商品", result);
                LocalListener.Request req = web.Requests.Single();
                // An absolute URL in the request line shows the request went through the proxy.
                Assert.Equal("GET http://shop.test/item?id=1 HTTP/1.1", req.Line);
                Assert.Equal("a=1", req.Header("Cookie"));
                Assert.Equal("http://ref.test/", req.Header("Referer"));
                Assert.Equal("gzip, deflate", req.Header("Accept-Encoding"));
                // The cookie from the answer is added to the caller's collection beside the one
                // that was sent.
                Assert.Equal("a=1; b=2", CookieHelper.GetHeaderString(cookies));
                Assert.Equal(".shop.test", cookies["b"].Domain);
            }
        }

        [Fact]
        public void PostsFormFollowingRedirectAndKeepsTheLastAnswersCookies()
        {
            using (LocalListener web = new LocalListener())
            {
                // The login answer redirects and sets old=1; the page it points to sets s=9.
                web.Reply = r => r.Line.Contains("/login")
                    ? LocalListener.Answer("302 Found\r\nLocation: http://shop.test/home\r\nSet-Cookie: old=1", new byte[0])
                    : LocalListener.Answer("200 OK\r\nSet-Cookie: s=9; Path=/", Encoding.UTF8.GetBytes("欢迎"));
                CookieCollection cookies = new CookieCollection();
                string result;

                // Percent escapes and double quotes in the body must reach the server unchanged.
                Assert.True(CurlDownloader.POST("http://shop.test/login", "u=%E5%BC%A0&p=\"1\"", null, Encoding.UTF8, cookies, "127.0.0.1:" + web.Port, 20, out result));

                Assert.Equal("欢迎", result);
                Assert.Equal("POST http://shop.test/login HTTP/1.1", web.Requests[0].Line);
                Assert.Equal("u=%E5%BC%A0&p=\"1\"", Encoding.UTF8.GetString(web.Requests[0].Body));
                Assert.Equal("application/x-www-form-urlencoded; charset=utf-8", web.Requests[0].Header("Content-Type"));
                // The redirect is followed with POST again, since the method is passed explicitly.
                Assert.Equal("POST http://shop.test/home HTTP/1.1", web.Requests[1].Line);
                // Only the final answer's cookie is kept; old=1 from the redirect is gone.
                Assert.Equal("s=9", CookieHelper.GetHeaderString(cookies));
            }
        }

        [Fact]
        public void PostsALongBodyThroughAConfigFileThatIsThenRemoved()
        {
            using (LocalListener web = new LocalListener())
            {
                web.Reply = r => LocalListener.Answer("200 OK", Encoding.UTF8.GetBytes("ok"));
                // Long, and holding an escaped quote, a CRLF and a bare LF; it goes through a
                // config file and must still arrive byte for byte.
                string data = "k=" + new string('v', 2100) + "\\\"\r\nx=1\ny";
                // The config files are written here, and no data_*.txt may remain after the call.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FentaZa/subway/p4p");
                string result;

                Assert.True(CurlDownloader.POST(web.Url + "big", data, null, Encoding.UTF8, new CookieCollection(), null, 20, out result));

                Assert.Equal("ok", result);
                Assert.Equal(data, Encoding.UTF8.GetString(web.Requests.Single().Body));
                Assert.Empty(Directory.GetFiles(folder, "data_*.txt"));
            }
        }

        [Fact]
        public void GivesUpOnASilentServerAfterTheCallersWait()
        {
            using (LocalListener web = new LocalListener())
            {
                // The listener accepts the connection but never replies.
                web.Answers = false;
                Stopwatch watch = Stopwatch.StartNew();
                string result;

                // A two-second limit; the range below allows for curl's start-up time while
                // showing that the call did not hang.
                CurlDownloader.GET(web.Url + "slow", null, Encoding.UTF8, new CookieCollection(), null, 2, out result);

                // A timed-out call leaves an empty result.
                Assert.Equal("", result);
                Assert.InRange(watch.Elapsed.TotalSeconds, 1.5, 8);
            }
        }

        [Fact]
        public void BuildsQuotedArgumentsOrAConfigFileWithoutTimeLimit()
        {
            // URL, body, a flag, proxy, method, user agent, cookie, referer, extra header and a
            // maximum time of 0, which adds no -m.
            CurlParameterBuilder builder = new CurlParameterBuilder("http://h/x\\y", "a\\\"b\\c", true, "127.0.0.1:8", "POST",
                "UA", "c=1", "c:\\dir\\", "Content-Type: t", 0);

            // A backslash is doubled only before a quote or before the closing quote. So a\"b\c
            // becomes a\\\"b\c, the referer ending in \ ends in \\, and the URL keeps its lone
            // backslash.
            Assert.Equal(" -S -i -L -H \"Content-Type: t\" -H \"Accept-Encoding: gzip, deflate\" -x \"127.0.0.1:8\"" +
                " -d \"a\\\\\\\"b\\c\" -b \"c=1\" -X \"POST\" -A \"UA\" -e \"c:\\dir\\\\\" \"http://h/x\\y\"", builder.BuildCommandArgs());

            builder.MaxTime = 25;
            // A positive MaxTime adds -m right after -L.
            Assert.Contains(" -i -L -m 25 -H ", builder.BuildCommandArgs());

            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "data.txt");
            // The folder is random and new, so writing the file also creates it.
            string args = builder.BuildCommandArgs(file);
            // Inside the config file every backslash is doubled and the quote is escaped.
            Assert.Equal("--data \"a\\\\\\\"b\\\\c\"", File.ReadAllText(file));
            Assert.Contains(" -x \"127.0.0.1:8\" -K \"" + file + "\" -b ", args);
            // With a config file there is neither a time limit nor -d, even with MaxTime set to
            // 25.
            Assert.DoesNotContain(" -m ", args);
            Assert.DoesNotContain(" -d ", args);
        }

        [Fact]
        public void ReaderSkipsTunnelContinueAndRedirectBlocksAndDecodesTheBody()
        {
            MemoryStream body = new MemoryStream();
            // A proxy tunnel reply, a 100 Continue and a redirect all come before the real answer.
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\nHTTP/1.1 100 Continue\r\n\r\nHTTP/1.1 301 Moved\r\nLocation: /x\r\nSet-Cookie: old=1\r\n\r\n" +
                "HTTP/1.1 200 OK\r\nContent-Encoding: deflate\r\nSet-Cookie: a=1\r\n\r\n");
            body.Write(head, 0, head.Length);
            byte[] deflated = LocalListener.Compress("一\n二\r\n", false);
            body.Write(deflated, 0, deflated.Length);
            body.Position = 0;
            CurlStreamReader reader = new CurlStreamReader(body, Encoding.UTF8);

            Assert.True(reader.Read());

            Assert.Equal("200", reader.StatusCode);
            Assert.Equal("a=1", reader.Headers["Set-Cookie"]);
            // RawHeaders holds only the final block, so the redirect's cookie is absent.
            Assert.DoesNotContain("old", reader.RawHeaders);
            // Line endings inside the inflated body stay as they were.
            Assert.Equal("一\n二\r\n", reader.Body);

            // A capture that ends after a redirect stops there with an empty body.
            reader = new CurlStreamReader(new MemoryStream(Encoding.ASCII.GetBytes("HTTP/1.1 302 Found\r\nLocation: /x\r\n\r\n")), Encoding.UTF8);
            // Read still succeeds when the last block is a redirect.
            Assert.True(reader.Read());
            Assert.Equal("302", reader.StatusCode);
            Assert.Equal("", reader.Body);
        }
    }
}
