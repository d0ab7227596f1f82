/*
 * Handles login against the P4P server. It reads the home page's cookies from the browser cookie
 * store, posts them to the getLoginUserInfo page to fetch the logged-in user's details, and checks
 * response text for the logged-out code.
 */
using System;
using System.Text;
using FentaZa.Taobao.p4pCrowd.Parser;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Entities;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    class P4pLoginHelper
    {
        /// <summary>
        /// 获取登录信息
        /// </summary>
        /// <returns></returns>
        public System.Net.CookieCollection GetLoginCookies()
        {
            Uri uri = new Uri(P4pDefine.HomePage);
            string cookieInternal =
                FullWebBrowserCookie.GetCookieInternal(uri, true);
            System.Net.CookieCollection cookies =
                CookieHelper.ParseCookies(cookieInternal);
            return cookies;
        }

        /// <summary>
        /// 获取用户登录信息
        /// </summary>
        /// <param name="cookies"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public LoginUserInfo GetLoginUserInfo(System.Net.CookieCollection cookies, out string msg)
        {
            msg = null;
            string url = string.Format("http://{0}/bpenv/getLoginUserInfo.htm", P4pDefine.P4pServerDomain);
            string postData = @"_referer=%2Fhome";
            string resultText = "";
            // The request is sent with the home page as referer, the configured curl proxy, and
            // P4pDefine's encoding and time limit.
            bool success = CurlDownloader.POST(url, postData, P4pDefine.HomePage, P4pDefine.Encoding, cookies, SysConfig.CurlProxy, P4pDefine.MaxWaitSeconds, out resultText);
            //如果不成功重试一次
            if (!success)
            {
                // One retry only; after a second failure the parser still runs on whatever
                // resultText holds, and msg is whatever the parser sets.
                success = CurlDownloader.POST(url, postData, P4pDefine.HomePage, P4pDefine.Encoding, cookies, SysConfig.CurlProxy, P4pDefine.MaxWaitSeconds, out resultText);
            }
            LoginUserInfo info = P4pLoginParser.ParseLoginUser(resultText, out  msg);
            return info;
        }

        /// <summary>
        /// 判断是否登录——根据返回的code是否是601
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool CheckIsLogin(string text)
        {
            string code = CommonParser.ParseReturnCode(text);
            // Only "601" counts as logged out; any other value, including an empty or unparsed
            // code, is treated as logged in.
            if (code == "601")
            {
                return false;
            }
            return true;
        }
    }
}
