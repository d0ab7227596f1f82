/*
 * Writes an object's full type name and then one "Name: value" line per readable public instance
 * property, each line ending in CRLF.
 */
using System;
using System.Reflection;
using System.Text;

namespace FentaZa.Common
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// 列出对象的公共属性及其值（用于记录日志），对象为空时返回空字符串
        /// </summary>
        public static string GetPropertyValues(object obj)
        {
            if (obj == null)
                return "";
            StringBuilder sb = new StringBuilder();
            sb.Append(obj.GetType().FullName).Append("\r\n");
            foreach (PropertyInfo prop in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are skipped, because GetValue with no index arguments would throw for
                // them.
                if (!prop.CanRead || prop.GetIndexParameters().Length > 0)
                    continue;
                object value;
                try
                {
                    value = prop.GetValue(obj, null);
                }
                catch (Exception ex)
                {
                    // GetValue wraps a throwing getter's exception, and GetBaseException unwraps
                    // it. The innermost message is logged in place of the value, so one bad
                    // property does not stop the dump.
                    value = ex.GetBaseException().Message;
                }
                sb.Append(prop.Name).Append(": ").Append(value).Append("\r\n");
            }
            return sb.ToString();
        }
    }
}
