/*
 * Adds crowds of one kind, chosen by mode, to a list of ad groups. On load it fetches the
 * templates of the first ad group's category, keeps the one named for this mode, and lays out its
 * dimensions as rows of tag check boxes, remembering each box's dimension so tick limits can be
 * enforced. The add button validates the input on the UI thread. A worker thread then sends each
 * ad group through AdGroupTargetingDownloader, pausing between calls, and stores every targeting
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.Forms;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.DbEntities;
using FentaZa.Taobao.p4pCrowd.Entities;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// 为勾选的推广单元添加搜索人群（mode 1 自定义人群，2 天气人群，0 优质访客人群）
    /// </summary>
    internal class frmAdGroupCrowdAdd2 : DSkinForm
    {
        /// <summary>
        /// 各模式所用人群模板的名称，下标为 mode
        /// </summary>
        private static readonly string[] TemplateNames = { "优质访客人群", "自定义人群", "天气人群" };

        private DbHelper _db;
        /// <summary>
        /// Must hold at least one ad group, since LoadTemplate reads _list[0].
        /// </summary>
        private List<adgroupsExt> _list;
        /// <summary>
        /// Index into TemplateNames, so only 0, 1 or 2 work; another value throws
        /// IndexOutOfRangeException when the form loads.
        /// </summary>
        private int _mode;

        private AdGroupCrowdTemplateDownloader _templateDownloader;
        private AdGroupTargetingDownloader _downloader;
        // The category's template of this mode; null when it has none.
        private AdGroupCrowdTemplate _template;
        // Each tag option's check box with the dimension it was listed under.
        private Dictionary<DSkinCheckBox, AdGroupCrowdDim> _tagBoxes = new Dictionary<DSkinCheckBox, AdGroupCrowdDim>();
        private Thread _thread;

        public frmAdGroupCrowdAdd2(DbHelper db, List<adgroupsExt> list, int mode)
        {
            _db = db;
            _list = list;
            _mode = mode;
            // Both downloaders report through SetMessage, whose Invoke needs the form's window
            // handle, so they must not report before that handle exists.
            _templateDownloader = new AdGroupCrowdTemplateDownloader(this, new SetMessageCallback(SetMessage), db, SysConfig.Proxy);
            _downloader = new AdGroupTargetingDownloader(this, new SetMessageCallback(SetMessage), db, SysConfig.Proxy);

            InitializeComponent();
        }

        private void frmAdGroupCrowdAdd2_Load(object sender, EventArgs e)
        {
            // The worker thread sets btnAdd and the progress bar directly.
            CheckForIllegalCrossThreadCalls = false;
            toolStripProgressBar1.Visible = false;
            BackColor = Color.FromArgb(180, 200, 221);
            Text = "添加" + TemplateNames[_mode];
            // The name box is for custom crowds only; AddCrowds passes the name just in mode 1.
            lblName.Visible = txtName.Visible = _mode == 1;

            // Runs on the UI thread, so the form stays blocked until GetTemplate returns.
            LoadTemplate();
        }

        /// <summary>
        /// Lists the dimensions and tag options of the category's template of this mode. The ad
        /// groups share one category (frmAdGroupCrowdAdd checks it), so the first one's is asked for.
        /// </summary>
        private void LoadTemplate()
        {
            string catId = _list[0].firstCatId;
            // Exact name match; the first template with that name is taken, and no match gives
            // null, which btnAdd_Click checks later.
            _template = _templateDownloader.GetTemplate(catId).FirstOrDefault(t => t.name == TemplateNames[_mode]);
            lblInfo.Text = string.Format("类目 {0}，{1} 个宝贝，{2}", catId, _list.Count, TemplateNames[_mode]);
            if (_template == null)
            {
                SetMessage("该类目没有" + TemplateNames[_mode] + "模板");
                return;
            }
            foreach (AdGroupCrowdDim dim in _template.dimDTOs)
            {
                DSkinLabel label = new DSkinLabel();
                label.AutoSize = true;
                // A dimension with maxSelectSize "3" and singleSelect false gets a label ending in
                // "（最多选 3 个）：".
                label.Text = dim.name + (dim.singleSelect ? "（单选）：" : "（最多选 " + dim.maxSelectSize + " 个）：");
                panelTags.Controls.Add(label);
                foreach (AdGroupCrowdTag tag in dim.tagOptions)
                {
                    DSkinCheckBox box = new DSkinCheckBox();
                    box.AutoSize = true;
                    box.Text = tag.tagName;
                    // The tag rides on the box so btnAdd_Click can read the ticked tags back from
                    // the boxes.
                    box.Tag = tag;
                    box.CheckedChanged += new EventHandler(tagBox_CheckedChanged);
                    panelTags.Controls.Add(box);
                    // Each box is new, so the key never repeats; tagBox_CheckedChanged uses this
                    // map to find a box's dimension and its siblings.
                    _tagBoxes.Add(box, dim);
                }
                // Each dimension on a line of its own.
                panelTags.SetFlowBreak(panelTags.Controls[panelTags.Controls.Count - 1], true);
            }
        }

        /// <summary>
        /// A single-select dimension keeps only the box just ticked; another dimension refuses a tick
        /// beyond its maxSelectSize.
        /// </summary>
        private void tagBox_CheckedChanged(object sender, EventArgs e)
        {
            DSkinCheckBox box = (DSkinCheckBox)sender;
            // Unticking needs no check, and this early return also stops the re-entry caused when
            // the code below unticks a box.
            if (!box.Checked) return;
            AdGroupCrowdDim dim = _tagBoxes[box];
            List<DSkinCheckBox> others = _tagBoxes.Where(p => p.Value == dim && p.Key != box && p.Key.Checked).Select(p => p.Key).ToList();
            int max;
            if (dim.singleSelect)
            {
                foreach (DSkinCheckBox other in others)
                {
                    // Raises CheckedChanged for the other box, which returns at once since it is
                    // now unticked.
                    other.Checked = false;
                }
            }
            else if (int.TryParse(dim.maxSelectSize, out max) && others.Count >= max)
            {
                // Example: maxSelectSize "2" with two siblings ticked gives 2 >= 2, so this tick
                // is undone; a size that TryParse rejects sets no limit.
                box.Checked = false;
                SetMessage(string.Format("{0}最多选 {1} 个", dim.name, max));
            }
        }

        private void SetMessage(string msg)
        {
            // Invoke blocks the calling thread until the UI thread has set the label, so worker
            // messages appear in order.
            Invoke(new ThreadStart(delegate
            {
                toolStripStatusLabel1.Text = msg;
            }));
        }

        /// <summary>
        /// Checks the choices, then adds the crowds on a worker thread. Nothing is sent when the
        /// category has no template of this mode, nothing is ticked or the premium is no integer.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (_template == null)
            {
                SetMessage("该类目没有" + TemplateNames[_mode] + "模板，不能添加");
                return;
            }
            List<AdGroupCrowdTag> tags = _tagBoxes.Keys.Where(b => b.Checked).Select(b => (AdGroupCrowdTag)b.Tag).ToList();
            if (tags.Count == 0)
            {
                SetMessage("请勾选人群标签");
                return;
            }
            // The premium is stored as 100 plus the percentage, as frmAdGroupCrowdManage does: 30 -> 130.
            int isDefaultPrice = chkDefaultPrice.Checked ? 1 : 0;
            // Stays 0 when default price is ticked, so the discount sent is 100; TryParse takes a
            // sign, so "-20" gives 80, while "12.5" or an empty box is refused.
            int premium = 0;
            if (isDefaultPrice == 0 && !int.TryParse(txtPrice.Text.Trim(), out premium))
            {
                SetMessage("溢价请输入整数");
                return;
            }
            // A custom crowd without a name is named after its tags.
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                // Tags named A and B give the name "A B".
                name = string.Join(" ", tags.Select(t => t.tagName));
            }
            // The lambda captures the values checked at click time, so edits made during the run
            // do not change it.
            _thread = new Thread(delegate() { AddCrowds(tags, isDefaultPrice, 100 + premium, name); });
            _thread.Start();
        }

        /// <summary>
        /// Runs on the thread started by btnAdd_Click: mode 1 adds one crowd of all the tags to each
        /// ad group, modes 0 and 2 one crowd per tag. The targetings the console gives back are stored.
        /// </summary>
        private void AddCrowds(List<AdGroupCrowdTag> tags, int isDefaultPrice, int discount, string name)
        {
            // Touched directly from the worker thread, which works only because the form's load
            // handler turned off cross-thread checks.
            btnAdd.Enabled = false;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = _list.Count;
            toolStripProgressBar1.Visible = true;
            // Built once with this template's id and reused for every ad group in modes 0 and 2.
            List<AdGroupCrowdTagExt> tagExts = tags.Select(t => new AdGroupCrowdTagExt { dimId = t.dimId, optionGroupId = t.optionGroupId, tagId = t.tagId, tagName = t.tagName, templateId = _template.id }).ToList();
            int failed = 0, added = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                if (i > 0)
                {
                    // Pauses between ad groups but not before the first: n ad groups wait n - 1
                    // times.
                    Thread.Sleep(GlobalVariables.WaitMilliseconds);
                }
                adgroupsExt item = _list[i];
                SetMessage(string.Format("添加{0}，进度 {1}/{2}", TemplateNames[_mode], i + 1, _list.Count));
                toolStripProgressBar1.Value = i + 1;

                List<AdGroupTargetingInfo> targetings;
                bool ret;
                if (_mode == 1)
                {
                    // The template id, held as text, must convert to Int32 here. Mode 1 sends the
                    // plain tags together with the name, while the other branch sends tagExts.
                    ret = _downloader.AddCrowd(item.campaignId, item.adGroupId, "101001005", 1, Convert.ToInt32(_template.id), item.firstCatId, name, isDefaultPrice, discount, tags, out targetings);
                }
                else
                {
                    ret = _downloader.AddBatch(item.campaignId, item.adGroupId, "101001005", 1, isDefaultPrice, discount, tagExts, out targetings);
                }
                // failed counts ad groups, not crowds; a failure skips storing and moves on to the
                // next ad group.
                if (!ret)
                {
                    failed++;
                    continue;
                }
                foreach (AdGroupTargetingInfo t in targetings)
                {
                    _db.AddAdgroupTargeting(t);
                }
                // Example: two ad groups that each get three targetings back give added = 6.
                added += targetings.Count;
            }
            SetMessage(string.Format("添加完成：{0} 个宝贝，新增人群 {1} 个，失败 {2} 个宝贝", _list.Count, added, failed));
            toolStripProgressBar1.Visible = false;
            btnAdd.Enabled = true;
        }

        #region FormCode

        private DSkinLabel lblInfo;
        private FlowLayoutPanel panelTags;
        private DSkinCheckBox chkDefaultPrice;
        private DSkinLabel lblPrice;
        private DSkinTextBox txtPrice;
        private DSkinLabel lblName;
        private DSkinTextBox txtName;
        private DSkinButton btnAdd;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;

        /// <summary>
        /// The tag panel is anchored on all four sides so it grows with the form, while the
        /// controls beneath it stay anchored to the bottom edge.
        /// </summary>
        private void InitializeComponent()
        {
            lblInfo = new DSkinLabel();
            panelTags = new FlowLayoutPanel();
            chkDefaultPrice = new DSkinCheckBox();
            lblPrice = new DSkinLabel();
            txtPrice = new DSkinTextBox();
            lblName = new DSkinLabel();
            txtName = new DSkinTextBox();
            btnAdd = new DSkinButton();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripProgressBar1 = new ToolStripProgressBar();
            statusStrip1.SuspendLayout();
            SuspendLayout();

            lblInfo.AutoSize = true;
            lblInfo.Location = new Point(12, 12);
            lblInfo.Name = "lblInfo";

            panelTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelTags.AutoScroll = true;
            panelTags.BackColor = Color.White;
            panelTags.Location = new Point(12, 36);
            panelTags.Name = "panelTags";
            panelTags.Size = new Size(676, 300);

            chkDefaultPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkDefaultPrice.AutoSize = true;
            chkDefaultPrice.Location = new Point(12, 352);
            chkDefaultPrice.Name = "chkDefaultPrice";
            chkDefaultPrice.Text = "默认出价";

            lblPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblPrice.AutoSize = true;
            lblPrice.Location = new Point(100, 355);
            lblPrice.Name = "lblPrice";
            lblPrice.Text = "溢价(%)";

            txtPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtPrice.Location = new Point(160, 351);
            txtPrice.Name = "txtPrice";
            txtPrice.Size = new Size(60, 21);
            txtPrice.Text = "0";

            lblName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblName.AutoSize = true;
            lblName.Location = new Point(240, 355);
            lblName.Name = "lblName";
            lblName.Text = "人群名称";

            txtName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtName.Location = new Point(305, 351);
            txtName.Name = "txtName";
            txtName.Size = new Size(200, 21);

            btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAdd.BaseColor = Color.FromArgb(133, 186, 233);
            btnAdd.Location = new Point(574, 349);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(114, 23);
            btnAdd.Text = "＋ 添加";
            btnAdd.Click += new EventHandler(btnAdd_Click);

            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, toolStripProgressBar1 });
            statusStrip1.Name = "statusStrip1";
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Spring = true;
            toolStripStatusLabel1.Text = "Ready";
            toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            toolStripProgressBar1.Name = "toolStripProgressBar1";
            toolStripProgressBar1.Size = new Size(200, 16);

            ClientSize = new Size(700, 406);
            Controls.Add(lblInfo);
            Controls.Add(panelTags);
            Controls.Add(chkDefaultPrice);
            Controls.Add(lblPrice);
            Controls.Add(txtPrice);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(btnAdd);
            Controls.Add(statusStrip1);
            Name = "frmAdGroupCrowdAdd2";
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(frmAdGroupCrowdAdd2_Load);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
