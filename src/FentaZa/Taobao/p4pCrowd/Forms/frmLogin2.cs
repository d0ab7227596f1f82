/*
 * Hosts an embedded browser on the advertising back-end login page, alongside a license file that
 * the user picks and whose RSA-decrypted text gives the authorized account name. The chosen
 * license path is saved to user2.dat beside the executable and read back on load. When the browser
 * reaches the home page, or the user presses the manual button, a worker thread reads the login
 * cookies and user info through _loginHelper. It then compares the nickname with the license name.
 * On a match it publishes the user and cookies globally and opens frmMain on the UI thread,
 * guarded so that this happens once.
 */
#define DEBUG

#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Entities;

#endregion

namespace FentaZa.Taobao.p4pCrowd.Forms {
    internal class frmLogin2 : frmLoginBase {
        private Label label1;
        private TextBox txtName;
        private StatusStrip statusStrip1;
        private Button btnFile;
        private OpenFileDialog openFileDialog1;
        private Splitter splitter1;
        private Panel panel1;
        private WebBrowser webBrowser1;
        private Button btnGo;
        private Label label2;
        private TextBox txtUrl;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Holds a single line: the full path of the last license file chosen.
        /// </summary>
        private readonly string _filename = AppDomain.CurrentDomain.BaseDirectory + "user2.dat";
        /// <summary>
        /// Static, so every instance of this form shares one lock around the MainFormStarted flag.
        /// </summary>
        private static readonly object _startLock = new object();
        private IContainer components = null;

        public frmLogin2() {
            SysHelp.SystemInitialize();
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e) {
            // Lets CheckLoginByThread write the status label from its worker thread without a
            // cross-thread exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            BindUserInfo();
            webBrowser1.Navigate("http://subway.simba.taobao.com/#!/login");
        }

        private void BindUserInfo() {
            // With no saved file, the name box stays empty. Any read or decrypt error is swallowed
            // so the form still loads.
            if (File.Exists(_filename)) {
                try {
                    string filename;
                    using (
                        FileStream fs = File.Open(_filename, FileMode.Open))
                    using (
                        var sr = new StreamReader(fs, Encoding.Default)) {
                        filename = sr.ReadLine();
                        openFileDialog1.FileName = filename;
                    }
                    string name = GetName();
                    txtName.Text = name;
                } catch {
                }
            }
        }

