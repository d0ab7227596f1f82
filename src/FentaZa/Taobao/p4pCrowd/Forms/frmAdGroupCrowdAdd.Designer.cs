namespace FentaZa.Taobao.p4pCrowd.Forms
{
    partial class frmAdGroupCrowdAdd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
            this.勾选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消勾选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSelectAll = new DSkin.Controls.DSkinButton();
            this.btnSelectRevert = new DSkin.Controls.DSkinButton();
            this.btnAdd2 = new DSkin.Controls.DSkinButton();
            this.btnAdd = new DSkin.Controls.DSkinButton();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.btnAdd3 = new DSkin.Controls.DSkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.dSkinContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // duiButtonQuery
            // 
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
            // 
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
            this.Column5,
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
            this.dataGridView1.Location = new System.Drawing.Point(7, 39);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(999, 478);
            this.dataGridView1.TabIndex = 42;
            this.dataGridView1.TitleBack = null;
            this.dataGridView1.TitleBackColorBegin = System.Drawing.Color.White;
            this.dataGridView1.TitleBackColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(196)))), ((int)(((byte)(242)))));
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            // 
            // Column4
            // 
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
            // Column5
            // 
            this.Column5.DataPropertyName = "categoryName";
            this.Column5.HeaderText = "宝贝类目";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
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
            this.btnSelectAll.Location = new System.Drawing.Point(39, 529);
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
            this.btnSelectRevert.Location = new System.Drawing.Point(85, 529);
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
            // btnAdd2
            // 
            this.btnAdd2.AdaptImage = true;
            this.btnAdd2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.btnAdd2.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnAdd2.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnAdd2.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnAdd2.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnAdd2.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnAdd2.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAdd2.ButtonBorderWidth = 1;
            this.btnAdd2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd2.HoverColor = System.Drawing.Color.Empty;
            this.btnAdd2.HoverImage = null;
            this.btnAdd2.IsPureColor = false;
            this.btnAdd2.Location = new System.Drawing.Point(469, 529);
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.NormalImage = null;
            this.btnAdd2.PressColor = System.Drawing.Color.Empty;
            this.btnAdd2.PressedImage = null;
            this.btnAdd2.Radius = 10;
            this.btnAdd2.ShowButtonBorder = true;
            this.btnAdd2.Size = new System.Drawing.Size(114, 23);
            this.btnAdd2.TabIndex = 46;
            this.btnAdd2.Text = "＋ 添加天气人群";
            this.btnAdd2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd2.TextPadding = 0;
            this.btnAdd2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnAdd2.Click += new System.EventHandler(this.btnAdd2_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AdaptImage = true;
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.btnAdd.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnAdd.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnAdd.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnAdd.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnAdd.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnAdd.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAdd.ButtonBorderWidth = 1;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.HoverColor = System.Drawing.Color.Empty;
            this.btnAdd.HoverImage = null;
            this.btnAdd.IsPureColor = false;
            this.btnAdd.Location = new System.Drawing.Point(338, 529);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormalImage = null;
            this.btnAdd.PressColor = System.Drawing.Color.Empty;
            this.btnAdd.PressedImage = null;
            this.btnAdd.Radius = 10;
            this.btnAdd.ShowButtonBorder = true;
            this.btnAdd.Size = new System.Drawing.Size(114, 23);
            this.btnAdd.TabIndex = 47;
            this.btnAdd.Text = "＋ 添加自定义人群";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.TextPadding = 0;
            this.btnAdd.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dSkinLabel3.Borders.AllColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Borders.BottomColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Borders.LeftColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Borders.RightColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Borders.TopColor = System.Drawing.Color.Empty;
            this.dSkinLabel3.Location = new System.Drawing.Point(618, 529);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(299, 23);
            this.dSkinLabel3.TabIndex = 48;
            this.dSkinLabel3.Text = "提示：相同主类目的宝贝可以一次性批量添加。";
            this.dSkinLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdd3
            // 
            this.btnAdd3.AdaptImage = true;
            this.btnAdd3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.btnAdd3.Borders.AllColor = System.Drawing.Color.Empty;
            this.btnAdd3.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnAdd3.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnAdd3.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnAdd3.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnAdd3.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAdd3.ButtonBorderWidth = 1;
            this.btnAdd3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd3.HoverColor = System.Drawing.Color.Empty;
            this.btnAdd3.HoverImage = null;
            this.btnAdd3.IsPureColor = false;
            this.btnAdd3.Location = new System.Drawing.Point(206, 529);
            this.btnAdd3.Name = "btnAdd3";
            this.btnAdd3.NormalImage = null;
            this.btnAdd3.PressColor = System.Drawing.Color.Empty;
            this.btnAdd3.PressedImage = null;
            this.btnAdd3.Radius = 10;
            this.btnAdd3.ShowButtonBorder = true;
            this.btnAdd3.Size = new System.Drawing.Size(114, 23);
            this.btnAdd3.TabIndex = 49;
            this.btnAdd3.Text = "＋ 添加优质访客";
            this.btnAdd3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd3.TextPadding = 0;
            this.btnAdd3.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnAdd3.Click += new System.EventHandler(this.btnAdd3_Click);
            // 
            // frmAdGroupCrowdAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.CaptionShowMode = DSkin.TextShowModes.Ordinary;
            this.ClientSize = new System.Drawing.Size(1013, 572);
            this.CloseBox.Size = new System.Drawing.Size(0, 0);
            this.Controls.Add(this.btnAdd3);
            this.Controls.Add(this.dSkinLabel3);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnAdd2);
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
            this.Name = "frmAdGroupCrowdAdd";
            this.ShowSystemButtons = false;
            this.Text = "frmAdGroupCrowdManage";
            this.Load += new System.EventHandler(this.frmAdGroupCrowdAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.dSkinContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private DSkin.Controls.DSkinButton btnSelectAll;
        private DSkin.Controls.DSkinButton btnSelectRevert;
        private DSkin.Controls.DSkinButton btnAdd2;
        private DSkin.Controls.DSkinButton btnAdd;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 勾选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消勾选ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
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
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinButton btnAdd3;
    }
}
