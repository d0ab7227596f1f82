/*
 * Holds, for one record type, the reflection handles needed to copy its columns into an object: a
 * generated method name, the matching CanSetted overload, and the type's string indexer getter.
 * The two static CanSetted overloads decide whether a named column exists and holds a non-null
 * value, one for an IDataRecord and one for a DataRow.
 */
using System;
using System.Data;
using System.Reflection;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    /// <summary>
    /// 赋值帮助类
    /// </summary>
    public class AssembleInfo
    {
        public string MethodName;

        public Type SourceType;
        //CanSetted方法的重载函数
        public MethodInfo CanSettedMethod;
        //get_Item方法的重载函数
        public MethodInfo GetValueMethod;

        public AssembleInfo(Type type)
        {
            SourceType = type;
            //创建方法名称
            MethodName = "Convert" + type.Name + "To";
            //创建方法
            CanSettedMethod = GetType().GetMethod("CanSetted", new Type[]{type,typeof(string)} );
            //创建取值方法
            GetValueMethod = type.GetMethod("get_Item", new Type[] { typeof(string) });
        }

        public static bool CanSetted(IDataRecord dr, string name)
        {
            bool canSetted = false;
            for (int i = 0; i < dr.FieldCount; i++)
            {
                // The name match ignores case under the current culture. A matching column holding
                // DBNull does not stop the scan, so the result is true only when some column with
                // that name has a value.
                if (dr.GetName(i).Equals(name, StringComparison.CurrentCultureIgnoreCase)
                    && !dr[i].Equals(DBNull.Value))
                {
                    canSetted = true;
                    break;
                }
            }
            return canSetted;
        }

        public static bool CanSetted(DataRow dr,string name)
        {
            // Contains is checked first because IsNull(string) throws when the column is absent.
            bool canSetted = (dr.Table.Columns.Contains(name) 
                && !dr.IsNull(name));
            return canSetted;
        }
    }
}