        /// <summary>
        /// FileMode.Create truncates, so the file always ends up holding just the current path.
        /// </summary>
        private void SaveUserInfo() {
            using (FileStream fs = File.Open(_filename, FileMode.Create, FileAccess.Write)) {
                using (var sw = new StreamWriter(fs, Encoding.Default)) {
                    sw.WriteLine(openFileDialog1.FileName);
                    sw.Close();
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Reads the whole license file and turns the bytes back into big-endian UTF-16 text. It
        /// then RSA-decrypts that text with the given exponent and modulus strings. It returns ""
        /// when the file does not exist. BindUserInfo catches failures from here; btnFile_Click and
        /// CheckLoginByThread do not.
        /// </summary>
        private string GetName() {
            string name = "";
            if (File.Exists(openFileDialog1.FileName)) {
                using (FileStream fs = File.Open(openFileDialog1.FileName, FileMode.Open)) {
                    using (var lic = new BinaryReader(fs, Encoding.BigEndianUnicode)) {
                        byte[] licData;
                        licData = lic.ReadBytes((int) fs.Length);
                        string encryptedData2 = Encoding.BigEndianUnicode.GetString(licData);
                        var rsa = new RSA();
                        name = rsa.DecryptString(encryptedData2, "AQAB",
                            "YOUR_RSA_MODULUS");
                    }
                }
            }
            return name;
        }

        private void SetStatusMsg(string msg) {
            toolStripStatusLabel1.Text = msg;
        }

        private void ShowMessage(string msg) {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region Events

        private void btnFile_Click(object sender, EventArgs e) {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                string name = GetName();
                txtName.Text = name;
            }
        }

        /// <summary>
        /// FileOk fires before ShowDialog returns OK, so the new path is saved before btnFile_Click
        /// reads the name.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e) {
            SaveUserInfo();
        }

        /// <summary>
        /// FormClosing has only hidden the form. If no main window was opened, nothing else keeps
        /// the app alive, so the process exits; otherwise frmMain keeps running.
        /// </summary>
        private void frmLogin2_FormClosed(object sender, FormClosedEventArgs e) {
            if (!GlobalVariables.MainFormStarted) {
                Environment.Exit(0);
            }
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e) {
            Debug.WriteLine(e.Url.AbsoluteUri);
        }

        private void frmLogin2_FormClosing(object sender, FormClosingEventArgs e) {
            HideThisForm();
        }

        #endregion

        #region

        //页面加载完成时
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            // DocumentCompleted also fires for frames. Requiring e.Url to equal the top-level Url
            // acts only on the main page.
            if (webBrowser1.ReadyState == WebBrowserReadyState.Complete) {
                if (e.Url.AbsoluteUri != webBrowser1.Url.AbsoluteUri) {
                    return;
                }
                if (GlobalVariables.MainFormStarted) {
                    return;
                }
                string url = webBrowser1.Document.Url.AbsoluteUri;
                // The match is on the lower-cased URL, including the #!/home route fragment, so
                // only the logged-in home page starts the check.
                if (!string.IsNullOrEmpty(url) && url.ToLower().StartsWith("http://subway.simba.taobao.com/#!/home")) {
                    CheckLogin();
                }
            }
        }

        /// <summary>
        /// Lets the user start the check when the automatic home-page detection did not trigger. It
        /// does nothing once the main form is up.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e) {
            if (GlobalVariables.MainFormStarted) {
                return;
            }
            if (webBrowser1.Document == null) {
                MessageBox.Show("没有登录，请先登录！");
                return;
            }
            CheckLogin();
        }

        /// <summary>
        /// Minimizes the form, drops it from the taskbar and hides it. This is used on closing and
        /// after frmMain is shown.
        /// </summary>
        private void HideThisForm() {
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = false;
            ShowIcon = false;
            Hide();
        }

        #endregion

        #region

        private void webBrowser1_Navigated_1(object sender, WebBrowserNavigatedEventArgs e) {
            // Only top-level navigations, not frames, update the address box.
            if (webBrowser1.Document.Url.AbsoluteUri == e.Url.AbsoluteUri) {
                txtUrl.Text = e.Url.AbsoluteUri;
            }
        }

        private void CheckLogin() {
            // Runs the cookie and user lookups off the UI thread so the browser stays responsive.
            var thread = new Thread(CheckLoginByThread);
            thread.Start();
        }

