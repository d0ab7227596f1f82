/*
 * Holds the details of one HTTP exchange and renders them as a readable text block: the URL,
 * cookies in container or collection form, the method, the post body, the response text and the
 * encoding. Time is set when the object is created, not when the request runs.
 * Logger.LogMessagePackage writes the output of ToString to a new file under the log folder.
 */
using System;
using System.Text;
using System.Net;

namespace FentaZa.Common
{
    public class LogPackage
    {
        public DateTime Time
        {
            get { return _time; }
        }
        /// <summary>
        /// Set once at construction from local time and never reassigned, because there is no
        /// setter, so a reused package keeps its first timestamp.
        /// </summary>
        private DateTime _time = DateTime.Now;
        private string _url;
        private CookieContainer _cookies;
        private CookieCollection _cookies2;
        private string _requestMethod;
        private string _postData;
        private string _resultText;
        private Encoding _encoding;


        /// <summary>
        /// URL
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        public CookieContainer Cookies
        {
            get { return _cookies; }
            set { _cookies = value; }
        }
        public CookieCollection Cookies2
        {
            get { return _cookies2; }
            set { _cookies2 = value; }
        }
        public string RequestMethod
        {
            get { return _requestMethod; }
            set { _requestMethod = value; }
        }
        public string PostData
        {
            get { return _postData; }
            set { _postData = value; }
        }
        public string ResultText
        {
            get { return _resultText; }
            set { _resultText = value; }
        }
        public Encoding Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }

        /// <summary>
        /// Each field becomes a labelled section separated by blank lines. A null string or a null
        /// Encoding leaves its label with nothing after it. Each cookie section is left out
        /// entirely when its field is null.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("LogPackage").Append("\r\n\r\n");
            sb.Append("DateTime：").Append(_time.ToString()).Append("\r\n\r\n");
            sb.Append("URL：").Append(_url).Append("\r\n\r\n");
            if (_cookies != null)
            {
                // Only the cookies the container would send to Url are listed, so Url must parse
                // as an absolute URI whenever Cookies is set, or the Uri constructor throws.
                string str_cookie = CookieHelper.GetHeaderString(_cookies.GetCookies(new Uri(_url)));
                sb.Append("CookieContaier：").Append(str_cookie).Append("\r\n\r\n");
            }
            if (_cookies2 != null)
            {
                string str_cookie = CookieHelper.GetHeaderString(_cookies2);
                sb.Append("CookieCollection：").Append(str_cookie).Append("\r\n\r\n");
            }
            sb.Append("PostData：").Append(_postData).Append("\r\n\r\n");
            sb.Append("RequestMethod：").Append(_requestMethod).Append("\r\n\r\n");
            sb.Append("Encoding：").Append(_encoding).Append("\r\n\r\n");
            sb.Append("ResultText：").Append(_resultText);
            return sb.ToString();
        }
    }
}
