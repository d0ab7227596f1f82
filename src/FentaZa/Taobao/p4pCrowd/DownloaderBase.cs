using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Helpers;
using FentaZa.Taobao.p4pCrowd.Parser;

namespace FentaZa.Taobao.p4pCrowd
{
    /// <summary>
    /// Base of the advertising-console downloaders: sends requests with the process's shared
    /// cookies through the proxy, and deals with the console's check-code and login prompts.
    /// </summary>
    class DownloaderBase
    {
        /// <summary>
        /// Owns the check-code dialog; may be null.
        /// </summary>
        protected Control _ownerControl;
        /// <summary>
        /// Progress messages for the window; may be null.
        /// </summary>
        protected SetMessageCallback _callback;
        protected DbHelper _db;
        /// <summary>
        /// Null sends the requests without a proxy.
        /// </summary>
        protected IWebProxy _proxy;

        internal DownloaderBase(Control ownerControl, SetMessageCallback callback, DbHelper db, IWebProxy proxy)
        {
            _ownerControl = ownerControl;
            _callback = callback;
            _db = db;
            _proxy = proxy;
        }

        #region 发送请求

        /// <summary>
        /// Posts the form data with P4pCookieManager.CurrentCookie; cookies set by the answer join
        /// that collection. Returns false when the request failed (the Downloader logs why), and text
        /// is then "".
        /// </summary>
        internal bool TryPost(string url, string data, Encoding encoding, out string text)
        {
            text = "";
            try
            {
                Downloader downloader = new Downloader();
                text = downloader.PostData(url, encoding, P4pCookieManager.CurrentCookie, data, _proxy);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the page with P4pCookieManager.CurrentCookie. A failed request is tried once more
        /// before false is returned.
        /// </summary>
        internal bool TryGet(string url, Encoding encoding, out string text)
        {
            Downloader downloader = new Downloader();
            return downloader.TryDownload(url, encoding, P4pCookieManager.CurrentCookie, _proxy, out text);
        }

        #endregion

        #region 验证码和登录

        /// <summary>
        /// Deals with a prompt in the console's answer. Code 701 asks the user for the check code and
        /// submits it; code 601 (not logged in) takes fresh cookies from the companion program.
        /// Returns true when the prompt was dealt with, so the caller sends its request once more;
        /// false for any other answer and when the prompt could not be dealt with.
        /// </summary>
        internal bool ProcessCheckCodeAndLogin(string text, string url)
        {
            string group, sessionId, rid;
            string code = CheckCodeParser.ParseCode(text, out group, out sessionId, out rid);
            if (code == "701")
            {
                CheckCode checkCode = new CheckCode();
                checkCode.FindCheckCode = true;
                checkCode.group = group;
                checkCode.sessionId = sessionId;
                checkCode.rid = rid;
                return SubmitCheckCode(checkCode, url);
            }

            // Read as P4pLoginHelper.CheckIsLogin reads it: only code 601 means not logged in.
            if (code == "601")
            {
                if (_callback != null)
                {
                    _callback("正在重新获取登录信息");
                }
                CookieCollection cookies = new PipeHelper().GetCookie();
                if (cookies.Count == 0)
                {
                    return false;
                }
                P4pCookieManager.SetCookie(cookies);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Posts the code the user gives, with the prompt's group, sessionId and rid, to the check
        /// code's form target. False when the user gives none or the console refuses it.
        /// </summary>
        private bool SubmitCheckCode(CheckCode checkCode, string url)
        {
            string value = AskCheckCode(url);
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("group", checkCode.group);
            builder.AddParameter("sessionId", checkCode.sessionId);
            builder.AddParameter("rid", checkCode.rid);
            builder.AddParameter("checkCode", value);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            string s;
            TryPost(checkCode.formTarget, builder.ToString(), P4pDefine.Encoding, out s);
            return CheckCodeParser.ParseSubmitResult(s);
        }

        /// <summary>
        /// Asks the user for the check code in a plain dialog owned by the owner control, on that
        /// control's thread, since the downloads run on worker threads. Null when cancelled.
        /// </summary>
        protected virtual string AskCheckCode(string url)
        {
            if (_ownerControl != null && _ownerControl.InvokeRequired)
            {
                return (string)_ownerControl.Invoke(new Func<string, string>(AskCheckCode), url);
            }
            using (Form dialog = new Form())
            {
                dialog.Text = "验证码";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.ClientSize = new Size(320, 110);
                Label label = new Label();
                label.Text = "请输入验证码（" + url + "）";
                label.Location = new Point(12, 12);
                label.Size = new Size(296, 30);
                TextBox textBox = new TextBox();
                textBox.Location = new Point(12, 45);
                textBox.Width = 296;
                Button ok = new Button();
                ok.Text = "确定";
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(152, 76);
                Button cancel = new Button();
                cancel.Text = "取消";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Location = new Point(233, 76);
                dialog.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(_ownerControl) != DialogResult.OK)
                {
                    return null;
                }
                return textBox.Text.Trim();
            }
        }

        #endregion
    }
}
