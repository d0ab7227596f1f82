/*
 * Turns cookie text into CookieCollection entries and back. A request-style "a=1; b=2" string, the
 * comma-joined Set-Cookie header of a WebHeaderCollection, and raw header text with one Set-Cookie
 * line each all end in AddCookie. AddCookie splits the name from the value and drops any pair that
 * Cookie rejects. GetHeaderString writes a collection back as a request Cookie header, keeping
 * only names and values.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace FentaZa.Common
{
    public static class CookieHelper
    {
        /// <summary>
        /// 解析Cookie字符串，如 a=1; b=2
        /// </summary>
        public static CookieCollection ParseCookies(string cookieString)
        {
            CookieCollection cookies = new CookieCollection();
            if (string.IsNullOrEmpty(cookieString))
                return cookies;
            foreach (string part in cookieString.Split(';'))
            {
                // Every segment is treated as a cookie, because attributes are not recognised
                // here, so "a=1; path=/" yields a cookie named path.
                AddCookie(cookies, part, null, null);
            }
            return cookies;
        }

        /// <summary>
        /// 从响应头的Set-Cookie中解析Cookie
        /// </summary>
        public static CookieCollection ParseCookies(WebHeaderCollection headers)
        {
            CookieCollection cookies = new CookieCollection();
            string setCookie = headers == null ? null : headers["Set-Cookie"];
            if (string.IsNullOrEmpty(setCookie))
                return cookies;
            // Several Set-Cookie headers are joined with commas; a comma inside an expires date is
            // not followed by name=.
            foreach (string one in Regex.Split(setCookie, ",(?=\\s*[^;,=\\s]+=)"))
            {
                ParseSetCookie(cookies, one);
            }
            return cookies;
        }

        /// <summary>
        /// 从原始响应头文本中解析Set-Cookie
        /// </summary>
        public static CookieCollection ParseCookiesFromRawHeader(string rawHeader)
        {
            CookieCollection cookies = new CookieCollection();
            if (string.IsNullOrEmpty(rawHeader))
                return cookies;
            // With Multiline, $ stops before LF but not before CR, so a CRLF line leaves a
            // trailing CR in the group, which Trim removes.
            foreach (Match m in Regex.Matches(rawHeader, "^Set-Cookie:(.+)$", RegexOptions.IgnoreCase | RegexOptions.Multiline))
            {
                ParseSetCookie(cookies, m.Groups[1].Value.Trim());
            }
            return cookies;
        }

        /// <summary>
        /// 生成请求头中的Cookie字符串
        /// </summary>
        public static string GetHeaderString(CookieCollection cookies)
        {
            StringBuilder sb = new StringBuilder();
            // A null collection gives an empty string, the same as an empty collection.
            if (cookies == null)
                return "";
            foreach (Cookie cookie in cookies)
            {
                if (sb.Length > 0)
                    sb.Append("; ");
                sb.Append(cookie.Name).Append("=").Append(cookie.Value);
            }
            return sb.ToString();
        }

        private static void ParseSetCookie(CookieCollection cookies, string setCookie)
        {
            // The first segment is the name=value pair. Later segments are scanned only for domain
            // and path, compared case-insensitively, and the last duplicate wins. Expires,
            // HttpOnly and every other attribute are ignored.
            string[] parts = setCookie.Split(';');
            string domain = null, path = null;
            for (int i = 1; i < parts.Length; i++)
            {
                string[] attr = parts[i].Split(new char[] { '=' }, 2);
                string attrName = attr[0].Trim().ToLower();
                if (attr.Length == 2 && attrName == "domain")
                    domain = attr[1].Trim();
                else if (attr.Length == 2 && attrName == "path")
                    path = attr[1].Trim();
            }
            AddCookie(cookies, parts[0], domain, path);
        }

        private static void AddCookie(CookieCollection cookies, string pair, string domain, string path)
        {
            int index = pair.IndexOf('=');
            // A segment with no '=' or with an empty name, such as "=x", is skipped, while an
            // empty value such as "a=" is kept.
            if (index <= 0)
                return;
            string name = pair.Substring(0, index).Trim();
            string value = pair.Substring(index + 1).Trim();
            try
            {
                Cookie cookie = new Cookie(name, value);
                if (!string.IsNullOrEmpty(domain))
                    cookie.Domain = domain;
                if (!string.IsNullOrEmpty(path))
                    cookie.Path = path;
                cookies.Add(cookie);
            }
            catch (CookieException)
            {
                // A name or value that Cookie refuses (a comma in the value, say) is left out.
            }
        }
    }
}
