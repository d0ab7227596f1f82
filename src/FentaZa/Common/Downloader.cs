/*
 * Fetches web pages over HTTP GET or form POST and returns the response body as text, undoing gzip
 * or deflate compression and decoding with the caller's encoding. Every request gets the same
 * setup: a 10-second timeout, up to 10 redirects, no keep-alive, a user agent from GetUserAgent
 * and a referer. Cookies travel either in a CookieContainer that HttpWebRequest manages or in a
 * CookieCollection that the code turns into a Cookie header and then refills from the response
 * headers. Any failure is logged with property dumps of the service point, request and response,
 * then rethrown. The TryDownload wrappers add one retry and turn a final failure into a false
 * result.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.IO.Compression;

using System.Windows.Forms;

using System.Reflection;
using System.Diagnostics;

namespace FentaZa.Common
{
    public class Downloader
    {
        #region Private Fields
        /// <summary>
        /// Request timeout in milliseconds, shared by every overload: 10 * 1000 = 10000 ms.
        /// </summary>
        private int _timeout = 10 * 1000; // time out of 10 seconds


        /// <summary>
        /// Last fallback in GetUserAgent, returned when both the Chrome string and the captured
        /// system string are empty.
        /// </summary>
        private static String _ieUseragent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";

        /// <summary>
        /// First choice in GetUserAgent. While it stays non-empty, every request sends it and the
        /// IE capture path is never entered.
        /// </summary>
        private static String _chromeUserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/48.0.2564.116 Safari/537.36";

        /// <summary>
        /// Filled by GetIeUserAgent from an embedded browser. Because it is static, one capture
        /// serves every Downloader instance. It stays empty until a capture succeeds.
        /// </summary>
        private static String _SysIeUserAgent = "";
        #endregion

        public Downloader()
        {
        }

        /// <summary>
        /// 来源页，为空时用下载的网址
        /// </summary>
        public string Referer { get; set; }


        #region try download url

        /// <summary>
        /// Calls the CookieContainer overload of DownloadUrl up to two times. The first failure is
        /// ignored and the call repeated; only a second failure is logged here and returns false,
        /// with text left as the empty string. Each failed attempt has also been logged inside
        /// DownloadUrl. Example: a timeout followed by a success returns true with the page text.
        /// </summary>
        public bool TryDownload(string url, Encoding encoding, CookieContainer cookies, IWebProxy proxy, out string text)
        {
            bool ret = true;
            text = "";
            try
            {
                text = DownloadUrl(url, encoding, cookies, proxy);
            }
            catch
            {
                try
                {
                    text = DownloadUrl(url, encoding, cookies, proxy);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the same two-attempt pattern over the CookieCollection overload. Cookies that a
        /// failed first attempt already added to the collection stay there for the retry.
        /// </summary>
        public bool TryDownload(string url, Encoding encoding, CookieCollection cookies, IWebProxy proxy,out string text)
        {
            bool ret = true;
            text = "";
            try
            {
                text = DownloadUrl(url, encoding, cookies, proxy);
            }
            catch
            {
                try
                {
                    text = DownloadUrl(url, encoding, cookies, proxy);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    ret = false;
                }
            }
            return ret;
        }
        #endregion



        #region get system user agent

        /// <summary>
        /// 获取IE的用户端标识
        /// </summary>
        public void GetIeUserAgent()
        {
            // Every error during the capture is swallowed, so _SysIeUserAgent keeps its earlier
            // value and GetUserAgent falls back to the static IE string.
            try
            {
                using (var wb = new WebBrowser())
                {
                    // Loads an empty page and pumps the message loop until the control stops being
                    // busy. Navigation events are only processed while messages are pumped, and
                    // Document is read only after that.
                    wb.Navigate("about:blank");
                    while (wb.IsBusy)
                    {
                        Application.DoEvents();
                    }
                    // The DOM window is a COM object, so navigator and then its userAgent are read
                    // through late-bound InvokeMember calls rather than typed properties.
                    object document = wb.Document.Window.DomWindow;

                    Type typeDocument = document.GetType();

                    object objNavigator = typeDocument.InvokeMember("navigator",
                        BindingFlags.GetProperty, null, document, null);

                    Type typeNavigator = objNavigator.GetType();
                    object useragent = typeNavigator.InvokeMember("userAgent",
                        BindingFlags.GetProperty, null, objNavigator, null);
                    string userAgentStr = useragent.ToString();
                    userAgentStr = StringHelper.TrimWebHeaderBadChars(userAgentStr);
                    _SysIeUserAgent = userAgentStr;
                }
            }
            catch { }
        }

        /// <summary>
        /// 优先：chrome useragent > system ie useragent > static ie useragent.
        /// 获取标识时解析从系统的ie浏览器对象中获取
        /// </summary>
        /// <returns></returns>
        private string GetUserAgent()
        {
            // Order of choice: the Chrome string, then an earlier captured system IE string, then
            // a fresh capture, then the static IE string.
            if (!string.IsNullOrEmpty(_chromeUserAgent)) return _chromeUserAgent;
            else if (!string.IsNullOrEmpty(_SysIeUserAgent)) return _SysIeUserAgent;
            else
            {
                // The capture runs on the thread that owns this process's main window. That
                // window's handle comes from GetMainWindowHandle for the current process id, and
                // Control.FromHandle maps it to a WinForms control. With no handle, or no matching
                // control, no capture happens and the static IE string is returned.
                int currentPID = Process.GetCurrentProcess().Id;
                var proc = new MyProcess();
                IntPtr currentMainWnd = proc.GetMainWindowHandle(currentPID);
                if (currentMainWnd != IntPtr.Zero)
                {
                    Control mainControl = Control.FromHandle(currentMainWnd);
                    if (mainControl != null)
                    {
                        NotifyCallback2 call = new NotifyCallback2(GetIeUserAgent);

                        // Invoke runs GetIeUserAgent synchronously on the window's UI thread,
                        // which the WebBrowser control needs as an STA thread. When called from
                        // that same thread, the delegate runs directly. The 200 ms pause follows
                        // before the result is read.
                        mainControl.Invoke(call);
                        System.Threading.Thread.Sleep(200);
                    }
                }
                if (string.IsNullOrEmpty(_SysIeUserAgent)) return _ieUseragent;
                else return _SysIeUserAgent;
            }
        }
        #endregion

        #region Send Downloader Request
        /// <summary>
        /// Plain GET without cookies. Only this overload honors the Referer property: it sends that
        /// value when set and the URL itself when the property is null. An empty string is sent as
        /// is, because ?? only replaces null. The other overloads always send the URL.
        /// </summary>
        public string DownloadUrl(string url, Encoding encoding, IWebProxy proxy)
        {
            string str = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);

                // Set on the ServicePoint, which HttpWebRequest shares per host, so the setting
                // also carries over to later requests to the same host.
                request.ServicePoint.Expect100Continue = false;

                request.AllowAutoRedirect = true;
                request.MaximumAutomaticRedirections = 10;

                // Each request closes its connection after the response instead of keeping it open
                // for reuse.
                request.KeepAlive = false;
                request.Timeout = this._timeout;
                request.Referer = Referer ?? url;
                request.Proxy = proxy;
                request.UserAgent = this.GetUserAgent();

                // Accepting gzip or deflate means the body may arrive compressed. The
                // Content-Encoding check below picks the matching decoder.
                request.Headers.Add(HttpRequestHeader.AcceptLanguage, "en-US, en, zh-CN, zh");
                request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate");
                response = (HttpWebResponse)request.GetResponse();

                stream = response.GetResponseStream();
                // Content-Encoding is lower-cased, and a null value becomes empty, so one Contains
                // test picks the decoder. "GZIP" or "x-gzip" selects GZipStream, "deflate" selects
                // DeflateStream, and an empty header reads the raw stream through a buffer.
                string ceStr = response.ContentEncoding;
                if (ceStr != null) ceStr=ceStr .ToLower();
                else ceStr = "";
                Stream downstm = null;
                if (ceStr.Contains("gzip"))
                    downstm = new GZipStream(stream, CompressionMode.Decompress);
                else if (ceStr.Contains("deflate"))
                    downstm = new DeflateStream(stream, CompressionMode.Decompress);
                else
                    downstm = new BufferedStream(stream);

                // The given encoding decodes the text unless the body starts with a byte order
                // mark. This StreamReader constructor detects such a mark and uses it instead.
                StreamReader reader = new StreamReader(downstm, encoding);
                str = reader.ReadToEnd();
                reader.Close();
                downstm.Close();
            }
            catch (Exception ex)
            {
                #region Error log
                // request is null when WebRequest.Create itself failed, and response stays null
                // when GetResponse threw, so the helper can receive nulls. The three dumps go with
                // the URL into the logged WithContextException.
                string srvtxt = ReflectionHelper.GetPropertyValues(request != null ? request.ServicePoint : null);
                string reqtxt = ReflectionHelper.GetPropertyValues(request);
                string resptxt = ReflectionHelper.GetPropertyValues(response);

                WithContextException ctxEx = new WithContextException(url, ex,
                    new string[] { srvtxt, reqtxt, resptxt });
                Logger.LogException(ctxEx);
                #endregion

                // Rethrows the original exception with its stack intact. The wrapper is only
                // logged, never thrown.
                throw;
            }
            finally
            {
                // Runs on success and failure alike, so the response is released even when reading
                // or decompressing failed.
                if (stream != null) stream.Close();

                if (response != null) response.Close();
            }
            return str;
        }

        /// <summary>
        /// GET that lets the framework handle cookies. With CookieContainer set, HttpWebRequest
        /// sends the container's matching cookies and stores the response's Set-Cookie values back
        /// into it, which updates the caller's container.
        /// </summary>
        public string DownloadUrl(string url, Encoding encoding, CookieContainer cookieContainer, IWebProxy proxy)
        {
            string str = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.ServicePoint.Expect100Continue = false;
                request.AllowAutoRedirect = true;
                request.MaximumAutomaticRedirections = 10;

                request.KeepAlive = false;
                request.Timeout = this._timeout;
                request.Referer = url;
                request.Proxy = proxy;
                request.UserAgent = this.GetUserAgent();
                request.Headers.Add(HttpRequestHeader.AcceptLanguage, "en-US, en, zh-CN, zh");
                request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate");
                request.CookieContainer = cookieContainer;

                response = (HttpWebResponse)request.GetResponse();

                // Fills response.Cookies with what the container holds for the request URI. A null
                // container throws here, after the request was sent, and that error is logged and
                // rethrown.
                response.Cookies = cookieContainer.GetCookies(request.RequestUri);

                stream = response.GetResponseStream();
                string ceStr = response.ContentEncoding;
                if (ceStr != null) ceStr = ceStr.ToLower();
                else ceStr = "";
                Stream downstm = null;
                if (ceStr.Contains("gzip"))
                    downstm = new GZipStream(stream, CompressionMode.Decompress);
                else if (ceStr.Contains("deflate"))
                    downstm = new DeflateStream(stream, CompressionMode.Decompress);
                else
                    downstm = new BufferedStream(stream);

                StreamReader reader = new StreamReader(downstm, encoding);
                str = reader.ReadToEnd();
                reader.Close();
                downstm.Close();
            }
            catch (Exception ex)
            {
                #region Error log
                string srvtxt = ReflectionHelper.GetPropertyValues(request != null ? request.ServicePoint : null);
                string reqtxt = ReflectionHelper.GetPropertyValues(request);
                string resptxt = ReflectionHelper.GetPropertyValues(response);

                WithContextException ctxEx = new WithContextException(url, ex,
                    new string[] { srvtxt, reqtxt, resptxt });
                Logger.LogException(ctxEx);
                #endregion

                throw;
            }
            finally
            {
                if (stream != null) stream.Close();

                if (response != null) response.Close();
            }
            return str;
        }

        /// <summary>
        /// GET with cookies kept by hand. CookieHelper.GetHeaderString turns the collection into a
        /// Cookie header, and cookies parsed from the response headers are added back into the same
        /// collection, so the caller's collection changes.
        /// </summary>
        public string DownloadUrl(string url, Encoding encoding, CookieCollection cookies, IWebProxy proxy)
        {
            string str = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.ServicePoint.Expect100Continue = false;
                request.AllowAutoRedirect = true;
                request.MaximumAutomaticRedirections = 10;

                request.KeepAlive = false;
                request.Timeout = this._timeout;
                request.Referer = url;
                request.Proxy = proxy;
                request.UserAgent = this.GetUserAgent();
                request.Headers.Add(HttpRequestHeader.AcceptLanguage, "en-US, en, zh-CN, zh");
                request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate");

                string cookiereqStr = CookieHelper.GetHeaderString(cookies);
                request.Headers.Add("Cookie", cookiereqStr);

                // After the response arrives, CookieCollection.Add replaces an entry with the same
                // name, domain and path. A refreshed cookie therefore overwrites the old one
                // rather than appearing twice.
                response = (HttpWebResponse)request.GetResponse();
                //add cookies to target cookies
                foreach (Cookie cookie in CookieHelper.ParseCookies(response.Headers))
                    cookies.Add(cookie);

                stream = response.GetResponseStream();
                string ceStr = response.ContentEncoding;
                if (ceStr != null) ceStr = ceStr.ToLower();
                else ceStr = "";
                Stream downstm = null;
                if (ceStr.Contains("gzip"))
                    downstm = new GZipStream(stream, CompressionMode.Decompress);
                else if (ceStr.Contains("deflate"))
                    downstm = new DeflateStream(stream, CompressionMode.Decompress);
                else
                    downstm = new BufferedStream(stream);

                StreamReader reader = new StreamReader(downstm, encoding);
                str = reader.ReadToEnd();
                reader.Close();
                downstm.Close();
            }
            catch (Exception ex)
            {
                #region Error log
                string srvtxt = ReflectionHelper.GetPropertyValues(request != null ? request.ServicePoint : null);
                string reqtxt = ReflectionHelper.GetPropertyValues(request);
                string resptxt = ReflectionHelper.GetPropertyValues(response);

                WithContextException ctxEx = new WithContextException(url, ex,
                    new string[] { srvtxt, reqtxt, resptxt });
                Logger.LogException(ctxEx);
                #endregion

                throw;
            }
            finally
            {
                if (stream != null) stream.Close();

                if (response != null) response.Close();
            }
            return str;
        }
        #endregion

        #region Post data to the specified web url

        /// <summary>
        /// Form POST with cookies kept in a CookieCollection, matching the collection GET: same
        /// header and cookie handling, but the body is written before the response is requested.
        /// </summary>
        public string PostData(string url, Encoding encoding, CookieCollection cookies,
            string data, IWebProxy proxy)
        {
            String str = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream reqStream = null, respStream = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                //请求是否等待100Continue
                request.ServicePoint.Expect100Continue = false;

                request.AllowAutoRedirect = true;
                request.MaximumAutomaticRedirections = 10;

                request.KeepAlive = false;
                request.Timeout = _timeout;
                request.Referer = url;
                request.Proxy = proxy;

                request.Method = "POST";

                // The charset parameter comes from encoding.HeaderName. For example, Encoding.UTF8
                // gives "application/x-www-form-urlencoded; charset=utf-8".
                string contentType = string.Format("application/x-www-form-urlencoded; charset={0}",
                    encoding.HeaderName);
                request.ContentType = contentType;
                request.UserAgent = this.GetUserAgent();

                request.Headers.Add(HttpRequestHeader.AcceptLanguage, "en-US,en,zh-CN,zh");
                request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate");

                string cookiereqStr = CookieHelper.GetHeaderString(cookies);
                request.Headers.Add("Cookie", cookiereqStr);

                // The body must be fully written and its stream closed before GetResponse. data is
                // sent as the encoding's bytes with no URL encoding here, so it must already be
                // form-encoded, for example "a=1&b=x%20y".
                reqStream = request.GetRequestStream();
                byte[] requestBytes = encoding.GetBytes(data);
                reqStream.Write(requestBytes, 0, requestBytes.Length);
                reqStream.Close();

                response = (HttpWebResponse)request.GetResponse();
                //add cookies to target cookies
                foreach (Cookie cookie in CookieHelper.ParseCookies(response.Headers))
                    cookies.Add(cookie);

                respStream = response.GetResponseStream();
                string ceStr = response.ContentEncoding;
                if (ceStr != null) ceStr = ceStr.ToLower();
                else ceStr = "";
                Stream downstm = null;
                if (ceStr.Contains("gzip"))
                    downstm = new GZipStream(respStream, CompressionMode.Decompress);
                else if (ceStr.Contains("deflate"))
                    downstm = new DeflateStream(respStream, CompressionMode.Decompress);
                else
                    downstm = new BufferedStream(respStream);

                StreamReader reader = new StreamReader(downstm, encoding);
                str = reader.ReadToEnd();
                downstm.Close();
            }
            catch (Exception ex)
            {
                #region error log
                string srvtxt = ReflectionHelper.GetPropertyValues(request != null ? request.ServicePoint : null);
                string reqtxt = ReflectionHelper.GetPropertyValues(request);
                string resptxt = ReflectionHelper.GetPropertyValues(response);

                WithContextException ctxEx = new WithContextException(url, ex,
                    new string[] { srvtxt, reqtxt, resptxt });
                Logger.LogException(ctxEx);
                #endregion

                throw;
            }
            finally
            {
                if (reqStream != null) reqStream.Close();
                if (respStream != null) respStream.Close();
                if (response != null) response.Close();
            }

            return str;
        }

        /// <summary>
        /// Form POST using a CookieContainer. The framework sends and stores cookies, and
        /// afterwards response.Cookies is filled from the container as in the container GET.
        /// </summary>
        public string PostData(string url, Encoding encoding, CookieContainer cookies,
            string data, IWebProxy proxy)
        {
            Stream reqStream = null, respStream = null;
            string str = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.ServicePoint.Expect100Continue = false;
                request.AllowAutoRedirect = true;
                request.MaximumAutomaticRedirections = 10;

                request.KeepAlive = false;
                request.Timeout = _timeout;
                request.Referer = url;
                request.Proxy = proxy;
                request.UserAgent = this.GetUserAgent();

                request.Method = "POST";
                string contentType = string.Format("application/x-www-form-urlencoded; charset={0}",
                    encoding.HeaderName);
                request.ContentType = contentType;

                //设置头
                request.Headers.Add(HttpRequestHeader.AcceptLanguage, "en-US, en, zh-CN, zh");
                request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate");
                request.CookieContainer = cookies;

                reqStream = request.GetRequestStream();
                byte[] requestBytes = encoding.GetBytes(data);
                reqStream.Write(requestBytes, 0, requestBytes.Length);
                reqStream.Close();

                response = (HttpWebResponse)request.GetResponse();
                response.Cookies = cookies.GetCookies(request.RequestUri);

                respStream = response.GetResponseStream();
                string ceStr = response.ContentEncoding;
                if (ceStr != null) ceStr = ceStr.ToLower();
                else ceStr = "";
                Stream downstm = null;
                if (ceStr.Contains("gzip"))
                    downstm = new GZipStream(respStream, CompressionMode.Decompress);
                else if (ceStr.Contains("deflate"))
                    downstm = new DeflateStream(respStream, CompressionMode.Decompress);
                else
                    downstm = new BufferedStream(respStream);

                // Decodes like the other overloads. The explicit arguments turn on byte-order-mark
                // detection and set a 4096-character buffer.
                StreamReader reader = new StreamReader(downstm, encoding, true, 4096);
                str = reader.ReadToEnd();
                reader.Close();
                downstm.Close();
            }
            catch (Exception ex)
            {
                #region error log

                string srvtxt = ReflectionHelper.GetPropertyValues(request != null ? request.ServicePoint : null);
                string reqtxt = ReflectionHelper.GetPropertyValues(request);
                string resptxt = ReflectionHelper.GetPropertyValues(response);

                WithContextException ctxEx = new WithContextException(url, ex,
                    new string[] { srvtxt, reqtxt, resptxt });
                Logger.LogException(ctxEx);

                #endregion

                throw;
            }
            finally
            {
                // reqStream was already closed right after writing, so this close matters only
                // when writing failed part-way.
                if (reqStream != null) reqStream.Close();
                if (respStream != null) respStream.Close();
                if (response != null) response.Close();
            }
            return str;
        }
        #endregion
    }
}
