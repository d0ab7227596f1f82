/*
 * Describes a table as a name plus a list of Column objects and renders it as text: either C#
 * class source or a JSON-style map of column names to type names. Both renderers lowercase each
 * column's DataType and map it through the same switch, and any type not listed becomes "object".
 * All output lines end with \r\n.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FentaZa.Taobao.p4pCrowd.Db
{
    class Table
    {
        private string tableName;

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        private List<Column> columns;

        public List<Column> Columns
        {
            get
            {
                // Created on first read, so callers always get a list to add to; there is no
                // setter.
                if(columns == null)
                {
                    columns = new List<Column>();
                }
                return columns;
            }
        }

        public Table()
        { }

        public Table(string tableName)
        {
            this.tableName = tableName;
        }

        /// <summary>
        /// With notifyPropertyChanged true, the class derives from PropertyChangedNotifier and each
        /// setter calls NotifyPropertyChanged with the column name.
        /// </summary>
        public string ToClassObjectDefinition(bool notifyPropertyChanged)
        {
            StringBuilder result = new StringBuilder();
            if (notifyPropertyChanged)
            {
                // tableName is used verbatim as the class name.
                result.Append("public class ").Append(tableName).Append(" : PropertyChangedNotifier{\r\n");
            }
            else
            {
                result.Append("public class ").Append(tableName).Append("{\r\n");
            }
            foreach(Column c in Columns)
            {
                string dataType = "object";
                // Matching is on the exact lowercased text, so "INTEGER" maps to long but
                // "varchar(20)" falls to object; the first case needs exactly two spaces before
                // and after "autoincrement".
                switch (c.DataType.ToLower())
                {
                    case "integer primary key  autoincrement  not null":
                    case "integer":
                    case "bigint":
                        dataType = "long"; break;
                    case "text":
                        dataType = "string"; break;
                    case "float(8,2)":
                        dataType = "decimal"; break;
                    case "datetime":
                        dataType = "DateTime"; break;
                    default:
                        dataType = "object"; break;
                }
                if (notifyPropertyChanged)
                {
                    result.Append("\r\n"); 
                    // Example: column Price of type "float(8,2)" yields "private decimal _Price;"
                    // followed by a public decimal Price property around that field.
                    result.Append("    private ").Append(dataType).Append(" _").Append(c.ColumnName).Append(";\r\n");
                    result.Append("    public ").Append(dataType).Append(" ").Append(c.ColumnName).Append(" {\r\n");
                    result.Append("        get { return _").Append(c.ColumnName).Append("; }\r\n");
                    result.Append("        set { _").Append(c.ColumnName).Append(" = value; NotifyPropertyChanged(\"").Append(c.ColumnName).Append("\"); }\r\n");
                    result.Append("    }\r\n");
                }
                else
                {
                    result.Append("\r\n");
                    result.Append("    private ").Append(dataType).Append(" _").Append(c.ColumnName).Append(";\r\n");
                    result.Append("    public ").Append(dataType).Append(" ").Append(c.ColumnName).Append(" {\r\n");
                    result.Append("        get { return _").Append(c.ColumnName).Append("; }\r\n");
                    result.Append("        set { _").Append(c.ColumnName).Append(" = value; }\r\n");
                    result.Append("    }\r\n");
                }
            }
            // Closes the class body after all column properties.
            result.Append("\r\n}\r\n");
            return result.ToString();
        }

        /// <summary>
        /// Example: table Item with Id "integer" and Name "text" gives { "Item":{ "Id":"long",
        /// "Name":"string" } }, spread over lines.
        /// </summary>
        public string ToJsonDefinition()
        {
            StringBuilder result = new StringBuilder();
            result.Append("{\r\n  \"").Append(tableName).Append("\":{\r\n");
            // Reading Columns.Count first triggers the lazy creation, so the direct reads of the
            // columns field below see a list; with no columns, the loop is skipped.
            for (int i = 0;i<Columns.Count;i++)
            {
                Column c = columns[i];
                string dataType = "object";
                switch (c.DataType.ToLower())
                {
                    case "integer primary key  autoincrement  not null":
                    case "integer":
                    case "bigint":
                        dataType = "long"; break;
                    case "text":
                        dataType = "string"; break;
                    case "float(8,2)":
                        dataType = "decimal"; break;
                    case "datetime":
                        dataType = "DateTime"; break;
                    default:
                        dataType = "object"; break;
                }
                result.Append("    \"").Append(c.ColumnName).Append("\":\"").Append(dataType).Append("\"");
                // Adds a comma after every entry except the last, so there is no trailing comma.
                if (i < columns.Count - 1)
                {
                    result.Append(",");
                }
                result.Append("\r\n");
            }
            result.Append("  }\r\n}\r\n");
            return result.ToString();
        }
    }
}
