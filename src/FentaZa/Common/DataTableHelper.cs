/*
 * Builds or widens DataTables. AddNonExistColumns adds missing string columns named in a
 * comma-separated list, and ToDataTable copies a list of objects into a new table with one column
 * per public property.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.ComponentModel;

namespace FentaZa.Common
{
    public class DataTableHelper
    {
        /// <summary>
        /// 判断table中指定的列（多个列名，用逗号相隔）是否存在，如果不存在，就添加到Table中
        /// 兼容SQLite
        /// </summary>
        public static DataTable AddNonExistColumns(DataTable table, string columns)
        {
            if (table != null && !string.IsNullOrEmpty(columns))
            {
                // Both the ASCII comma and the full-width comma separate names, and empty entries
                // are dropped. Names are not trimmed, so "a, b" asks for a column named " b".
                string[] cols = columns.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var col in cols)
                {
                    if (!table.Columns.Contains(col))
                    {
                        table.Columns.Add(col, typeof(string));
                    }
                }
            }

            return table;
        }


        /// <summary>  
        /// 给定一个泛型集合转换成DataTable  
        /// </summary>  
        /// <typeparam name="T">对象类型</typeparam>  
        /// <param name="data">集合</param>  
        /// <returns>转成好的DataTable</returns>  
        public static DataTable ToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties =
                TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < properties.Count; i++)
            {
                PropertyDescriptor prop = properties[i];
                // DataColumn cannot take a Nullable<T> type, so an int? property is given an int
                // column.
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            // One buffer is reused for every item. Rows.Add copies its values into the new row, so
            // overwriting the buffer for the next item leaves earlier rows unchanged.
            object[] values = new object[properties.Count];
            foreach (T item in data)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = properties[i].GetValue(item);
                }
                table.Rows.Add(values);
            }
            return table;
        }
    }
}
