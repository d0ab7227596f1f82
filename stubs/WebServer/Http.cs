// Stands in for the marketplace's web sites and ad console, which can't be reached here.
// The request and response as the stand-in's handlers (pages, AdConsole) see them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace WebServer
{
    public class Request
    {
        public string Method;   // "GET", "POST"
        public string Scheme;   // "http", or "https" inside a CONNECT tunnel
        public string Host;     // lower case, no port
        public string Path;     // unescaped, no query: "/adgroupTargeting/update.htm"
        public string Url;      // scheme://host/path?query as requested
        public Dictionary<string, string> Query = new Dictionary<string, string>();
        public Dictionary<string, string> Form = new Dictionary<string, string>();
        public Dictionary<string, string> Cookies = new Dictionary<string, string>();
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];

        public string BodyText { get { return Encoding.UTF8.GetString(Body); } }

        public string Header(string name)
        {
            string v;
            return Headers.TryGetValue(name, out v) ? v : "";
        }

        // "a=1&b=x%20y" -> {a:1, b:"x y"} (UTF-8, '+' is a space); a later repeat of a name wins.
        public static Dictionary<string, string> ParseForm(string s)
        {
            var d = new Dictionary<string, string>();
            foreach (string pair in s.Split('&'))
            {
                if (pair.Length == 0) continue;
                int i = pair.IndexOf('=');
                string k = i < 0 ? pair : pair.Substring(0, i);
                d[WebUtility.UrlDecode(k)] = i < 0 ? "" : WebUtility.UrlDecode(pair.Substring(i + 1));
            }
            return d;
        }

        // "a=1; b=2" -> {a:1, b:2}
        public static Dictionary<string, string> ParseCookies(string s)
        {
            var d = new Dictionary<string, string>();
            foreach (string part in s.Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0) d[part.Substring(0, i).Trim()] = part.Substring(i + 1).Trim();
            }
            return d;
        }
    }

    public class Response
    {
        public int Status = 200;
        public string ContentType = "text/html";
        public byte[] Body = new byte[0];
        // Extra headers, written as they are (a name may repeat, e.g. Set-Cookie); a Content-Type here replaces ContentType.
        public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();

        public string BodyText
        {
            get { return Encoding.UTF8.GetString(Body); }
            set { Body = Encoding.UTF8.GetBytes(value); }
        }

        public void AddHeader(string name, string value)
        {
            Headers.Add(new KeyValuePair<string, string>(name, value));
        }
    }
}
