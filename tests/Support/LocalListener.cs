/*
 * Runs a loopback HTTP endpoint for download tests: the constructor binds a free port and starts a
 * background accept loop that gives each connection its own thread. That thread reads the request
 * line, headers and a Content-Length body, and appends the request to Requests under a lock on the
 * list. It then writes Reply's answer with its own Content-Length and Connection: close, and
 * closes. Test code reading Requests should lock it the same way. Dispose stops the listener,
 * which ends the accept loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FentaZa.Tests
{
    /// <summary>
    /// A one-request-per-connection HTTP listener on 127.0.0.1 for the download tests: it records
    /// each request (also absolute-form ones, so it serves as a proxy too) and answers with Reply.
    /// </summary>
    public sealed class LocalListener : IDisposable
    {
        public class Request
        {
            public string Line;
            /// <summary>
            /// Header names match case-insensitively; a repeated header is joined with "; ", so two
            /// Cookie lines "a=1" and "b=2" read as "a=1; b=2".
            /// </summary>
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public byte[] Body = new byte[0];

            public string Header(string name)
            {
                string v;
                return Headers.TryGetValue(name, out v) ? v : null;
            }
        }

        /// <summary>
        /// Port 0 lets the system pick a free port; Port reads the chosen one back after Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<Request> Requests = new List<Request>();

        /// <summary>Status and header lines of the answer, e.g. "200 OK\r\nSet-Cookie: a=1", and its body.</summary>
        public Func<Request, KeyValuePair<string, byte[]>> Reply = r => Answer("200 OK", new byte[0]);

        /// <summary>With false the connection is held open without an answer.</summary>
        public bool Answers = true;

        public LocalListener()
        {
            _listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public static KeyValuePair<string, byte[]> Answer(string head, byte[] body)
        {
            return new KeyValuePair<string, byte[]>(head, body);
        }

        /// <summary>The text in UTF-8, gzip- or deflate-encoded.</summary>
        public static byte[] Compress(string text, bool gzip)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true, so disposing the compressor (which writes its final block) leaves
            // ms open to be read afterwards.
            using (Stream z = gzip ? (Stream)new GZipStream(ms, CompressionMode.Compress, true) : new DeflateStream(ms, CompressionMode.Compress, true))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                z.Write(bytes, 0, bytes.Length);
            }
            return ms.ToArray();
        }

        private void Loop()
        {
            try
            {
                // Stop makes the blocked AcceptTcpClient throw, and the catches below end the loop
                // quietly.
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream s = client.GetStream();
                    Request req = new Request { Line = ReadLine(s) };
                    // Headers end at the blank line, or at the end of the stream, where ReadLine
                    // gives an empty string.
                    for (string h = ReadLine(s); !string.IsNullOrEmpty(h); h = ReadLine(s))
                    {
                        int c = h.IndexOf(':');
                        string name = h.Substring(0, c).Trim(), value = h.Substring(c + 1).Trim();
                        req.Headers[name] = req.Headers.ContainsKey(name) ? req.Headers[name] + "; " + value : value;
                    }
                    // Without Content-Length the body is empty; a body arriving in pieces is read
                    // until all length bytes are in.
                    int length = int.Parse(req.Header("Content-Length") ?? "0");
                    req.Body = new byte[length];
                    for (int got = 0; got < length; )
                        got += s.Read(req.Body, got, length - got);
                    lock (Requests) Requests.Add(req);
                    if (!Answers)
                    {
                        // The thread sleeps forever with the connection open, so the client gets
                        // no answer and meets its own timeout. As a background thread it does not
                        // keep the test process alive.
                        Thread.Sleep(Timeout.Infinite);
                    }
                    KeyValuePair<string, byte[]> answer = Reply(req);
                    // answer.Key follows "HTTP/1.1 " directly, so extra lines in it, such as
                    // "Set-Cookie: a=1", become headers ahead of the ones added here.
                    byte[] head = Encoding.UTF8.GetBytes("HTTP/1.1 " + answer.Key + "\r\nContent-Length: " + answer.Value.Length + "\r\nConnection: close\r\n\r\n");
                    s.Write(head, 0, head.Length);
                    s.Write(answer.Value, 0, answer.Value.Length);
                }
            }
            catch (IOException) { }
        }

        /// <summary>
        /// Reads one byte at a time so nothing past the line is consumed and the body after the
        /// headers stays on the stream for Serve; a trailing CR is dropped.
        /// </summary>
        private static string ReadLine(Stream s)
        {
            List<byte> bytes = new List<byte>();
            int b;
            while ((b = s.ReadByte()) != -1 && b != '\n') bytes.Add((byte)b);
            return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
