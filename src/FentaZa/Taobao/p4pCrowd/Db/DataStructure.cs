using System;
using System.Collections.Generic;

namespace FentaZa.Taobao.p4pCrowd.Db
{
    /// <summary>
    /// The whole database definition: its tables, its indexes and the schema version stored in
    /// sysinfo. The version starts as P4pDefine.DbVersion, the version of the shipped definition.
    /// </summary>
    class DataStructure
    {
        private List<Table> tables = new List<Table>();

        public List<Table> Tables
        {
            get { return tables; }
        }
        private List<Index> indexes = new List<Index>();

        public List<Index> Indexes
        {
            get { return indexes; }
        }
        private string dbVersion = P4pDefine.DbVersion;

        public string DbVersion
        {
            get { return dbVersion; }
            set { dbVersion = value; }
        }
    }
}
