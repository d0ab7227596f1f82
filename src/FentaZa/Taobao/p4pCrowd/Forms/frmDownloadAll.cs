/*
 * Downloads campaign, ad group and ad group targeting data into a local database in one background
 * run, showing progress in a label and progress bar. Start prepares the database and launches a
 * worker thread. The worker fetches campaigns, reads the plans table back to fetch ad groups per
 * campaign, then reads the adgroups table to fetch targeting per ad group. All three downloaders
 * share one DbHelper and report through SetMessage. Every control change from the worker goes
 * through Invoke, while Stop and closing the window abort the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Common;
using System.Threading;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    internal class frmDownloadAll : frmBase
    {
        DbHelper _db;
        CampaignDownloader _campHelper;
        AdGroupDownloader _adgroupHelper;
        AdGroupTargetingDownloader _targetingDownloader;
        string _dbFile;
        /// <summary>
        /// Holds the worker of the latest run; Stop and FormClosed act only on the thread stored
        /// here.
        /// </summary>
        Thread _thread;
        EventWaitHandle _ewh;

        private System.Windows.Forms.Label label1;
        private DSkin.Controls.DSkinButton btnStart;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DSkin.Controls.DSkinButton btnStop;
        private DSkin.Controls.DCSkinComboBox checkState;
        private System.Windows.Forms.Label label3;
        private DSkin.Controls.DCSkinComboBox checkDays;
        private DSkin.Controls.DSkinCheckBox checkReport;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The downloaders are built before InitializeComponent, each receiving this form,
        /// SetMessage as its callback, the shared DbHelper and the proxy value as it is at
        /// construction.
        /// </summary>
        public frmDownloadAll(DbHelper db,string dbfile)
        {
            _db = db;
            _dbFile = dbfile;
            _campHelper = new CampaignDownloader(this, new SetMessageCallback(this.SetMessage), db, SysConfig.Proxy);
            _adgroupHelper = new AdGroupDownloader(this, new SetMessageCallback(this.SetMessage), db,SysConfig.Proxy);
            _targetingDownloader = new AdGroupTargetingDownloader(this, new SetMessageCallback(this.SetMessage), db, SysConfig.Proxy);
            InitializeComponent();
        }

        // 更新消息
        private void SetMessage(string msg)
        {
            // Invoke marshals the update onto the UI thread and blocks the worker until the label
            // is set.
            Invoke(new ThreadStart(delegate
            {
                lblMsg.Text = msg;
            }));
        }

        // 初始化商品状态下拉框
        private void InitState()
        {
            // Key is the text shown and Value is the status filter that StartWork passes to
            // DownloadAdGroups as state; the first row's Value is an empty string, passed on
            // unchanged.
            DataTable tbl = new DataTable();
            tbl.Columns.Add("Key", typeof(string));
            tbl.Columns.Add("Value", typeof(string));
            tbl.Rows.Add(new object[] { "全部", "" });
            tbl.Rows.Add(new object[] { "推广中", "1" });
            tbl.Rows.Add(new object[] { "暂停", "0" });
            tbl.Rows.Add(new object[] { "屏蔽中", "-3" });
            tbl.Rows.Add(new object[] { "排查下架", "-1" });
            tbl.Rows.Add(new object[] { "淘宝下架", "-2" });

            // DisplayMember and ValueMember are set in InitializeComponent to these column names,
            // so SelectedValue yields the Value string of the chosen row.
            checkState.DataSource = tbl;
        }

        private void InitReportDays()
        {
            // The Value column is int so that setting SelectedValue to the int 1 matches a row;
            // the table holds 31 rows, values 0 through 30.
            DataTable tbl = new DataTable();
            tbl.Columns.Add("Key", typeof(string));
            tbl.Columns.Add("Value", typeof(int));

            tbl.Rows.Add(new object[] { "今天", 0 });
            tbl.Rows.Add(new object[] { "昨天", 1 });
            for (int i = 2; i <= 30; i++)
            {
                tbl.Rows.Add(new object[] { i.ToString() + "天", i });
            }

            checkDays.DataSource = tbl;
            // Defaults to yesterday; value 0 means today and 2–30 mean that many days.
            checkDays.SelectedValue = 1;
        }

        // 窗口加载时回调
        private void frmDownloadAll_Load(object sender, EventArgs e)
        {
            // Replaces the BackColor set in InitializeComponent.
            Color bk = Color.FromArgb(180, 200, 221);
            this.BackColor = bk;
            progressBar1.Visible = false;
            InitState();
            InitReportDays();
            // Clears the placeholder text the designer gives lblMsg.
            SetMessage("");
        }

        // 开始下载数据
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The database is initialised on the UI thread before the worker starts, because the
            // worker's queries against plans and adgroups expect it to be ready.
            _db.InitDataBase(_dbFile);
            // Start is disabled before the thread starts, so a second click cannot start another
            // worker and overwrite _thread.
            this.btnStart.Enabled = false;
            _thread = new Thread(new ParameterizedThreadStart(StartWork));
            // The wait handle is handed to StartWork, which never signals or reads it.
            _ewh = new EventWaitHandle(false, EventResetMode.ManualReset);
            _thread.Start(_ewh);
        }

        // 停止下载数据
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The IsAlive check lets Stop run after a finished run or before any start and still
            // reset the controls.
            if (_thread != null && _thread.IsAlive)
            {
                // Abort stops the worker wherever it happens to be, possibly in the middle of a
                // download or a database write; no cleanup step follows it here.
                _thread.Abort();
            }

            this.SetMessage("已停止");
            // Stop runs on the UI thread, so it sets the controls directly without Invoke.
            progressBar1.Maximum = 0;
            progressBar1.Value = 0;
            progressBar1.Visible = false;
            this.btnStart.Enabled = true;
        }

        // 开始获取数据工作
        private void StartWork(object obj)
        {
            try
            {
                SetMessage("正在下载推广计划");
                // The day count and filter state are read once, on the UI thread, and reused for
                // every call; changing the combo boxes mid-run has no effect until the next start.
                // The report box is read again for each call.
                int days = 0;
                string state = null;
                bool report = false;
                // Invoke is synchronous, so days and report hold the control values before
                // DownloadCampInfo is called.
                Invoke(new ThreadStart(delegate
                {
                    // The campaign stage counts as a single step: Maximum 1, then Value 1 after
                    // the call returns.
                    progressBar1.Maximum = 1;
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    days = Convert.ToInt32(checkDays.SelectedValue);
                    report = checkReport.Checked;
                }));
                _campHelper.DownloadCampInfo(report,days);

                Invoke(new ThreadStart(delegate
                {
                    progressBar1.Value = 1;
                    state = checkState.SelectedValue.ToString();
                }));
                // Pause between the campaign stage and the ad group stage.
                Thread.Sleep(GlobalVariables.WaitMilliseconds);

                // 下载推广组
                SetMessage("正在下载宝贝");
                // Campaigns are read back from the local table that DownloadCampInfo has just filled,
                // so the ad-group pass covers exactly what the first step stored.
                string sql = "select campaignId,title from plans";
                DataTable tblOfCamp = _db.QueryResult(sql);

                // With zero campaigns or ad groups the maximum becomes 0 and the loop body never runs,
                // so Value is never set past the maximum.
                Invoke(new ThreadStart(delegate
                {
                    progressBar1.Maximum = tblOfCamp.Rows.Count;
                    progressBar1.Value = 0;
                }));
                for (int i = 0; i < tblOfCamp.Rows.Count; i++)
                {
                    SetMessage(string.Format("正下载宝贝，进度{0}/{1}",
                        i + 1, tblOfCamp.Rows.Count));
                    Invoke(new ThreadStart(delegate
                    {
                        // The delegate captures the loop variable, but Invoke runs it before the
                        // loop advances, so it sees the current i; with 3 campaigns the bar goes
                        // 1, 2, 3 alongside messages 1/3, 2/3, 3/3.
                        progressBar1.Value = i + 1;
                        report = checkReport.Checked;
                    }));
                    string campId = tblOfCamp.Rows[i]["campaignId"].ToString();
                    _adgroupHelper.DownloadAdGroups(campId, "", state,days, report,true);
                }

                sql = "select campaignId,adGroupId from adgroups";
                // Targeting covers every row now in the adgroups table, not only rows tied to this
                // run's campaigns.
                DataTable allAdGroups = _db.QueryResult(sql);

                SetMessage("正在下载搜索人群");
                // Ids are copied into a list of (campaignId, adGroupId) pairs first, so the
                // download loop works from plain values.
                List<KeyValuePair<long,long>> lst = new List<KeyValuePair<long, long>>();
                for (int i = 0; i < allAdGroups.Rows.Count; i++)
                {
                    // The casts to long require campaignId and adGroupId to come back from the
                    // database as Int64; any other stored type throws an InvalidCastException here and
                    // ends the worker.
                    lst.Add(new KeyValuePair<long, long>(
                        (long)allAdGroups.Rows[i]["campaignId"],
                        (long)allAdGroups.Rows[i]["adGroupId"]));
                }

                Invoke(new ThreadStart(delegate
                {
                    // Only Maximum is changed here; the first pass of the loop below sets Value to
                    // 1.
                    progressBar1.Maximum = lst.Count;
                }));

                for (int i = 0; i < lst.Count; i++)
                {
                    SetMessage(string.Format("正在下载搜索人群，进度{0}/{1}",
                        i + 1, lst.Count));
                    Invoke(new ThreadStart(delegate
                    {
                        progressBar1.Value = i + 1;
                        report = checkReport.Checked;
                    }));
                
                    // Key is the campaign id and Value is the ad group id of the pair built above.
                    _targetingDownloader.DownloadAdGroupTargeting(lst[i].Key, lst[i].Value, report,days);

                    // Each targeting call waits at least 1500 ms. With
                    // GlobalVariables.WaitMilliseconds at 500 the wait is still 1500, so 200 ad groups
                    // take at least 300 seconds of sleep alone.
                    int waitTime = GlobalVariables.WaitMilliseconds;
                    if (waitTime < 1500)
                    {
                        waitTime = 1500;
                    }
                    Thread.Sleep(waitTime);
                }
                SetMessage("下载完成！");
                Invoke(new ThreadStart(delegate
                {
                    // Minimum is reset as well as Maximum and Value, leaving the bar empty and
                    // hidden for the next run.
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = 0;
                    progressBar1.Value = 0;
                    progressBar1.Visible = false;

                    // Start is enabled again on completion, through Stop, or after an error below.
                    this.btnStart.Enabled = true;
                }));
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                // An error ends this run only: it is shown and Start is enabled again. An abort
                // from Stop or from closing the window is left alone.
                SetMessage("下载出错：" + ex.Message);
                Invoke(new ThreadStart(delegate
                {
                    progressBar1.Visible = false;
                    this.btnStart.Enabled = true;
                }));
            }
        }

        // 窗口关闭时回调
        private void frmDownloadAll_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window aborts an unfinished download so the worker does not keep
            // touching disposed controls.
            if (_thread != null && _thread.IsAlive)
            {
                _thread.Abort();
            }
        }

        /// <summary>
        /// components is initialised to null and InitializeComponent never assigns it, so only
        /// base.Dispose does work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires the Start and Stop clicks, Load and FormClosed to the
        /// handlers above. It sets the Key and Value member names that the data tables rely on,
        /// starts checkReport checked, and turns off the control box so the window has no close box
        /// of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnStart = new DSkin.Controls.DSkinButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnStop = new DSkin.Controls.DSkinButton();
            this.checkState = new DSkin.Controls.DCSkinComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkDays = new DSkin.Controls.DCSkinComboBox();
            this.checkReport = new DSkin.Controls.DSkinCheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "一键下载数据";
            // 
            // btnStart
            // 
            this.btnStart.AdaptImage = true;
            this.btnStart.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.btnStart.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnStart.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnStart.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnStart.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnStart.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnStart.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnStart.ButtonBorderWidth = 1;
            this.btnStart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStart.HoverColor = System.Drawing.Color.Empty;
            this.btnStart.HoverImage = null;
            this.btnStart.IsPureColor = false;
            this.btnStart.Location = new System.Drawing.Point(18, 133);
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalImage = null;
            this.btnStart.PressColor = System.Drawing.Color.Empty;
            this.btnStart.PressedImage = null;
            this.btnStart.Radius = 10;
            this.btnStart.ShowButtonBorder = true;
            this.btnStart.Size = new System.Drawing.Size(81, 32);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "开始下载";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStart.TextPadding = 0;
            this.btnStart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(16, 208);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(29, 12);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "进度";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(18, 232);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(508, 17);
            this.progressBar1.TabIndex = 3;
            // 
            // btnStop
            // 
            this.btnStop.AdaptImage = true;
            this.btnStop.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.btnStop.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnStop.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnStop.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnStop.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnStop.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnStop.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnStop.ButtonBorderWidth = 1;
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStop.HoverColor = System.Drawing.Color.Empty;
            this.btnStop.HoverImage = null;
            this.btnStop.IsPureColor = false;
            this.btnStop.Location = new System.Drawing.Point(117, 133);
            this.btnStop.Name = "btnStop";
            this.btnStop.NormalImage = null;
            this.btnStop.PressColor = System.Drawing.Color.Empty;
            this.btnStop.PressedImage = null;
            this.btnStop.Radius = 10;
            this.btnStop.ShowButtonBorder = true;
            this.btnStop.Size = new System.Drawing.Size(81, 32);
            this.btnStop.TabIndex = 4;
            this.btnStop.Text = "停止";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStop.TextPadding = 0;
            this.btnStop.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // checkState
            // 
            this.checkState.DisplayMember = "Key";
            this.checkState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.checkState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkState.FormattingEnabled = true;
            this.checkState.Location = new System.Drawing.Point(75, 81);
            this.checkState.Name = "checkState";
            this.checkState.Size = new System.Drawing.Size(121, 22);
            this.checkState.TabIndex = 6;
            this.checkState.ValueMember = "Value";
            this.checkState.WaterText = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "商品状态";
            // 
            // checkDays
            // 
            this.checkDays.DisplayMember = "Key";
            this.checkDays.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.checkDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkDays.FormattingEnabled = true;
            this.checkDays.Location = new System.Drawing.Point(337, 81);
            this.checkDays.Name = "checkDays";
            this.checkDays.Size = new System.Drawing.Size(96, 22);
            this.checkDays.TabIndex = 17;
            this.checkDays.ValueMember = "Value";
            this.checkDays.WaterText = "";
            // 
            // checkReport
            // 
            this.checkReport.AdaptImage = false;
            this.checkReport.AutoCheck = true;
            this.checkReport.Borders.AllColor = System.Drawing.Color.Empty;
            this.checkReport.Borders.BottomColor = System.Drawing.Color.Empty;
            this.checkReport.Borders.LeftColor = System.Drawing.Color.Empty;
            this.checkReport.Borders.RightColor = System.Drawing.Color.Empty;
            this.checkReport.Borders.TopColor = System.Drawing.Color.Empty;
            this.checkReport.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkReport.Checked = true;
            this.checkReport.CheckedHover = null;
            this.checkReport.CheckedNormal = null;
            this.checkReport.CheckedPressed = null;
            this.checkReport.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.checkReport.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.checkReport.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.checkReport.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.checkReport.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.checkReport.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.checkReport.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.checkReport.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.checkReport.CheckRectWidth = 14;
            this.checkReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkReport.InnerPaddingWidth = 2;
            this.checkReport.InnerRectInflate = 3;
            this.checkReport.Location = new System.Drawing.Point(233, 84);
            this.checkReport.Name = "checkReport";
            this.checkReport.Size = new System.Drawing.Size(100, 19);
            this.checkReport.SpaceBetweenCheckMarkAndText = 3;
            this.checkReport.TabIndex = 18;
            this.checkReport.Text = "下载报表数据";
            this.checkReport.TextColorDisabled = System.Drawing.Color.Gray;
            this.checkReport.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.checkReport.ThreeState = false;
            this.checkReport.UncheckedHover = null;
            this.checkReport.UncheckedNormal = null;
            this.checkReport.UncheckedPressed = null;
            // 
            // frmDownloadAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.CaptionShowMode = default(DSkin.TextShowModes);
            this.ClientSize = new System.Drawing.Size(600, 419);
            this.ControlBox = false;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.checkReport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.checkDays);
            this.Controls.Add(this.checkState);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.label3);
            this.DrawIcon = false;
            this.IsLayeredWindowForm = false;
            this.MoveMode = default(DSkin.Forms.MoveModes);
            this.Name = "frmDownloadAll";
            this.ShowIcon = false;
            this.Text = "下载";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDownloadAll_FormClosed);
            this.Load += new System.EventHandler(this.frmDownloadAll_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
