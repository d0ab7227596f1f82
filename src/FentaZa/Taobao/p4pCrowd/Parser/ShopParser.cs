/*
 * Builds a two-column string table of shop category ids and names from the "result" array of a
 * JSON response with code "200". Any other response gives an empty table that still has both
 * columns.
 */
using System;
using System.Data;
using Newtonsoft.Json.Linq;
using FentaZa.Common;
namespace FentaZa.Taobao.p4pCrowd.Parser
{
    class ShopParser
    {
        public static DataTable ParseShopCatIds(string text)
        {
            DataTable dt = new DataTable();

            // Columns are added before parsing, so callers always get the "cid" and "name" schema,
            // even when no rows are added.
            dt.Columns.Add("cid", typeof(string));
            dt.Columns.Add("name", typeof(string));

            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    var jo = JObject.Parse(text);

                    if (jo.Value<string>("code") == "200")
                    {
                        var result = (JArray)jo["result"];

                        // Each element is cast to JObject by foreach, so a non-object element
                        // throws. Rows added before it remain, and the exception is logged with
                        // the text.
                        foreach (JObject item in result)
                        {
                            var cid = item.Value<string>("cid");
                            var name = item.Value<string>("name");

                            dt.Rows.Add(cid, name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FentaZa.Common.Logger.LogException(new WithContextException(null, ex, text));
            }

            return dt;
        }


    }
}
