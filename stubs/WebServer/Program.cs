// Stands in for the marketplace's web sites and ad console, which can't be reached here.
// An HTTP proxy on 127.0.0.1 that forwards nothing: it answers every request itself, plain ones
// (GET http://host/path) and those in a CONNECT tunnel (TLS with the certificate from stubs/setup.sh cert),
// from AdConsole for the ad console's hosts, else from the file <pages>/<host><path>.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace WebServer
{
    /// <summary>
    /// Accepts loopback connections, each on its own background thread, and serves requests in a
    /// loop on each connection. Serve reads the request head, and after a CONNECT it switches that
    /// connection's stream to TLS, so later requests on it are taken as https for the tunnel's
    /// host. It reads a body only when Content-Length is given; then Answer picks AdConsole or a
    /// page file (plus lines from an optional .headers file beside it). WriteResponse sends the
    /// result, gzipped when the client accepts gzip, with a new sid cookie whenever the request had
    /// none.
    /// </summary>
    static class Program
    {
        static string _pages = ".";
        static string _log;
        static string _certFile;
        static X509Certificate2 _cert;
        static readonly object _logLock = new object();
        static readonly Random _random = new Random();

        // mono WebServer.exe --port N --pages DIR [--data FILE] [--log FILE] [--cert host.pfx]
        static int Main(string[] args)
        {
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--port": port = int.Parse(v); break;
                    case "--pages": _pages = v; break;
                    case "--data": AdConsole.Data = JToken.Parse(File.ReadAllText(v)); break;
                    case "--log": _log = v; break;
                    case "--cert": _certFile = v; break;
                }
            }
            if (port == 0)
            {
                Console.Error.WriteLine("usage: WebServer.exe --port N --pages DIR [--data FILE] [--log FILE] [--cert host.pfx]");
                return 2;
            }
            _certFile = _certFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.cert/host.pfx");
            if (File.Exists(_certFile)) _cert = new X509Certificate2(_certFile, "x");

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            string tunnelHost = null;
            Stream s = client.GetStream();
            try
            {
                while (true)
                {
                    string line = ReadLine(s);
                    if (line == null) return;
                    if (line.Length == 0) continue;
                    string[] parts = line.Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string h = ReadLine(s); !string.IsNullOrEmpty(h); h = ReadLine(s))
                    {
                        int c = h.IndexOf(':');
                        if (c > 0) headers[h.Substring(0, c).Trim()] = h.Substring(c + 1).Trim();
                    }

                    if (parts[0] == "CONNECT")
                    {
                        tunnelHost = parts[1].Split(':')[0];
                        Write(s, Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
                        var ssl = new SslStream(s);
                        ssl.AuthenticateAsServer(_cert, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                        s = ssl;
                        continue;
                    }

                    Request req = MakeRequest(parts[0], parts[1], headers, tunnelHost);
                    string length;
                    // Only a body sized by Content-Length is read; a chunked body, which real
                    // HTTP/1.1 servers accept, is not decoded here.
                    if (headers.TryGetValue("Content-Length", out length) && int.Parse(length) > 0)
                    {
                        if (req.Header("Expect").ToLower().Contains("100-continue"))
                            Write(s, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                        req.Body = ReadBytes(s, int.Parse(length));
                        string type = req.Header("Content-Type");
                        if (type == "" || type.Contains("urlencoded")) req.Form = Request.ParseForm(req.BodyText);
                    }
                    Log(req);

                    Response resp = Answer(req);
                    string conn = (req.Header("Connection") + req.Header("Proxy-Connection")).ToLower();
                    bool close = conn.Contains("close") || (parts.Length > 2 && parts[2] == "HTTP/1.0" && !conn.Contains("keep-alive"));
                    WriteResponse(s, req, resp, close);
                    if (close) return;
                }
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is AuthenticationException || ex is SocketException))
                    Console.Error.WriteLine(ex);
            }
            finally
            {
                s.Close();
                client.Close();
            }
        }

        static Request MakeRequest(string method, string target, Dictionary<string, string> headers, string tunnelHost)
        {
            var req = new Request { Method = method, Headers = headers };
            if (target.StartsWith("/"))
            {
                string host;
                if (tunnelHost == null) headers.TryGetValue("Host", out host);
                else host = tunnelHost;
                target = (tunnelHost == null ? "http://" : "https://") + (host ?? "localhost").Split(':')[0] + target;
            }
            var uri = new Uri(target);
            req.Scheme = uri.Scheme;
            req.Host = uri.Host.ToLower();
            req.Path = Uri.UnescapeDataString(uri.AbsolutePath);
            req.Url = target;
            req.Query = Request.ParseForm(uri.Query.TrimStart('?'));
            req.Cookies = Request.ParseCookies(req.Header("Cookie"));
            return req;
        }

        static Response Answer(Request req)
        {
            Response resp;
            if ((req.Host == "subway.simba.taobao.com" || req.Host == "report.simba.taobao.com")
                && AdConsole.TryAnswer(req, out resp))
                return resp;

            resp = new Response();
            string file = Path.Combine(_pages, req.Host + (req.Path.EndsWith("/") ? req.Path + "index.html" : req.Path));
            if (!File.Exists(file))
            {
                resp.Status = 404;
                resp.ContentType = null;
                return resp;
            }
            resp.Body = File.ReadAllBytes(file);
            resp.ContentType = ContentType(Path.GetExtension(file).ToLower());
            if (File.Exists(file + ".headers"))
            {
                foreach (string line in File.ReadAllLines(file + ".headers"))
                {
                    int c = line.IndexOf(':');
                    if (c > 0) resp.AddHeader(line.Substring(0, c).Trim(), line.Substring(c + 1).Trim());
                }
            }
            return resp;
        }

        static string ContentType(string ext)
        {
            switch (ext)
            {
                case ".htm": case ".html": case ".php": case ".do": return "text/html";
                case ".js": return "application/javascript";
                case ".json": return "application/json";
                case ".css": return "text/css";
                case ".txt": return "text/plain";
                case ".xml": return "text/xml";
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".jpg": case ".jpeg": return "image/jpeg";
                default: return "application/octet-stream";
            }
        }

        static void WriteResponse(Stream s, Request req, Response resp, bool close)
        {
            byte[] body = resp.Body ?? new byte[0];
            bool gzip = body.Length > 0 && req.Header("Accept-Encoding").ToLower().Contains("gzip");
            if (gzip)
            {
                var ms = new MemoryStream();
                using (var gz = new GZipStream(ms, CompressionMode.Compress, true)) gz.Write(body, 0, body.Length);
                body = ms.ToArray();
            }

            var sb = new StringBuilder();
            // The reason phrase is the enum name, so 404 gives "NotFound" where real servers send
            // "Not Found"; a status outside the enum gives just its digits.
            sb.Append("HTTP/1.1 ").Append(resp.Status).Append(' ').Append((HttpStatusCode)resp.Status).Append("\r\n");
            bool typeGiven = resp.Headers.Exists(h => h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase));
            if (resp.ContentType != null && !typeGiven) sb.Append("Content-Type: ").Append(resp.ContentType).Append("\r\n");
            if (gzip) sb.Append("Content-Encoding: gzip\r\n");
            sb.Append("Content-Length: ").Append(body.Length).Append("\r\n");
            if (!req.Cookies.ContainsKey("sid"))
            {
                string[] labels = req.Host.Split('.');
                string domain = labels.Length < 2 ? "" : "; Domain=." + labels[labels.Length - 2] + "." + labels[labels.Length - 1];
                string sid;
                lock (_random) sid = _random.Next().ToString("x8") + _random.Next().ToString("x8");
                sb.Append("Set-Cookie: sid=").Append(sid).Append(domain).Append("; Path=/\r\n");
            }
            foreach (var h in resp.Headers) sb.Append(h.Key).Append(": ").Append(h.Value).Append("\r\n");
            sb.Append(close ? "Connection: close\r\n" : "Connection: keep-alive\r\n");
            sb.Append("\r\n");
            Write(s, Encoding.UTF8.GetBytes(sb.ToString()));
            Write(s, body);
        }

        static void Log(Request req)
        {
            if (_log == null) return;
            lock (_logLock)
                File.AppendAllText(_log, req.Method + " " + req.Url + " | Cookie: " + req.Header("Cookie") + " | " + req.BodyText + "\n");
        }

        // One line of the head, without its CRLF, read a byte at a time so nothing past the head is consumed; null at end of stream.
        static string ReadLine(Stream s)
        {
            var bytes = new List<byte>();
            int b;
            while ((b = s.ReadByte()) != -1 && b != '\n') bytes.Add((byte)b);
            if (b == -1 && bytes.Count == 0) return null;
            return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
        }

        static byte[] ReadBytes(Stream s, int n)
        {
            var buf = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = s.Read(buf, got, n - got)) == 0) throw new IOException("body cut short");
            return buf;
        }

        static void Write(Stream s, byte[] bytes)
        {
            s.Write(bytes, 0, bytes.Length);
            s.Flush();
        }
    }
}