        private void CheckLoginByThread() {
            CookieCollection cookies = _loginHelper.GetLoginCookies();
            var statuscode = "";
            LoginUserInfo loginUserInfo = _loginHelper.GetLoginUserInfo(cookies, out statuscode);
            if (loginUserInfo != null) {
                //检查账户名
                string myName = GetName();
                // On a mismatch, including an empty name when no license is loaded, only a status
                // message is set. The flag stays false, so the user can retry.
                if (myName != loginUserInfo.NickName) {
                    SetStatusMsg("所登录的用户未授权");
                    return;
                }

                GlobalVariables.LoginUser = loginUserInfo;

                // The flag is tested and set under one lock, before Invoke, so a second check
                // thread, from the home page and the button together, won't open a second main
                // window.
                bool start;
                lock (_startLock) {
                    start = !GlobalVariables.MainFormStarted;
                    GlobalVariables.MainFormStarted = true;
                }
                if (start) {
                    // Replaces any earlier cookies with this session's cookies before the main
                    // form starts using them.
                    P4pCookieManager.ClearCookies();
                    P4pCookieManager.SetCookie(cookies);
                    var showmainform = new ThreadStart(delegate {
                        var frm = new frmMain();
                        frm.Show();
                        HideThisForm();
                    });
                    // Invoke runs the form creation on the UI thread and blocks this worker until
                    // it finishes.
                    Invoke(showmainform);
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top strip holds the URL box, manual-go button, license label, name
        /// box and file button, with the browser filling the panel below. It also wires the load,
        /// close, dialog and browser events used above.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(frmLogin2));
            label1 = new Label();
            txtName = new TextBox();
            statusStrip1 = new StatusStrip();
            btnFile = new Button();
            openFileDialog1 = new OpenFileDialog();
            splitter1 = new Splitter();
            panel1 = new Panel();
            webBrowser1 = new WebBrowser();
            btnGo = new Button();
            label2 = new Label();
            txtUrl = new TextBox();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            statusStrip1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(623, 17);
            label1.Name = "label1";
            label1.Size = new Size(59, 12);
            label1.TabIndex = 0;
            label1.Text = "授权账号:";
            // 
            // txtName
            // 
            txtName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtName.BackColor = SystemColors.ControlLight;
            txtName.Location = new Point(686, 13);
            txtName.Name = "txtName";
            txtName.ReadOnly = true;
            txtName.Size = new Size(148, 21);
            txtName.TabIndex = 2;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripStatusLabel1
            });
            statusStrip1.Location = new Point(0, 554);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(951, 22);
            statusStrip1.TabIndex = 5;
            statusStrip1.Text = "statusStrip1";
            // 
            // btnFile
            // 
            btnFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFile.FlatStyle = FlatStyle.Popup;
            btnFile.Location = new Point(840, 13);
            btnFile.Name = "btnFile";
            btnFile.Size = new Size(92, 21);
            btnFile.TabIndex = 6;
            btnFile.Text = "载入授权文件";
            btnFile.UseVisualStyleBackColor = true;
            btnFile.Click += btnFile_Click;
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = "key";
            openFileDialog1.Filter = "授权文件(*.keyf)|*.keyf";
            openFileDialog1.FileOk += openFileDialog1_FileOk;
            // 
            // splitter1
            // 
            splitter1.BackColor = SystemColors.Control;
            splitter1.Dock = DockStyle.Top;
            splitter1.Location = new Point(0, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(951, 47);
            splitter1.TabIndex = 7;
            splitter1.TabStop = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(webBrowser1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 47);
            panel1.Name = "panel1";
            panel1.Size = new Size(951, 507);
            panel1.TabIndex = 8;
            // 
            // webBrowser1
            // 
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new Point(0, 0);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new Size(951, 507);
            webBrowser1.TabIndex = 0;
            webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;
            webBrowser1.Navigated += webBrowser1_Navigated_1;
            // 
            // btnGo
            // 
            btnGo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnGo.FlatStyle = FlatStyle.Popup;
            btnGo.Location = new Point(468, 13);
            btnGo.Name = "btnGo";
            btnGo.Size = new Size(122, 21);
            btnGo.TabIndex = 10;
            btnGo.Text = "已登录，手动跳转";
            btnGo.UseVisualStyleBackColor = true;
            btnGo.Click += btnGo_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(7, 17);
            label2.Name = "label2";
            label2.Size = new Size(125, 12);
            label2.TabIndex = 9;
            label2.Text = "请先登录到直通车后台";
            // 
            // txtUrl
            // 
            txtUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUrl.Location = new Point(136, 13);
            txtUrl.Name = "txtUrl";
            txtUrl.Size = new Size(330, 21);
            txtUrl.TabIndex = 11;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(41, 17);
            toolStripStatusLabel1.Text = "ready";
            // 
            // frmLogin2
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(951, 576);
            Controls.Add(txtUrl);
            Controls.Add(btnGo);
            Controls.Add(label2);
            Controls.Add(panel1);
            Controls.Add(btnFile);
            Controls.Add(statusStrip1);
            Controls.Add(txtName);
            Controls.Add(label1);
            Controls.Add(splitter1);
            Icon = (Icon) resources.GetObject("$this.Icon");
            ImeMode = ImeMode.Hangul;
            Name = "frmLogin2";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "搜索人群助手-请先登录";
            WindowState = FormWindowState.Maximized;
            FormClosing += frmLogin2_FormClosing;
            FormClosed += frmLogin2_FormClosed;
            Load += frmLogin_Load;
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
