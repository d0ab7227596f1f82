/*
 * Describes one database index: its name, the table it belongs to, and its columns, kept as a
 * single string rather than a list.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Db
{
    class Index
    {
        private string indexName;

        public string IndexName
        {
            get { return indexName; }
            set { indexName = value; }
        }
        private string tableName;

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        /// <summary>
        /// Stored as given; nothing here splits or checks the column text.
        /// </summary>
        private string columns;

        public string Columns
        {
            get { return columns; }
            set { columns = value; }
        } 

        public Index()
        { }

        /// <summary>
        /// Fills all three fields at once; the parameterless constructor leaves them null.
        /// </summary>
        public Index(string indexName, string tableName, string columns)
        {
            this.indexName = indexName;
            this.tableName = tableName;
            this.columns = columns;
        }
    }
}
