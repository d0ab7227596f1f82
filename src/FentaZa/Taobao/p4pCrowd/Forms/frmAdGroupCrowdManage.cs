/*
 * Lists search-crowd targeting rows joined with their ad group and plan, filtered by three text
 * boxes, and runs four batch actions on the rows whose ischecked flag is set: start, pause, change
 * premium and delete. BindData builds the query, loads it into _table, converts it to _list and
 * binds that list through bindingSource1, whose property names the designer's grid columns use.
 * Each action button disables itself and starts a worker thread. The thread collects the ticked
 * entries from _list and calls _downloader once per entry, writing to the local database only when
 * the call returns true. It waits between calls, then goes back to the UI thread to hide the
 * progress bar, re-enable the button and rebind. All status and progress changes from workers go
 * through Invoke, and SetMessage does the same.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DSkin.Forms;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.DbEntities;
using FentaZa.Taobao.p4pCrowd.Helpers;
using FentaZa.Common;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// 搜索人群管理窗体
    /// </summary>
    partial class frmAdGroupCrowdManage : DSkinForm
    {
        /// <summary>
        /// Database helper passed in by the caller. Both the UI thread and the worker threads use
        /// it for queries and state updates.
        /// </summary>
        private DbHelper _db;
        /// <summary>
        /// Result of the most recent query. BindData replaces it on every call.
        /// </summary>
        DataTable _table;
        /// <summary>
        /// The list the grid is bound to. Workers read each entry's ischecked flag from it, and
        /// BindData swaps in a new list on every call.
        /// </summary>
        private SortableBindingList<AdgroupTargetingExt> _list;
        /// <summary>
        /// Receives this form and SetMessage as its callback, so status reports from remote calls
        /// reach the status bar.
        /// </summary>
        AdGroupTargetingDownloader _downloader;
        Thread _thread1;    //参与推广
        Thread _thread2;    //暂停推广
        Thread _thread3;    //修改溢价
        /// <summary>
        /// Set by btnModifyPrice_Click before the price thread starts; ModifyPrice reads it.
        /// </summary>
        int _price;         //溢价

        public frmAdGroupCrowdManage(DbHelper db)
        {
            _db = db;
            // Same database helper and the configured proxy are handed to the downloader.
            _downloader = new AdGroupTargetingDownloader(this, new SetMessageCallback(SetMessage), db, SysConfig.Proxy);
            InitializeComponent();
        }

        private void frmAdGroupCrowdManage_Load(object sender, EventArgs e)
        {
            // Hidden until an action runs.
            toolStripProgressBar1.Visible = false;

            // Replaces the BackColor set in the designer.
            Color background = Color.FromArgb(180, 200, 221);
            BackColor = background;

            // All filter boxes are empty at load, so every joined row is listed.
            BindData();
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        private void BindData()
        {
            // The "1 = 1" base lets each filter start with " and " whatever the other boxes hold.
            // With only txtAdGroupName = "abc", the result is " where 1 = 1  and b.title like
            // '%abc%' ".
            string where = " where 1 = 1 ";
            // Each non-empty box adds a substring match on its text after
            // StringHelper.ReplaceSqlChars. The filters are combined with AND.
            if (!string.IsNullOrEmpty(txtCamp.Text))
            {
                where += " and c.title like '%" + StringHelper.ReplaceSqlChars(txtCamp.Text) + "%' ";
            }
            if (!string.IsNullOrEmpty(txtAdGroupName.Text))
            {
                where += " and b.title like '%" + StringHelper.ReplaceSqlChars(txtAdGroupName.Text) + "%' ";
            }
            if (!string.IsNullOrEmpty(txtName.Text))
            {
                where += " and a.name like '%" + StringHelper.ReplaceSqlChars(txtName.Text) + "%' ";
            }
            // The aliases adgroupTitle2, adgroupState and planTitle match the grid's
            // DataPropertyName values. adgroupLinkUrl2 feeds the link click. Because these are
            // inner joins, a targeting row without a matching ad group and plan is not listed.
            string sql = @"select a.*, b.title as adgroupTitle2, b.displayOnlineState as adgroupState, b.defaultPrice as adgroupDefaultPrice, b.outsideItemNumId as adgroupOutsideItemNumId, 
                                b.linkUrl as adgroupLinkUrl2, c.title as planTitle from AdgroupTargeting a join adgroups b on a.adGroupId = b.adGroupId
                            join plans c on a.campaignId = c.campaignId " + where;
            // The grid stays unbound while the new query runs.
            bindingSource1.DataSource = null;
            _table = _db.QueryResult(sql);
            // The grid binds to this list of entities, not to the DataTable.
            _list = DbEntitiesHelper.GetSortableList<AdgroupTargetingExt>(_table);
            bindingSource1.DataSource = _list;
        }

        /// <summary>
        /// 设置状态栏信息
        /// </summary>
        /// <param name="msg"></param>
        private void SetMessage(string msg)
        {
            // Invoke runs the update on the UI thread and blocks the caller until it finishes.
            // This works from worker threads and from the UI thread alike.
            Invoke(new ThreadStart(delegate
            {
                toolStripStatusLabel1.Text = msg;
            }));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 自定义列表列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMore_Click(object sender, EventArgs e)
        {
            // Opened without ShowDialog, so this form stays usable while the editor is open.
            DGVColumnEditor frmDGVEditor = new DGVColumnEditor(this, dataGridView1);
            frmDGVEditor.Show();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 2 is Column10, the link column bound to adgroupTitle2. Row -1 is the header.
            // ColumnIndex is the column's Index, not its display position, so columns the user
            // drags keep their meaning.
            if (e.RowIndex == -1 || e.ColumnIndex != 2)
            {
                //不处理事件
            }
            else
            {
                AdgroupTargetingExt exp = dataGridView1.Rows[e.RowIndex].DataBoundItem as AdgroupTargetingExt;
                if (exp != null)
                {
                    string url = exp.adgroupLinkUrl2;
                    // Opens the ad group's link URL from the clicked row.
                    BrowserHelper.OpenPage(url);
                }
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null cells keep their default rendering.
            if (e.Value == null)
            {
                //不处理
            }
            else
            {
                if (e.RowIndex >= 0)
                {
                    // Index 3 is Column12, the ad group state, turned into display text.
                    if (e.ColumnIndex == 3)
                    {
                        e.Value = AdGroupHelper.GetOnlineStateText(e.Value);
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        // The discount is stored as 100 plus the premium and shown as the premium,
                        // floored at zero. For example, 130 becomes "30%" and 90 becomes "0%".
                        // Text that does not parse leaves value at 0, then 0 - 100 is clamped,
                        // giving "0%".
                        int value = 0;
                        int.TryParse(e.Value.ToString(), out value);
                        value = value - 100;
                        if (value < 0)
                        {
                            value = 0;
                        }
                        e.Value = string.Format("{0}%", value);
                    }
                    else if (e.ColumnIndex == 6)
                    {
                        e.Value = AdGroupCrowdHelper.GetOnlineStateText(e.Value);
                    }
                    else
                    {
                        // All other columns are formatted by column name, so the hidden metric
                        // columns go through the same path.
                        e.Value = DataGridViewFormatter.FormatCellValue(dataGridView1.Columns[e.ColumnIndex].Name, e.Value);
                    }
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Covers only the entries loaded by the last query, so the current filters limit what
            // gets ticked.
            foreach (AdgroupTargetingExt exp in _list)
            {
                exp.ischecked = true;
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectRevert_Click(object sender, EventArgs e)
        {
            // Each loaded entry's flag is flipped on its own.
            foreach (AdgroupTargetingExt exp in _list)
            {
                exp.ischecked = !exp.ischecked;
            }
        }

        /// <summary>
        /// 开始参与推广
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Only this action's button is disabled while its thread runs. It is disabled here, on
            // the UI thread, before the thread starts.
            btnStart.Enabled = false;
            _thread1 = new Thread(new ThreadStart(StartCrowd));
            _thread1.Start();
        }

        /// <summary>
        /// 开始参与推广
        /// </summary>
        private void StartCrowd()
        {
            // Taken once when the worker starts; ticks changed later do not affect this run.
            List<AdgroupTargetingExt> checkedList = new List<AdgroupTargetingExt>();
            foreach (AdgroupTargetingExt exp in _list)
            {
                if (exp.ischecked)
                {
                    checkedList.Add(exp);
                }
            }
            Invoke(new ThreadStart(delegate
            {
                toolStripProgressBar1.Minimum = 0;
                // With nothing ticked the maximum is 0 and the loop is skipped, but the finish
                // step still runs and rebinds.
                toolStripProgressBar1.Maximum = checkedList.Count;
                toolStripProgressBar1.Visible = true;
            }));
            for (int i = 0; i < checkedList.Count; i++)
            {
                AdgroupTargetingExt exp = checkedList[i];
                string msg = string.Format("参与推广，进度 {0}/{1}", (i + 1), checkedList.Count);
                SetMessage(msg);
                // The four actions share the bar and may run together, so each sets its maximum
                // again with its value.
                Invoke(new ThreadStart(delegate
                {
                    toolStripProgressBar1.Maximum = checkedList.Count;
                    toolStripProgressBar1.Value = i + 1;
                }));

                // The last argument 1 starts promotion; StopCrowd passes 0. Only a true result is
                // written back locally, so failed entries show their old state after the rebind.
                bool ret = _downloader.updateAdgroupTargeting(exp.campaignId, exp.adgroupId, "101001005", new List<long> { exp.id }, 1);
                if (ret)
                {
                    _db.UpdateAdgroupTargetingState(exp.campaignId, exp.adgroupId, exp.id, 1);
                }

                // Pause between consecutive remote calls.
                Thread.Sleep(GlobalVariables.WaitMilliseconds);
            }
            SetMessage("完成");

            Invoke(new ThreadStart(delegate
            {
                toolStripProgressBar1.Visible = false;
                btnStart.Enabled = true;
                // Reloads from the database so the grid shows the states written above.
                BindData();
            }));
        }

        /// <summary>
        /// 暂停推广
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            btnStop.Enabled = false;
            _thread2 = new Thread(new ThreadStart(StopCrowd));
            _thread2.Start();
        }

        /// <summary>
        /// 暂停推广
        /// </summary>
        private void StopCrowd()
        {
            List<AdgroupTargetingExt> checkedList = new List<AdgroupTargetingExt>();
            foreach (AdgroupTargetingExt exp in _list)
            {
                if (exp.ischecked)
                {
                    checkedList.Add(exp);
                }
            }
            Invoke(new ThreadStart(delegate
            {
                toolStripProgressBar1.Minimum = 0;
                toolStripProgressBar1.Maximum = checkedList.Count;
                toolStripProgressBar1.Visible = true;
            }));
            for (int i = 0; i < checkedList.Count; i++)
            {
                AdgroupTargetingExt exp = checkedList[i];
                string msg = string.Format("暂停推广，进度 {0}/{1}", (i + 1), checkedList.Count);
                SetMessage(msg);
                Invoke(new ThreadStart(delegate
                {
                    toolStripProgressBar1.Maximum = checkedList.Count;
                    toolStripProgressBar1.Value = i + 1;
                }));

                // 0 pauses the entry; the local state is written only on success.
                bool ret = _downloader.updateAdgroupTargeting(exp.campaignId, exp.adgroupId, "101001005", new List<long> { exp.id }, 0);
                if (ret)
                {
                    _db.UpdateAdgroupTargetingState(exp.campaignId, exp.adgroupId, exp.id, 0);
                }

                Thread.Sleep(GlobalVariables.WaitMilliseconds);
            }
            SetMessage("完成");

            Invoke(new ThreadStart(delegate
            {
                toolStripProgressBar1.Visible = false;
                btnStop.Enabled = true;
                BindData();
            }));
        }

        /// <summary>
        /// 修改溢价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyPrice_Click(object sender, EventArgs e)
        {
            // The premium is read here; text that is not a whole number starts nothing.
            if (!int.TryParse(txtPrice.Text, out _price))
            {
                SetMessage("溢价请输入整数");
                return;
            }
            // The button is disabled only once the premium has parsed.
            btnModifyPrice.Enabled = false;
            _thread3 = new Thread(new ThreadStart(ModifyPrice));
            _thread3.Start();
        }

        /// <summary>
        /// 修改溢价
        /// </summary>
        private void ModifyPrice()
        {
            List<AdgroupTargetingExt> checkedList = new List<AdgroupTargetingExt>();
            foreach (AdgroupTargetingExt exp in _list)
            {
                if (exp.ischecked)
                {
                    checkedList.Add(exp);
                }
            }

            Invoke(new ThreadStart(delegate
            {
                toolStripProgressBar1.Minimum = 0;
                toolStripProgressBar1.Maximum = checkedList.Count;
                toolStripProgressBar1.Visible = true;
            }));
            // This turns the entered premium back into the stored form that the formatter
            // reverses. For example, "30" becomes 130. The click read it from txtPrice once, before
            // the thread started, so every ticked entry gets the same value.
            int value = 100 + _price;
            for (int i = 0; i < checkedList.Count; i++)
            {
                AdgroupTargetingExt exp = checkedList[i];
                string msg = string.Format("修改溢价，进度 {0}/{1}", (i + 1), checkedList.Count);
                SetMessage(msg);
                Invoke(new ThreadStart(delegate
                {
                    toolStripProgressBar1.Maximum = checkedList.Count;
                    toolStripProgressBar1.Value = i + 1;
                }));

                // Sends the entry id together with the stored-form discount.
                bool ret = _downloader.updateAdgroupTargetingDiscount(exp.campaignId, exp.adgroupId, "101001005", new List<KeyValuePair<long, int>> { new KeyValuePair<long, int>(exp.id, value) });
                if (ret)
                {
                    // The same stored-form value goes to the local table, and the formatter later
                    // shows it as the premium again.
                    _db.UpdateAdgroupTargetingDiscount(exp.campaignId, exp.adgroupId, exp.id, value);
                }
                Thread.Sleep(GlobalVariables.WaitMilliseconds);
            }
            SetMessage("完成");

            Invoke(new ThreadStart(delegate
            {
                toolStripProgressBar1.Visible = false;
                btnModifyPrice.Enabled = true;
                BindData();
            }));
        }

        private void 勾选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Column 0 is bound to ischecked, so setting the cell updates the bound entry through
            // the binding. The selection mode is FullRowSelect, so every selected row is affected.
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                row.Cells[0].Value = true;
            }
        }

        private void 取消勾选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unticks every selected row through the same bound column.
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                row.Cells[0].Value = false;
            }
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // Flips the tick on the first selected row only.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dataGridView1.SelectedRows[0];
                AdgroupTargetingExt exp = row.DataBoundItem as AdgroupTargetingExt;
                if (exp != null)
                {
                    exp.ischecked = !exp.ischecked;
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing starts unless the user confirms.
            if (MessageBox.Show("确定删除勾选的人群数据包？删除将无法恢复！", "确认删除", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                btnDelete.Enabled = false;
                _threadDelete = new Thread(new ThreadStart(DeleteCrowd));
                _threadDelete.Start();
            }
        }

        /// <summary>
        /// Fourth worker field; OnFormClosed checks it along with the other three.
        /// </summary>
        Thread _threadDelete;    //删除搜索人群

        /// <summary>
        /// 删除搜索人群
        /// </summary>
        private void DeleteCrowd()
        {
            List<AdgroupTargetingExt> checkedList = new List<AdgroupTargetingExt>();
            foreach (AdgroupTargetingExt exp in _list)
            {
                if (exp.ischecked)
                {
                    checkedList.Add(exp);
                }
            }
            Invoke(new ThreadStart(delegate
            {
                toolStripProgressBar1.Minimum = 0;
                toolStripProgressBar1.Maximum = checkedList.Count;
                toolStripProgressBar1.Visible = true;
            }));
            for (int i = 0; i < checkedList.Count; i++)
            {
                AdgroupTargetingExt exp = checkedList[i];
                string msg = string.Format("删除搜索人群，进度 {0}/{1}", (i + 1), checkedList.Count);
                SetMessage(msg);
                Invoke(new ThreadStart(delegate
                {
                    toolStripProgressBar1.Maximum = checkedList.Count;
                    toolStripProgressBar1.Value = i + 1;
                }));

                // On success the local row is not removed. Its state is set to 0, the same value
                // pause writes, so it still appears after the rebind.
                bool ret = _downloader.deleteAdgroupTargeting(exp.campaignId, exp.adgroupId, "101001005", new List<long> { exp.id });
                if (ret)
                {
                    _db.UpdateAdgroupTargetingState(exp.campaignId, exp.adgroupId, exp.id, 0);
                }

                Thread.Sleep(GlobalVariables.WaitMilliseconds);
            }
            SetMessage("删除完成");

            Invoke(new ThreadStart(delegate
            {
                toolStripProgressBar1.Visible = false;
                btnDelete.Enabled = true;
                BindData();
            }));
        }

        /// <summary>
        /// Closing the window aborts the unfinished actions so their threads do not invoke on the
        /// disposed window.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A field stays null if its action never ran. A finished thread is not alive, so only
            // threads still running are aborted.
            foreach (Thread thread in new Thread[] { _thread1, _thread2, _thread3, _threadDelete })
            {
                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }
            }
            base.OnFormClosed(e);
        }
    }
}
