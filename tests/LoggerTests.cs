/*
 * Checks what Logger writes, using Logs.Written to collect the texts written under a log folder
 * while an action runs. Also checks one appended file and the text formats of an exception and a
 * LogPackage.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using FentaZa.Common;
using Xunit;

namespace FentaZa.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void WritesAFreshFileEachTimeAndAppendsOnlyWhenAsked()
        {
            var messages = Logs.Written("log", () =>
            {
                Logger.LogMessage("消息");
                // The same message twice gives two entries, so each call writes its own file.
                Logger.LogMessage("消息");
                // A null package is logged as empty text, the empty entry asserted below.
                Logger.LogMessagePackage(null);
            });
            var keywords = Logs.Written("log/keyword", () => Logger.LogKeyword("关键词"));
            // A backslash folder argument ends up in the same place as log/own.
            var own = Logs.Written("log/own", () => Logger.LogMessage("x", @"log\own"));
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Logger.LogMessageAppend("一", file);
            Logger.LogMessageAppend("二", file);

            Assert.Equal(new[] { "", "消息", "消息" }, messages.OrderBy(t => t));
            Assert.Equal(new[] { "关键词" }, keywords);
            Assert.Equal(new[] { "x" }, own);
            // Each append adds the text and a CRLF to the same file.
            Assert.Equal("一\r\n二\r\n", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void LogsAnExceptionWithItsInnerExceptionAndContexts()
        {
            WithContextException ex = new WithContextException("http://x.test/", new InvalidOperationException("内部"), new[] { "ctx1", "ctx2" });

            string text = Logs.Written("log/exception", () => Logger.LogException(ex)).Single();

            Assert.StartsWith("==========Exception.Message==========\r\n\r\nhttp://x.test/\r\n\r\n==========Exception.StackTrace==========", text);
            Assert.Contains("==========InnerException.Message==========\r\n\r\n内部\r\n\r\n", text);
            // Contexts come last, each followed by a blank line.
            Assert.EndsWith("\r\n\r\nContexts\r\n\r\nctx1\r\n\r\nctx2\r\n\r\n", text);
        }

        [Fact]
        public void LogPackageListsTheRequestWithTheCookiesForItsUrl()
        {
            CookieContainer container = new CookieContainer();
            container.Add(new Uri("http://a.test/"), new Cookie("c", "1"));
            container.Add(new Uri("http://b.test/"), new Cookie("d", "2"));
            CookieCollection collection = new CookieCollection();
            collection.Add(new Cookie("e", "3"));
            LogPackage pack = new LogPackage { Url = "http://a.test/p", Cookies = container, Cookies2 = collection, RequestMethod = "POST", ResultText = "ok" };

            // Only the container cookie for the URL's host, c=1, is listed, not d=2, and fields
            // left empty still get their labels.
            Assert.Equal("LogPackage\r\n\r\nDateTime：" + pack.Time + "\r\n\r\nURL：http://a.test/p\r\n\r\nCookieContaier：c=1\r\n\r\n" +
                "CookieCollection：e=3\r\n\r\nPostData：\r\n\r\nRequestMethod：POST\r\n\r\nEncoding：\r\n\r\nResultText：ok", pack.ToString());
        }
    }
}
