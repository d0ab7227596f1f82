using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

using System.IO;
using System.IO.Compression;


namespace FentaZa.Common
{
    public class CurlStreamReader
    {
        /// <summary>
        /// This delegate is for async read process
        /// </summary>
        /// <returns></returns>
        delegate bool ReadDelegate();
        ReadDelegate _readDelegate = null;


        /// <summary>
        /// Base stream
        /// </summary>
        Stream _baseStream;

        /// <summary>
        /// Memory Stream
        /// </summary>
        MemoryStream _mStream;

        /// <summary>
        /// Body
        /// </summary>
        MemoryStream _bodyStream;

        /// <summary>
        /// Encoding
        /// </summary>
        Encoding _encoding;

        private string _StatusCode;
        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }
        }


        private WebHeaderCollection _Headers;
        public WebHeaderCollection Headers
        {
            get
            {
                return _Headers;
            }
        }


        private string _RawHeaders;
        public string RawHeaders
        {
            get
            {
                return _RawHeaders;
            }
        }


        private string _Body;
        public string Body
        {
            get
            {
                return _Body;
            }
        }


        public Stream BaseStream
        {
            get
            {
                return _baseStream;
            }
        }


        public CurlStreamReader(System.IO.Stream stream, Encoding encoding)
        {
            _baseStream = stream;
            _encoding = encoding;
        }



        private void ReadBaseStream()
        {
            if (_baseStream == null || !_baseStream.CanRead)
                return;

            _mStream = new MemoryStream();

            while (true)
            {
                int b = _baseStream.ReadByte();
                if (b == -1)
                    break;
                _mStream.WriteByte((byte)b);
            }

            _mStream.Seek(0, SeekOrigin.Begin);
        }

        private void FillBodyStream()
        {
            if (_mStream == null || !_mStream.CanRead)
                return;

            _bodyStream = new MemoryStream();

            while (true)
            {
                int b = _mStream.ReadByte();
                if (b == -1)
                    break;
                _bodyStream.WriteByte((byte)b);
            }

            _bodyStream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Read a line of text
        /// </summary>
        /// <returns></returns>
        private string ReadLine()
        {
            if (_mStream == null)
                return null;

            var sb = new StringBuilder();
            char c1 = '\0', c2 = '\0';

            while (true)
            {
                int b = _mStream.ReadByte();
                if (b == -1)
                    break;

                c1 = c2;
                c2 = (char)b;
                sb.Append(c2);

                if (c1 == '\r' && c2 == '\n')
                    break;
            }

            return sb.ToString();
        }



        /// <summary>
        /// Read stream
        /// </summary>
        /// <returns></returns>
        public bool Read()
        {
            try
            {
                ReadBaseStream();

                do
                {
                    ReadHeaders();
                }
                while ((StatusCode == "100" || StatusCode == "301" || StatusCode == "302"));

                FillBodyStream();

                ReadBodyText();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public IAsyncResult BeginRead(AsyncCallback callbac, object state)
        {
            _readDelegate = new ReadDelegate(Read);
            IAsyncResult asyncResult = _readDelegate.BeginInvoke(callbac, state);

            return asyncResult;
        }

        public bool EndRead(IAsyncResult asyncResult)
        {
            bool ret = _readDelegate.EndInvoke(asyncResult);

            return ret;
        }



        private void ReadHeaders()
        {
            if (_mStream == null)
                return;

            var sb = new StringBuilder();

            _Headers = new WebHeaderCollection();

            int i = 0;
            while (true)
            {
                string str = ReadLine();

                if (str == null ||
                    str == string.Empty ||
                    str == "\r\n")
                    break;

                if (i == 0)
                {
                    _StatusCode = ParseStatusCode(str);
                    i++;
                    continue;
                }

                sb.Append(str);

                Headers.Add((string)str);
            }
            _RawHeaders = sb.ToString();
        }

        private string ParseStatusCode(string status)
        {
            if (string.IsNullOrEmpty(status))
                return "";

            string result = "";

            string[] arr = status.Split(' ');
            if (arr.Length > 1)
                result = arr[1];

            return result;
        }



        private void ReadBodyText()
        {
            if (_bodyStream == null)
                return;

            string contentEncoding = "";
            string pattern = "Content-Encoding:(.+)";
            var m = Regex.Match(this.RawHeaders, pattern, RegexOptions.IgnoreCase);
            if (m.Success)
                contentEncoding = m.Groups[1].Value.Trim();

            Stream stream = null;
            if (contentEncoding.Equals("gzip", StringComparison.CurrentCultureIgnoreCase))
            {
                stream = new GZipStream(_bodyStream, CompressionMode.Decompress);
            }
            else if (contentEncoding.Equals("deflate", StringComparison.CurrentCultureIgnoreCase))
            {
                stream = new DeflateStream(_bodyStream, CompressionMode.Decompress);
            }
            else
            {
                stream = _bodyStream;
            }

            StreamReader sr = new StreamReader(stream, _encoding);
            _Body = sr.ReadToEnd();
            sr.Close();
        }



        public void Close()
        {
            if (_mStream != null)
            {
                _mStream.Close();
            }

            if (_bodyStream != null)
            {
                _bodyStream.Close();
            }

            if (_baseStream != null)
            {
                _baseStream.Close();
            }
        }
    }
}
