/*
 * Opens the logged-in user's database file, creating it when absent, through a DbHelper built from
 * the resource's database structure, and titles the window with the soft name, version and
 * nickname. Each of the four buttons opens a tool window that receives this same _db, so every
 * open tool works on one connection. GlobalVariables.LoginUser must be set before construction,
 * because both the file name and the title read its NickName. Closing the window disposes the
 * database and exits the application.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.Forms;
using FentaZa.Taobao.Common;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.Properties;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// 主窗口：打开登录用户的本地数据库，并打开各工具窗口
    /// </summary>
    internal class frmMain : DSkinForm
    {
        private DbHelper _db;
        private string _dbFile;
        private DSkinButton btnDownloadAll;
        private DSkinButton btnDownloadCrowds;
        private DSkinButton btnCrowdAdd;
        private DSkinButton btnCrowdManage;

        public frmMain()
        {
            SysHelp.SystemInitialize();
            InitializeComponent();
            // A database file per user, in the program's data folder.
            _dbFile = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"),
                GlobalVariables.LoginUser.NickName + ".db");
            _db = new DbHelper(DataStructureHelper.LoadDataStructure(Resources.DbStructure));
            // An existing file is connected and then passed through UpdateDataStructure with the
            // loaded structure; a missing one is made by InitDataBase.
            if (File.Exists(_dbFile))
            {
                _db.Connect(_dbFile);
                _db.UpdateDataStructure();
            }
            else
            {
                _db.InitDataBase(_dbFile);
            }
            Text = string.Format("{0} {1} - {2}", OEMInfo.Current.SoftName, P4pDefine.SoftVersion, GlobalVariables.LoginUser.NickName);
        }

        private void btnDownloadAll_Click(object sender, EventArgs e)
        {
            // Show(this) makes each tool window owned and non-modal, so several can be open at
            // once; only this one also gets the file path.
            new frmDownloadAll(_db, _dbFile).Show(this);
        }

        private void btnDownloadCrowds_Click(object sender, EventArgs e)
        {
            new frmDownloadCrowds(_db).Show(this);
        }

        private void btnCrowdAdd_Click(object sender, EventArgs e)
        {
            new frmAdGroupCrowdAdd(_db).Show(this);
        }

        private void btnCrowdManage_Click(object sender, EventArgs e)
        {
            new frmAdGroupCrowdManage(_db).Show(this);
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            _db.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Tops of 30, 80, 130 and 180 with a height of 36 leave 14 pixels between buttons.
        /// </summary>
        private DSkinButton NewButton(string text, int top, EventHandler click)
        {
            DSkinButton button = new DSkinButton();
            button.Location = new Point(30, top);
            button.Size = new Size(200, 36);
            button.Text = text;
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            btnDownloadAll = NewButton("下载全部数据", 30, btnDownloadAll_Click);
            btnDownloadCrowds = NewButton("下载搜索人群", 80, btnDownloadCrowds_Click);
            btnCrowdAdd = NewButton("添加搜索人群", 130, btnCrowdAdd_Click);
            btnCrowdManage = NewButton("管理搜索人群", 180, btnCrowdManage_Click);
            BackColor = Color.FromArgb(180, 200, 221);
            ClientSize = new Size(260, 250);
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosed += frmMain_FormClosed;
            ResumeLayout(false);
        }
    }
}
