/*
 * Looks up an order type string for each class and property from a JSON resource, and turns
 * DataTable rows into typed lists through DataTableEntityBuilder. The lookup table is built on the
 * first read of Instance and reused by every later GetOrderType call. Both list methods return an
 * empty list for a null or row-less table. Otherwise they build one builder from the first row and
 * reuse it for every row, so all rows are taken to share that row's columns.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using FentaZa.Taobao.p4pCrowd.Properties;
using Newtonsoft.Json.Linq;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    public class DbEntitiesHelper
    {
        /// <summary>
        /// Hash
        /// key--实体类名称
        /// value--Hash,获取字段的Order类型
        ///     inner key--实体类属性名称
        ///     inner value--字段Order类型
        /// </summary>
        private static Hashtable _table;
        private static Hashtable Instance
        {
            get
            {
                if (_table == null)
                {
                    _table =new  Hashtable();
                    // The resource must be a JSON array of objects shaped like
                    // {"ClassName":{"Prop":"type"}}; any element that is not an object fails the
                    // cast below.
                    JArray orderTypes = JArray.Parse(Resources.DbEntitiesOrderType);
                    foreach (var jt in orderTypes)
                    {
                        JObject jsonObj = (JObject) jt;
                        foreach (var prop in jsonObj)
                        {
                            string clsName = prop.Key;
                            Hashtable innerTable = new Hashtable();
                            JObject innerJson = (JObject) prop.Value;
                            foreach (var innerProp in innerJson)
                            {
                                JValue innerJv = (JValue)innerProp.Value;
                                // Each inner value must be a JSON primitive and is stored as text,
                                // so a number 1 becomes "1". Add throws on a repeated property
                                // name within one class.
                                innerTable.Add(innerProp.Key,innerJv.Value.ToString());
                            }
                            // A class name repeated in a later array element makes Add throw.
                            _table.Add(clsName, innerTable);
                            // Only the first property of each array element is read; any further
                            // class keys in the same object are ignored.
                            break;
                        }
                    }
                }
                return _table;
            }
        }

        public static string GetOrderType(string className, string propertyName)
        {
            string orderType = null;
            // A Hashtable returns null for a missing key instead of throwing, so an unknown class
            // or property name gives a null order type.
            object innerTableObj= Instance[className];
            if (innerTableObj != null)
            {
                Hashtable innerHashTable = (Hashtable)innerTableObj;
                object otObj = innerHashTable[propertyName];
                if (otObj != null)
                {
                    orderType = otObj.ToString();
                }
            }
            return orderType;
        }

        /// <summary>
        /// 获取可排序的集合,集合字段类型一定要和数据库一致
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="dt">表格数据集</param>
        /// <returns></returns>
        public static SortableBindingList<T> GetSortableList<T>(DataTable dt)
        {
            SortableBindingList<T> t = new SortableBindingList<T>();
            if (dt == null)
            {
                return t;
            }

            if (dt.Rows.Count == 0)
            {
                return t;
            }

            // The builder is shaped by the first row alone and then applied to each row in order,
            // so the list order matches the table's row order.
            DataTableEntityBuilder<T> builder = DataTableEntityBuilder<T>.CreateBuilder(dt.Rows[0]);
            foreach (DataRow row in dt.Rows)
            {
                t.Add(builder.Build(row));
            }
            return t;
        }

        /// <summary>
        /// 获取任意对象，集合字段类型一定要和数据库一致
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="dt">表格数据集</param>
        /// <returns></returns>
        public static List<T> GetList<T>(DataTable dt)
        {
            List<T> t = new List<T>();
            if (dt == null)
            {
                return t;
            }

            if (dt.Rows.Count == 0)
            {
                return t;
            }

            DataTableEntityBuilder<T> builder = DataTableEntityBuilder<T>.CreateBuilder(dt.Rows[0]);
            foreach (DataRow row in dt.Rows)
            {
                t.Add(builder.Build(row));
            }
            return t;
        }
    }
}
