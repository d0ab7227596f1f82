/*
 * Keeps one open SQLite connection and uses a DataStructure description to build, upgrade and
 * index a local database, then stores and reads campaign (plans), ad group, crowd and targeting
 * rows in it. A caller constructs the helper, then either calls an InitDataBase overload for a
 * fresh schema, or calls Connect and then UpdateDataStructure to bring an existing file up to the
 * described version; both paths write the version rows into sysinfo. Every data method runs on
 * whichever connection Connect opened last, and that connection plus the structure are the only
 * state the methods share. Several add methods delete by key before inserting, and the report
 * methods overwrite metric columns on rows that must already exist, so an add has to come before
 * its matching update. Query helpers return a DataTable or entity lists converted from a reader,
 * and Dispose closes the connection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Helpers;

namespace FentaZa.Taobao.p4pCrowd.Db
{
    /// <summary>
    /// Owns a single SQLiteConnection and implements IDisposable, so disposing the helper closes
    /// the database; every command in the class is created from that one connection, so all of them
    /// see the same database and the same open transaction state.
    /// </summary>
    class DbHelper : IDisposable
    {
        /// <summary>
        /// Connection that every command runs on; the constructor opens an in-memory one, and each
        /// Connect call disposes the current one and opens a replacement.
        /// </summary>
        private SQLiteConnection _connection = null;
        /// <summary>
        /// Schema description supplied at construction; its Tables, Indexes and DbVersion drive
        /// table creation, the upgrade logic, index creation and the stored version row.
        /// </summary>
        private DataStructure _dbStructure = null;
        /// <summary>
        /// Exposes the current connection object; a reference read before a later Connect call
        /// points at the disposed connection, so callers need to read this property again after
        /// reconnecting.
        /// </summary>
        internal SQLiteConnection DbConn { get { return this._connection; } }

        /// <summary>
        /// Opens an empty in-memory database at once, so the helper has a working connection before
        /// any file is chosen; it holds no tables and is thrown away by the first Connect call.
        /// </summary>
        internal DbHelper(DataStructure dbStructure)
        {
            this._connection = new SQLiteConnection("Data Source=:memory:");
            this._connection.Open();
            this._dbStructure = dbStructure;
            
        }

        /// <summary>
        /// Builds the connection string for a file database with pooling and page and cache
        /// settings, and switches to a private in-memory database when the name is null, empty or
        /// equals :memory: in any letter case. Example: Connect("") and Connect(":MEMORY:") both
        /// end with Data Source=:memory:, while any other name is placed verbatim after Data
        /// Source=.
        /// </summary>
        internal void Connect(string filename)
        {
            string connString = string.Format("Data Source={0}; Version=3; Pooling=True; Max Pool Size=100; Page Size=4096; Cache Size=10000", filename);
            if (string.IsNullOrEmpty(filename) || filename.Equals(":memory:", StringComparison.CurrentCultureIgnoreCase))
            {
                connString = "Data Source=:memory:";
            }
            // The connection opened before is released, so only the current one stays open.
            if (this._connection != null)
            {
                // When the old connection was an in-memory database, disposing it also discards
                // all of its tables and rows, because such a database exists only as long as its
                // connection.
                this._connection.Dispose();
            }
            this._connection = new SQLiteConnection(connString);
            // For a file name SQLite creates the file when it is missing, but it cannot create a
            // missing folder, which is why InitDataBase(string) prepares the folder before calling
            // here.
            this._connection.Open();
        }



        /// <summary>
        /// Builds a fresh in-memory database in a fixed order: connect, create every described
        /// table, write the version rows, then add the indexes. InitData and the index statements
        /// both need the tables to exist, so the order cannot be swapped.
        /// </summary>
        internal void InitDataBase()
        {
            Connect(":memory:");
            CreateTable();
            InitData();
            OptimizeDataIndex();
        }

        /// <summary>
        /// Same build sequence for a named database. CreateTable drops each described table before
        /// recreating it, so calling this on an existing file empties those tables instead of
        /// upgrading them; keeping data requires Connect followed by UpdateDataStructure.
        /// </summary>
        internal void InitDataBase(string filename)
        {
            // Only a real file path has a parent folder to prepare; the exact text :memory: skips
            // this block and goes straight to Connect.
            if (filename != ":memory:")
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                System.IO.DirectoryInfo di = fi.Directory;
                // The folder is created before connecting because opening the database creates a
                // missing file but fails when its folder does not exist; Create also builds any
                // missing parent folders.
                if (!di.Exists)
                {
                    di.Create();
                }
            }
            
            Connect(filename);
            CreateTable();
            InitData();
            OptimizeDataIndex();
        }

        #region 结构相关

        /// <summary>
        /// Recreates every table in the order the structure lists them; because each one is dropped
        /// first, all rows in the described tables are lost, while tables the structure does not
        /// list are left alone.
        /// </summary>
        private void CreateTable()
        {
            foreach (Table table in this._dbStructure.Tables)
            {
                CreateTable(table);
            }
        }



        /// <summary>
        /// Drops and then recreates one table, using the CREATE statement DataStructureHelper
        /// builds from the table definition; the same command object is reused for both statements,
        /// and IF EXISTS keeps the drop from failing on a new database.
        /// </summary>
        private void CreateTable(Table table)
        {
            SQLiteCommand cmd = this._connection.CreateCommand();
            string sql = string.Format("DROP TABLE IF EXISTS {0}", table.TableName);
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            sql = DataStructureHelper.GetTableCreationSql(table);
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Appends one column to an existing table using the type text from the column definition;
        /// SQLite adds it after the current columns, and rows already present get NULL unless that
        /// type text carries a default.
        /// </summary>
        private void AddColumn(string tableName, Column column)
        {
            string sql = string.Format("ALTER TABLE {0} ADD COLUMN {1} {2}; ", tableName, column.ColumnName, column.DataType);
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Empties sysinfo and then inserts its key/value rows, so it can only run once the sysinfo
        /// table exists. The dbversion row written here is what GetDbVersion reads on a later start
        /// to decide whether UpdateDataStructure has anything to do.
        /// </summary>
        private void InitData()
        {
            this.ExecuteNonQuery("delete from sysinfo");
            SQLiteCommand cmd = this._connection.CreateCommand();
            string sql = "insert into sysinfo(key,value) values($p1,$p2)";
            cmd.CommandText = sql;
            cmd.Parameters.Add("$p1", DbType.String).Value = "dbversion";
            // DbVersion is stored as text and later parsed back with Convert.ToDecimal in
            // UpdateDataStructure, so it needs to be a plain number string such as 1.5 for the
            // comparison to work.
            cmd.Parameters.Add("$p2", DbType.String).Value = this._dbStructure.DbVersion;
            cmd.ExecuteNonQuery();

            cmd.CommandText = sql;
            cmd.Parameters.Add("$p1", DbType.String).Value = "softversion";
            // Stores the running program's version, as SysHelp reports it, under the softversion
            // key next to the schema version.
            cmd.Parameters.Add("$p2", DbType.String).Value = SysHelp.GetVersion();
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Looks the name up in sqlite_master, where SQLite keeps one row per schema object, and
        /// treats any count above zero as the table existing. The name is bound as a parameter and
        /// compared with a plain =, so it has to match the stored table name text.
        /// </summary>
        private bool TableExist(string tableName)
        {
            string sql = "select count(*) from sqlite_master where type = 'table' and name = $name";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$name", DbType.String).Value = tableName;
            int i = Convert.ToInt32(cmd.ExecuteScalar());
            return (i > 0);
        }

        /// <summary>
        /// Returns the stored dbversion value; ExecuteScalar yields null when sysinfo has no such
        /// row and DBNull when the row holds NULL, which are the two cases UpdateDataStructure
        /// checks before parsing.
        /// </summary>
        private object GetDbVersion()
        {
            // LIMIT 0,1 skips no rows and takes one, so if sysinfo ever held several dbversion
            // rows only the first one returned would count.
            string sql = "select value from sysinfo where key = 'dbversion' limit 0,1 ";
            return this.ExecuteScalar(sql);
        }

        /// <summary>
        /// Reads the table's column list through GetSchemaTable and compares each ColumnName with
        /// the wanted name ignoring letter case, matching how SQLite treats column names; it
        /// returns false when no column matches, including for a table with no columns returned.
        /// </summary>
        private bool ColumnExist(string tableName, string columnName)
        {
            DataTable dt = GetSchemaTable(tableName);
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["ColumnName"].ToString().Equals(columnName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Brings an existing database up to the described version without losing data unless the
        /// main version changed. Nothing happens when the stored version is equal to or above
        /// DbVersion. Otherwise a higher main version in the structure triggers a full rebuild,
        /// while the same or a lower main version adds only the missing tables and columns and then
        /// rewrites the version rows.
        /// </summary>
        internal void UpdateDataStructure()
        {
            object dbVer = this.GetDbVersion();
            // The null and DBNull checks short-circuit before Convert.ToDecimal, so a database
            // with no stored version always counts as outdated. Example: stored 1.2 and DbVersion
            // 1.5 compare as 1.2 < 1.5, so the upgrade runs; stored 1.5 against 1.5 leaves the
            // database untouched.
            if (dbVer == null || dbVer == DBNull.Value || (Convert.ToDecimal(dbVer.ToString()) < Convert.ToDecimal(this._dbStructure.DbVersion)))
            {
                int iSoftMainVer, iDbMainVer;
                // Main versions are the whole numbers before the first dot; a missing stored
                // version becomes an empty string through Convert.ToString, so its main version is
                // -1 and any structure version with a number before its dot is treated as newer.
                iSoftMainVer = GetDbMainVersion(this._dbStructure.DbVersion);
                iDbMainVer = GetDbMainVersion(Convert.ToString(dbVer));
                // Example: stored 1.9 and DbVersion 2.0 give main versions 1 and 2, so every table
                // is dropped and recreated with fresh version rows and indexes, and existing rows
                // are lost; stored 1.2 against 1.5 gives 1 and 1 and takes the incremental branch.
                if (iSoftMainVer > iDbMainVer)
                {
                    CreateTable();
                    InitData();
                    OptimizeDataIndex();
                }
                else
                {
                    // Incremental path: a described table that is absent is created whole, and for
                    // a table that exists each described column is checked and appended when
                    // missing; columns that exist but differ in type, and extra columns not in the
                    // structure, stay as they are.
                    foreach (Table tb in this._dbStructure.Tables)
                    {
                        if (!this.TableExist(tb.TableName))
                        {
                            CreateTable(tb);
                        }
                        else
                        {
                            foreach (Column col in tb.Columns)
                            {
                                if (!this.ColumnExist(tb.TableName, col.ColumnName))
                                {
                                    AddColumn(tb.TableName, col);
                                }
                            }
                        }
                    }
                    // Rewriting sysinfo stores the new DbVersion, so the next start finds the
                    // versions equal and skips this work; on this branch the index statements from
                    // the structure are not run.
                    InitData();
                }
            }           
        }

        /// <summary>
        /// Returns the number before the first dot of a version string, or -1 for null or empty
        /// input. Examples: "2.3" gives 2, ".5" gives 0 because the part before the dot is empty,
        /// and "3" gives 0 because there is no dot at all.
        /// </summary>
        internal int GetDbMainVersion(string dbVer)
        {
            if (string.IsNullOrEmpty(dbVer))
            {
                return -1;
            }
            int i = 0;
            int p = dbVer.IndexOf(".");
            if (p >= 0)
            {
                string v = dbVer.Substring(0, p);
                if (!string.IsNullOrEmpty(v))
                {
                    // TryParse sets i to 0 when the text before the dot is not a whole number, so
                    // "v1.2" yields 0 rather than throwing.
                    int.TryParse(v, out i);
                }
            }
            return i;
        }

        #endregion

        #region 数据库维护相关
        /// <summary>
        /// VACUUM rebuilds the database file to reclaim free pages; SQLite refuses to run it inside
        /// an open transaction, so it must be called when no transaction from BeginTransaction is
        /// active.
        /// </summary>
        internal void OptimizeDataFile() {
            this.ExecuteNonQuery("VACUUM");
        }

        /// <summary>
        /// Runs the index creation statement DataStructureHelper builds for each index in the
        /// structure, one statement at a time; the tables those indexes refer to must already
        /// exist.
        /// </summary>
        internal void OptimizeDataIndex() {
            foreach (Index index in this._dbStructure.Indexes)
            {
                string sql = DataStructureHelper.GetTableIndexCreationSql(index);
                this.ExecuteNonQuery(sql);
            }
        }
        #endregion

        #region 数据库操作
        /// <summary>
        /// Returns column metadata for a table as a DataTable with one row per column, which
        /// ColumnExist scans by its ColumnName field. The table name is formatted straight into the
        /// SQL, so it has to be a plain table name.
        /// </summary>
        internal DataTable GetSchemaTable(string tableName)
        {
            // The condition 2 = 1 is never true, so no rows are read, yet the reader still
            // describes every column the select would return.
            string sql =  string.Format("select * from {0} where 2 = 1", tableName);

            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            IDataReader reader = cmd.ExecuteReader();
            DataTable tableSchema = reader.GetSchemaTable();
            // The reader is closed before returning so that it does not stay open on the shared
            // connection while later commands run.
            reader.Close();
            return tableSchema;
        }

        /// <summary>
        /// Starts a transaction on the current connection; the ExecuteNonQuery and ExecuteScalar
        /// overloads that take it attach it to their commands, and the caller is responsible for
        /// committing or rolling it back. A later Connect call disposes the connection the
        /// transaction belongs to.
        /// </summary>
        internal SQLiteTransaction BeginTransaction()
        {
            return this._connection.BeginTransaction();
        }
        #region 计划相关
        /// <summary>
        /// Replaces the plans row for one campaign: any row with the same campaign id is deleted,
        /// then a new row is inserted from the info object, so repeated calls for one campaign keep
        /// a single row.
        /// </summary>
        internal void AddPlan(CampaignInfo info)
        {
            // The campaign id is a number turned into text here, so the delete matches on its
            // numeric value.
            string sql = "delete from plans where campaignId = " + info.CampaignId.ToString();
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            // The fifteen placeholders are positional: $p1 to $p15 must stay in the same order as
            // the column list, and adding a column means adding both a name and a placeholder.
            sql = "insert into plans(nick,customerId,campaignId,title,matchCfg,startTime,endTime,campaignType,realDeductamt,realClickCount,onlineState,settleState,settleReason,createTime,lastUpdateTime) values($p1,$p2,$p3,$p4,$p5,$p6,$p7,$p8,$p9,$p10,$p11,$p12,$p13,$p14,$p15)";
            cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$p1", DbType.String).Value = info.Nick;
            cmd.Parameters.Add("$p2", DbType.String).Value = info.CustomerId;
            // Only the campaign id is bound as Int64; the other fields are bound as strings, and
            // SQLite stores each one according to the declared affinity of its column.
            cmd.Parameters.Add("$p3", DbType.Int64).Value = info.CampaignId;
            cmd.Parameters.Add("$p4", DbType.String).Value = info.Title;
            cmd.Parameters.Add("$p5", DbType.String).Value = info.MatchCfg;
            cmd.Parameters.Add("$p6", DbType.String).Value = info.StartTime;
            cmd.Parameters.Add("$p7", DbType.String).Value = info.EndTime;
            cmd.Parameters.Add("$p8", DbType.String).Value = info.CampaignType;
            cmd.Parameters.Add("$p9", DbType.String).Value = info.RealDeductamt;
            cmd.Parameters.Add("$p10", DbType.String).Value = info.RealClickCount;
            cmd.Parameters.Add("$p11", DbType.String).Value = info.OnlineState;
            cmd.Parameters.Add("$p12", DbType.String).Value = info.SettleState;
            cmd.Parameters.Add("$p13", DbType.String).Value = info.SettleReason;
            cmd.Parameters.Add("$p14", DbType.String).Value = info.CreateTime;
            cmd.Parameters.Add("$p15", DbType.String).Value = info.LastUpdateTime;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Overwrites the descriptive columns of an existing plans row found by campaign id; when
        /// no row has that id the update changes nothing and raises no error, so AddPlan must have
        /// stored the campaign first.
        /// </summary>
        internal void UpdatePlan(CampaignDetailInfo obj)
        {
            string sql = "update plans set [customerId] = $customerId,[title] = $title,[type] = $type,[onlineState] = $onlineState,[settleState] = $settleState,[settleReason] = $settleReason,[discount] = $discount,[status] = $status,[bidSettingInfo] = $bidSettingInfo,[platformInfo] = $platformInfo where [campaignId] = $campaignId";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$customerId", DbType.String).Value = obj.CustomerId;
            cmd.Parameters.Add("$campaignId", DbType.Int64).Value = obj.CampaignId;
            cmd.Parameters.Add("$title", DbType.String).Value = obj.Title;
            cmd.Parameters.Add("$type", DbType.String).Value = obj.Type;
            cmd.Parameters.Add("$onlineState", DbType.String).Value = obj.OnlineState;
            cmd.Parameters.Add("$settleState", DbType.String).Value = obj.SettleState;
            cmd.Parameters.Add("$settleReason", DbType.String).Value = obj.SettleReason;
            cmd.Parameters.Add("$discount", DbType.String).Value = obj.Discount;
            cmd.Parameters.Add("$status", DbType.String).Value = obj.Status;
            cmd.Parameters.Add("$bidSettingInfo", DbType.String).Value = obj.BidSettingInfo;
            cmd.Parameters.Add("$platformInfo", DbType.String).Value = obj.PlatformInfo;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Copies one campaign report onto its plans row, replacing the previous metric values
        /// rather than adding to them; as with the other updates, a campaign without a plans row is
        /// silently skipped.
        /// </summary>
        internal void UpdatePlan(CampaignReport obj)
        {
            // Bracketed names are just quoted identifiers, and SQLite matches column names without
            // regard to case, so [campaignid] here and campaignId in AddPlan refer to the same
            // column.
            string sql = "update plans set [matchscope] = $matchscope,[cpc] = $cpc,[ctr] = $ctr,[impression] = $impression,[roi] = $roi,[thedate] = $thedate,[click] = $click,[cost] = $cost,[indirecttransaction] = $indirecttransaction,[favtotal] = $favtotal,[favitemtotal] = $favitemtotal,[indirecttransactionshipping] = $indirecttransactionshipping,[directtransactionshipping] = $directtransactionshipping,[transactiontotal] = $transactiontotal,[transactionshippingtotal] = $transactionshippingtotal,[favshoptotal] = $favshoptotal,[custid] = $custid,[directtransaction] = $directtransaction,[rowcount] = $rowcount,[searchtype] = $searchtype,[network] = $network,[cpm] = $cpm,[coverage] = $coverage,[avgpos] = $avgpos where [campaignid] = $campaignid";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$matchscope", DbType.String).Value = obj.Matchscope;
            cmd.Parameters.Add("$cpc", DbType.String).Value = obj.Cpc;
            cmd.Parameters.Add("$ctr", DbType.String).Value = obj.Ctr;
            cmd.Parameters.Add("$impression", DbType.String).Value = obj.Impression;
            cmd.Parameters.Add("$campaignid", DbType.Int64).Value = obj.Campaignid;
            cmd.Parameters.Add("$roi", DbType.String).Value = obj.Roi;
            cmd.Parameters.Add("$thedate", DbType.String).Value = obj.Thedate;
            cmd.Parameters.Add("$click", DbType.String).Value = obj.Click;
            cmd.Parameters.Add("$cost", DbType.String).Value = obj.Cost;
            cmd.Parameters.Add("$indirecttransaction", DbType.String).Value = obj.Indirecttransaction;
            cmd.Parameters.Add("$favtotal", DbType.String).Value = obj.Favtotal;
            cmd.Parameters.Add("$favitemtotal", DbType.String).Value = obj.Favitemtotal;
            cmd.Parameters.Add("$indirecttransactionshipping", DbType.String).Value = obj.Indirecttransactionshipping;
            cmd.Parameters.Add("$directtransactionshipping", DbType.String).Value = obj.Directtransactionshipping;
            cmd.Parameters.Add("$transactiontotal", DbType.String).Value = obj.Transactiontotal;
            cmd.Parameters.Add("$transactionshippingtotal", DbType.String).Value = obj.Transactionshippingtotal;
            cmd.Parameters.Add("$favshoptotal", DbType.String).Value = obj.Favshoptotal;
            cmd.Parameters.Add("$custid", DbType.String).Value = obj.Custid;
            cmd.Parameters.Add("$directtransaction", DbType.String).Value = obj.Directtransaction;
            cmd.Parameters.Add("$rowcount", DbType.String).Value = obj.Rowcount;
            cmd.Parameters.Add("$searchtype", DbType.String).Value = obj.Searchtype;
            cmd.Parameters.Add("$network", DbType.String).Value = obj.Network;
            cmd.Parameters.Add("$cpm", DbType.String).Value = obj.Cpm;
            cmd.Parameters.Add("$coverage", DbType.String).Value = obj.Coverage;
            cmd.Parameters.Add("$avgpos", DbType.String).Value = obj.Avgpos;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Writes the metrics of a CommonReport onto the plans row with the matching campaign id,
        /// the same way as the CampaignReport overload but from a source type whose fields are
        /// lowercase; the values replace what was stored before.
        /// </summary>
        internal void UpdatePlanReport(CommonReport obj)
        {
            var sql = "update plans set [Cpc] = $Cpc,[Ctr] = $Ctr,[Impression] = $Impression,[Roi] = $Roi,[Thedate] = $Thedate,[Click] = $Click,[Cost] = $Cost,[Indirecttransaction] = $Indirecttransaction,[Favtotal] = $Favtotal,[Favitemtotal] = $Favitemtotal,[Indirecttransactionshipping] = $Indirecttransactionshipping,[Directtransactionshipping] = $Directtransactionshipping,[Transactiontotal] = $Transactiontotal,[Transactionshippingtotal] = $Transactionshippingtotal,[Favshoptotal] = $Favshoptotal,[Directtransaction] = $Directtransaction,[Custid] = $Custid,[Cpm] = $Cpm,[Coverage] = $Coverage,[Avgpos] = $Avgpos where [Campaignid] = $Campaignid " ;
            var cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$Campaignid", DbType.Int64).Value = obj.campaignid;
            cmd.Parameters.Add("$Bidwordid", DbType.String).Value = obj.bidwordid.ToString();
            cmd.Parameters.Add("$Cpc", DbType.String).Value = obj.cpc;
            cmd.Parameters.Add("$Ctr", DbType.String).Value = obj.ctr;
            cmd.Parameters.Add("$Impression", DbType.String).Value = obj.impression;
            cmd.Parameters.Add("$Roi", DbType.String).Value = obj.roi;
            cmd.Parameters.Add("$Thedate", DbType.String).Value = obj.thedate;
            cmd.Parameters.Add("$Click", DbType.String).Value = obj.click;
            cmd.Parameters.Add("$Cost", DbType.String).Value = obj.cost;
            cmd.Parameters.Add("$Indirecttransaction", DbType.String).Value = obj.indirecttransaction;
            cmd.Parameters.Add("$Favtotal", DbType.String).Value = obj.favtotal;
            cmd.Parameters.Add("$Favitemtotal", DbType.String).Value = obj.favitemtotal;
            cmd.Parameters.Add("$Indirecttransactionshipping", DbType.String).Value = obj.indirecttransactionshipping;
            cmd.Parameters.Add("$Directtransactionshipping", DbType.String).Value = obj.directtransactionshipping;
            cmd.Parameters.Add("$Transactiontotal", DbType.String).Value = obj.transactiontotal;
            cmd.Parameters.Add("$Transactionshippingtotal", DbType.String).Value = obj.transactionshippingtotal;
            cmd.Parameters.Add("$Favshoptotal", DbType.String).Value = obj.favshoptotal;
            cmd.Parameters.Add("$Directtransaction", DbType.String).Value = obj.directtransaction;
            cmd.Parameters.Add("$Custid", DbType.String).Value = obj.custid;
            cmd.Parameters.Add("$Cpm", DbType.String).Value = obj.cpm;
            cmd.Parameters.Add("$Coverage", DbType.String).Value = obj.coverage;
            cmd.Parameters.Add("$Avgpos", DbType.String).Value = obj.avgpos;
            cmd.ExecuteNonQuery();
        }
        #endregion

        #region 推广单元
        /// <summary>
        /// Replaces one ad group row: rows with the same campaign id and ad group id are deleted
        /// first, then the full 41-column row is inserted, so re-adding an ad group refreshes it
        /// instead of duplicating it.
        /// </summary>
        internal void AddAdGroup(AdGroupInfo obj)
        {
            // Both ids are numbers formatted into the text, so the delete matches rows on their
            // numeric values for that exact pair.
            string sql = "delete from adgroups where campaignId = " + obj.Campaignid.ToString() + " and adGroupId = " + obj.Adgroupid.ToString();
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            // Placeholders $p1 to $p41 are positional and must follow the bracketed column list
            // exactly; the two ids are bound as Int64 and every other field as a string.
            sql = "insert into adgroups([campaignId],[adGroupId],[nick],[customerId],[categoryId],[outsideKey],[outsideItemStrId],[outsideItemNumId],[outsideItemPrice],[outsideItemState],[outsideItemExpireTime],[title],[imgUrl],[linkUrl],[properties],[extension],[onlyUpdateNsMaxPrice],[nsMaxPriceGtLimitPrice],[limitPrice],[defaultPrice],[nonsearchMaxPrice],[nonsearchIsDefaultPrice],[onlineState],[offlineType],[reason],[garbageState],[isCatMatchOnline],[createTime],[lastUpdateTime],[extStatus],[nonsearchState],[adgroupType],[redirectState],[plState],[lastSyncDate],[displayDefaultPrice],[displayOnlineState],[campaignTitle],[adGroupCreativeState],[fullImgUrl],[catPathNames]) values($p1,$p2,$p3,$p4,$p5,$p6,$p7,$p8,$p9,$p10,$p11,$p12,$p13,$p14,$p15,$p16,$p17,$p18,$p19,$p20,$p21,$p22,$p23,$p24,$p25,$p26,$p27,$p28,$p29,$p30,$p31,$p32,$p33,$p34,$p35,$p36,$p37,$p38,$p39,$p40,$p41)";
            cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$p1", DbType.Int64).Value = obj.Campaignid;
            cmd.Parameters.Add("$p2", DbType.Int64).Value = obj.Adgroupid;
            cmd.Parameters.Add("$p3", DbType.String).Value = obj.Nick;
            cmd.Parameters.Add("$p4", DbType.String).Value = obj.CustomerId;
            cmd.Parameters.Add("$p5", DbType.String).Value = obj.CategoryId;
            cmd.Parameters.Add("$p6", DbType.String).Value = obj.OutsideKey;
            cmd.Parameters.Add("$p7", DbType.String).Value = obj.OutsideItemStrId;
            cmd.Parameters.Add("$p8", DbType.String).Value = obj.OutsideItemNumId;
            cmd.Parameters.Add("$p9", DbType.String).Value = obj.OutsideItemPrice;
            cmd.Parameters.Add("$p10", DbType.String).Value = obj.OutsideItemState;
            cmd.Parameters.Add("$p11", DbType.String).Value = obj.OutsideItemExpireTime;
            cmd.Parameters.Add("$p12", DbType.String).Value = obj.Title;
            cmd.Parameters.Add("$p13", DbType.String).Value = obj.ImgUrl;
            cmd.Parameters.Add("$p14", DbType.String).Value = obj.LinkUrl;
            cmd.Parameters.Add("$p15", DbType.String).Value = obj.Properties;
            cmd.Parameters.Add("$p16", DbType.String).Value = obj.Extension;
            cmd.Parameters.Add("$p17", DbType.String).Value = obj.OnlyUpdateNsMaxPrice;
            cmd.Parameters.Add("$p18", DbType.String).Value = obj.NsMaxPriceGtLimitPrice;
            cmd.Parameters.Add("$p19", DbType.String).Value = obj.LimitPrice;
            cmd.Parameters.Add("$p20", DbType.String).Value = obj.DefaultPrice;
            cmd.Parameters.Add("$p21", DbType.String).Value = obj.NonsearchMaxPrice;
            cmd.Parameters.Add("$p22", DbType.String).Value = obj.NonsearchIsDefaultPrice;
            cmd.Parameters.Add("$p23", DbType.String).Value = obj.OnlineState;
            cmd.Parameters.Add("$p24", DbType.String).Value = obj.OfflineType;
            cmd.Parameters.Add("$p25", DbType.String).Value = obj.Reason;
            cmd.Parameters.Add("$p26", DbType.String).Value = obj.GarbageState;
            cmd.Parameters.Add("$p27", DbType.String).Value = obj.IsCatMatchOnline;
            cmd.Parameters.Add("$p28", DbType.String).Value = obj.CreateTime;
            cmd.Parameters.Add("$p29", DbType.String).Value = obj.LastUpdateTime;
            cmd.Parameters.Add("$p30", DbType.String).Value = obj.ExtStatus;
            cmd.Parameters.Add("$p31", DbType.String).Value = obj.NonsearchState;
            cmd.Parameters.Add("$p32", DbType.String).Value = obj.AdgroupType;
            cmd.Parameters.Add("$p33", DbType.String).Value = obj.RedirectState;
            cmd.Parameters.Add("$p34", DbType.String).Value = obj.PlState;
            cmd.Parameters.Add("$p35", DbType.String).Value = obj.LastSyncDate;
            cmd.Parameters.Add("$p36", DbType.String).Value = obj.DisplayDefaultPrice;
            cmd.Parameters.Add("$p37", DbType.String).Value = obj.DisplayOnlineState;
            cmd.Parameters.Add("$p38", DbType.String).Value = obj.CampaignTitle;
            cmd.Parameters.Add("$p39", DbType.String).Value = obj.AdGroupCreativeState;
            cmd.Parameters.Add("$p40", DbType.String).Value = obj.FullImgUrl;
            cmd.Parameters.Add("$p41", DbType.String).Value = obj.CatPathNames;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Overwrites the report metrics of the adgroups row matching both campaign id and ad group
        /// id; a pair with no stored row changes nothing, so AddAdGroup has to run for that ad
        /// group first.
        /// </summary>
        internal void UpdateAdGroup(AdGroupReport obj)
        {
            string sql = "update adgroups set [cpc] = $cpc,[ctr] = $ctr,[impression] = $impression,[isshop] = $isshop,[roi] = $roi,[thedate] = $thedate,[click] = $click,[cost] = $cost,[indirecttransaction] = $indirecttransaction,[favitemtotal] = $favitemtotal,[favtotal] = $favtotal,[directtransactionshipping] = $directtransactionshipping,[transactiontotal] = $transactiontotal,[transactionshippingtotal] = $transactionshippingtotal,[favshoptotal] = $favshoptotal,[indirecttransactionshipping] = $indirecttransactionshipping,[directtransaction] = $directtransaction,[custid] = $custid,[rowcount] = $rowcount,[cpm] = $cpm,[coverage] = $coverage,[avgpos] = $avgpos where [campaignid] = $campaignid and [adgroupid] = $adgroupid";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$campaignid", DbType.Int64).Value = obj.Campaignid;
            cmd.Parameters.Add("$adgroupid", DbType.Int64).Value = obj.Adgroupid;
            cmd.Parameters.Add("$cpc", DbType.String).Value = obj.Cpc;
            cmd.Parameters.Add("$ctr", DbType.String).Value = obj.Ctr;
            cmd.Parameters.Add("$impression", DbType.String).Value = obj.Impression;
            cmd.Parameters.Add("$isshop", DbType.String).Value = obj.Isshop;
            cmd.Parameters.Add("$roi", DbType.String).Value = obj.Roi;
            cmd.Parameters.Add("$thedate", DbType.String).Value = obj.Thedate;
            cmd.Parameters.Add("$click", DbType.String).Value = obj.Click;
            cmd.Parameters.Add("$cost", DbType.String).Value = obj.Cost;
            cmd.Parameters.Add("$indirecttransaction", DbType.String).Value = obj.Indirecttransaction;
            cmd.Parameters.Add("$favitemtotal", DbType.String).Value = obj.Favitemtotal;
            cmd.Parameters.Add("$favtotal", DbType.String).Value = obj.Favtotal;
            cmd.Parameters.Add("$directtransactionshipping", DbType.String).Value = obj.Directtransactionshipping;
            cmd.Parameters.Add("$transactiontotal", DbType.String).Value = obj.Transactiontotal;
            cmd.Parameters.Add("$transactionshippingtotal", DbType.String).Value = obj.Transactionshippingtotal;
            cmd.Parameters.Add("$favshoptotal", DbType.String).Value = obj.Favshoptotal;
            cmd.Parameters.Add("$indirecttransactionshipping", DbType.String).Value = obj.Indirecttransactionshipping;
            cmd.Parameters.Add("$directtransaction", DbType.String).Value = obj.Directtransaction;
            cmd.Parameters.Add("$custid", DbType.String).Value = obj.Custid;
            cmd.Parameters.Add("$rowcount", DbType.String).Value = obj.Rowcount;
            cmd.Parameters.Add("$cpm", DbType.String).Value = obj.Cpm;
            cmd.Parameters.Add("$coverage", DbType.String).Value = obj.Coverage;
            cmd.Parameters.Add("$avgpos", DbType.String).Value = obj.Avgpos;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Replaces the AdGroupDetail row for one campaign and ad group pair with the same
        /// delete-then-insert steps as AddAdGroup, but into a separate table that also carries
        /// categoryName and omits the campaign title, creative state, full image and category path
        /// fields.
        /// </summary>
        internal void AddAdGroupDetail(AdGroupDetailInfo obj)
        {
            string sql = "delete from AdGroupDetail where campaignId = " + obj.campaignId.ToString() + " and adGroupId = " + obj.adGroupId.ToString();
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            // The 38 positional placeholders must stay aligned with the column list; a shift of
            // one would store every later value in the wrong column without any error.
            sql = "insert into AdGroupDetail([campaignId],[adGroupId],[nick],[customerId],[categoryId],[categoryName],[outsideKey],[outsideItemStrId],[outsideItemNumId],[outsideItemPrice],[outsideItemState],[outsideItemExpireTime],[title],[imgUrl],[linkUrl],[properties],[extension],[onlyUpdateNsMaxPrice],[nsMaxPriceGtLimitPrice],[limitPrice],[defaultPrice],[nonsearchMaxPrice],[nonsearchIsDefaultPrice],[onlineState],[offlineType],[reason],[garbageState],[isCatMatchOnline],[createTime],[lastUpdateTime],[extStatus],[nonsearchState],[adgroupType],[redirectState],[plState],[lastSyncDate],[displayDefaultPrice],[displayOnlineState]) values($p1,$p2,$p3,$p4,$p5,$p6,$p7,$p8,$p9,$p10,$p11,$p12,$p13,$p14,$p15,$p16,$p17,$p18,$p19,$p20,$p21,$p22,$p23,$p24,$p25,$p26,$p27,$p28,$p29,$p30,$p31,$p32,$p33,$p34,$p35,$p36,$p37,$p38)";
            cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$p1", DbType.Int64).Value = obj.campaignId;
            cmd.Parameters.Add("$p2", DbType.Int64).Value = obj.adGroupId;
            cmd.Parameters.Add("$p3", DbType.String).Value = obj.nick;
            cmd.Parameters.Add("$p4", DbType.String).Value = obj.customerId;
            cmd.Parameters.Add("$p5", DbType.String).Value = obj.categoryId;
            cmd.Parameters.Add("$p6", DbType.String).Value = obj.categoryName;
            cmd.Parameters.Add("$p7", DbType.String).Value = obj.outsideKey;
            cmd.Parameters.Add("$p8", DbType.String).Value = obj.outsideItemStrId;
            cmd.Parameters.Add("$p9", DbType.String).Value = obj.outsideItemNumId;
            cmd.Parameters.Add("$p10", DbType.String).Value = obj.outsideItemPrice;
            cmd.Parameters.Add("$p11", DbType.String).Value = obj.outsideItemState;
            cmd.Parameters.Add("$p12", DbType.String).Value = obj.outsideItemExpireTime;
            cmd.Parameters.Add("$p13", DbType.String).Value = obj.title;
            cmd.Parameters.Add("$p14", DbType.String).Value = obj.imgUrl;
            cmd.Parameters.Add("$p15", DbType.String).Value = obj.linkUrl;
            cmd.Parameters.Add("$p16", DbType.String).Value = obj.properties;
            cmd.Parameters.Add("$p17", DbType.String).Value = obj.extension;
            cmd.Parameters.Add("$p18", DbType.String).Value = obj.onlyUpdateNsMaxPrice;
            cmd.Parameters.Add("$p19", DbType.String).Value = obj.nsMaxPriceGtLimitPrice;
            cmd.Parameters.Add("$p20", DbType.String).Value = obj.limitPrice;
            cmd.Parameters.Add("$p21", DbType.String).Value = obj.defaultPrice;
            cmd.Parameters.Add("$p22", DbType.String).Value = obj.nonsearchMaxPrice;
            cmd.Parameters.Add("$p23", DbType.String).Value = obj.nonsearchIsDefaultPrice;
            cmd.Parameters.Add("$p24", DbType.String).Value = obj.onlineState;
            cmd.Parameters.Add("$p25", DbType.String).Value = obj.offlineType;
            cmd.Parameters.Add("$p26", DbType.String).Value = obj.reason;
            cmd.Parameters.Add("$p27", DbType.String).Value = obj.garbageState;
            cmd.Parameters.Add("$p28", DbType.String).Value = obj.isCatMatchOnline;
            cmd.Parameters.Add("$p29", DbType.String).Value = obj.createTime;
            cmd.Parameters.Add("$p30", DbType.String).Value = obj.lastUpdateTime;
            cmd.Parameters.Add("$p31", DbType.String).Value = obj.extStatus;
            cmd.Parameters.Add("$p32", DbType.String).Value = obj.nonsearchState;
            cmd.Parameters.Add("$p33", DbType.String).Value = obj.adgroupType;
            cmd.Parameters.Add("$p34", DbType.String).Value = obj.redirectState;
            cmd.Parameters.Add("$p35", DbType.String).Value = obj.plState;
            cmd.Parameters.Add("$p36", DbType.String).Value = obj.lastSyncDate;
            cmd.Parameters.Add("$p37", DbType.String).Value = obj.displayDefaultPrice;
            cmd.Parameters.Add("$p38", DbType.String).Value = obj.displayOnlineState;
            cmd.ExecuteNonQuery();
        }
        #endregion


        #region 人群信息
        /// <summary>
        /// Inserts one crowd row for an ad group with no delete beforehand, so a second call with
        /// the same campaign, ad group and crowd ids adds another row unless the table definition
        /// forbids it; the three ids are bound as Int64 and the rest as strings.
        /// </summary>
        public void AddAdgroupCrowd(AdgroupCrowdInfo obj)
        {
            // This insert uses named parameters, so the order of the Parameters.Add calls below
            // does not have to follow the column list, only the names must match.
            string sql = "insert into AdgroupCrowds([campaignId],[adGroupId],[crowdId],[tagId],[dmpCrowdId],[customerId],[custId],[memberId],[id],[name],[onlineState],[nick],[bizType],[createTime],[lastUpdateTime],[tagIdList],[type],[crowdTagList],[selectTagOptions],[productId],[max],[min],[crowdEstimateSum],[adGroupCrowdList],[isDefaultPrice],[maxPrice],[displayMaxPrice]) values($campaignId,$adGroupId,$crowdId,$tagId,$dmpCrowdId,$customerId,$custId,$memberId,$id,$name,$onlineState,$nick,$bizType,$createTime,$lastUpdateTime,$tagIdList,$type,$crowdTagList,$selectTagOptions,$productId,$max,$min,$crowdEstimateSum,$adGroupCrowdList,$isDefaultPrice,$maxPrice,$displayMaxPrice)";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$campaignId", DbType.Int64).Value = obj.campaignId;
            cmd.Parameters.Add("$adGroupId", DbType.Int64).Value = obj.adGroupId;
            cmd.Parameters.Add("$crowdId", DbType.Int64).Value = obj.crowdId;
            cmd.Parameters.Add("$tagId", DbType.String).Value = obj.tagId;
            cmd.Parameters.Add("$dmpCrowdId", DbType.String).Value = obj.dmpCrowdId;
            cmd.Parameters.Add("$customerId", DbType.String).Value = obj.customerId;
            cmd.Parameters.Add("$custId", DbType.String).Value = obj.custId;
            cmd.Parameters.Add("$memberId", DbType.String).Value = obj.memberId;
            cmd.Parameters.Add("$id", DbType.String).Value = obj.id;
            cmd.Parameters.Add("$name", DbType.String).Value = obj.name;
            cmd.Parameters.Add("$onlineState", DbType.String).Value = obj.onlineState;
            cmd.Parameters.Add("$nick", DbType.String).Value = obj.nick;
            cmd.Parameters.Add("$bizType", DbType.String).Value = obj.bizType;
            cmd.Parameters.Add("$createTime", DbType.String).Value = obj.createTime;
            cmd.Parameters.Add("$lastUpdateTime", DbType.String).Value = obj.lastUpdateTime;
            cmd.Parameters.Add("$tagIdList", DbType.String).Value = obj.tagIdList;
            cmd.Parameters.Add("$type", DbType.String).Value = obj.type;
            cmd.Parameters.Add("$crowdTagList", DbType.String).Value = obj.crowdTagList;
            cmd.Parameters.Add("$selectTagOptions", DbType.String).Value = obj.selectTagOptions;
            cmd.Parameters.Add("$productId", DbType.String).Value = obj.productId;
            cmd.Parameters.Add("$max", DbType.String).Value = obj.max;
            cmd.Parameters.Add("$min", DbType.String).Value = obj.min;
            cmd.Parameters.Add("$crowdEstimateSum", DbType.String).Value = obj.crowdEstimateSum;
            cmd.Parameters.Add("$adGroupCrowdList", DbType.String).Value = obj.adGroupCrowdList;
            cmd.Parameters.Add("$isDefaultPrice", DbType.String).Value = obj.isDefaultPrice;
            cmd.Parameters.Add("$maxPrice", DbType.String).Value = obj.maxPrice;
            cmd.Parameters.Add("$displayMaxPrice", DbType.String).Value = obj.displayMaxPrice;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Copies one crowd report onto every AdgroupCrowds row that matches campaign, ad group and
        /// crowd id, replacing the earlier metric and title values; if AddAdgroupCrowd stored
        /// duplicates, all of them are updated alike.
        /// </summary>
        public void UpdateAdgroupCrowdReport(AdgroupCrowdReport obj)
        {
            string sql = "update AdgroupCrowds set [thedate] = $thedate,[hour] = $hour,[memberid] = $memberid,[custid] = $custid,[creativeid] = $creativeid,[bidwordid] = $bidwordid,[productlineid] = $productlineid,[productid] = $productid,[traffictype] = $traffictype,[mechanism] = $mechanism,[impression] = $impression,[cost] = $cost,[click] = $click,[ctr] = $ctr,[cpc] = $cpc,[cpm] = $cpm,[avgpos] = $avgpos,[directtransaction] = $directtransaction,[indirecttransaction] = $indirecttransaction,[directtransactionshipping] = $directtransactionshipping,[indirecttransactionshipping] = $indirecttransactionshipping,[transactionshippingtotal] = $transactionshippingtotal,[transactiontotal] = $transactiontotal,[favtotal] = $favtotal,[favitemtotal] = $favitemtotal,[favshoptotal] = $favshoptotal,[roi] = $roi,[coverage] = $coverage,[campaigntype] = $campaigntype,[campaigntitle] = $campaigntitle,[adgrouptype] = $adgrouptype,[adgrouptitle] = $adgrouptitle,[adgroupimgurl] = $adgroupimgurl,[adgrouplinkurl] = $adgrouplinkurl,[creativetype] = $creativetype,[creativetitle] = $creativetitle,[crowdtype] = $crowdtype,[crowdtitle] = $crowdtitle where [campaignid] = $campaignid and [adgroupid] = $adgroupid and [crowdid] = $crowdid";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$campaignid", DbType.Int64).Value = obj.campaignid;
            cmd.Parameters.Add("$adgroupid", DbType.Int64).Value = obj.adgroupid;
            cmd.Parameters.Add("$crowdid", DbType.Int64).Value = obj.crowdid;
            cmd.Parameters.Add("$thedate", DbType.String).Value = obj.thedate;
            cmd.Parameters.Add("$hour", DbType.String).Value = obj.hour;
            cmd.Parameters.Add("$memberid", DbType.String).Value = obj.memberid;
            cmd.Parameters.Add("$custid", DbType.String).Value = obj.custid;
            cmd.Parameters.Add("$creativeid", DbType.String).Value = obj.creativeid;
            cmd.Parameters.Add("$bidwordid", DbType.String).Value = obj.bidwordid;
            cmd.Parameters.Add("$productlineid", DbType.String).Value = obj.productlineid;
            cmd.Parameters.Add("$productid", DbType.String).Value = obj.productid;
            cmd.Parameters.Add("$traffictype", DbType.String).Value = obj.traffictype;
            cmd.Parameters.Add("$mechanism", DbType.String).Value = obj.mechanism;
            cmd.Parameters.Add("$impression", DbType.String).Value = obj.impression;
            cmd.Parameters.Add("$cost", DbType.String).Value = obj.cost;
            cmd.Parameters.Add("$click", DbType.String).Value = obj.click;
            cmd.Parameters.Add("$ctr", DbType.String).Value = obj.ctr;
            cmd.Parameters.Add("$cpc", DbType.String).Value = obj.cpc;
            cmd.Parameters.Add("$cpm", DbType.String).Value = obj.cpm;
            cmd.Parameters.Add("$avgpos", DbType.String).Value = obj.avgpos;
            cmd.Parameters.Add("$directtransaction", DbType.String).Value = obj.directtransaction;
            cmd.Parameters.Add("$indirecttransaction", DbType.String).Value = obj.indirecttransaction;
            cmd.Parameters.Add("$directtransactionshipping", DbType.String).Value = obj.directtransactionshipping;
            cmd.Parameters.Add("$indirecttransactionshipping", DbType.String).Value = obj.indirecttransactionshipping;
            cmd.Parameters.Add("$transactionshippingtotal", DbType.String).Value = obj.transactionshippingtotal;
            cmd.Parameters.Add("$transactiontotal", DbType.String).Value = obj.transactiontotal;
            cmd.Parameters.Add("$favtotal", DbType.String).Value = obj.favtotal;
            cmd.Parameters.Add("$favitemtotal", DbType.String).Value = obj.favitemtotal;
            cmd.Parameters.Add("$favshoptotal", DbType.String).Value = obj.favshoptotal;
            cmd.Parameters.Add("$roi", DbType.String).Value = obj.roi;
            cmd.Parameters.Add("$coverage", DbType.String).Value = obj.coverage;
            cmd.Parameters.Add("$campaigntype", DbType.String).Value = obj.campaigntype;
            cmd.Parameters.Add("$campaigntitle", DbType.String).Value = obj.campaigntitle;
            cmd.Parameters.Add("$adgrouptype", DbType.String).Value = obj.adgrouptype;
            cmd.Parameters.Add("$adgrouptitle", DbType.String).Value = obj.adgrouptitle;
            cmd.Parameters.Add("$adgroupimgurl", DbType.String).Value = obj.adgroupimgurl;
            cmd.Parameters.Add("$adgrouplinkurl", DbType.String).Value = obj.adgrouplinkurl;
            cmd.Parameters.Add("$creativetype", DbType.String).Value = obj.creativetype;
            cmd.Parameters.Add("$creativetitle", DbType.String).Value = obj.creativetitle;
            cmd.Parameters.Add("$crowdtype", DbType.String).Value = obj.crowdtype;
            cmd.Parameters.Add("$crowdtitle", DbType.String).Value = obj.crowdtitle;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Writes a real-time crowd report onto the same AdgroupCrowds rows keyed by campaign, ad
        /// group and crowd id; compared with UpdateAdgroupCrowdReport it adds the cart total
        /// columns and leaves productlineid and the campaign, ad group, creative and crowd titles
        /// unchanged.
        /// </summary>
        public void UpdateAdgroupCrowdRTReport(AdGroupCrowdRTReport obj)
        {
            string sql = "update AdgroupCrowds set [thedate] = $thedate,[hour] = $hour,[memberid] = $memberid,[custid] = $custid,[creativeid] = $creativeid,[bidwordid] = $bidwordid,[productid] = $productid,[traffictype] = $traffictype,[mechanism] = $mechanism,[impression] = $impression,[cost] = $cost,[click] = $click,[ctr] = $ctr,[cpc] = $cpc,[cpm] = $cpm,[roi] = $roi,[coverage] = $coverage,[avgpos] = $avgpos,[directtransactionshipping] = $directtransactionshipping,[indirecttransactionshipping] = $indirecttransactionshipping,[transactionshippingtotal] = $transactionshippingtotal,[directtransaction] = $directtransaction,[indirecttransaction] = $indirecttransaction,[transactiontotal] = $transactiontotal,[favshoptotal] = $favshoptotal,[favitemtotal] = $favitemtotal,[favtotal] = $favtotal,[directcarttotal] = $directcarttotal,[indirectcarttotal] = $indirectcarttotal,[carttotal] = $carttotal where [campaignid] = $campaignid and [adgroupid] = $adgroupid and [crowdid] = $crowdid";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$campaignid", DbType.Int64).Value = obj.campaignid;
            cmd.Parameters.Add("$adgroupid", DbType.Int64).Value = obj.adgroupid;
            cmd.Parameters.Add("$crowdid", DbType.Int64).Value = obj.crowdid;
            cmd.Parameters.Add("$thedate", DbType.String).Value = obj.thedate;
            cmd.Parameters.Add("$hour", DbType.String).Value = obj.hour;
            cmd.Parameters.Add("$memberid", DbType.String).Value = obj.memberid;
            cmd.Parameters.Add("$custid", DbType.String).Value = obj.custid;
            cmd.Parameters.Add("$creativeid", DbType.String).Value = obj.creativeid;
            cmd.Parameters.Add("$bidwordid", DbType.String).Value = obj.bidwordid;
            cmd.Parameters.Add("$productid", DbType.String).Value = obj.productid;
            cmd.Parameters.Add("$traffictype", DbType.String).Value = obj.traffictype;
            cmd.Parameters.Add("$mechanism", DbType.String).Value = obj.mechanism;
            cmd.Parameters.Add("$impression", DbType.String).Value = obj.impression;
            cmd.Parameters.Add("$cost", DbType.String).Value = obj.cost;
            cmd.Parameters.Add("$click", DbType.String).Value = obj.click;
            cmd.Parameters.Add("$ctr", DbType.String).Value = obj.ctr;
            cmd.Parameters.Add("$cpc", DbType.String).Value = obj.cpc;
            cmd.Parameters.Add("$cpm", DbType.String).Value = obj.cpm;
            cmd.Parameters.Add("$roi", DbType.String).Value = obj.roi;
            cmd.Parameters.Add("$coverage", DbType.String).Value = obj.coverage;
            cmd.Parameters.Add("$avgpos", DbType.String).Value = obj.avgpos;
            cmd.Parameters.Add("$directtransactionshipping", DbType.String).Value = obj.directtransactionshipping;
            cmd.Parameters.Add("$indirecttransactionshipping", DbType.String).Value = obj.indirecttransactionshipping;
            cmd.Parameters.Add("$transactionshippingtotal", DbType.String).Value = obj.transactionshippingtotal;
            cmd.Parameters.Add("$directtransaction", DbType.String).Value = obj.directtransaction;
            cmd.Parameters.Add("$indirecttransaction", DbType.String).Value = obj.indirecttransaction;
            cmd.Parameters.Add("$transactiontotal", DbType.String).Value = obj.transactiontotal;
            cmd.Parameters.Add("$favshoptotal", DbType.String).Value = obj.favshoptotal;
            cmd.Parameters.Add("$favitemtotal", DbType.String).Value = obj.favitemtotal;
            cmd.Parameters.Add("$favtotal", DbType.String).Value = obj.favtotal;
            cmd.Parameters.Add("$directcarttotal", DbType.String).Value = obj.directcarttotal;
            cmd.Parameters.Add("$indirectcarttotal", DbType.String).Value = obj.indirectcarttotal;
            cmd.Parameters.Add("$carttotal", DbType.String).Value = obj.carttotal;
            cmd.ExecuteNonQuery();
        }
        #endregion

        #region 定向信息
        /// <summary>
        /// Replaces one targeting row keyed by campaign id, ad group id and id: matching rows are
        /// deleted first and then the 34-column row is inserted, so re-adding the same targeting
        /// refreshes it.
        /// </summary>
        public void AddAdgroupTargeting(AdGroupTargetingInfo obj)
        {
            // The three ids are formatted into the text as numbers, and the insert below binds the
            // same three values as Int64 parameters.
            string sql = string.Format("delete from AdgroupTargeting where campaignId = {0} and adgroupId = {1} and id = {2}",obj.campaignId,obj.adgroupId,obj.id);
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            sql = "insert into AdgroupTargeting([campaignId],[adgroupId],[id],[custId],[memberId],[targetingType],[targetingDimension],[targetingValue],[targetingText],[onlineStatus],[bizNumber],[productId],[bidprice],[isDefaultPrice],[priceMode],[discount],[targetingValueLong],[crowd_custId],[crowd_memberId],[crowd_id],[extParam],[templateId],[name],[onlineState],[bizType],[createTime],[lastUpdateTime],[tagList],[dmpCrowdTagList],[type],[dmpcrowdId],[filterCrowdId],[bpCrowdId],[crowdEstimateSum]) values($campaignId,$adgroupId,$id,$custId,$memberId,$targetingType,$targetingDimension,$targetingValue,$targetingText,$onlineStatus,$bizNumber,$productId,$bidprice,$isDefaultPrice,$priceMode,$discount,$targetingValueLong,$crowd_custId,$crowd_memberId,$crowd_id,$extParam,$templateId,$name,$onlineState,$bizType,$createTime,$lastUpdateTime,$tagList,$dmpCrowdTagList,$type,$dmpcrowdId,$filterCrowdId,$bpCrowdId,$crowdEstimateSum)";
            cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$campaignId", DbType.Int64).Value = obj.campaignId;
            cmd.Parameters.Add("$adgroupId", DbType.Int64).Value = obj.adgroupId;
            cmd.Parameters.Add("$id", DbType.Int64).Value = obj.id;
            cmd.Parameters.Add("$custId", DbType.String).Value = obj.custId;
            cmd.Parameters.Add("$memberId", DbType.String).Value = obj.memberId;
            cmd.Parameters.Add("$targetingType", DbType.String).Value = obj.targetingType;
            cmd.Parameters.Add("$targetingDimension", DbType.String).Value = obj.targetingDimension;
            cmd.Parameters.Add("$targetingValue", DbType.String).Value = obj.targetingValue;
            cmd.Parameters.Add("$targetingText", DbType.String).Value = obj.targetingText;
            cmd.Parameters.Add("$onlineStatus", DbType.String).Value = obj.onlineStatus;
            cmd.Parameters.Add("$bizNumber", DbType.String).Value = obj.bizNumber;
            cmd.Parameters.Add("$productId", DbType.String).Value = obj.productId;
            cmd.Parameters.Add("$bidprice", DbType.String).Value = obj.bidprice;
            cmd.Parameters.Add("$isDefaultPrice", DbType.String).Value = obj.isDefaultPrice;
            cmd.Parameters.Add("$priceMode", DbType.String).Value = obj.priceMode;
            cmd.Parameters.Add("$discount", DbType.String).Value = obj.discount;
            cmd.Parameters.Add("$targetingValueLong", DbType.String).Value = obj.targetingValueLong;
            cmd.Parameters.Add("$crowd_custId", DbType.String).Value = obj.crowd_custId;
            cmd.Parameters.Add("$crowd_memberId", DbType.String).Value = obj.crowd_memberId;
            cmd.Parameters.Add("$crowd_id", DbType.String).Value = obj.crowd_id;
            cmd.Parameters.Add("$extParam", DbType.String).Value = obj.extParam;
            cmd.Parameters.Add("$templateId", DbType.String).Value = obj.templateId;
            cmd.Parameters.Add("$name", DbType.String).Value = obj.name;
            cmd.Parameters.Add("$onlineState", DbType.String).Value = obj.onlineState;
            cmd.Parameters.Add("$bizType", DbType.String).Value = obj.bizType;
            cmd.Parameters.Add("$createTime", DbType.String).Value = obj.createTime;
            cmd.Parameters.Add("$lastUpdateTime", DbType.String).Value = obj.lastUpdateTime;
            cmd.Parameters.Add("$tagList", DbType.String).Value = obj.tagList;
            cmd.Parameters.Add("$dmpCrowdTagList", DbType.String).Value = obj.dmpCrowdTagList;
            cmd.Parameters.Add("$type", DbType.String).Value = obj.type;
            cmd.Parameters.Add("$dmpcrowdId", DbType.String).Value = obj.dmpcrowdId;
            cmd.Parameters.Add("$filterCrowdId", DbType.String).Value = obj.filterCrowdId;
            cmd.Parameters.Add("$bpCrowdId", DbType.String).Value = obj.bpCrowdId;
            cmd.Parameters.Add("$crowdEstimateSum", DbType.String).Value = obj.crowdEstimateSum;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Copies one targeting report onto the AdgroupTargeting rows whose campaign id, ad group
        /// id and crowd_id match, replacing earlier metrics, titles and cart totals. Rows are
        /// located by crowd_id here, not by the id key used by the add, state and discount methods.
        /// </summary>
        public void UpdateAdgroupTargetingReport(AdGroupTargetingReport obj)
        {
            string sql = "update AdgroupTargeting set [creativeid] = $creativeid,[bidwordid] = $bidwordid,[crowdid] = $crowdid,[thedate] = $thedate,[hour] = $hour,[memberid] = $memberid,[custid] = $custid,[productlineid] = $productlineid,[productid] = $productid,[traffictype] = $traffictype,[mechanism] = $mechanism,[impression] = $impression,[cost] = $cost,[click] = $click,[ctr] = $ctr,[cpc] = $cpc,[cpm] = $cpm,[avgpos] = $avgpos,[directtransaction] = $directtransaction,[indirecttransaction] = $indirecttransaction,[directtransactionshipping] = $directtransactionshipping,[indirecttransactionshipping] = $indirecttransactionshipping,[transactionshippingtotal] = $transactionshippingtotal,[transactiontotal] = $transactiontotal,[favtotal] = $favtotal,[favitemtotal] = $favitemtotal,[favshoptotal] = $favshoptotal,[roi] = $roi,[coverage] = $coverage,[campaigntype] = $campaigntype,[campaigntitle] = $campaigntitle,[adgrouptype] = $adgrouptype,[adgrouptitle] = $adgrouptitle,[adgroupimgurl] = $adgroupimgurl,[adgrouplinkurl] = $adgrouplinkurl,[creativetype] = $creativetype,[creativetitle] = $creativetitle,[crowdtype] = $crowdtype,[crowdtitle] = $crowdtitle,[directcarttotal] = $directcarttotal,[indirectcarttotal] = $indirectcarttotal,[carttotal] = $carttotal where [campaignid] = $campaignid and [adgroupid] = $adgroupid and [crowd_id] = $crowd_id";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$campaignid", DbType.Int64).Value = obj.campaignid;
            cmd.Parameters.Add("$adgroupid", DbType.Int64).Value = obj.adgroupid;
            cmd.Parameters.Add("$creativeid", DbType.String).Value = obj.creativeid;
            cmd.Parameters.Add("$bidwordid", DbType.String).Value = obj.bidwordid;
            // The report's crowd id is written as text both into the crowdid column and, below, as
            // the crowd_id value rows are matched on.
            cmd.Parameters.Add("$crowdid", DbType.String).Value = obj.crowdid.ToString();
            cmd.Parameters.Add("$thedate", DbType.String).Value = obj.thedate;
            cmd.Parameters.Add("$hour", DbType.String).Value = obj.hour;
            cmd.Parameters.Add("$memberid", DbType.String).Value = obj.memberid;
            cmd.Parameters.Add("$custid", DbType.String).Value = obj.custid;
            cmd.Parameters.Add("$productlineid", DbType.String).Value = obj.productlineid;
            cmd.Parameters.Add("$productid", DbType.String).Value = obj.productid;
            cmd.Parameters.Add("$traffictype", DbType.String).Value = obj.traffictype;
            cmd.Parameters.Add("$mechanism", DbType.String).Value = obj.mechanism;
            cmd.Parameters.Add("$impression", DbType.String).Value = obj.impression;
            cmd.Parameters.Add("$cost", DbType.String).Value = obj.cost;
            cmd.Parameters.Add("$click", DbType.String).Value = obj.click;
            cmd.Parameters.Add("$ctr", DbType.String).Value = obj.ctr;
            cmd.Parameters.Add("$cpc", DbType.String).Value = obj.cpc;
            cmd.Parameters.Add("$cpm", DbType.String).Value = obj.cpm;
            cmd.Parameters.Add("$avgpos", DbType.String).Value = obj.avgpos;
            cmd.Parameters.Add("$directtransaction", DbType.String).Value = obj.directtransaction;
            cmd.Parameters.Add("$indirecttransaction", DbType.String).Value = obj.indirecttransaction;
            cmd.Parameters.Add("$directtransactionshipping", DbType.String).Value = obj.directtransactionshipping;
            cmd.Parameters.Add("$indirecttransactionshipping", DbType.String).Value = obj.indirecttransactionshipping;
            cmd.Parameters.Add("$transactionshippingtotal", DbType.String).Value = obj.transactionshippingtotal;
            cmd.Parameters.Add("$transactiontotal", DbType.String).Value = obj.transactiontotal;
            cmd.Parameters.Add("$favtotal", DbType.String).Value = obj.favtotal;
            cmd.Parameters.Add("$favitemtotal", DbType.String).Value = obj.favitemtotal;
            cmd.Parameters.Add("$favshoptotal", DbType.String).Value = obj.favshoptotal;
            cmd.Parameters.Add("$roi", DbType.String).Value = obj.roi;
            cmd.Parameters.Add("$coverage", DbType.String).Value = obj.coverage;
            cmd.Parameters.Add("$campaigntype", DbType.String).Value = obj.campaigntype;
            cmd.Parameters.Add("$campaigntitle", DbType.String).Value = obj.campaigntitle;
            cmd.Parameters.Add("$adgrouptype", DbType.String).Value = obj.adgrouptype;
            cmd.Parameters.Add("$adgrouptitle", DbType.String).Value = obj.adgrouptitle;
            cmd.Parameters.Add("$adgroupimgurl", DbType.String).Value = obj.adgroupimgurl;
            cmd.Parameters.Add("$adgrouplinkurl", DbType.String).Value = obj.adgrouplinkurl;
            cmd.Parameters.Add("$creativetype", DbType.String).Value = obj.creativetype;
            cmd.Parameters.Add("$creativetitle", DbType.String).Value = obj.creativetitle;
            cmd.Parameters.Add("$crowdtype", DbType.String).Value = obj.crowdtype;
            cmd.Parameters.Add("$crowdtitle", DbType.String).Value = obj.crowdtitle;
            cmd.Parameters.Add("$directcarttotal", DbType.String).Value = obj.directcarttotal;
            cmd.Parameters.Add("$indirectcarttotal", DbType.String).Value = obj.indirectcarttotal;
            cmd.Parameters.Add("$carttotal", DbType.String).Value = obj.carttotal;
            // Binding crowd_id as text means the match works when the stored crowd_id holds the
            // same digits; SQLite's column affinity decides whether numbers stored there compare
            // equal to this text.
            cmd.Parameters.Add("$crowd_id", DbType.String).Value = obj.crowdid.ToString();
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Sets the onlineStatus of one targeting row identified by campaign id, ad group id and
        /// id, storing the integer as text; for example state 1 is written as "1". A key with no
        /// row changes nothing.
        /// </summary>
        public void UpdateAdgroupTargetingState(long campaignid,long adgroupid,long id,int state)
        {
            string sql = "update AdgroupTargeting set [onlineStatus] = $onlineStatus where [campaignid] = $campaignid and [adgroupid] = $adgroupid and [id] = $id";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$onlineStatus", DbType.String).Value = state.ToString();
            cmd.Parameters.Add("$campaignid", DbType.Int64).Value = campaignid;
            cmd.Parameters.Add("$adgroupid", DbType.Int64).Value = adgroupid;
            cmd.Parameters.Add("$id", DbType.Int64).Value = id;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Sets the discount of one targeting row by the same three-part key, storing the integer
        /// as text; for example discount 120 is written as "120".
        /// </summary>
        public void UpdateAdgroupTargetingDiscount(long campaignid, long adgroupid, long id, int discount)
        {
            string sql = "update AdgroupTargeting set [discount] = $discount where [campaignid] = $campaignid and [adgroupid] = $adgroupid and [id] = $id";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$discount", DbType.String).Value = discount.ToString();
            cmd.Parameters.Add("$campaignid", DbType.Int64).Value = campaignid;
            cmd.Parameters.Add("$adgroupid", DbType.Int64).Value = adgroupid;
            cmd.Parameters.Add("$id", DbType.Int64).Value = id;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Removes the targeting row or rows with the given campaign id, ad group id and id;
        /// deleting a key that is not stored simply affects no rows.
        /// </summary>
        public void DeleteAdgroupTargeting(long campaignid, long adgroupid, long id)
        {
            string sql = "delete from AdgroupTargeting where [campaignid] = $campaignid and [adgroupid] = $adgroupid and [id] = $id";
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("$campaignid", DbType.Int64).Value = campaignid;
            cmd.Parameters.Add("$adgroupid", DbType.Int64).Value = adgroupid;
            cmd.Parameters.Add("$id", DbType.Int64).Value = id;
            cmd.ExecuteNonQuery();
        }
        #endregion
        #region 查询

        /// <summary>
        /// Returns every adgroups row when goodsid is null or empty, otherwise only the rows whose
        /// outsideItemNumId equals goodsid as text.
        /// </summary>
        internal DataTable SelectGoods( string goodsid)
        {

            string sql = "select * from adgroups ";
            SQLiteCommand cmd = this._connection.CreateCommand();
            if (!string.IsNullOrEmpty(goodsid))
            {
                // The filter is appended only when a value is given, and the parameter is added
                // alongside it, so the SQL and its parameters stay in step.
                sql = sql + " where outsideItemNumId = $goodsid ";
                cmd.Parameters.Add("$goodsid", DbType.String).Value = goodsid;
            }
            cmd.CommandText = sql;
            DataTable ds = QueryResult(cmd);
            return ds;
        }

        /// <summary>
        /// Lists ad groups together with the title of their campaign, optionally narrowed by a
        /// piece of the campaign title and a piece of the ad group title; an empty or null argument
        /// drops that filter.
        /// </summary>
        internal DataTable SelectGoodsByName(string campTitle,string name)
        {

            // The inner join leaves out ad groups whose campaign has no plans row. WHERE 1 = 1
            // lets each optional filter be appended as its own AND clause whether or not another
            // one came before it.
            string sql = "select a.*,b.title as campTitle from adgroups a join plans b on a.campaignId = b.campaignId where 1 = 1 ";
            SQLiteCommand cmd = this._connection.CreateCommand();
            if (!string.IsNullOrEmpty(campTitle))
            {
                // The || operator builds the pattern %text% around the bound value, so a campaign
                // matches when its title contains campTitle; SQLite's LIKE ignores case only for
                // ASCII letters, and % or _ typed in the value act as wildcards.
                sql = sql + " and a.campaignId in (select campaignId from plans where title like '%' || $campTitle || '%') ";
                cmd.Parameters.Add("$campTitle", DbType.String).Value = campTitle;
            }

            if (!string.IsNullOrEmpty(name))
            {
                // Same containment match on the ad group title; for example name "dress" would
                // match a title "Summer Dress Sale" because the letters differ only in ASCII case.
                sql = sql + " and a.title like '%' || $name || '%' ";
                cmd.Parameters.Add("$name", DbType.String).Value = name;
            }

            cmd.CommandText = sql;
            DataTable ds = QueryResult(cmd);
            return ds;
        }

        #region

        /// <summary>
        /// Runs a raw SQL text and loads all result rows into a new DataTable through a data
        /// adapter; the whole result is read into memory before returning.
        /// </summary>
        internal DataTable QueryResult(string sql)
        {
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
            DataTable ds = new DataTable();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Same loading for a command whose text and parameters were prepared by the caller, as
        /// SelectGoods and SelectGoodsByName do.
        /// </summary>
        private DataTable QueryResult(SQLiteCommand cmd)
        {
            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
            DataTable ds = new DataTable();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Runs the SQL and hands the open reader to EntityConverter, whose result replaces the
        /// empty list created above; the reader is disposed as soon as conversion returns, so the
        /// converter must read every row it needs before then.
        /// </summary>
        internal List<T> QueryList<T>(string sql)
        {
            List<T> list = new List<T>();
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            using (IDataReader dr = cmd.ExecuteReader())
            {
                list = EntityConverter.ToList<T>(dr);
            }
            return list;
        }

        /// <summary>
        /// Same as QueryList but produces a SortableBindingList, with the reader likewise disposed
        /// right after EntityConverter builds the list.
        /// </summary>
        internal SortableBindingList<T> QuerySortableBindingList<T>(string sql)
        {
            SortableBindingList<T> list = new SortableBindingList<T>();
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            using (IDataReader dr = cmd.ExecuteReader())
            {
                list = EntityConverter.ToSortableBindingList<T>(dr);
            }
            return list;
        }

        #endregion

        #endregion

        #region 原始增删查改
        /// <summary>
        /// Runs one raw SQL statement outside any explicit transaction; other methods in this class
        /// use it for the sysinfo delete, ALTER TABLE, VACUUM and index creation.
        /// </summary>
        internal void ExecuteNonQuery(string sql) {
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Same as the plain overload, but attaches the given transaction so the statement commits
        /// or rolls back together with the others on it; the transaction should come from
        /// BeginTransaction on the current connection.
        /// </summary>
        internal void ExecuteNonQuery(SQLiteTransaction trans, string sql)
        {
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = trans;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first column of the first row, null when the query returns no rows, or
        /// DBNull when that value is NULL, the distinction GetDbVersion relies on.
        /// </summary>
        internal object ExecuteScalar(string sql)
        {
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Transactional variant of ExecuteScalar, attaching the caller's transaction to the
        /// command before reading the single value.
        /// </summary>
        internal object ExecuteScalar(SQLiteTransaction trans, string sql)
        {
            SQLiteCommand cmd = this._connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = trans;
            return cmd.ExecuteScalar();
        }
        #endregion
        #endregion

        #region IDispose Members

        /// <summary>
        /// Closes the connection if it is still open and then disposes it; whatever the last
        /// Connect call opened is what gets released, and an in-memory database is discarded with
        /// it.
        /// </summary>
        public void Dispose()
        {
            if (this._connection != null)
            {
                if (this._connection.State == ConnectionState.Open)
                {
                    this._connection.Close();
                }

                this._connection.Dispose();
            }
        }

        #endregion
    }
}
