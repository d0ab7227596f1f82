using System;
using System.Linq;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace FentaZa.Common
{
    /// <summary>
    /// DataTable帮助类
    /// </summary>
    public class DataTableHelper
    {
        #region Parse IEnumerable<T> to DataTable

        /// <summary>
        /// 对table添加列，排除已存在的列
        /// </summary>
        /// <param name="table"></param>
        /// <param name="columns">列名用,分隔</param>
        /// <returns></returns>
        public static DataTable AddNonExistColumns(DataTable table, string columns)
        {
            if (table == null || string.IsNullOrEmpty(columns))
            {
                return table;
            }
            string[] colArr = columns.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string colName in colArr)
                if (!table.Columns.Contains(colName))
                    table.Columns.Add(colName, typeof(string));
            return table;
        }

        /// <summary>
        /// 转换IList为DataTable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static DataTable ToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection props =
            TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < props.Count; i++)
            {
                PropertyDescriptor prop = props[i];
                table.Columns.Add(prop.Name, prop.PropertyType);
            }
            object[] values = new object[props.Count];
            foreach (T item in data)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = props[i].GetValue(item);
                }
                table.Rows.Add(values);
            }
            return table;
        }
        #endregion
    }
}
