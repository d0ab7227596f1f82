/*
 * Lets the user reorder and hide the columns of a DataGridView through a modal dialog. Show copies
 * the name, header, display index and visibility of each grid column into detached DGVColumn
 * objects. It passes them to frmSetColumn together with SetColumnProperty wrapped as a
 * WaitCallback. When that callback is invoked with a List<DGVColumn>, the list is sorted by
 * DisplayIndex and written back to the grid, matching columns by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using FentaZa.Taobao.p4pCrowd.Forms;
using System.Threading;
using DSkin.DirectUI;

namespace FentaZa.Taobao.p4pCrowd
{
    /// <summary>
    /// Detached copy of one grid column's settings; changing it has no effect on the grid until
    /// SetColumnProperty writes it back.
    /// </summary>
    class DGVColumn
    {
        /// <summary>
        /// Key used to find the real grid column again through Columns[name], so it must match a
        /// column's Name.
        /// </summary>
        private string _columnName;
        /// <summary>
        /// 列名
        /// </summary>
        internal string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }
        private string _headerText;
        /// <summary>
        /// 列显示标题
        /// </summary>
        internal string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; }
        }
        /// <summary>
        /// Sort key for DGVColumnComparer and the position applied back to the grid.
        /// </summary>
        private int _displayIndex;
        /// <summary>
        /// 显示顺序
        /// </summary>
        internal int DisplayIndex
        {
            get { return _displayIndex; }
            set { _displayIndex = value; }
        }
        private bool _visible;
        /// <summary>
        /// 是否显示
        /// </summary>
        internal bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
    }

    /// <summary>
    /// Orders columns by ascending DisplayIndex.
    /// </summary>
    class DGVColumnComparer : IComparer<DGVColumn>
    {

        public int Compare(DGVColumn x, DGVColumn y)
        {
            // A negative result puts x first; for example, indexes 2 and 5 give -3, so x sorts
            // ahead of y.
            return x.DisplayIndex - y.DisplayIndex;

        }
    }

    class DGVColumnEditor
    {
        /// <summary>
        /// Becomes the dialog's Owner; only dgv is checked for null, so this may be null.
        /// </summary>
        private Form _owner;
        private DataGridView _dgv;
        
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="dgv"></param>
        public DGVColumnEditor(Form owner,DataGridView dgv)
        {
            if (dgv == null)
            {
                throw new ArgumentNullException("dgv", "参数1, dgv不能为空");
            }
            _owner = owner;
            _dgv = dgv;
        }

        /// <summary>
        /// 显示窗体进行设置
        /// </summary>
        public void Show()
        {

            // Built in Columns collection order, not in display order; the sort happens later, in
            // SetColumnProperty.
            List<DGVColumn> cols = new List<DGVColumn>();
            foreach (DataGridViewColumn col in _dgv.Columns)
            {
                DGVColumn dgvColumn = new DGVColumn();
                dgvColumn.ColumnName = col.Name;
                dgvColumn.HeaderText = col.HeaderText;
                dgvColumn.DisplayIndex = col.DisplayIndex;
                dgvColumn.Visible = col.Visible;
                cols.Add(dgvColumn);
            }
            // The dialog gets the apply step as a callback instead of changing the grid itself.
            WaitCallback waitCallback = new WaitCallback(SetColumnProperty);
            frmSetColumn setFrm = new frmSetColumn(waitCallback, cols);
            setFrm.Owner = _owner;
            // Blocks until the dialog closes.
            setFrm.ShowDialog();
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="obj"></param>
        private void SetColumnProperty(object obj)
        {
            // Any argument that is not a List<DGVColumn>, including null, leaves the grid
            // unchanged.
            List<DGVColumn> columns = obj as List<DGVColumn>;
            if (columns != null)
            {
                // Mono numbers the columns anew after each change and keeps ties in Columns order, so
                // there each column, in display order, is put last (an index past the end, which only
                // Mono takes); the framework shifts the others itself.
                bool mono = Type.GetType("Mono.Runtime") != null;
                // Sorts in place, so the caller's list is reordered too; the loop then assigns
                // positions lowest first.
                columns.Sort(new DGVColumnComparer());
                foreach (DGVColumn c in columns)
                {
                    DataGridViewColumn col = _dgv.Columns[c.ColumnName];
                    // Worked case on Mono: sorted A(0), B(1), C(2) in a 3-column grid; A is sent
                    // past the end, then B, then C, which leaves A, B, C.
                    col.DisplayIndex = mono ? _dgv.Columns.Count : c.DisplayIndex;
                    // Visibility is applied in the same pass as the position.
                    col.Visible = c.Visible;
                }
            }
        }
    }
}
