/*
 * Each test starts from the JSON in Data: Write parses it, applies an optional change and saves it
 * to the temp file. Start then serves that file through WebServerFixture, points the proxy file at
 * the fixture's port and loads the session's cookie and user into the program's globals.
 * Downloaders are built only after Start, with SysConfig.Proxy, and their results are read back
 * from the database as rows of values joined by '|'. Dispose stops whatever fixture and companion
 * were started and deletes the proxy and data files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Helpers;
using FentaZa.Taobao.p4pCrowd.Properties;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FentaZa.Tests
{
    /// <summary>
    /// The ad console's jobs through the downloaders as the windows call them (SysConfig.Proxy), against the
    /// web and companion stand-ins on the data below, each checked in the local database.
    /// </summary>
    public class AdConsoleTests : IDisposable
    {
        // Campaign 11 (type 0) with ad groups 21 (running, category 16) and 22 (paused); campaign 12 (type 1).
        // Ad group 21 targets crowds 41 (running, +30%) and 42 (paused, +50%). Figures for today and days back.
        const string Data = @"{
 session: {cookie: 'sid=s1; _tb_token_=tk', user: {operId: '9', custId: '60', nickName: '小店', token: 'tk', loginType: '1'}},
 campaigns: [{campaignId: 11, title: '日常', campaignType: '0', onlineState: '1'}, {campaignId: 12, title: '活动', campaignType: '1', onlineState: '1'}],
 adgroups: [{campaignId: 11, adGroupId: 21, title: '衬衫', onlineState: '1', categoryId: '16 162104', catPathNames: ['女装', '衬衫']},
  {campaignId: 11, adGroupId: 22, title: '长裙', onlineState: '0', categoryId: '16 1623', catPathNames: ['女装', '裙']}],
 targetings: [{campaignId: 11, adgroupId: 21, id: 31, onlineStatus: '1', isDefaultPrice: '0', discount: '130', crowdDTO: {id: 41, name: '女 25-29岁', templateId: '101'}},
  {campaignId: 11, adgroupId: 21, id: 32, onlineStatus: '0', isDefaultPrice: '0', discount: '150', crowdDTO: {id: 42, name: '雨', templateId: '102'}}],
 templates: {'16': [{id: '101', name: '自定义人群', type: 'TAGGROUP', dimDTOs: [
  {id: '11', name: '性别', singleSelect: true, tagOptions: [{dimId: '11', optionGroupId: '1101', tagId: '10011', tagName: '男'}, {dimId: '11', optionGroupId: '1101', tagId: '10012', tagName: '女'}]},
  {id: '12', name: '年龄', singleSelect: false, tagOptions: [{dimId: '12', optionGroupId: '1201', tagId: '10022', tagName: '25-29岁'}]}]}]},
 reports: [{daysAgo: 0, campaignid: 11, adgroupid: 21, crowdid: 41, impression: 10, click: 1, cost: 50}, {daysAgo: 0, campaignid: 12, impression: 7},
  {daysAgo: 1, campaignid: 11, adgroupid: 21, crowdid: 41, impression: 100, click: 4, cost: 200},
  {daysAgo: 2, campaignid: 11, adgroupid: 21, crowdid: 42, impression: 200, click: 5, cost: 300},
  {daysAgo: 3, campaignid: 11, adgroupid: 21, crowdid: 41, impression: 1000, click: 9, cost: 900}]
}";

        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a fresh database built from
        /// the resource structure and its own temp file.
        /// </summary>
        readonly DbHelper _db = new DbHelper(DataStructureHelper.LoadDataStructure(Resources.DbStructure));
        readonly string _dataFile = Path.GetTempFileName();
        WebServerFixture _web;
        /// <summary>
        /// Stays 0 until StartCompanion has run; Dispose stops the companion only then.
        /// </summary>
        int _companion;

        public AdConsoleTests()
        {
            _db.InitDataBase();
        }

        public void Dispose()
        {
            if (_web != null) _web.Dispose();
            if (_companion != 0) WebServerFixture.Stop(_companion);
            // The proxy file, the cookies and LoginUser are process-wide, so these tests rely on
            // xUnit running one class's tests one at a time.
            File.Delete(GlobalVariables.ProxyFilePath);
            File.Delete(_dataFile);
            _db.Dispose();
        }

        JObject Write(Action<JObject> change)
        {
            // Parsed anew on every call, so one change never carries into the next write; the
            // parsed object is returned for Start to read the session from.
            JObject data = JObject.Parse(Data);
            if (change != null) change(data);
            File.WriteAllText(_dataFile, data.ToString());
            return data;
        }

        // Starts the web stand-in on the data, points the program's proxy.ini at it and logs in with the data's
        // session, as Program.Main does with the companion's answers.
        void Start(Action<JObject> change = null)
        {
            JObject data = Write(change);
            _web = new WebServerFixture(_dataFile);
            File.WriteAllText(GlobalVariables.ProxyFilePath, "[Network]\nProxyIP=127.0.0.1\nProxyPort=" + _web.Port + "\n");
            // Cleared first so cookies from an earlier Start don't linger beside this data's.
            P4pCookieManager.ClearCookies();
            P4pCookieManager.SetCookie(CookieHelper.ParseCookies(data["session"].Value<string>("cookie")));
            GlobalVariables.LoginUser = data["session"]["user"].ToObject<LoginUserInfo>();
        }

        string[] Rows(string sql)
        {
            // Null and DBNull values join as empty text, so a missing figure shows as nothing
            // between bars, as in campaign 12's '12|活动|1||||'.
            return _db.QueryResult(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        static string Day(int daysAgo)
        {
            // The local date in yyyy-MM-dd, the form the thedate column is compared in.
            return DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd");
        }

        static AdGroupTargetingDownloader Targetings(DbHelper db)
        {
            return new AdGroupTargetingDownloader(null, null, db, SysConfig.Proxy);
        }

        /// <summary>
        /// Ordered by id so the expected arrays match whatever order the rows were inserted in.
        /// </summary>
        const string TargetingSql = "select id, crowd_id, name, onlineStatus, discount, impression, click, cost from AdgroupTargeting order by id";

        [Fact]
        public void DownloadCampInfo_StoresCampaignsWithTodaysOrTheLastDaysReport()
        {
            // After the check code is given, the list is asked for once more and the plans land.
            Start(d => d["session"]["checkCode"] = "k7");
            // PromptedCampaigns always answers 'k7', the code this data demands.
            new PromptedCampaigns(_db).DownloadCampInfo(false, 0);
            Assert.Equal(new[] { "11", "12" }, Rows("select campaignId from plans order by campaignId"));
            // Disposed here so the second Start serves data without the check code; the new
            // fixture is disposed in Dispose.
            _web.Dispose();

            Start();
            CampaignDownloader campaigns = new CampaignDownloader(null, null, _db, SysConfig.Proxy);

            // Today's real-time figures: only for the campaigns of type 0. Each request goes out once.
            campaigns.DownloadCampInfo(true, 0);
            // Campaign 12 is type 1, so today's report for it (impression 7) is not taken and its
            // figures stay null.
            Assert.Equal(new[] { "11|日常|1|" + Day(0) + "|10|1|50", "12|活动|1||||" },
                Rows("select campaignId, title, onlineState, thedate, impression, click, cost from plans order by campaignId"));
            string[] sent = File.ReadAllLines(_web.LogFile);
            Assert.Equal(sent.Distinct(), sent);

            // Two days: the day before yesterday through yesterday, for every campaign.
            campaigns.DownloadCampInfo(true, 2);
            // Days 1 and 2 of campaign 11 add up: 100+200=300 impressions, 4+5=9 clicks,
            // 200+300=500 cost; day 3's 1000 and today's 10 fall outside. Campaign 12 has no
            // report then and gets zeros, dated yesterday.
            Assert.Equal(new[] { "11|" + Day(1) + "|300|9|500", "12|" + Day(1) + "|0|0|0" },
                Rows("select campaignId, thedate, impression, click, cost from plans order by campaignId"));
        }

        [Fact]
        public void DownloadAdGroups_PagesThroughTheStateAsked_StoringDetailCategoryAndReport()
        {
            // 21 running ad groups in campaign 11: two pages of 20.
            Start(d =>
            {
                for (int i = 0; i < 20; i++)
                    ((JArray)d["adgroups"]).Add(new JObject { ["campaignId"] = 11, ["adGroupId"] = 100 + i, ["title"] = "款" + i, ["onlineState"] = "1" });
            });
            AdGroupDownloader adGroups = new AdGroupDownloader(null, null, _db, SysConfig.Proxy);

            // State '1' with two days back: ad group 22, paused, is never stored.
            adGroups.DownloadAdGroups("11", "", "1", 2, true, true);
            // 21 rows with 21 distinct ids: both pages were stored, and no ad group twice.
            Assert.Equal(new[] { "21|21" }, Rows("select count(*), count(distinct adGroupId) from adgroups where campaignId = 11 and onlineState = '1'"));
            Assert.Empty(Rows("select 1 from adgroups where adGroupId = 22"));
            Assert.Equal(new[] { "21|衬衫|300|9|500" }, Rows("select adGroupId, title, impression, click, cost from adgroups where adGroupId = 21"));
            // frmAdGroupCrowdAdd reads the first category and its path from the detail.
            Assert.Equal(new[] { "16 162104|女装 > 衬衫" }, Rows("select categoryId, categoryName from AdGroupDetail where adGroupId = 21"));
            // Every one of the 21 stored ad groups has a detail row, the 20 added without a
            // category too.
            Assert.Equal(new[] { "21" }, Rows("select count(*) from AdGroupDetail"));

            adGroups.DownloadAdGroups("11", "", "1", 0, true, true);
            // With 0 days the figures become today's 10|1|50, replacing the 300|9|500 above rather
            // than adding to it.
            Assert.Equal(new[] { "21|10|1|50" }, Rows("select adGroupId, impression, click, cost from adgroups where adGroupId = 21"));
        }

        [Fact]
        public void DownloadAdGroupTargeting_ReplacesTheAdGroupsRowsAndAddsTheReport()
        {
            Start();
            // A crowd no longer on the console goes.
            _db.ExecuteNonQuery("insert into AdgroupTargeting(campaignId, adgroupId, id) values (11, 21, 39)");

            Targetings(_db).DownloadAdGroupTargeting(11, 21, true, 2);
            // Two days back: crowd 41 gets day 1's 100|4|200, crowd 42 day 2's 200|5|300, and row
            // 39 is gone.
            Assert.Equal(new[] { "31|41|女 25-29岁|1|130|100|4|200", "32|42|雨|0|150|200|5|300" }, Rows(TargetingSql));

            Targetings(_db).DownloadAdGroupTargeting(11, 21, true, 0);
            // Crowd 42 has no figures today, so it gets zeros here, not the empty fields campaign
            // 12 got.
            Assert.Equal(new[] { "31|41|女 25-29岁|1|130|10|1|50", "32|42|雨|0|150|0|0|0" }, Rows(TargetingSql));
        }

        [Fact]
        public void UpdateAdgroupTargeting_StartsPausesAndRepricesOnTheConsole()
        {
            Start();
            AdGroupTargetingDownloader targetings = Targetings(_db);

            // The last argument sets the state: 0 pauses 31 and 1 starts 32; the discount call
            // then sets 31 to 145.
            Assert.True(targetings.updateAdgroupTargeting(11, 21, "101001005", new List<long> { 31 }, 0));
            Assert.True(targetings.updateAdgroupTargeting(11, 21, "101001005", new List<long> { 32 }, 1));
            Assert.True(targetings.updateAdgroupTargetingDiscount(11, 21, "101001005", new List<KeyValuePair<long, int>> { new KeyValuePair<long, int>(31, 145) }));
            // The window changes its row only when the console took the change.
            Assert.False(targetings.updateAdgroupTargeting(11, 21, "101001005", new List<long> { 99 }, 1));

            targetings.DownloadAdGroupTargeting(11, 21, false, 0);
            // isDefaultPrice stays 0 after the reprice.
            Assert.Equal(new[] { "31|0|145|0", "32|1|150|0" }, Rows("select id, onlineStatus, discount, isDefaultPrice from AdgroupTargeting order by id"));
        }

        [Fact]
        public void DeleteAdgroupTargeting_RemovesTheCrowdThereAndHere()
        {
            Start();
            AdGroupTargetingDownloader targetings = Targetings(_db);
            targetings.DownloadAdGroupTargeting(11, 21, false, 0);

            // The local row goes at once, before any new download; the second download shows the
            // console dropped it too.
            Assert.True(targetings.deleteAdgroupTargeting(11, 21, "101001005", new List<long> { 31 }));
            Assert.Equal(new[] { "32" }, Rows("select id from AdgroupTargeting"));

            targetings.DownloadAdGroupTargeting(11, 21, false, 0);
            Assert.Equal(new[] { "32" }, Rows("select id from AdgroupTargeting"));
        }

        [Fact]
        public void GetTemplate_GivesTheCategorysTemplatesWithTheirDimensionsAndTags()
        {
            Start();
            AdGroupCrowdTemplateDownloader templates = new AdGroupCrowdTemplateDownloader(null, null, _db, SysConfig.Proxy);

            AdGroupCrowdTemplate t = Assert.Single(templates.GetTemplate("16"));
            Assert.Equal("101 自定义人群 TAGGROUP", t.id + " " + t.name + " " + t.type);
            // Options print as optionGroupId:tagId:tagName, in the fixture's order.
            Assert.Equal(new[] { "11 性别 True 1101:10011:男 1101:10012:女", "12 年龄 False 1201:10022:25-29岁" },
                t.dimDTOs.Select(d => d.id + " " + d.name + " " + d.singleSelect + " " + string.Join(" ", d.tagOptions.Select(o => o.optionGroupId + ":" + o.tagId + ":" + o.tagName))));
            // A category with no templates gives an empty list, not null, since Assert.Empty
            // rejects null.
            Assert.Empty(templates.GetTemplate("99"));
        }

        static AdGroupCrowdTagExt Tag(string dimId, string tagId, string tagName)
        {
            // optionGroupId is dimId plus '01', matching the fixture's 1101 and 1201, and every
            // tag belongs to template 101.
            return new AdGroupCrowdTagExt { templateId = "101", dimId = dimId, optionGroupId = dimId + "01", tagId = tagId, tagName = tagName };
        }

        [Fact]
        public void AddCrowdAndAddBatch_AddOneCrowdOfAllTagsOrOnePerTag()
        {
            Start();
            AdGroupTargetingDownloader targetings = Targetings(_db);
            List<AdGroupTargetingInfo> added;

            // One crowd of both tags gets the next ids, 33 for the targeting and 43 for the crowd,
            // priced 120.
            Assert.True(targetings.AddCrowd(11, 21, "101001005", 1, 101, "16", "男 25-29岁", 0, 120,
                new List<AdGroupCrowdTag> { Tag("11", "10011", "男"), Tag("12", "10022", "25-29岁") }, out added));
            Assert.Equal("33 男 25-29岁 120", string.Join(",", added.Select(a => a.id + " " + a.name + " " + a.discount)));

            // AddBatch makes one crowd per tag, 34 and 35, each named by its tag and priced 110.
            Assert.True(targetings.AddBatch(11, 21, "101001005", 1, 0, 110,
                new List<AdGroupCrowdTagExt> { Tag("11", "10011", "男"), Tag("11", "10012", "女") }, out added));
            Assert.Equal(new[] { "34 男", "35 女" }, added.Select(a => a.id + " " + a.name));

            // A tag the template lacks is refused, and nothing is added.
            Assert.False(targetings.AddCrowd(11, 21, "101001005", 1, 101, "16", "?", 0, 120, new List<AdGroupCrowdTag> { Tag("11", "1", "?") }, out added));

            targetings.DownloadAdGroupTargeting(11, 21, false, 0);
            // Only five rows after the download, so the refused call added nothing.
            Assert.Equal(new[] { "31|41|女 25-29岁|130|101", "32|42|雨|150|102", "33|43|男 25-29岁|120|101", "34|44|男|110|101", "35|45|女|110|101" },
                Rows("select id, crowd_id, name, discount, templateId from AdgroupTargeting order by id"));
            // The category '16' passed to AddCrowd is kept as the firstCat of its extParam.
            Assert.Equal(new[] { "{\"firstCat\":\"16\"}" }, Rows("select extParam from AdgroupTargeting where id = 33"));
        }

        [Fact]
        public void PipeHelper_GivesTheCompanionsSession_AndNothingWithoutIt()
        {
            // The data file exists but no companion runs yet, so both calls find nothing: an empty
            // cookie collection and a null user.
            Write(null);
            PipeHelper pipe = new PipeHelper();
            Assert.Empty(pipe.GetCookie());
            Assert.Null(pipe.GetUserInfo());

            _companion = WebServerFixture.StartCompanion(_dataFile);
            Assert.Equal("sid=s1; _tb_token_=tk", CookieHelper.GetHeaderString(pipe.GetCookie()));
            LoginUserInfo user = pipe.GetUserInfo();
            Assert.Equal(new[] { "9", "60", "小店", "tk", "1" }, new[] { user.OperId, user.CustId, user.NickName, user.Token, user.LoginType });

            // Each call closes its connection (what is left to the collector is let go first).
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Counts this process's open file descriptors through Linux's /proc, so this check
            // needs Linux.
            int open = Directory.GetFiles("/proc/self/fd").Length;
            pipe.GetCookie();
            pipe.GetUserInfo();
            Assert.Equal(open, Directory.GetFiles("/proc/self/fd").Length);
        }

        // The targeting download with the user's answer to the check-code dialog.
        class Prompted : AdGroupTargetingDownloader
        {
            internal string Code;

            internal Prompted(DbHelper db) : base(null, null, db, SysConfig.Proxy)
            {
            }

            /// <summary>
            /// Returns whatever Code holds whenever the downloader asks for the check code, so a
            /// test can give a wrong answer and then the right one.
            /// </summary>
            protected override string AskCheckCode(string url)
            {
                return Code;
            }
        }

        class PromptedCampaigns : CampaignDownloader
        {
            internal PromptedCampaigns(DbHelper db) : base(null, null, db, SysConfig.Proxy)
            {
            }

            protected override string AskCheckCode(string url)
            {
                return "k7";
            }
        }

        [Fact]
        public void ProcessCheckCodeAndLogin_PassesTheCheckCodeAndLogsInAgain_SoTheJobGoesOn()
        {
            Start(d => d["session"]["checkCode"] = "k7");
            Prompted job = new Prompted(_db);

            // 701: a wrong code leaves the prompt and the job stores nothing; the right one lets the request through.
            job.Code = "x";
            job.DownloadAdGroupTargeting(11, 21, false, 0);
            Assert.Empty(Rows("select id from AdgroupTargeting"));
            job.Code = "k7";
            job.DownloadAdGroupTargeting(11, 21, false, 0);
            Assert.Equal(new[] { "31", "32" }, Rows("select id from AdgroupTargeting order by id"));

            // A plain answer is left to the caller.
            Assert.False(job.ProcessCheckCodeAndLogin("{\"code\":\"200\",\"result\":[]}", "http://subway.simba.taobao.com/"));

            // 601 (the session's cookies lost): fresh ones come from the companion; without it the job keeps the rows it had.
            P4pCookieManager.ClearCookies();
            _db.ExecuteNonQuery("update AdgroupTargeting set name = 'kept'");
            job.DownloadAdGroupTargeting(11, 21, false, 0);
            // The failed download leaves the old rows untouched instead of clearing them.
            Assert.Equal(new[] { "kept", "kept" }, Rows("select name from AdgroupTargeting order by id"));
            _companion = WebServerFixture.StartCompanion(_dataFile);
            job.DownloadAdGroupTargeting(11, 21, false, 0);
            Assert.Equal(new[] { "31", "32" }, Rows("select id from AdgroupTargeting order by id"));
        }
    }
}
