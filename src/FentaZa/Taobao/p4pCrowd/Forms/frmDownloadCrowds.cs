/*
 * Ad groups are read from the local database through DbHelper, joined to their campaign title and
 * filtered by two text boxes. The resulting adgroupsExt list is bound to the grid through
 * bindingSource1, where the user ticks rows with the checkbox column, the select-all and invert
 * buttons, or a double-click. The download button starts StartWork on its own thread. It copies
 * the ticked rows and calls AdGroupTargetingDownloader once per group with the chosen day count
 * and report flag. Progress reaches the status strip through SetMessage and Invoke, and closing
 * the window aborts a run that is still going.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DSkin;
using DSkin.Forms;
using FentaZa.Taobao.p4pCrowd.DbEntities;
using FentaZa.Taobao.p4pCrowd.Helpers;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Db;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// Lists ad groups joined to their campaign title and downloads search-audience targeting for
    /// the ticked groups on a background thread.
    /// </summary>
    internal class frmDownloadCrowds : DSkinForm
    {
        /// <summary>
        /// The same objects are shared by the grid, which writes ischecked through Column4, by the
        /// select-all and invert handlers, and by StartWork. BindData replaces the whole list.
        /// </summary>
        private SortableBindingList<adgroupsExt> _list;

        private AdGroupDownloader _adgroupDownloader;
        /// <summary>
        /// Both downloaders get this form, the SetMessage callback, the database and
        /// SysConfig.Proxy in the constructor. StartWork only calls this one.
        /// </summary>
        private AdGroupTargetingDownloader _downloader;
        private DbHelper _db;

        /// <summary>
        /// Holds the most recent worker so FormClosed can check it. Because btnDownload stays
        /// disabled until a run ends, at most one worker is started at a time from this form.
        /// </summary>
        private Thread _thread;

        public frmDownloadCrowds(DbHelper db)
        {
            _db = db;
            _adgroupDownloader = new AdGroupDownloader(this, new SetMessageCallback(SetMessage), db, SysConfig.Proxy);
            _downloader = new AdGroupTargetingDownloader(this, new SetMessageCallback(SetMessage), db, SysConfig.Proxy);

            // The downloaders are created before InitializeComponent. Building the SetMessage
            // delegate touches no control; only calling it reaches toolStripStatusLabel1.
            InitializeComponent();
        }

        private void frmDownloadCrowds_Load(object sender, EventArgs e)
        {
            // StartWork shows the bar for a run and hides it again at the end.
            toolStripProgressBar1.Visible = false;

            // This replaces the BackColor that InitializeComponent sets.
            Color back = Color.FromArgb(180, 200, 221);
            this.BackColor = back;

            InitReportDays();

            BindData();
        }

        private void InitReportDays()
        {
            // The column names Key and Value match the DisplayMember and ValueMember that the
            // designer gives ddlDays, so the combo box shows the text and returns the int.
            DataTable listDays = new DataTable();
            listDays.Columns.Add("Key", typeof(string));
            listDays.Columns.Add("Value", typeof(int));
            // Values go 0 (today), 1 (yesterday), then 2..30 days. SelectedValue must match one of
            // these.
            listDays.Rows.Add("今天", 0);
            listDays.Rows.Add("昨天", 1);
            // Adds 29 more rows, so the list has 31 entries with values 0 to 30.
            for (int i = 2; i <= 30; i++)
            {
                listDays.Rows.Add(i.ToString() + "天", i);
            }

            this.ddlDays.DataSource = listDays;
            // Starts on the second row, value 1.
            this.ddlDays.SelectedValue = 1;
        }

        private void BindData()
        {
            // Detaches the grid before the new list is built.
            this.bindingSource1.DataSource = null;

            // "1 = 1" lets each filter append " and ..." without tracking whether it is the first.
            // An empty textbox adds no condition.
            string commandText = "select a.*, b.title as planTitle from adgroups a join plans b on a.campaignId = b.campaignId where 1 = 1 ";
            if (!string.IsNullOrEmpty(this.txtCamp.Text))
            {
                // The text goes through StringHelper.ReplaceSqlChars before it is placed between
                // the % wildcards, so it matches anywhere in the campaign title. With both boxes
                // filled, both conditions must hold, for example b.title like '%A%' and a.title
                // like '%B%'.
                commandText += " and b.title like '%" + StringHelper.ReplaceSqlChars(this.txtCamp.Text) + "%' ";
            }
            if (!string.IsNullOrEmpty(this.txtAdGroupName.Text))
            {
                commandText += " and a.title like '%" + StringHelper.ReplaceSqlChars(this.txtAdGroupName.Text) + "%' ";
            }
            DataTable result = _db.QueryResult(commandText);
            // Ticks live on the adgroupsExt objects. Each query builds new ones, so earlier ticks
            // are cleared.
            this._list = DbEntitiesHelper.GetSortableList<adgroupsExt>(result);
            this.bindingSource1.DataSource = this._list;
        }

        /// <summary>
        /// Can be called from any thread. The label is always written on the UI thread.
        /// </summary>
        private void SetMessage(string msg)
        {
            // Invoke blocks the calling worker until the UI thread has set the label, so status
            // text stays in step with progress.
            this.Invoke(new ThreadStart(delegate
            {
                toolStripStatusLabel1.Text = msg;
            }));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            DGVColumnEditor f = new DGVColumnEditor(this, this.dataGridView1);
            f.Show();
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null cells are left as they are, so neither formatter receives null.
            if (e.Value == null) return;
            // RowIndex -1 is the header row, which is left unformatted.
            if (e.RowIndex >= 0)
            {
                // Index 3 is Column2 (displayOnlineState) in the designer's Columns order.
                // ColumnIndex ignores the display order the user can drag, but inserting a column
                // ahead of it shifts this index.
                if (e.ColumnIndex == 3)
                {
                    e.Value = AdGroupHelper.GetOnlineStateText(e.Value);
                }
                else
                {
                    // Columns are looked up by Name. For the metric columns, Name is the same as
                    // DataPropertyName, for example cost.
                    e.Value = DataGridViewFormatter.FormatCellValue(this.dataGridView1.Columns[e.ColumnIndex].Name, e.Value);
                }
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 2 is Column1, the link column bound to title. A column inserted before it
            // breaks this check.
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                // The bound adgroupsExt gives the item id used to build the page address.
                adgroupsExt row = this.dataGridView1.Rows[e.RowIndex].DataBoundItem as adgroupsExt;
                string outsideItemNumId = row.outsideItemNumId;
                string url = "";
                // Numeric ids use the item.htm?id= page. Any other id goes to the auction detail
                // page.
                if (StringHelper.IsNumericString(outsideItemNumId))
                {
                    url = string.Format("http://item.taobao.com/item.htm?id={0}", outsideItemNumId);
                }
                else
                {
                    url = string.Format("http://item.taobao.com/auction/item_detail.jhtml?item_id={0}", outsideItemNumId);
                }
                // The page opens through BrowserHelper.
                BrowserHelper.OpenPage(url);
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Acts on every row of the current filtered list, not only the visible or selected
            // ones.
            foreach (adgroupsExt row in _list)
            {
                row.ischecked = true;
            }
        }

        private void btnSelectRevert_Click(object sender, EventArgs e)
        {
            // Each row flips on its own, so ticked rows become unticked and the rest become
            // ticked.
            foreach (adgroupsExt row in _list)
            {
                row.ischecked = !row.ischecked;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The button is disabled here, before the thread starts, so a quick second click
            // cannot start a second run.
            this.btnDownload.Enabled = false;
            // A new Thread is a foreground thread by default.
            _thread = new Thread(new ThreadStart(this.StartWork));
            _thread.Start();
        }

        /// <summary>
        /// Runs on the thread started by btnDownload_Click. Checked rows are copied first, so
        /// ticking rows during a run does not change this batch. With nothing ticked the loop is
        /// skipped and only the finished message shows.
        /// </summary>
        private void StartWork()
        {
            List<adgroupsExt> checkList = new List<adgroupsExt>();
            // Reading _list here happens on the worker thread.
            foreach (adgroupsExt row in _list)
            {
                if (row.ischecked)
                {
                    checkList.Add(row);
                }
            }
            // The controls are read and set on the UI thread. The day count is read once per run.
            // checkReport is read again for every group.
            int days = 0;
            bool report = false;
            this.Invoke(new ThreadStart(delegate
            {
                this.toolStripProgressBar1.Minimum = 0;
                this.toolStripProgressBar1.Maximum = checkList.Count;
                this.toolStripProgressBar1.Visible = true;
                // SelectedValue is one of the int values 0 to 30 from InitReportDays.
                days = Convert.ToInt32(this.ddlDays.SelectedValue);
            }));
            // For 3 ticked groups the status reads 1/3, 2/3 and 3/3 in turn.
            for (int i = 0; i < checkList.Count; i++)
            {
                adgroupsExt row = checkList[i];
                string msg = string.Format("下载进度 {0}/{1}", i + 1, checkList.Count);
                this.SetMessage(msg);
                // i + 1 runs from 1 to Count, so it never exceeds Maximum. For example, 5 groups
                // gives 1..5.
                this.Invoke(new ThreadStart(delegate
                {
                    this.toolStripProgressBar1.Value = i + 1;
                    // Because this runs inside the loop, changing the checkbox during a run
                    // affects only the groups that follow.
                    report = this.checkReport.Checked;
                }));

                // The ids come from the copied row. The day count is the same for every group in
                // this run.
                _downloader.DownloadAdGroupTargeting(row.campaignId, row.adGroupId, report, days);

                // The pause also follows the last group, so a run of n groups waits n times.
                Thread.Sleep(GlobalVariables.WaitMilliseconds);
            }
            this.SetMessage("搜索人群下载完毕");
            this.Invoke(new ThreadStart(delegate
            {
                // This is the only place where the button is re-enabled after btnDownload_Click
                // disabled it.
                this.toolStripProgressBar1.Visible = false;
                this.btnDownload.Enabled = true;
            }));
        }

        private void frmDownloadCrowds_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window aborts an unfinished download so the worker does not invoke on
            // the disposed window.
            if (_thread != null && _thread.IsAlive)
            {
                _thread.Abort();
            }
        }

        #region FormCode

        private DSkin.DirectUI.DuiButton duiButtonQuery;
        private DSkin.Controls.DSkinButton btnQuery;
        private DSkin.Controls.DSkinTextBox txtAdGroupName;
        private DSkin.Controls.DSkinTextBox txtCamp;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.DirectUI.DuiLabel duiLabelSearchCrowd;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.DirectUI.DuiLabel duiLabelAdGroupName;
        private DSkin.Controls.DSkinButton btnMore;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DSkin.Controls.DSkinDataGridView dataGridView1;
        /// <summary>
        /// The AddRange call in InitializeComponent gives Column4, Column11, Column1, Column2 and
        /// Column3 the indexes 0 to 4. The indexes 2 and 3 tested in the grid handlers depend on
        /// that order.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewLinkColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn impression;
        private System.Windows.Forms.DataGridViewTextBoxColumn click;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctr;
        private System.Windows.Forms.DataGridViewTextBoxColumn cost;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpc;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpm;
        private System.Windows.Forms.DataGridViewTextBoxColumn directtransaction;
        private System.Windows.Forms.DataGridViewTextBoxColumn directtransactionshipping;
        private System.Windows.Forms.DataGridViewTextBoxColumn indirecttransaction;
        private System.Windows.Forms.DataGridViewTextBoxColumn indirecttransactionshipping;
        private System.Windows.Forms.DataGridViewTextBoxColumn favitemtotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn favshoptotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn roi;
        private System.Windows.Forms.DataGridViewTextBoxColumn transactiontotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn transactionshippingtotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn favtotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn coverage;
        private System.Windows.Forms.DataGridViewTextBoxColumn avgpos;
        private DSkin.Controls.DSkinButton btnSelectAll;
        private DSkin.Controls.DSkinButton btnSelectRevert;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private DSkin.Controls.DSkinButton btnDownload;
        private DSkin.Controls.DCSkinComboBox ddlDays;
        private DSkin.Controls.DSkinCheckBox checkReport;
        /// <summary>
        /// Holds bindingSource1, which Dispose releases with the container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // With no selected row a double-click changes nothing. A row whose bound item is not
            // an adgroupsExt is also ignored.
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                // Only the first selected row is toggled.
                DataGridViewRow row = this.dataGridView1.SelectedRows[0];
                adgroupsExt item = row.DataBoundItem as adgroupsExt;
                if (item != null)
                {
                    item.ischecked = !item.ischecked;
                }
            }
        }

        /// <summary>
        /// The base class disposes the child controls. Here the container is released only when
        /// disposing is true.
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
        /// The grid uses AutoGenerateColumns false with bindingSource1 as its source, so it shows
        /// only the columns listed in AddRange, bound by DataPropertyName. Most metric columns from
        /// cpc on start hidden. The grid, button, combo box and form events are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();

            this.duiButtonQuery = new DSkin.DirectUI.DuiButton();
            this.btnQuery = new DSkin.Controls.DSkinButton();
            this.txtAdGroupName = new DSkin.Controls.DSkinTextBox();
            this.txtCamp = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.duiLabelSearchCrowd = new DSkin.DirectUI.DuiLabel();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.duiLabelAdGroupName = new DSkin.DirectUI.DuiLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.btnMore = new DSkin.Controls.DSkinButton();
            this.dataGridView1 = new DSkin.Controls.DSkinDataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.impression = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.click = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.directtransaction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.directtransactionshipping = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indirecttransaction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indirecttransactionshipping = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.favitemtotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.favshoptotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transactiontotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transactionshippingtotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.favtotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coverage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgpos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelectAll = new DSkin.Controls.DSkinButton();
            this.btnSelectRevert = new DSkin.Controls.DSkinButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.btnDownload = new DSkin.Controls.DSkinButton();
            this.ddlDays = new DSkin.Controls.DCSkinComboBox();
            this.checkReport = new DSkin.Controls.DSkinCheckBox();

            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            this.duiButtonQuery.AdaptImage = true;
            this.duiButtonQuery.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.duiButtonQuery.Borders.AllColor = System.Drawing.Color.Empty;
            this.duiButtonQuery.Borders.BottomColor = System.Drawing.Color.Empty;
            this.duiButtonQuery.Borders.LeftColor = System.Drawing.Color.Empty;
            this.duiButtonQuery.Borders.RightColor = System.Drawing.Color.Empty;
            this.duiButtonQuery.Borders.TopColor = System.Drawing.Color.Empty;
            this.duiButtonQuery.ButtonBorderColor = System.Drawing.Color.Gray;
            this.duiButtonQuery.ButtonBorderPen = null;
            this.duiButtonQuery.ButtonBorderWidth = 1;
            this.duiButtonQuery.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButtonQuery.HoverColor = System.Drawing.Color.Empty;
            this.duiButtonQuery.IsPureColor = false;
            this.duiButtonQuery.Location = new System.Drawing.Point(0, 0);
            this.duiButtonQuery.Name = "duiButtonQuery";
            this.duiButtonQuery.PressColor = System.Drawing.Color.Empty;
            this.duiButtonQuery.Radius = 10;
            this.duiButtonQuery.ShowButtonBorder = true;
            this.duiButtonQuery.Size = new System.Drawing.Size(70, 23);
            this.duiButtonQuery.Text = "查询";
            this.duiButtonQuery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiButtonQuery.TextPadding = 0;

            // btnQuery
            // 
            this.btnQuery.AdaptImage = true;
            this.btnQuery.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.btnQuery.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnQuery.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnQuery.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnQuery.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnQuery.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnQuery.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnQuery.ButtonBorderWidth = 1;
            this.btnQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuery.HoverColor = System.Drawing.Color.Empty;
            this.btnQuery.HoverImage = null;
            this.btnQuery.IsPureColor = false;
            this.btnQuery.Location = new System.Drawing.Point(514, 7);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.NormalImage = null;
            this.btnQuery.PressColor = System.Drawing.Color.Empty;
            this.btnQuery.PressedImage = null;
            this.btnQuery.Radius = 10;
            this.btnQuery.ShowButtonBorder = true;
            this.btnQuery.Size = new System.Drawing.Size(70, 23);
            this.btnQuery.TabIndex = 40;
            this.btnQuery.Text = "查询";
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.TextPadding = 0;
            this.btnQuery.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtAdGroupName
            // 
            this.txtAdGroupName.BitmapCache = false;
            this.txtAdGroupName.Borders.AllColor = System.Drawing.Color.Empty;
            this.txtAdGroupName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtAdGroupName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtAdGroupName.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtAdGroupName.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtAdGroupName.Location = new System.Drawing.Point(316, 8);
            this.txtAdGroupName.Name = "txtAdGroupName";
            this.txtAdGroupName.Size = new System.Drawing.Size(181, 21);
            this.txtAdGroupName.TabIndex = 37;
            this.txtAdGroupName.TransparencyKey = System.Drawing.Color.Empty;
            this.txtAdGroupName.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAdGroupName.WaterText = "";
            this.txtAdGroupName.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // txtCamp
            // 
            this.txtCamp.BitmapCache = false;
            this.txtCamp.Borders.AllColor = System.Drawing.Color.Empty;
            this.txtCamp.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtCamp.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtCamp.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtCamp.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtCamp.Location = new System.Drawing.Point(72, 8);
            this.txtCamp.Name = "txtCamp";
            this.txtCamp.Size = new System.Drawing.Size(175, 21);
            this.txtCamp.TabIndex = 36;
            this.txtCamp.TransparencyKey = System.Drawing.Color.Empty;
            this.txtCamp.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCamp.WaterText = "";
            this.txtCamp.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.Borders.AllColor = System.Drawing.Color.Empty;
            this.dSkinLabel2.Borders.BottomColor = System.Drawing.Color.Empty;
            this.dSkinLabel2.Borders.LeftColor = System.Drawing.Color.Empty;
            this.dSkinLabel2.Borders.RightColor = System.Drawing.Color.Empty;
            this.dSkinLabel2.Borders.TopColor = System.Drawing.Color.Empty;
            this.dSkinLabel2.Location = new System.Drawing.Point(253, 13);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(67, 18);
            this.dSkinLabel2.TabIndex = 35;
            this.dSkinLabel2.Text = "宝贝名称";
            // 
            // duiLabelSearchCrowd
            // 
            this.duiLabelSearchCrowd.Borders.AllColor = System.Drawing.Color.Empty;
            this.duiLabelSearchCrowd.Borders.BottomColor = System.Drawing.Color.Empty;
            this.duiLabelSearchCrowd.Borders.LeftColor = System.Drawing.Color.Empty;
            this.duiLabelSearchCrowd.Borders.RightColor = System.Drawing.Color.Empty;
            this.duiLabelSearchCrowd.Borders.TopColor = System.Drawing.Color.Empty;
            this.duiLabelSearchCrowd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiLabelSearchCrowd.Location = new System.Drawing.Point(0, 0);
            this.duiLabelSearchCrowd.Name = "duiLabelSearchCrowd";
            this.duiLabelSearchCrowd.Size = new System.Drawing.Size(67, 18);
            this.duiLabelSearchCrowd.Text = "搜索人群";
            this.duiLabelSearchCrowd.TextPadding = 0;
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Borders.AllColor = System.Drawing.Color.Empty;
            this.dSkinLabel1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.dSkinLabel1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.dSkinLabel1.Borders.RightColor = System.Drawing.Color.Empty;
            this.dSkinLabel1.Borders.TopColor = System.Drawing.Color.Empty;
            this.dSkinLabel1.Location = new System.Drawing.Point(12, 13);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(67, 18);
            this.dSkinLabel1.TabIndex = 34;
            this.dSkinLabel1.Text = "推广计划";
            // 
            // duiLabelAdGroupName
            // 
            this.duiLabelAdGroupName.Borders.AllColor = System.Drawing.Color.Empty;
            this.duiLabelAdGroupName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.duiLabelAdGroupName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.duiLabelAdGroupName.Borders.RightColor = System.Drawing.Color.Empty;
            this.duiLabelAdGroupName.Borders.TopColor = System.Drawing.Color.Empty;
            this.duiLabelAdGroupName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiLabelAdGroupName.Location = new System.Drawing.Point(0, 0);
            this.duiLabelAdGroupName.Name = "duiLabelAdGroupName";
            this.duiLabelAdGroupName.Size = new System.Drawing.Size(67, 18);
            this.duiLabelAdGroupName.Text = "宝贝名称";
            this.duiLabelAdGroupName.TextPadding = 0;
            // 
            // btnMore
            // 
            this.btnMore.AdaptImage = true;
            this.btnMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMore.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.btnMore.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnMore.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnMore.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnMore.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnMore.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnMore.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnMore.ButtonBorderWidth = 1;
            this.btnMore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMore.HoverColor = System.Drawing.Color.Empty;
            this.btnMore.HoverImage = null;
            this.btnMore.IsPureColor = false;
            this.btnMore.Location = new System.Drawing.Point(936, 7);
            this.btnMore.Name = "btnMore";
            this.btnMore.NormalImage = null;
            this.btnMore.PressColor = System.Drawing.Color.Empty;
            this.btnMore.PressedImage = null;
            this.btnMore.Radius = 10;
            this.btnMore.ShowButtonBorder = true;
            this.btnMore.Size = new System.Drawing.Size(70, 23);
            this.btnMore.TabIndex = 41;
            this.btnMore.Text = "更多数据";
            this.btnMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMore.TextPadding = 0;
            this.btnMore.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnFont = null;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 26;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column11,
            this.Column1,
            this.Column2,
            this.Column3,
            this.impression,
            this.click,
            this.ctr,
            this.cost,
            this.cpc,
            this.cpm,
            this.directtransaction,
            this.directtransactionshipping,
            this.indirecttransaction,
            this.indirecttransactionshipping,
            this.favitemtotal,
            this.favshoptotal,
            this.roi,
            this.transactiontotal,
            this.transactionshippingtotal,
            this.favtotal,
            this.coverage,
            this.avgpos});
            this.dataGridView1.ColumnSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.DataSource = this.bindingSource1;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridView1.HeadFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView1.HeadSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.Location = new System.Drawing.Point(7, 39);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(999, 470);
            this.dataGridView1.TabIndex = 42;
            this.dataGridView1.TitleBack = null;
            this.dataGridView1.TitleBackColorBegin = System.Drawing.Color.White;
            this.dataGridView1.TitleBackColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(196)))), ((int)(((byte)(242)))));
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);

            this.Column4.DataPropertyName = "ischecked";
            this.Column4.HeaderText = "选择";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.Width = 40;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "planTitle";
            this.Column11.HeaderText = "计划";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "title";
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column1.HeaderText = "宝贝";
            this.Column1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column1.Width = 300;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "displayOnlineState";
            this.Column2.HeaderText = "状态";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "displayDefaultPrice";
            this.Column3.HeaderText = "默认出价";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // impression
            // 
            this.impression.DataPropertyName = "impression";
            this.impression.HeaderText = "展现量";
            this.impression.Name = "impression";
            this.impression.ReadOnly = true;
            this.impression.Width = 80;
            // 
            // click
            // 
            this.click.DataPropertyName = "click";
            this.click.HeaderText = "点击量";
            this.click.Name = "click";
            this.click.Width = 80;
            // 
            // ctr
            // 
            this.ctr.DataPropertyName = "ctr";
            this.ctr.HeaderText = "点击率";
            this.ctr.Name = "ctr";
            this.ctr.Width = 80;
            // 
            // cost
            // 
            this.cost.DataPropertyName = "cost";
            this.cost.HeaderText = "花费";
            this.cost.Name = "cost";
            this.cost.ReadOnly = true;
            // 
            // cpc
            // 
            this.cpc.DataPropertyName = "cpc";
            this.cpc.HeaderText = "平均点击花费";
            this.cpc.Name = "cpc";
            this.cpc.ReadOnly = true;
            this.cpc.Visible = false;
            // 
            // cpm
            // 
            this.cpm.DataPropertyName = "cpm";
            this.cpm.HeaderText = "千次展示花费";
            this.cpm.Name = "cpm";
            this.cpm.ReadOnly = true;
            this.cpm.Visible = false;
            // 
            // directtransaction
            // 
            this.directtransaction.DataPropertyName = "directtransaction";
            this.directtransaction.HeaderText = "直接成交金额";
            this.directtransaction.Name = "directtransaction";
            this.directtransaction.ReadOnly = true;
            this.directtransaction.Visible = false;
            // 
            // directtransactionshipping
            // 
            this.directtransactionshipping.DataPropertyName = "directtransactionshipping";
            this.directtransactionshipping.HeaderText = "直接成交笔数";
            this.directtransactionshipping.Name = "directtransactionshipping";
            this.directtransactionshipping.ReadOnly = true;
            this.directtransactionshipping.Visible = false;
            // 
            // indirecttransaction
            // 
            this.indirecttransaction.DataPropertyName = "indirecttransaction";
            this.indirecttransaction.HeaderText = "间接成交金额";
            this.indirecttransaction.Name = "indirecttransaction";
            this.indirecttransaction.ReadOnly = true;
            this.indirecttransaction.Visible = false;
            // 
            // indirecttransactionshipping
            // 
            this.indirecttransactionshipping.DataPropertyName = "indirecttransactionshipping";
            this.indirecttransactionshipping.HeaderText = "间接成交笔数";
            this.indirecttransactionshipping.Name = "indirecttransactionshipping";
            this.indirecttransactionshipping.ReadOnly = true;
            this.indirecttransactionshipping.Visible = false;
            // 
            // favitemtotal
            // 
            this.favitemtotal.DataPropertyName = "favitemtotal";
            this.favitemtotal.HeaderText = "收藏宝贝数";
            this.favitemtotal.Name = "favitemtotal";
            this.favitemtotal.ReadOnly = true;
            this.favitemtotal.Visible = false;
            // 
            // favshoptotal
            // 
            this.favshoptotal.DataPropertyName = "favshoptotal";
            this.favshoptotal.HeaderText = "收藏店铺数";
            this.favshoptotal.Name = "favshoptotal";
            this.favshoptotal.ReadOnly = true;
            this.favshoptotal.Visible = false;
            // 
            // roi
            // 
            this.roi.DataPropertyName = "roi";
            this.roi.HeaderText = "投入产出比";
            this.roi.Name = "roi";
            this.roi.ReadOnly = true;
            this.roi.Visible = false;
            // 
            // transactiontotal
            // 
            this.transactiontotal.DataPropertyName = "transactiontotal";
            this.transactiontotal.HeaderText = "总成交金额";
            this.transactiontotal.Name = "transactiontotal";
            this.transactiontotal.ReadOnly = true;
            this.transactiontotal.Visible = false;
            // 
            // transactionshippingtotal
            // 
            this.transactionshippingtotal.DataPropertyName = "transactionshippingtotal";
            this.transactionshippingtotal.HeaderText = "总成交笔数";
            this.transactionshippingtotal.Name = "transactionshippingtotal";
            this.transactionshippingtotal.ReadOnly = true;
            this.transactionshippingtotal.Visible = false;
            // 
            // favtotal
            // 
            this.favtotal.DataPropertyName = "favtotal";
            this.favtotal.HeaderText = "总收藏数";
            this.favtotal.Name = "favtotal";
            this.favtotal.ReadOnly = true;
            this.favtotal.Visible = false;
            // 
            // coverage
            // 
            this.coverage.DataPropertyName = "coverage";
            this.coverage.HeaderText = "点击转化率";
            this.coverage.Name = "coverage";
            this.coverage.ReadOnly = true;
            this.coverage.Visible = false;
            // 
            // avgpos
            // 
            this.avgpos.DataPropertyName = "avgpos";
            this.avgpos.HeaderText = "平均展示排名";
            this.avgpos.Name = "avgpos";
            this.avgpos.ReadOnly = true;
            this.avgpos.Visible = false;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AdaptImage = true;
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.btnSelectAll.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnSelectAll.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnSelectAll.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnSelectAll.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnSelectAll.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnSelectAll.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSelectAll.ButtonBorderWidth = 1;
            this.btnSelectAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectAll.HoverColor = System.Drawing.Color.Empty;
            this.btnSelectAll.HoverImage = null;
            this.btnSelectAll.IsPureColor = false;
            this.btnSelectAll.Location = new System.Drawing.Point(39, 515);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.NormalImage = null;
            this.btnSelectAll.PressColor = System.Drawing.Color.Empty;
            this.btnSelectAll.PressedImage = null;
            this.btnSelectAll.Radius = 10;
            this.btnSelectAll.ShowButtonBorder = true;
            this.btnSelectAll.Size = new System.Drawing.Size(40, 23);
            this.btnSelectAll.TabIndex = 43;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectAll.TextPadding = 0;
            this.btnSelectAll.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSelectRevert
            // 
            this.btnSelectRevert.AdaptImage = true;
            this.btnSelectRevert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectRevert.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.btnSelectRevert.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnSelectRevert.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnSelectRevert.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnSelectRevert.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnSelectRevert.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnSelectRevert.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSelectRevert.ButtonBorderWidth = 1;
            this.btnSelectRevert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectRevert.HoverColor = System.Drawing.Color.Empty;
            this.btnSelectRevert.HoverImage = null;
            this.btnSelectRevert.IsPureColor = false;
            this.btnSelectRevert.Location = new System.Drawing.Point(85, 515);
            this.btnSelectRevert.Name = "btnSelectRevert";
            this.btnSelectRevert.NormalImage = null;
            this.btnSelectRevert.PressColor = System.Drawing.Color.Empty;
            this.btnSelectRevert.PressedImage = null;
            this.btnSelectRevert.Radius = 10;
            this.btnSelectRevert.ShowButtonBorder = true;
            this.btnSelectRevert.Size = new System.Drawing.Size(40, 23);
            this.btnSelectRevert.TabIndex = 44;
            this.btnSelectRevert.Text = "反选";
            this.btnSelectRevert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectRevert.TextPadding = 0;
            this.btnSelectRevert.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSelectRevert.Click += new System.EventHandler(this.btnSelectRevert_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(4, 546);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1005, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(488, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "Ready";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(500, 16);
            // 
            // btnDownload
            // 
            this.btnDownload.AdaptImage = true;
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDownload.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.btnDownload.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnDownload.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnDownload.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnDownload.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnDownload.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnDownload.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnDownload.ButtonBorderWidth = 1;
            this.btnDownload.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDownload.HoverColor = System.Drawing.Color.Empty;
            this.btnDownload.HoverImage = null;
            this.btnDownload.IsPureColor = false;
            this.btnDownload.Location = new System.Drawing.Point(352, 515);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.NormalImage = null;
            this.btnDownload.PressColor = System.Drawing.Color.Empty;
            this.btnDownload.PressedImage = null;
            this.btnDownload.Radius = 10;
            this.btnDownload.ShowButtonBorder = true;
            this.btnDownload.Size = new System.Drawing.Size(114, 23);
            this.btnDownload.TabIndex = 46;
            this.btnDownload.Text = "下载搜索人群";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDownload.TextPadding = 0;
            this.btnDownload.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);

            // ddlDays
            // 
            this.ddlDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ddlDays.DisplayMember = "Key";
            this.ddlDays.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddlDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlDays.FormattingEnabled = true;
            this.ddlDays.Location = new System.Drawing.Point(225, 515);
            this.ddlDays.Name = "ddlDays";
            this.ddlDays.Size = new System.Drawing.Size(121, 22);
            this.ddlDays.TabIndex = 53;
            this.ddlDays.ValueMember = "Value";
            this.ddlDays.WaterText = "";
            // 
            // checkReport
            // 
            this.checkReport.AdaptImage = false;
            this.checkReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkReport.AutoCheck = true;
            this.checkReport.Borders.AllColor = System.Drawing.Color.Empty;
            this.checkReport.Borders.BottomColor = System.Drawing.Color.Empty;
            this.checkReport.Borders.LeftColor = System.Drawing.Color.Empty;
            this.checkReport.Borders.RightColor = System.Drawing.Color.Empty;
            this.checkReport.Borders.TopColor = System.Drawing.Color.Empty;
            this.checkReport.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkReport.Checked = false;
            this.checkReport.CheckedHover = null;
            this.checkReport.CheckedNormal = null;
            this.checkReport.CheckedPressed = null;
            this.checkReport.CheckFlagColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(2)))));
            this.checkReport.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.checkReport.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.checkReport.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.checkReport.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.checkReport.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.checkReport.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.checkReport.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.checkReport.CheckRectWidth = 14;
            this.checkReport.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkReport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkReport.InnerPaddingWidth = 2;
            this.checkReport.InnerRectInflate = 3;
            this.checkReport.Location = new System.Drawing.Point(169, 518);
            this.checkReport.Name = "checkReport";
            this.checkReport.Size = new System.Drawing.Size(50, 19);
            this.checkReport.SpaceBetweenCheckMarkAndText = 3;
            this.checkReport.TabIndex = 52;
            this.checkReport.Text = "报表";
            this.checkReport.TextColorDisabled = System.Drawing.Color.Gray;
            this.checkReport.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.checkReport.ThreeState = false;
            this.checkReport.UncheckedHover = null;
            this.checkReport.UncheckedNormal = null;
            this.checkReport.UncheckedPressed = null;

            // 
            // frmDownloadCrowds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.CaptionShowMode = DSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(1013, 572);
            this.CloseBox.Size = new System.Drawing.Size(0, 0);
            this.Controls.Add(this.ddlDays);
            this.Controls.Add(this.checkReport);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnSelectRevert);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.txtAdGroupName);
            this.Controls.Add(this.txtCamp);
            this.Controls.Add(this.dSkinLabel2);
            this.Controls.Add(this.dSkinLabel1);
            this.DrawIcon = false;
            this.IsLayeredWindowForm = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "frmDownloadCrowds";
            this.ShowSystemButtons = false;
            this.Text = "frmAdGroupCrowdManage";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDownloadCrowds_FormClosed);
            this.Load += new System.EventHandler(this.frmDownloadCrowds_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
