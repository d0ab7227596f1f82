/*
 * Starts the desktop tool. It hooks process-wide exception logging, asks PipeHelper for cookies
 * and the logged-in user, and picks the first window from that. When both are usable, the cookies
 * go to P4pCookieManager and the user into GlobalVariables before frmMain runs, so the main window
 * starts with the session already in place.
 */
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Forms;
using FentaZa.Taobao.p4pCrowd.Helpers;
using System;
using System.Windows.Forms;

namespace FentaZa.Taobao.p4pCrowd
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered before anything else so that failures in the pipe calls below are logged
            // too.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            PipeHelper helper = new PipeHelper();
            var cookies = helper.GetCookie();
            var loginUser = helper.GetUserInfo();
            // With no cookies or no login type and nickname from the host, the login window comes
            // first; it opens the main window after a licensed login.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (cookies.Count > 0 && loginUser != null && !string.IsNullOrEmpty(loginUser.LoginType) && !string.IsNullOrEmpty(loginUser.NickName))
            {
                P4pCookieManager.SetCookie(cookies);
                GlobalVariables.LoginUser = loginUser;
                Application.Run(new frmMain());
            }
            else
            {
                Application.Run(new frmLogin2());
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The log entry starts with the time, then the exception's full ToString, its message
            // and its stack trace, each followed by a blank line.
            string text = string.Format("异常时间：{0}\r\n", DateTime.Now);
            if (e.ExceptionObject != null)
            {
                text += e.ExceptionObject.ToString() + "\r\n\r\n";
                var ex = (Exception)e.ExceptionObject;
                text += ex.Message + "\r\n\r\n";
                text += ex.StackTrace + "\r\n\r\n";
            }
            Logger.LogException(text);
        }
    }
}
