namespace FentaZa.Taobao.p4pCrowd.Forms
{
    partial class frmAdGroupCrowdManage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtName = new DSkin.Controls.DSkinTextBox();
            this.duiButtonQuery = new DSkin.DirectUI.DuiButton();
            this.btnQuery = new DSkin.Controls.DSkinButton();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.txtAdGroupName = new DSkin.Controls.DSkinTextBox();
            this.txtCamp = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.duiLabelSearchCrowd = new DSkin.DirectUI.DuiLabel();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.duiLabelAdGroupName = new DSkin.DirectUI.DuiLabel();
            this.dataGridView1 = new DSkin.Controls.DSkinDataGridView();
            this.Column13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
            this.勾选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消勾选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.btnMore = new DSkin.Controls.DSkinButton();
            this.btnSelectAll = new DSkin.Controls.DSkinButton();
            this.duiButtonSelectRevert = new DSkin.DirectUI.DuiButton();
            this.btnSelectRevert = new DSkin.Controls.DSkinButton();
            this.btnStart = new DSkin.Controls.DSkinButton();
            this.btnStop = new DSkin.Controls.DSkinButton();
            this.btnModifyPrice = new DSkin.Controls.DSkinButton();
            this.txtPrice = new DSkin.Controls.DSkinTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.btnDelete = new DSkin.Controls.DSkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.dSkinContextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.BitmapCache = false;
            // 
            // 
            // 
            this.txtName.Borders.AllColor = System.Drawing.Color.Empty;
            this.txtName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtName.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtName.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtName.Location = new System.Drawing.Point(562, 8);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(181, 21);
            this.txtName.TabIndex = 39;
            this.txtName.TransparencyKey = System.Drawing.Color.Empty;
            this.txtName.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.WaterText = "";
            this.txtName.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // duiButtonQuery
            // 
            this.duiButtonQuery.AdaptImage = true;
            this.duiButtonQuery.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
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
            // 
            // btnQuery
            // 
            this.btnQuery.AdaptImage = true;
            this.btnQuery.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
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
            this.btnQuery.Location = new System.Drawing.Point(749, 7);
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
            // dSkinLabel3
            // 
            // 
            // 
            // 
            this.dSkinLabel3.Borders.AllColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Borders.BottomColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Borders.LeftColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Borders.RightColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Borders.TopColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Location = new System.Drawing.Point(503, 13);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(67, 18);
            this.dSkinLabel3.TabIndex = 38;
            this.dSkinLabel3.Text = "搜索人群";
            // 
            // txtAdGroupName
            // 
            this.txtAdGroupName.BitmapCache = false;
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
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
            // 
            // 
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
            // 
            // 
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
            // 
            // 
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
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnFont = null;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 26;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column13,
            this.Column11,
            this.Column10,
            this.Column12,
            this.Column1,
            this.Column3,
            this.Column2,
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
            this.dataGridView1.ContextMenuStrip = this.dSkinContextMenuStrip1;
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
            this.dataGridView1.Location = new System.Drawing.Point(7, 37);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(999, 468);
            this.dataGridView1.TabIndex = 33;
            this.dataGridView1.TitleBack = null;
            this.dataGridView1.TitleBackColorBegin = System.Drawing.Color.White;
            this.dataGridView1.TitleBackColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(196)))), ((int)(((byte)(242)))));
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "ischecked";
            this.Column13.HeaderText = "选择";
            this.Column13.Name = "Column13";
            this.Column13.Width = 40;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "planTitle";
            this.Column11.HeaderText = "推广计划";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 80;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "adgroupTitle2";
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.Column10.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column10.HeaderText = "推广宝贝";
            this.Column10.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column10.Width = 140;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "adgroupState";
            this.Column12.HeaderText = "宝贝状态";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 80;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "name";
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column1.HeaderText = "搜索人群";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.Width = 200;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "discount";
            this.Column3.HeaderText = "溢价";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 60;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "onlineStatus";
            this.Column2.HeaderText = "状态";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // impression
            // 
            this.impression.DataPropertyName = "impression";
            this.impression.HeaderText = "展现量";
            this.impression.Name = "impression";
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
            // dSkinContextMenuStrip1
            // 
            this.dSkinContextMenuStrip1.Arrow = System.Drawing.Color.Black;
            this.dSkinContextMenuStrip1.Back = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.BackRadius = 4;
            this.dSkinContextMenuStrip1.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.dSkinContextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.dSkinContextMenuStrip1.Fore = System.Drawing.Color.Black;
            this.dSkinContextMenuStrip1.HoverFore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.ItemAnamorphosis = true;
            this.dSkinContextMenuStrip1.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.dSkinContextMenuStrip1.ItemBorderShow = true;
            this.dSkinContextMenuStrip1.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.dSkinContextMenuStrip1.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.dSkinContextMenuStrip1.ItemRadius = 4;
            this.dSkinContextMenuStrip1.ItemRadiusStyle = DSkin.Common.RoundStyle.All;
            this.dSkinContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.勾选ToolStripMenuItem,
            this.取消勾选ToolStripMenuItem});
            this.dSkinContextMenuStrip1.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.dSkinContextMenuStrip1.Name = "dSkinContextMenuStrip1";
            this.dSkinContextMenuStrip1.RadiusStyle = DSkin.Common.RoundStyle.All;
            this.dSkinContextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            this.dSkinContextMenuStrip1.SkinAllColor = true;
            this.dSkinContextMenuStrip1.TitleAnamorphosis = true;
            this.dSkinContextMenuStrip1.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.dSkinContextMenuStrip1.TitleRadius = 4;
            this.dSkinContextMenuStrip1.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            // 
            // 勾选ToolStripMenuItem
            // 
            this.勾选ToolStripMenuItem.Name = "勾选ToolStripMenuItem";
            this.勾选ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.勾选ToolStripMenuItem.Text = "勾选";
            this.勾选ToolStripMenuItem.Click += new System.EventHandler(this.勾选ToolStripMenuItem_Click);
            // 
            // 取消勾选ToolStripMenuItem
            // 
            this.取消勾选ToolStripMenuItem.Name = "取消勾选ToolStripMenuItem";
            this.取消勾选ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.取消勾选ToolStripMenuItem.Text = "取消勾选";
            this.取消勾选ToolStripMenuItem.Click += new System.EventHandler(this.取消勾选ToolStripMenuItem_Click);
            // 
            // btnMore
            // 
            this.btnMore.AdaptImage = true;
            this.btnMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMore.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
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
            // btnSelectAll
            // 
            this.btnSelectAll.AdaptImage = true;
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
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
            this.btnSelectAll.Location = new System.Drawing.Point(39, 513);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.NormalImage = null;
            this.btnSelectAll.PressColor = System.Drawing.Color.Empty;
            this.btnSelectAll.PressedImage = null;
            this.btnSelectAll.Radius = 10;
            this.btnSelectAll.ShowButtonBorder = true;
            this.btnSelectAll.Size = new System.Drawing.Size(40, 23);
            this.btnSelectAll.TabIndex = 45;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectAll.TextPadding = 0;
            this.btnSelectAll.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // duiButtonSelectRevert
            // 
            this.duiButtonSelectRevert.AdaptImage = true;
            this.duiButtonSelectRevert.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
            this.duiButtonSelectRevert.Borders.AllColor = System.Drawing.Color.Empty;
            this.duiButtonSelectRevert.Borders.BottomColor = System.Drawing.Color.Empty;
            this.duiButtonSelectRevert.Borders.LeftColor = System.Drawing.Color.Empty;
            this.duiButtonSelectRevert.Borders.RightColor = System.Drawing.Color.Empty;
            this.duiButtonSelectRevert.Borders.TopColor = System.Drawing.Color.Empty;
            this.duiButtonSelectRevert.ButtonBorderColor = System.Drawing.Color.Gray;
            this.duiButtonSelectRevert.ButtonBorderPen = null;
            this.duiButtonSelectRevert.ButtonBorderWidth = 1;
            this.duiButtonSelectRevert.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButtonSelectRevert.HoverColor = System.Drawing.Color.Empty;
            this.duiButtonSelectRevert.IsPureColor = false;
            this.duiButtonSelectRevert.Location = new System.Drawing.Point(0, 0);
            this.duiButtonSelectRevert.Name = "duiButtonSelectRevert";
            this.duiButtonSelectRevert.PressColor = System.Drawing.Color.Empty;
            this.duiButtonSelectRevert.Radius = 10;
            this.duiButtonSelectRevert.ShowButtonBorder = true;
            this.duiButtonSelectRevert.Size = new System.Drawing.Size(40, 23);
            this.duiButtonSelectRevert.Text = "反选";
            this.duiButtonSelectRevert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiButtonSelectRevert.TextPadding = 0;
            // 
            // btnSelectRevert
            // 
            this.btnSelectRevert.AdaptImage = true;
            this.btnSelectRevert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectRevert.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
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
            this.btnSelectRevert.Location = new System.Drawing.Point(85, 513);
            this.btnSelectRevert.Name = "btnSelectRevert";
            this.btnSelectRevert.NormalImage = null;
            this.btnSelectRevert.PressColor = System.Drawing.Color.Empty;
            this.btnSelectRevert.PressedImage = null;
            this.btnSelectRevert.Radius = 10;
            this.btnSelectRevert.ShowButtonBorder = true;
            this.btnSelectRevert.Size = new System.Drawing.Size(40, 23);
            this.btnSelectRevert.TabIndex = 46;
            this.btnSelectRevert.Text = "反选";
            this.btnSelectRevert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectRevert.TextPadding = 0;
            this.btnSelectRevert.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSelectRevert.Click += new System.EventHandler(this.btnSelectRevert_Click);
            // 
            // btnStart
            // 
            this.btnStart.AdaptImage = true;
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStart.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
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
            this.btnStart.Location = new System.Drawing.Point(195, 513);
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalImage = null;
            this.btnStart.PressColor = System.Drawing.Color.Empty;
            this.btnStart.PressedImage = null;
            this.btnStart.Radius = 10;
            this.btnStart.ShowButtonBorder = true;
            this.btnStart.Size = new System.Drawing.Size(92, 23);
            this.btnStart.TabIndex = 47;
            this.btnStart.Text = "参与推广";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStart.TextPadding = 0;
            this.btnStart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.AdaptImage = true;
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStop.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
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
            this.btnStop.Location = new System.Drawing.Point(293, 513);
            this.btnStop.Name = "btnStop";
            this.btnStop.NormalImage = null;
            this.btnStop.PressColor = System.Drawing.Color.Empty;
            this.btnStop.PressedImage = null;
            this.btnStop.Radius = 10;
            this.btnStop.ShowButtonBorder = true;
            this.btnStop.Size = new System.Drawing.Size(92, 23);
            this.btnStop.TabIndex = 48;
            this.btnStop.Text = "暂停推广";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStop.TextPadding = 0;
            this.btnStop.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnModifyPrice
            // 
            this.btnModifyPrice.AdaptImage = true;
            this.btnModifyPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnModifyPrice.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
            this.btnModifyPrice.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnModifyPrice.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnModifyPrice.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnModifyPrice.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnModifyPrice.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnModifyPrice.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnModifyPrice.ButtonBorderWidth = 1;
            this.btnModifyPrice.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnModifyPrice.HoverColor = System.Drawing.Color.Empty;
            this.btnModifyPrice.HoverImage = null;
            this.btnModifyPrice.IsPureColor = false;
            this.btnModifyPrice.Location = new System.Drawing.Point(671, 513);
            this.btnModifyPrice.Name = "btnModifyPrice";
            this.btnModifyPrice.NormalImage = null;
            this.btnModifyPrice.PressColor = System.Drawing.Color.Empty;
            this.btnModifyPrice.PressedImage = null;
            this.btnModifyPrice.Radius = 10;
            this.btnModifyPrice.ShowButtonBorder = true;
            this.btnModifyPrice.Size = new System.Drawing.Size(92, 23);
            this.btnModifyPrice.TabIndex = 49;
            this.btnModifyPrice.Text = "修改溢价";
            this.btnModifyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnModifyPrice.TextPadding = 0;
            this.btnModifyPrice.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnModifyPrice.Click += new System.EventHandler(this.btnModifyPrice_Click);
            // 
            // txtPrice
            // 
            this.txtPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPrice.BitmapCache = false;
            // 
            // 
            // 
            this.txtPrice.Borders.AllColor = System.Drawing.Color.Empty;
            this.txtPrice.Borders.BottomColor = System.Drawing.Color.Empty;
            this.txtPrice.Borders.LeftColor = System.Drawing.Color.Empty;
            this.txtPrice.Borders.RightColor = System.Drawing.Color.Empty;
            this.txtPrice.Borders.TopColor = System.Drawing.Color.Empty;
            this.txtPrice.Location = new System.Drawing.Point(547, 514);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(100, 21);
            this.txtPrice.TabIndex = 50;
            this.txtPrice.Text = "0";
            this.txtPrice.TransparencyKey = System.Drawing.Color.Empty;
            this.txtPrice.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrice.WaterText = "";
            this.txtPrice.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(4, 546);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1005, 22);
            this.statusStrip1.TabIndex = 51;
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
            // dSkinLabel4
            // 
            // 
            // 
            // 
            this.dSkinLabel4.Borders.AllColor = System.Drawing.Color.Empty;
            this.dSkinLabel4.Borders.BottomColor = System.Drawing.Color.Empty;
            this.dSkinLabel4.Borders.LeftColor = System.Drawing.Color.Empty;
            this.dSkinLabel4.Borders.RightColor = System.Drawing.Color.Empty;
            this.dSkinLabel4.Borders.TopColor = System.Drawing.Color.Empty;
            this.dSkinLabel4.Location = new System.Drawing.Point(648, 520);
            this.dSkinLabel4.Name = "dSkinLabel4";
            this.dSkinLabel4.Size = new System.Drawing.Size(17, 17);
            this.dSkinLabel4.TabIndex = 52;
            this.dSkinLabel4.Text = "%";
            // 
            // btnDelete
            // 
            this.btnDelete.AdaptImage = true;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            // 
            // 
            // 
            this.btnDelete.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnDelete.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnDelete.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnDelete.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnDelete.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnDelete.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnDelete.ButtonBorderWidth = 1;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.HoverColor = System.Drawing.Color.Empty;
            this.btnDelete.HoverImage = null;
            this.btnDelete.IsPureColor = false;
            this.btnDelete.Location = new System.Drawing.Point(405, 513);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = null;
            this.btnDelete.PressColor = System.Drawing.Color.Empty;
            this.btnDelete.PressedImage = null;
            this.btnDelete.Radius = 10;
            this.btnDelete.ShowButtonBorder = true;
            this.btnDelete.Size = new System.Drawing.Size(92, 23);
            this.btnDelete.TabIndex = 53;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.TextPadding = 0;
            this.btnDelete.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmAdGroupCrowdManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.CaptionShowMode = DSkin.TextShowModes.Default;
            this.ClientSize = new System.Drawing.Size(1013, 572);
            this.CloseBox.Size = new System.Drawing.Size(0, 0);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dSkinLabel4);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.btnModifyPrice);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnSelectRevert);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.dSkinLabel3);
            this.Controls.Add(this.txtAdGroupName);
            this.Controls.Add(this.txtCamp);
            this.Controls.Add(this.dSkinLabel2);
            this.Controls.Add(this.dSkinLabel1);
            this.Controls.Add(this.dataGridView1);
            this.DrawIcon = false;
            this.IsLayeredWindowForm = false;
            this.MoveMode = DSkin.Forms.MoveModes.Default;
            this.Name = "frmAdGroupCrowdManage";
            this.ShowSystemButtons = false;
            this.Text = "frmAdGroupCrowdManage";
            this.Load += new System.EventHandler(this.frmAdGroupCrowdManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.dSkinContextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DSkin.Controls.DSkinTextBox txtName;
        private DSkin.DirectUI.DuiButton duiButtonQuery;
        private DSkin.Controls.DSkinButton btnQuery;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinTextBox txtAdGroupName;
        private DSkin.Controls.DSkinTextBox txtCamp;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.DirectUI.DuiLabel duiLabelSearchCrowd;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.DirectUI.DuiLabel duiLabelAdGroupName;
        private DSkin.Controls.DSkinDataGridView dataGridView1;
        private DSkin.Controls.DSkinButton btnMore;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DSkin.Controls.DSkinButton btnSelectAll;
        private DSkin.DirectUI.DuiButton duiButtonSelectRevert;
        private DSkin.Controls.DSkinButton btnSelectRevert;
        private DSkin.Controls.DSkinButton btnStart;
        private DSkin.Controls.DSkinButton btnStop;
        private DSkin.Controls.DSkinButton btnModifyPrice;
        private DSkin.Controls.DSkinTextBox txtPrice;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 勾选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消勾选ToolStripMenuItem;
        private DSkin.Controls.DSkinLabel dSkinLabel4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewLinkColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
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
        private DSkin.Controls.DSkinButton btnDelete;
    }
}
