/*
 * Base for the login windows, giving each derived window its own P4pLoginHelper in the protected
 * _loginHelper.
 */
using System.Windows.Forms;
using FentaZa.Taobao.p4pCrowd.Helpers;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// 登录窗口的基类
    /// </summary>
    internal class frmLoginBase : Form
    {
        protected P4pLoginHelper _loginHelper = new P4pLoginHelper();
    }
}
