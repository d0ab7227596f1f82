using System;
using System.IO;
using System.Text;
using System.Net;
using System.Threading;
using System.Diagnostics;

namespace FentaZa.Common
{
    public class CurlDownloader
    {
        static string _useragent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)";

        static string _filename = "curl.exe";

        /// <summary>
        /// The static constructor anchors curl.exe to the application base directory so the lookup
        /// does not depend on the process working directory.
        /// </summary>
        static CurlDownloader()
        {
            _filename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "curl.exe");
        }

        /// <summary>
        /// Runs curl as a child process and reads its stdout; returns false on any exception, on a
        /// timeout, or when the process never started. Cookies from the response are merged into
        /// the caller's collection under its lock.
        /// </summary>
        public static bool GET(string url, string referer, Encoding encoding, CookieCollection cookies, string proxy, int maxWaitSeconds, out string result)
        {
            if(File.Exists(_filename) == false)
            {
                throw new FileNotFoundException("缺少下载执行文件 ", _filename);
            }

            result = "";

            bool hasError = false;

            ProcessStartInfo psi = new ProcessStartInfo();

            psi.FileName = _filename;

            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;

            string cookieHeader = CookieHelper.GetHeaderString(cookies);

            // curl gets its own limit five seconds below the caller's wait so it normally quits
            // before it is killed, but never below 10 seconds; for example 30 gives 25, while 12
            // or 0 gives 10.
            int curlMaxTime = maxWaitSeconds - 5;

            if (curlMaxTime < 10)
            {
                curlMaxTime = 10;
            }

            CurlParameterBuilder builder = new CurlParameterBuilder(url, null, true, proxy, null, CurlDownloader._useragent, cookieHeader, referer, null, curlMaxTime);

            string parameter = builder.BuildCommandArgs();

            psi.Arguments = parameter;

            Process proc = null;

            try
            {
                proc = Process.Start(psi);

                CurlStreamReader reader = new CurlStreamReader(proc.StandardOutput.BaseStream, encoding);

                IAsyncResult ar = reader.BeginRead(null, null);

                WaitHandle handle = ar.AsyncWaitHandle;

                // A maxWaitSeconds of zero or less waits without limit, as the wait on the process
                // below does.
                bool isOK = handle.WaitOne(maxWaitSeconds <= 0 ? Timeout.Infinite : maxWaitSeconds * 1000, true);

                if (isOK == false)
                {
                    // Killing the process closes its stdout, which lets the pending read finish so
                    // EndRead below can return.
                    ProcessManager.TASKKILL(proc.Id);
                }

                reader.EndRead(ar);

                result = reader.Body;

                CookieCollection newCookies = CookieHelper.ParseCookiesFromRawHeader(reader.RawHeaders);

                lock (cookies)
                {
                    cookies.Add(newCookies);
                }
                
                reader.Close();
            }
            catch (Exception ex)
            {
                string errors = null;

                if (proc != null)
                {
                    // stderr is read only here; curl was started with -S, so it writes its error
                    // text there.
                    errors = proc.StandardError.ReadToEnd();
                }

                WithContextException context = new WithContextException(url, ex, errors);

                Logger.LogException(context);

                result = "";

                hasError = true;
            }

            if (proc != null)
            {
                // A second wait on the process itself; if the process has not exited, the result
                // is discarded even when a body was already read.
                if (maxWaitSeconds <= 0)
                {
                    proc.WaitForExit();
                }
                else
                {
                    bool isOK = proc.WaitForExit(maxWaitSeconds * 1000);

                    if (isOK == false)
                    {
                        ProcessManager.TASKKILL(proc.Id);

                        result = "";
                        hasError = true;
                    }
                }

                proc.Close();
            }
            else
            {
                hasError = true;
            }

            return hasError == false;
        }

        /// <summary>
        /// Same flow as GET, with a form-encoded Content-Type built from the encoding's header
        /// name. Large bodies are passed through a curl config file instead of the command line.
        /// </summary>
        public static bool POST(string url, string data, string referer, Encoding encoding, CookieCollection cookies, string proxy, int maxWaitSeconds, out string result)
        {
            if (File.Exists(_filename) == false)
            {
                throw new FileNotFoundException("缺少下载执行文件 ", _filename);
            }

            result = "";

            bool hasError = false;

            ProcessStartInfo psi = new ProcessStartInfo();

            psi.FileName = _filename;

            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;

            string cookieHeader = CookieHelper.GetHeaderString(cookies);

            string contentType = string.Format("Content-Type: application/x-www-form-urlencoded; charset={0}", encoding.HeaderName);

            // Same limit as GET: the caller's wait minus five seconds, at least 10.
            int curlMaxTime = maxWaitSeconds - 5;

            if (curlMaxTime < 10)
            {
                curlMaxTime = 10;
            }

            CurlParameterBuilder builder = new CurlParameterBuilder(url, data, true, proxy, "POST",
                CurlDownloader._useragent, cookieHeader, referer, contentType, curlMaxTime);

            string parameter = builder.BuildCommandArgs();

            psi.Arguments = parameter;

            string tempFilename = null;

            int length = parameter.Length;

            // Past 2000 characters the arguments are rebuilt so the data goes into a config file;
            // this keeps the command line short.
            if (length > 2000)
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FentaZa", "subway", "p4p");
                tempFilename = Path.Combine(folder, "data_" + Guid.NewGuid().ToString() + ".txt");

                // This overload writes the file as a side effect; the file is removed at the end
                // of the method whether the request succeeded or failed.
                parameter = builder.BuildCommandArgs(tempFilename);
                psi.Arguments = parameter;
            }

            Process proc = null;

            try
            {
                proc = Process.Start(psi);

                CurlStreamReader reader = new CurlStreamReader(proc.StandardOutput.BaseStream, encoding);

                IAsyncResult ar = reader.BeginRead(null, null);

                WaitHandle handle = ar.AsyncWaitHandle;

                bool isOK = handle.WaitOne(maxWaitSeconds <= 0 ? Timeout.Infinite : maxWaitSeconds * 1000, true);

                if(isOK == false)
                {
                    ProcessManager.TASKKILL(proc.Id);
                }

                reader.EndRead(ar);

                result = reader.Body;

                // Unlike GET, cookies are parsed from reader.Headers rather than
                // reader.RawHeaders.
                CookieCollection newCookies = CookieHelper.ParseCookies(reader.Headers);

                lock (cookies)
                {
                    cookies.Add(newCookies);
                }
                
                reader.Close();
            }
            catch (Exception ex)
            {
                string errors = null;

                if (proc != null)
                {
                    errors = proc.StandardError.ReadToEnd();
                }

                WithContextException context = new WithContextException(url, ex, errors);
                Logger.LogException(context);

                result = "";

                hasError = true;
            }

            if (proc != null)
            {
                if (maxWaitSeconds <= 0)
                {
                    proc.WaitForExit();
                }
                else
                {
                    bool isOK = proc.WaitForExit(maxWaitSeconds * 1000);

                    if (isOK == false)
                    {
                        ProcessManager.TASKKILL(proc.Id);

                        result = "";
                        hasError = true;
                    }
                }

                proc.Close();
            }

            else
            {
                hasError = true;
            }

            // Runs after the process has exited or been killed, so curl no longer needs the file;
            // the call is also reached with tempFilename still null.
            FileHelper.TryDeleteFile(tempFilename);

            return hasError == false;
        }
    }
}
