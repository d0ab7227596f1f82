/*
 * Passes through to HttpUtility.UrlEncode and UrlDecode with an explicit encoding, which sets the
 * bytes used for percent-escapes.
 */
using System.Text;
using System.Web;

namespace FentaZa.Common
{
    public static class UrlHelper
    {
        public static string UrlEncode(string text, Encoding encoding)
        {
            return HttpUtility.UrlEncode(text, encoding);
        }

        public static string UrlDecode(string text, Encoding encoding)
        {
            return HttpUtility.UrlDecode(text, encoding);
        }
    }
}
