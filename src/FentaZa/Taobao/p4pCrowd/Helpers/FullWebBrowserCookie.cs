/*
 * Reads every cookie WinINet keeps for a URL, HttpOnly ones included, by calling
 * InternetGetCookieEx twice: first with no buffer to learn the size, then into a StringBuilder of
 * that capacity.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    /// <summary>
    /// 读取浏览器（WinINet）中网址的全部Cookie，包括HttpOnly的
    /// </summary>
    internal static class FullWebBrowserCookie
    {
        private const int INTERNET_COOKIE_HTTPONLY = 0x00002000;

        [DllImport("wininet.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool InternetGetCookieEx(string url, string cookieName, StringBuilder cookieData,
            ref int size, int flags, IntPtr reserved);

        /// <summary>
        /// 没有Cookie时，throwIfNoCookie为true则抛出异常，否则返回null
        /// </summary>
        internal static string GetCookieInternal(Uri uri, bool throwIfNoCookie)
        {
            int size = 0;
            string url = uri.ToString();
            // The first call only asks for the size of the buffer.
            if (InternetGetCookieEx(url, null, null, ref size, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero) && size > 0)
            {
                StringBuilder cookieData = new StringBuilder(size);
                if (InternetGetCookieEx(url, null, cookieData, ref size, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero))
                {
                    return cookieData.ToString();
                }
            }
            // Reached when either call fails or the first reports a size of 0; the exception
            // carries the last Win32 error, which SetLastError = true keeps for GetLastWin32Error.
            if (throwIfNoCookie)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return null;
        }
    }
}
