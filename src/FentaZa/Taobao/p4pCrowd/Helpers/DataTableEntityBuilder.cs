using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    /// <summary>
    /// Builds T objects from the rows of one table: CreateBuilder picks, from the row's columns,
    /// the properties of T that have a column of the same name; Build fills them from a row.
    /// </summary>
    class DataTableEntityBuilder<T>
    {
        private List<PropertyInfo> _properties = new List<PropertyInfo>();

        private DataTableEntityBuilder()
        { }

        public static DataTableEntityBuilder<T> CreateBuilder(DataRow dataRow)
        {
            DataTableEntityBuilder<T> builder = new DataTableEntityBuilder<T>();
            foreach (PropertyInfo p in EntityConverter.GetSettableProperties(typeof(T)))
            {
                if (dataRow.Table.Columns.Contains(p.Name))
                {
                    builder._properties.Add(p);
                }
            }
            return builder;
        }

        /// <summary>
        /// NULL cells leave the property at its default.
        /// </summary>
        public T Build(DataRow dataRow)
        {
            T obj = Activator.CreateInstance<T>();
            foreach (PropertyInfo p in _properties)
            {
                if (AssembleInfo.CanSetted(dataRow, p.Name))
                {
                    p.SetValue(obj, EntityConverter.ConvertValue(dataRow[p.Name], p.PropertyType), null);
                }
            }
            return obj;
        }
    }
}
