/*
 * Lets the user reorder grid columns and choose which ones show. A copy of the given list is
 * sorted with DGVColumnComparer and listed in a CheckedListBox whose items stay at the same
 * indices as _columns. OK writes each item's position into DisplayIndex and its check into
 * Visible, then passes the list to the callback; Cancel closes without calling it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FentaZa.Taobao.p4pCrowd.Forms
{
    /// <summary>
    /// 列设置：调整表格列的显示顺序和是否显示，确定后把修改后的列表交给回调
    /// </summary>
    internal class frmSetColumn : Form
    {
        private WaitCallback _callback;
        private List<DGVColumn> _columns;
        private CheckedListBox lstColumns;
        private Button btnUp;
        private Button btnDown;
        private Button btnOK;
        private Button btnCancel;

        public frmSetColumn(WaitCallback callback, List<DGVColumn> columns)
        {
            _callback = callback;
            // Copied so the sort and the moves leave the caller's list in its own order; the
            // DGVColumn objects are shared, so OK changes them for the caller too.
            _columns = new List<DGVColumn>(columns);
            _columns.Sort(new DGVColumnComparer());
            InitializeComponent();
            foreach (DGVColumn col in _columns)
            {
                lstColumns.Items.Add(col.HeaderText, col.Visible);
            }
        }

        /// <summary>
        /// With no selection, or with a step past either end (up from 0, down from the last),
        /// nothing happens. The check is read before removal because the reinserted text arrives
        /// unchecked.
        /// </summary>
        private void Move(int step)
        {
            int index = lstColumns.SelectedIndex;
            int target = index + step;
            if (index < 0 || target < 0 || target >= _columns.Count)
            {
                return;
            }
            bool isChecked = lstColumns.GetItemChecked(index);
            DGVColumn col = _columns[index];
            _columns.RemoveAt(index);
            _columns.Insert(target, col);
            lstColumns.Items.RemoveAt(index);
            lstColumns.Items.Insert(target, col.HeaderText);
            lstColumns.SetItemChecked(target, isChecked);
            lstColumns.SelectedIndex = target;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            Move(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            Move(1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _columns.Count; i++)
            {
                _columns[i].DisplayIndex = i;
                _columns[i].Visible = lstColumns.GetItemChecked(i);
            }
            _callback(_columns);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            lstColumns = new CheckedListBox();
            btnUp = new Button();
            btnDown = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lstColumns.CheckOnClick = true;
            lstColumns.Location = new Point(12, 12);
            lstColumns.Size = new Size(200, 300);
            lstColumns.Name = "lstColumns";
            btnUp.Location = new Point(224, 12);
            btnUp.Size = new Size(75, 23);
            btnUp.Name = "btnUp";
            btnUp.Text = "上移";
            btnUp.Click += btnUp_Click;
            btnDown.Location = new Point(224, 41);
            btnDown.Size = new Size(75, 23);
            btnDown.Name = "btnDown";
            btnDown.Text = "下移";
            btnDown.Click += btnDown_Click;
            btnOK.Location = new Point(224, 260);
            btnOK.Size = new Size(75, 23);
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(224, 289);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(311, 324);
            Controls.Add(lstColumns);
            Controls.Add(btnUp);
            Controls.Add(btnDown);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSetColumn";
            StartPosition = FormStartPosition.CenterParent;
            Text = "列设置";
            ResumeLayout(false);
        }
    }
}
