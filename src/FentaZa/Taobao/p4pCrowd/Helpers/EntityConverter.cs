using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    /// <summary>
    /// Reads every row of a data reader into new T objects, setting each property from the column
    /// of the same name (ignoring case). Columns without a property and NULL values are skipped.
    /// </summary>
    class EntityConverter
    {
        internal static List<T> ToList<T>(IDataReader dr)
        {
            List<T> list = new List<T>();
            Fill(dr, list);
            return list;
        }

        internal static SortableBindingList<T> ToSortableBindingList<T>(IDataReader dr)
        {
            SortableBindingList<T> list = new SortableBindingList<T>();
            Fill(dr, list);
            return list;
        }

        private static void Fill<T>(IDataReader dr, ICollection<T> list)
        {
            PropertyInfo[] properties = GetSettableProperties(typeof(T));
            while (dr.Read())
            {
                list.Add(Build<T>(dr, properties));
            }
        }

        private static T Build<T>(IDataRecord dr, PropertyInfo[] properties)
        {
            T obj = Activator.CreateInstance<T>();
            foreach (PropertyInfo p in properties)
            {
                if (AssembleInfo.CanSetted(dr, p.Name))
                {
                    p.SetValue(obj, ConvertValue(dr[p.Name], p.PropertyType), null);
                }
            }
            return obj;
        }

        internal static PropertyInfo[] GetSettableProperties(Type type)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanWrite && p.GetIndexParameters().Length == 0)
                {
                    list.Add(p);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// SQLite hands back Int64, Double or String by the column's declared type; the value is
        /// changed to the property's type, for example an Int64 id to a string property.
        /// </summary>
        internal static object ConvertValue(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
