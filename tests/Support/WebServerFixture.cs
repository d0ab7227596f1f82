using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using FentaZa.Taobao.Common;

namespace FentaZa.Tests
{
    /// <summary>
    /// Starts the stand-in for the marketplace's sites (stubs/setup.sh start) on a free port with a
    /// temporary pages folder and a request log, and stops it at the end.
    /// </summary>
    public sealed class WebServerFixture : IDisposable
    {
        private readonly int _pid;
        public readonly int Port;
        public readonly string Pages = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string LogFile;

        public WebServerFixture() : this(null)
        {
        }

        /// <summary>With a data file, the stand-in also answers the ad console's API from it.</summary>
        internal WebServerFixture(string dataFile)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Directory.CreateDirectory(Pages);
            LogFile = Pages + ".log";
            _pid = RunSetup(string.Format("start {0} \"{1}\" \"{2}\" \"{3}\"", Port, Pages, dataFile, LogFile));
        }

        /// <summary>Starts the companion stand-in with the session of a data file; gives its pid.</summary>
        public static int StartCompanion(string dataFile)
        {
            return RunSetup(string.Format("companion \"{0}\"", dataFile));
        }

        public static void Stop(int pid)
        {
            try
            {
                Process.GetProcessById(pid).Kill();
            }
            catch (ArgumentException) { }
        }

        private static int RunSetup(string arguments)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "FentaZa.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            ProcessStartInfo psi = new ProcessStartInfo("bash", "stubs/setup.sh " + arguments);
            psi.WorkingDirectory = root;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                var errors = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("stubs/setup.sh " + arguments + " failed: " + errors.Result);
                return int.Parse(output.Trim());
            }
        }

        public IWebProxy Proxy { get { return new WebProxy("127.0.0.1", Port); } }

        public string CurlProxy { get { return "127.0.0.1:" + Port; } }

        /// <summary>Writes the page for a URL without scheme, e.g. "s.taobao.com/search", in GBK unless told.</summary>
        public void Page(string hostPath, string text, Encoding encoding = null)
        {
            string file = Path.Combine(Pages, hostPath);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text, encoding ?? TaobaoDefine.TaobaoEncoding);
        }

        /// <summary>Removes every page, so each test starts with none.</summary>
        public void Clear()
        {
            Directory.Delete(Pages, true);
            Directory.CreateDirectory(Pages);
        }

        public void Dispose()
        {
            Stop(_pid);
            Directory.Delete(Pages, true);
            File.Delete(LogFile);
        }
    }
}
