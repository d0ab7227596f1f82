/*
 * Lists ad groups from the local database, each joined with its plan's title and one category
 * taken from its details, and lets the user filter the list, tick rows and then open
 * frmAdGroupCrowdAdd2 for the ticked rows. BindData builds _list, and every selection and add
 * handler reads or changes the ischecked flags on its items. Ticks can be set in four ways: on all
 * rows by the buttons, on the selected rows by the context menu, on the first selected row by
 * double-click, or in the checkbox column itself. The three add handlers run the same checks and
 * differ only in the message text and the mode number they pass on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DSkin.Forms;
using DSkin.Controls;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.DbEntities;
using FentaZa.Taobao.p4pCrowd.Helpers;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// 宝贝人群管理界面
    /// </summary>
    internal partial class frmAdGroupCrowdAdd : DSkinForm
    {
        /// <summary>
        /// Replaced on every BindData, so pressing Query builds new items and ticks made on the
        /// earlier items are not carried over.
        /// </summary>
        private SortableBindingList<adgroupsExt> _list;
        private DbHelper _db = null;
        private AdGroupDownloader _adgroupDownloader;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="db">在主窗口中创建成功的数据库连接</param>
        public frmAdGroupCrowdAdd(DbHelper db)
        {
            _db = db;
            // Created before InitializeComponent and given this form, the SetMessage callback, the
            // shared database helper and the configured proxy.
            _adgroupDownloader = new AdGroupDownloader(this, SetMessage, db, SysConfig.Proxy);

            InitializeComponent();
        }

        private void frmAdGroupCrowdAdd_Load(object sender, EventArgs e)
        {
            // This static setting applies to the whole process and stops WinForms from raising an
            // exception when a control is touched from a non-UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            Color color = Color.FromArgb(180, 200, 221);
            this.BackColor = color;

            BindData();
        }

        /// <summary>
        /// 数据源数据绑定
        /// </summary>
        private void BindData()
        {
            // Unbinds the grid before the query runs, so the grid does not keep showing the old
            // list while the new one is being built.
            bindingSource1.DataSource = null;

            // Each ad group is joined to its plan through campaignId, and two subqueries each take
            // one AdGroupDetail row; with no ORDER BY, the row used is whichever one the database
            // returns first. The "where 1 = 1" lets each filter below be appended as an " and ..."
            // clause.
            string sql = "select a.*, (select categoryId from AdGroupDetail where adGroupId = a.adGroupId limit 0,1) as firstCatId, (select categoryName from AdGroupDetail where adGroupId = a.adGroupId limit 0,1) as categoryName, b.title as planTitle from adgroups a join plans b on a.campaignId = b.campaignId where 1 = 1 ";
            if (!String.IsNullOrEmpty(this.txtCamp.Text))
            {
                // The plan filter matches a substring of the plan title. The text is passed
                // through ReplaceSqlChars before it goes into the LIKE pattern, and an empty box
                // adds no condition.
                sql += " and b.title like '%" + StringHelper.ReplaceSqlChars(this.txtCamp.Text) + "%' ";
            }
            if (!String.IsNullOrEmpty(this.txtAdGroupName.Text))
            {
                sql += " and a.title like '%" + StringHelper.ReplaceSqlChars(this.txtAdGroupName.Text) + "%' ";
            }
            DataTable dataTable = _db.QueryResult(sql);
            
            _list = DbEntitiesHelper.GetSortableList<adgroupsExt>(dataTable);

            foreach (var item in _list)
            {
                // firstCatId can hold several ids separated by spaces, and only the first is kept;
                // for example "50012 1623" becomes "50012". A value made only of spaces splits to
                // an empty array and is left as it was.
                if (!String.IsNullOrEmpty(item.firstCatId))
                {
                    string[] arr = item.firstCatId.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (arr != null && arr.Length > 0)
                    {
                        item.firstCatId = arr[0];
                    }
                }
            }

            bindingSource1.DataSource = _list;
        }

        #region 设置通用状态消息
        /// <summary>
        /// 设置通用状态消息
        /// </summary>
        /// <param name="msg">要显示的消息</param>
        private void SetMessage(string msg)
        {
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }
        #endregion

        #region 管理网格中的列
        /// <summary>
        /// 管理网格中的列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMore_Click(object sender, EventArgs e)
        {
            DGVColumnEditor d = new DGVColumnEditor(this, this.dataGridView1);
            d.Show();
        }
        #endregion

        #region 值格式化
        /// <summary>
        /// 值格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null values are left for the grid to display as it normally does; the header row,
            // which has index -1, is skipped.
            if (e.Value == null) return;

            if (e.RowIndex >= 0)
            {
                // ColumnIndex follows the order of the Columns collection, not the display order,
                // so index 4 stays the online-state column even after the user drags columns
                // around.
                if (e.ColumnIndex == 4)
                {
                    e.Value = AdGroupHelper.GetOnlineStateText(e.Value);
                }
                else
                {
                    // Other columns are formatted by column Name, which for the metric columns
                    // equals their bound property name.
                    e.Value = DataGridViewFormatter.FormatCellValue(dataGridView1.Columns[e.ColumnIndex].Name, e.Value);
                }
            }
        }
        #endregion

        #region 浏览宝贝页面
        /// <summary>
        /// 打开浏览器，查看宝贝详情页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 3 is the title link column. A numeric outsideItemNumId selects one item-page
            // URL form, and any other value selects the second form.
            if (e.RowIndex >= 0 && e.ColumnIndex == 3)
            {
                adgroupsExt row = this.dataGridView1.Rows[e.RowIndex].DataBoundItem as adgroupsExt;
                string itemNumId = row.outsideItemNumId;
                string url = "";
                if (StringHelper.IsNumericString(itemNumId))
                {
                    url = String.Format("http://item.taobao.com/item.htm?id={0}", itemNumId);
                }
                else
                {
                    url = String.Format("http://item.taobao.com/auction/item_detail.jhtml?item_id={0}", itemNumId);
                }

                BrowserHelper.OpenPage(url);
            }
        }
        #endregion

        #region 全选宝贝
        /// <summary>
        /// 全选宝贝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Works on every loaded item rather than on the grid's selected rows.
            foreach (var item in _list)
            {
                item.ischecked = true;
            }
        }
        #endregion

        #region 反选宝贝
        /// <summary>
        /// 反选宝贝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectRevert_Click(object sender, EventArgs e)
        {
            foreach (var item in _list)
            {
                // Inverts each item's own flag, so ticked rows become unticked and unticked rows
                // become ticked.
                item.ischecked = !item.ischecked;
            }
        }
        #endregion

        #region 勾选宝贝
        /// <summary>
        /// 勾选宝贝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 勾选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridView1.SelectedRows)
            {
                // Writes through the checkbox cell, so the binding passes the value on to the
                // item's ischecked; only rows that are fully selected are affected.
                row.Cells[0].Value = true;
            }
        }

        #endregion

        #region 取消勾选宝贝
        /// <summary>
        /// 取消勾选宝贝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 取消勾选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridView1.SelectedRows)
            {
                row.Cells[0].Value = false;
            }
        }
        #endregion

        #region 宝贝人群添加 - 普通人群
        /// <summary>
        /// 宝贝人群添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            List<adgroupsExt> list = new List<adgroupsExt>();
            foreach (adgroupsExt item in _list)
            {
                if (item.ischecked)
                {
                    list.Add(item);
                }
            }

            // Stops with a message when nothing is ticked, so list[0] below always exists.
            if (list.Count == 0)
            {
                MessageBox.Show("请选择要添加自定义人群的宝贝！");
                return;
            }

            //检查类目是否相同
            string catId = list[0].firstCatId;
            // The category check uses plain string equality on the trimmed firstCatId. For
            // example, "50012" and "50012" pass, "50012" and "1623" stop the add, and two rows
            // with no category (both null) also pass.
            foreach (adgroupsExt item in list)
            {
                if (catId != item.firstCatId)
                {
                    MessageBox.Show("主类目不相同的宝贝，不能同时添加");
                    return;
                }
            }

            // Mode 1 is passed for the custom-crowd button. The form is opened without blocking,
            // so this form stays usable. The list is a new collection, but its items are the same
            // objects that are bound to the grid.
            frmAdGroupCrowdAdd2 frm = new frmAdGroupCrowdAdd2(_db, list, 1);
            frm.Owner = this;
            frm.Show();
        }
        #endregion

        #region 宝贝人群添加 - 天气人群
        /// <summary>
        /// 天气人群
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            List<adgroupsExt> list = new List<adgroupsExt>();
            foreach (adgroupsExt item in _list)
            {
                if (item.ischecked)
                {
                    list.Add(item);
                }
            }

            if (list.Count == 0)
            {
                MessageBox.Show("请选择要添加天气人群的宝贝！");
                return;
            }

            //检查类目是否相同
            string catId = list[0].firstCatId;
            foreach (adgroupsExt item in list)
            {
                if (catId != item.firstCatId)
                {
                    MessageBox.Show("主类目不相同的宝贝，不能同时添加");
                    return;
                }
            }

            // Same flow as the custom-crowd button, but passes mode 2.
            frmAdGroupCrowdAdd2 frm = new frmAdGroupCrowdAdd2(_db, list, 2);
            frm.Owner = this;
            frm.Show();
        }
        #endregion

        #region 宝贝人群添加 - 优质访客
        /// <summary>
        /// 宝贝人群添加 - 优质访客
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd3_Click(object sender, EventArgs e)
        {
            List<adgroupsExt> list = new List<adgroupsExt>();
            foreach (adgroupsExt item in _list)
            {
                if (item.ischecked)
                {
                    list.Add(item);
                }
            }

            if (list.Count == 0)
            {
                MessageBox.Show("请选择要添加优质访客人群的宝贝！");
                return;
            }

            //检查类目是否相同
            string catId = list[0].firstCatId;
            foreach (adgroupsExt item in list)
            {
                if (catId != item.firstCatId)
                {
                    MessageBox.Show("主类目不相同的宝贝，不能同时添加");
                    return;
                }
            }

            // Same flow again, but passes mode 0.
            frmAdGroupCrowdAdd2 frm = new frmAdGroupCrowdAdd2(_db, list, 0);
            frm.Owner = this;
            frm.Show();
        }
        #endregion

        #region 双击网格行修改勾选状态
        /// <summary>
        /// 双击网格行修改勾选状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row is toggled, even when several rows are selected, and
            // rows whose bound item is not an adgroupsExt are ignored.
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this.dataGridView1.SelectedRows[0];
                adgroupsExt item = row.DataBoundItem as adgroupsExt;
                if (item != null)
                {
                    item.ischecked = !item.ischecked;
                }
            }
        }
        #endregion
    }
}
