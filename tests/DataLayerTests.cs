/*
 * Exercises DbHelper with the table definition in Resources.DbStructure. The tests cover building
 * a new database, upgrading an older file, and storing what the parsers make from console JSON.
 * They also read the data back through the same SQL and entity lists the forms use. Each test gets
 * its own database, so tests share nothing. Parsers feed the Add methods first, and the later
 * Update calls merge report figures into the rows those created, so the order of calls within a
 * test matters.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using FentaZa.Taobao.p4pCrowd;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.DbEntities;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Helpers;
using FentaZa.Taobao.p4pCrowd.Parser;
using FentaZa.Taobao.p4pCrowd.Properties;
using Xunit;

namespace FentaZa.Tests
{
    public class DataLayerTests
    {
        // The list queries of frmAdGroupCrowdAdd and frmAdGroupCrowdManage with empty filter boxes.
        const string AdGroupListSql = "select a.*, (select categoryId from AdGroupDetail where adGroupId = a.adGroupId limit 0,1) as firstCatId, (select categoryName from AdGroupDetail where adGroupId = a.adGroupId limit 0,1) as categoryName, b.title as planTitle from adgroups a join plans b on a.campaignId = b.campaignId where 1 = 1 ";
        /// <summary>
        /// Targetings join their ad group by adGroupId and their plan by campaignId. The ad group
        /// columns are renamed to the adgroup-prefixed names that AdgroupTargetingExt exposes.
        /// </summary>
        const string CrowdListSql = @"select a.*, b.title as adgroupTitle2, b.displayOnlineState as adgroupState, b.defaultPrice as adgroupDefaultPrice, b.outsideItemNumId as adgroupOutsideItemNumId, 
                                b.linkUrl as adgroupLinkUrl2, c.title as planTitle from AdgroupTargeting a join adgroups b on a.adGroupId = b.adGroupId
                            join plans c on a.campaignId = c.campaignId  where 1 = 1 ";

        static DataStructure Shipped()
        {
            return DataStructureHelper.LoadDataStructure(Resources.DbStructure);
        }

        static DbHelper MemoryDb()
        {
            DbHelper db = new DbHelper(Shipped());
            db.InitDataBase();
            return db;
        }

        static string NewDbFile()
        {
            // The random folder does not exist yet, so InitDataBase must create the path, which
            // the first test checks with File.Exists.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "user", "p4p.db");
        }

        static string StoredVersion(DbHelper db)
        {
            // Single throws unless exactly one dbversion row is stored.
            return db.QueryList<sysinfo>("select * from sysinfo").Single(r => r.key == "dbversion").value;
        }

        static List<string> Columns(DbHelper db, string table)
        {
            // Column names in table order, which the tests compare with the definition's order.
            return db.GetSchemaTable(table).Rows.Cast<DataRow>().Select(r => r["ColumnName"].ToString()).ToList();
        }

        [Fact]
        public void InitDataBase_BuildsTheShippedDefinition_InAFileAndInMemory()
        {
            DataStructure structure = Shipped();
            // The definition lists exactly these six tables, in this order.
            Assert.Equal(new[] { "sysinfo", "plans", "adgroups", "AdGroupDetail", "AdgroupCrowds", "AdgroupTargeting" }, structure.Tables.Select(t => t.TableName));
            string file = NewDbFile();
            using (DbHelper onDisk = new DbHelper(structure))
            using (DbHelper inMemory = new DbHelper(structure))
            {
                onDisk.InitDataBase(file);
                inMemory.InitDataBase();
                Assert.True(File.Exists(file));
                foreach (DbHelper db in new[] { onDisk, inMemory })
                {
                    foreach (Table t in structure.Tables)
                    {
                        // Both forms of InitDataBase must give every table the defined columns in
                        // the defined order.
                        Assert.Equal(t.Columns.Select(c => c.ColumnName), Columns(db, t.TableName));
                    }
                    // The dbversion row must hold the program's current version.
                    Assert.Equal(P4pDefine.DbVersion, StoredVersion(db));
                    // Every index in the definition exists, and sqlite_master holds no other
                    // index.
                    Assert.Equal(structure.Indexes.Count, db.QueryResult("select type from sqlite_master").Rows.Cast<DataRow>().Count(r => r["type"].Equals("index")));
                }
            }
        }

        [Fact]
        public void UpdateDataStructure_FromAnOlderMinorVersion_KeepsRowsAndAddsWhatIsMissing()
        {
            DataStructure old = Shipped();
            // The file now looks as if an older minor version made it, lacking AdgroupCrowds, its
            // indexes and plans.network.
            old.DbVersion = "1.0";
            old.Tables.RemoveAll(t => t.TableName == "AdgroupCrowds");
            old.Indexes.RemoveAll(i => i.TableName == "AdgroupCrowds");
            old.Tables.Find(t => t.TableName == "plans").Columns.RemoveAll(c => c.ColumnName == "network");
            string file = NewDbFile();
            using (DbHelper db = new DbHelper(old))
            {
                db.InitDataBase(file);
                // This row must survive the upgrade.
                db.AddPlan(new CampaignInfo { CampaignId = "11", Title = "计划A" });
            }

            using (DbHelper db = new DbHelper(Shipped()))
            {
                db.Connect(file);
                // Brings the opened file to the shipped definition, judged by its stored
                // dbversion.
                db.UpdateDataStructure();
                Assert.Equal("计划A", db.QueryList<plans>("select * from plans").Single().title);
                // A column added to an existing table lands after the old ones, because SQLite's
                // ADD COLUMN appends.
                Assert.Equal("network", Columns(db, "plans").Last());
                // The missing table is created whole, with every defined column.
                Assert.Equal(Shipped().Tables.Find(t => t.TableName == "AdgroupCrowds").Columns.Select(c => c.ColumnName), Columns(db, "AdgroupCrowds"));
                Assert.Equal(P4pDefine.DbVersion, StoredVersion(db));
            }
        }

        [Fact]
        public void UpdateDataStructure_FromAnOlderMajorVersion_RebuildsEveryTable()
        {
            DataStructure old = Shipped();
            // An older major version; every table is rebuilt, so stored rows are lost.
            old.DbVersion = "0.9";
            string file = NewDbFile();
            using (DbHelper db = new DbHelper(old))
            {
                db.InitDataBase(file);
                db.AddPlan(new CampaignInfo { CampaignId = "11", Title = "计划A" });
            }

            using (DbHelper db = new DbHelper(Shipped()))
            {
                db.Connect(file);
                db.UpdateDataStructure();
                // The plan added under 0.9 is gone after the rebuild.
                Assert.Empty(db.QueryList<plans>("select * from plans"));
                Assert.Equal(P4pDefine.DbVersion, StoredVersion(db));
            }
        }

        [Fact]
        public void PlansAndAdGroups_ParsedAndStored_ListAsFrmAdGroupCrowdAddShowsThem()
        {
            using (DbHelper db = MemoryDb())
            {
                string msg;
                int total;
                // The second campaign has no nick, which the parser must accept.
                foreach (CampaignInfo c in CampaignParser.ParseCampaigns(@"{""code"":""200"",""result"":[{""nick"":""店"",""campaignId"":""11"",""title"":""计划A""},{""campaignId"":""12"",""title"":""计划B""}]}", out msg))
                    db.AddPlan(c);
                // Detail exists only for campaign 11, whose title becomes 计划A2 and discount 120.
                foreach (CampaignDetailInfo d in CampaignParser.ParseCampaignDetailInfo(@"{""code"":""200"",""result"":[{""campaignId"":""11"",""title"":""计划A2"",""discount"":""120""}]}", out msg))
                    db.UpdatePlan(d);
                // The report comes wrapped in a call named cb5, and that name is passed so the
                // parser can unwrap it. Here campaignid is a number, while the other ids are
                // strings.
                foreach (CampaignReport r in CampaignParser.ParseReport(@"cb5({""code"":""1"",""message"":""success"",""result"":{""pagelist"":[{""campaignid"":11,""cost"":""1234"",""click"":""20""}]}})", "cb5"))
                    db.UpdatePlan(r);
                // A campaign-level row, with adgroupid 0, gives campaign 12 its cost of 500.
                foreach (CommonReport r in CommonReportParser.ParseCommonReport(@"{""code"":""200"",""result"":[{""campaignid"":12,""adgroupid"":0,""cost"":""500""}]}"))
                    db.UpdatePlanReport(r);
                // The second ad group lacks displayOnlineState and outsideItemNumId.
                foreach (AdGroupInfo a in AdGroupParser.ParseAdGroups(@"{""code"":""200"",""result"":{""totalItem"":2,""items"":[
                        {""displayOnlineState"":""1"",""adGroupDTO"":{""campaignId"":11,""adGroupId"":101,""title"":""宝贝一"",""outsideItemNumId"":""5001""}},
                        {""adGroupDTO"":{""campaignId"":12,""adGroupId"":102,""title"":""宝贝二""}}]}}", out msg, out total))
                    db.AddAdGroup(a);
                foreach (AdGroupReport r in AdGroupParser.ParseReport(@"{""code"":""200"",""result"":{""pagelist"":[{""campaignid"":11,""adgroupid"":101,""cost"":""250"",""ctr"":""1.5""}]}}"))
                    db.UpdateAdGroup(r);
                // categoryId "16 1623" is kept whole as firstCatId, and the path names are joined
                // into "女装 > 连衣裙" for categoryName.
                db.AddAdGroupDetail(AdGroupParser.ParseDetailInfoWithCategory(@"{""code"":""200"",""result"":{""adGroupDTO"":{""campaignId"":11,""adGroupId"":101,""categoryId"":""16 1623""},""catPathNames"":[""女装"",""连衣裙""]}}", out msg));

                List<plans> plans = db.QueryList<plans>("select * from plans order by campaignId");
                Assert.Equal(new[] { "计划A2", "计划B" }, plans.Select(p => p.title));
                Assert.Equal("120", plans[0].discount);
                // Costs are stored as given; the formatter test shows that 1234 is displayed as
                // 12.34.
                Assert.Equal(new[] { 1234M, 500M }, plans.Select(p => p.cost));

                // Uses the same query and entity mapping as the form's list.
                SortableBindingList<adgroupsExt> list = DbEntitiesHelper.GetSortableList<adgroupsExt>(db.QueryResult(AdGroupListSql + " order by a.adGroupId"));
                Assert.Equal(2, list.Count);
                adgroupsExt first = list[0], second = list[1];
                Assert.Equal(11L, first.campaignId);
                Assert.Equal(101L, first.adGroupId);
                Assert.Equal("宝贝一", first.title);
                Assert.Equal("5001", first.outsideItemNumId);
                Assert.Equal("1", first.displayOnlineState);
                Assert.Equal("计划A2", first.planTitle);
                Assert.Equal("16 1623", first.firstCatId);
                Assert.Equal("女装 > 连衣裙", first.categoryName);
                Assert.Equal(250M, first.cost);
                Assert.Equal(1.5M, first.ctr);
                Assert.Equal("计划B", second.planTitle);
                // There is no detail row, so the subquery gives null. A missing report reads as
                // cost 0, not null.
                Assert.Null(second.firstCatId);
                Assert.Equal(0M, second.cost);
            }
        }

        [Fact]
        public void CrowdTargetings_ParsedStoredAndChanged_ListAsFrmAdGroupCrowdManageShowsThem()
        {
            using (DbHelper db = MemoryDb())
            {
                string msg;
                db.AddPlan(new CampaignInfo { CampaignId = "11", Title = "计划A" });
                db.AddAdGroup(new AdGroupInfo { Campaignid = 11, Adgroupid = 101, Title = "宝贝一", DisplayOnlineState = "1", DefaultPrice = "80", OutsideItemNumId = "5001", LinkUrl = "http://item.example/5001" });
                // Two targetings on ad group 101, each carrying a crowdDTO id.
                foreach (AdGroupTargetingInfo t in AdGroupTargetingParser.ParseAdGroupTargeting(@"{""code"":""200"",""result"":[
                        {""campaignId"":11,""adgroupId"":101,""id"":7001,""onlineStatus"":""1"",""discount"":""130"",""crowdDTO"":{""id"":""9001"",""name"":""优质访客""}},
                        {""campaignId"":11,""adgroupId"":101,""id"":7002,""onlineStatus"":""1"",""discount"":""110"",""crowdDTO"":{""id"":""9002"",""name"":""天气人群""}}]}", out msg))
                    db.AddAdgroupTargeting(t);
                // The report finds its targeting by crowdid 9001, the crowdDTO id, not by
                // targeting id 7001.
                foreach (AdGroupTargetingReport r in AdGroupTargetingParser.ParseCrowdReport(@"{""code"":""200"",""result"":[{""campaignid"":11,""adgroupid"":101,""crowdid"":9001,""thedate"":""2015-07-17"",""impression"":""1000"",""cost"":""1500"",""ctr"":""2.5""}]}"))
                    db.UpdateAdgroupTargetingReport(r);
                // State, discount and delete all address a targeting by campaign, ad group and
                // targeting id. The discount passed as 150 reads back as the string "150".
                db.UpdateAdgroupTargetingState(11, 101, 7001, 0);
                db.UpdateAdgroupTargetingDiscount(11, 101, 7001, 150);
                db.DeleteAdgroupTargeting(11, 101, 7002);

                SortableBindingList<AdgroupTargetingExt> list = DbEntitiesHelper.GetSortableList<AdgroupTargetingExt>(db.QueryResult(CrowdListSql));
                // Only 7001 remains once 7002 is deleted.
                AdgroupTargetingExt row = Assert.Single(list);
                Assert.Equal(7001L, row.id);
                Assert.Equal("优质访客", row.name);
                Assert.Equal("9001", row.crowd_id);
                Assert.Equal("0", row.onlineStatus);
                Assert.Equal("150", row.discount);
                Assert.Equal(1000M, row.impression);
                Assert.Equal(1500M, row.cost);
                Assert.Equal(2.5M, row.ctr);
                Assert.Equal("2015-07-17", row.thedate);
                Assert.Equal("计划A", row.planTitle);
                Assert.Equal("宝贝一", row.adgroupTitle2);
                Assert.Equal("1", row.adgroupState);
                Assert.Equal("80", row.adgroupDefaultPrice);
                Assert.Equal("5001", row.adgroupOutsideItemNumId);
                Assert.Equal("http://item.example/5001", row.adgroupLinkUrl2);
            }
        }

        [Fact]
        public void AdGroupCrowds_ParsedAndStoredWithTheirReports_ReadBackAsEntities()
        {
            using (DbHelper db = MemoryDb())
            {
                string msg;
                // tagIdList arrives as a JSON array and is stored as its text, "[7,8]".
                foreach (AdgroupCrowdInfo c in AdGroupCrowdParser.ParseCrowds(@"{""code"":""200"",""result"":{""adGroupCrowdDTOList"":[{""campaignId"":11,""adGroupId"":101,""crowdId"":5,""name"":""人群5"",""maxPrice"":""90"",""tagIdList"":[7,8]}]}}", out msg))
                    db.AddAdgroupCrowd(c);
                foreach (AdgroupCrowdReport r in AdGroupCrowdParser.ParseCrowdReport(@"{""code"":""200"",""result"":[{""campaignid"":11,""adgroupid"":101,""crowdid"":5,""thedate"":""2015-07-16"",""cost"":""300"",""crowdtitle"":""人群5""}]}"))
                    db.UpdateAdgroupCrowdReport(r);
                // The real-time report comes after the daily one and overwrites thedate and cost,
                // so 300 becomes 40, and it adds carttotal; crowdtitle from the daily report
                // stays.
                foreach (AdGroupCrowdRTReport r in AdGroupCrowdParser.ParseCrowdRTReport(@"{""code"":""200"",""result"":[{""campaignid"":11,""adgroupid"":101,""crowdid"":5,""thedate"":""2015-07-18"",""cost"":""40"",""carttotal"":""2""}]}"))
                    db.UpdateAdgroupCrowdRTReport(r);

                AdgroupCrowds crowd = Assert.Single(db.QuerySortableBindingList<AdgroupCrowds>("select * from AdgroupCrowds"));
                Assert.Equal(5L, crowd.crowdId);
                Assert.Equal("90", crowd.maxPrice);
                Assert.Equal("[7,8]", crowd.tagIdList);
                Assert.Equal("2015-07-18", crowd.thedate);
                Assert.Equal(40M, crowd.cost);
                Assert.Equal(2M, crowd.carttotal);
                Assert.Equal("人群5", crowd.crowdtitle);
            }
        }

        [Fact]
        public void Lists_OnAnEmptyDatabase_AreEmpty()
        {
            using (DbHelper db = MemoryDb())
            {
                // Joins over empty tables give empty lists rather than errors.
                Assert.Empty(DbEntitiesHelper.GetSortableList<adgroupsExt>(db.QueryResult(AdGroupListSql)));
                Assert.Empty(DbEntitiesHelper.GetSortableList<AdgroupTargetingExt>(db.QueryResult(CrowdListSql)));
            }
        }

        [Fact]
        public void SortableBindingList_SortsNumberColumnsAsNumbersAndTextAsText()
        {
            SortableBindingList<AdgroupTargetingExt> list = new SortableBindingList<AdgroupTargetingExt>();
            // The costs are chosen so text order (100, 20, 3) and number order (3, 20, 100)
            // differ.
            list.Add(new AdgroupTargetingExt { name = "b", cost = 100M });
            // A null name checks where missing text sorts.
            list.Add(new AdgroupTargetingExt { name = null, cost = 20M });
            list.Add(new AdgroupTargetingExt { name = "a", cost = 3M });
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(AdgroupTargetingExt));
            IBindingList bindingList = list;

            bindingList.ApplySort(props["cost"], ListSortDirection.Ascending);
            Assert.Equal(new[] { 3M, 20M, 100M }, list.Select(x => x.cost));
            bindingList.ApplySort(props["name"], ListSortDirection.Ascending);
            // Null sorts before any text when ascending and after it when descending.
            Assert.Equal(new[] { null, "a", "b" }, list.Select(x => x.name));
            bindingList.ApplySort(props["name"], ListSortDirection.Descending);
            Assert.Equal(new[] { "b", "a", null }, list.Select(x => x.name));
        }

        [Fact]
        public void DataGridViewFormatter_ShowsMoneyInYuanAndRatesInPercent()
        {
            // Costs are divided by 100 for display, so 1234 becomes 12.34, and the result stays a
            // decimal.
            Assert.Equal(12.34M, DataGridViewFormatter.FormatCellValue("cost", 1234M));
            // Rates gain a percent sign and become text.
            Assert.Equal("1.5%", DataGridViewFormatter.FormatCellValue("ctr", 1.5M));
            // Other columns pass through unchanged.
            Assert.Equal(20M, DataGridViewFormatter.FormatCellValue("click", 20M));
            // isDefaultPrice "1" gives the defaultPrice image and "0" the blank one, as the same
            // objects the Resources properties return.
            Assert.Same(Resources.defaultPrice, DataGridViewFormatter.GetIsDefaultPriceImage("1"));
            Assert.Same(Resources.blank, DataGridViewFormatter.GetIsDefaultPriceImage("0"));
        }
    }
}
