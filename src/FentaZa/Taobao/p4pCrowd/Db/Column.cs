using System;

namespace FentaZa.Taobao.p4pCrowd.Db
{
    /// <summary>
    /// Describes one column read from a stored schema; DataType keeps the SQLite type text as
    /// written in the definition, for example "integer" or "text".
    /// </summary>
    class Column
    {
        private string columnName;

        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }
        private string dataType;

        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public Column()
        { }

        public Column(string columnName, string dataType)
        {
            this.columnName = columnName;
            this.dataType = dataType;
        }
    }
}
