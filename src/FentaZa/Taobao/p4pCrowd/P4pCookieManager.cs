/*
 * Holds one static CookieCollection shared process-wide. SetCookie merges cookies into it,
 * CurrentCookie returns the live collection itself, and ClearCookies swaps in a new empty one, so
 * references taken earlier keep the old cookies.
 */
using System.Net;

namespace FentaZa.Taobao.p4pCrowd
{
    internal class P4pCookieManager
    {
        #region Static Field

        static CookieCollection _cookies;

        #endregion

        #region Constructor

        private P4pCookieManager()
        {
        }

        static P4pCookieManager()
        {
            _cookies = new CookieCollection();
        }

        #endregion

        #region Static Method

        public static CookieCollection CurrentCookie
        {
            get
            {
                return _cookies;
            }
        }

        public static void SetCookie(CookieCollection cookies)
        {
            foreach (Cookie cookie in cookies)
            {
                // CookieCollection.Add replaces an existing cookie with the same name, domain and
                // path.
                _cookies.Add(cookie);
            }
        }

        public static void ClearCookies()
        {
            _cookies = new CookieCollection();
        }

        #endregion
    }
}
