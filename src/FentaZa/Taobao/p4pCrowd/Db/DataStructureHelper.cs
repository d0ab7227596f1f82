/*
 * Builds a table-and-index schema from a JSON text, then turns it into SQL statements and
 * generated C# class source. LoadDataStructure fills the DataStructure. The SQL builders each take
 * one table or one index. The class generators hand each table to its own ToClassObjectDefinition
 * and either wrap the results in a namespace or write them to a file.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace FentaZa.Taobao.p4pCrowd.Db
{
    class DataStructureHelper
    {
        public static DataStructure LoadDataStructure(string define)
        {
            DataStructure structure = new DataStructure();

            // Expected shape:
            // {"tables":[{"TableName":"t","Columns":[["id","INTEGER"]]}],"indexes":[["ix_t","t","id"]]}.
            // A missing "tables", "indexes" or "TableName" key gives null and throws when used, so
            // both top-level arrays must be present even when empty.
            JObject jobj = JObject.Parse(define);
            JArray tables = (JArray)jobj["tables"];

            foreach (JObject table_jobj in tables)
            {
                Table t = new Table();

                t.TableName = table_jobj["TableName"].ToString();

                JArray columns = (JArray)table_jobj["Columns"];
                // Each column is a positional pair: element 0 is the name and element 1 the type
                // text. Any further elements are ignored.
                foreach (JArray jarr in columns)
                {
                    Column c = new Column();
                    c.ColumnName = jarr[0].ToString();
                    c.DataType = jarr[1].ToString();

                    t.Columns.Add(c);
                }
                structure.Tables.Add(t);
            }

            JArray indexes = (JArray)jobj["indexes"];
            // Each index is a positional triple. Element 2 is kept as one string, so "a, b"
            // becomes a two-column index once it is put into the SQL.
            foreach (JArray index in indexes)
            {
                Index i = new Index();
                i.IndexName = index[0].ToString();
                i.TableName = index[1].ToString();
                i.Columns = index[2].ToString();

                structure.Indexes.Add(i);
            }
            return structure;
        }

        public static string GetTableCreationSql(Table table)
        {
            // With no columns the statement would be "CREATE TABLE t ()", so callers get null
            // instead and must check for it.
            if (table.Columns.Count == 0)
            {
                return null;
            }

            StringBuilder result = new StringBuilder();
            foreach (Column column in table.Columns)
            {
                // Each column becomes " 'name'  type," and the last comma is cut below. For id
                // INTEGER and name TEXT the result is "CREATE TABLE t ( 'id'  INTEGER, 'name'
                // TEXT)". Names and types are inserted verbatim.
                result.Append(string.Format(" '{0}'  {1},", column.ColumnName, column.DataType));
            }
            string columns_str = result.ToString();
            columns_str = columns_str.Substring(0, columns_str.Length - 1);

            string sql = string.Format("CREATE TABLE {0} ({1})", table.TableName, columns_str);

            return sql;
        }

        public static string GetTableIndexCreationSql(Index index)
        {
            // Unlike the table statement, this one has IF NOT EXISTS, so running it again over an
            // existing index does not fail.
            string sql = string.Format("CREATE INDEX IF NOT EXISTS {0} on {1}({2})", index.IndexName, index.TableName, index.Columns);
            return sql;
        }

        public static string GetClassObjectDefinition(string nameSpace, DataStructure structure)
        {
            StringBuilder sb = new StringBuilder();
            // The output is C# source with CRLF line breaks. With no tables it is only the using
            // line and an empty namespace block.
            sb.Append("using System;\r\n\r\n");
            sb.Append("namespace ").Append(nameSpace).Append("\r\n{\r\n");

            foreach (var t in structure.Tables)
            {
                string def = t.ToClassObjectDefinition(true);
                sb.Append(def);
            }
            sb.Append("\r\n}");
            return sb.ToString();
        }

        public static void WriteClassObjectDefinition(DataStructure structure, string nameSpace, string filename)
        {
            string def = DataStructureHelper.GetClassObjectDefinition(nameSpace, structure);
            // FileMode.Create replaces any existing file. FileShare.None keeps others from opening
            // it until the writer is disposed, which also flushes the text.
            using (FileStream fs = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter writer = new StreamWriter(fs))
                {
                    writer.Write(def);
                }
            }
        }

        /// <summary>
        /// Writes the table classes with no namespace, then a JSON array of each table's
        /// ToJsonDefinition joined by commas. For example, two tables give "[\r\n" + def0 + "," +
        /// def1 + "\r\n]". Indexes are not written.
        /// </summary>
        [Obsolete()]
        public static void WriteDefinitionToFile(DataStructure structure, string filename)
        {
            using (FileStream fs = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter writer = new StreamWriter(fs))
                {
                    foreach (var t in structure.Tables)
                    {
                        string def = t.ToClassObjectDefinition(true);
                        writer.Write(def);
                    }

                    writer.Write("\r\n\r\n[\r\n");

                    for (int idx = 0; idx < structure.Tables.Count; idx++)
                    {
                        Table t = structure.Tables[idx];
                        string def = t.ToJsonDefinition();
                        writer.Write(def);
                        if (idx != structure.Tables.Count - 1)
                        {
                            writer.Write(",");
                        }
                    }

                    writer.Write("\r\n]");
                }
            }
        }
    }
}
