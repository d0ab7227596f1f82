/*
 * Drives the crowd-adding form end to end. Each test builds the form over two ad groups, ticks tag
 * boxes, sets a price and a name, clicks Add and waits for its worker. It then checks the status
 * strip and compares what the local web server returns for each ad group with the AdgroupTargeting
 * rows in the database. The constructor writes Data to a temp file for WebServerFixture, points
 * the program's proxy file at that server's port and sets the login user and cookies, so every
 * request the form sends reaches that server. As the tests use them, mode 1 picks template 101,
 * mode 2 picks 102 and mode 0 picks 103.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.DbEntities;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Forms;
using FentaZa.Taobao.p4pCrowd.Properties;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FentaZa.Tests
{
    /// <summary>
    /// frmAdGroupCrowdAdd2, shown under Xvfb, against the web stand-in answering the ad console from
    /// data written here: two ad groups of category 16, which has the three kinds of template, and a
    /// category 50 with the custom one only.
    /// </summary>
    public class CrowdAddTests : IDisposable
    {
        /// <summary>
        /// Builds one template dimension in single-quoted JSON, which Data turns into double quotes
        /// at the end. Tag ids are the dimension id followed by the 1-based position, so Dim("2",
        /// …) gives tags 21, 22 and 23 in option group 20. maxSelectSize is written as a quoted
        /// string.
        /// </summary>
        static string Dim(string id, string name, bool single, int max, params string[] tags)
        {
            return "{'id':'" + id + "','name':'" + name + "','singleSelect':" + (single ? "true" : "false") + ",'maxSelectSize':'" + max + "','tagOptions':[" +
                string.Join(",", tags.Select((t, i) => "{'dimId':'" + id + "','optionGroupId':'" + id + "0','tagId':'" + id + (i + 1) + "','tagName':'" + t + "'}")) + "]}";
        }

        /// <summary>
        /// Wraps dimensions into one TAGGROUP template; its id is what the tests later read back as
        /// crowdDTO.templateId.
        /// </summary>
        static string Template(string id, string name, params string[] dims)
        {
            return "{'id':'" + id + "','name':'" + name + "','type':'TAGGROUP','dimDTOs':[" + string.Join(",", dims) + "]}";
        }

        /// <summary>
        /// Every single quote is replaced by a double quote at the end, so no name or tag here may
        /// itself contain one. The session cookie and token match what the constructor sets, and
        /// targetings start empty. Templates are keyed by first category id: "16" has 101, 102 and
        /// 103, and "50" has only 501.
        /// </summary>
        static readonly string Data = ("{'session':{'cookie':'sid=s1; t=t1','user':{'nickName':'店','token':'tk','custId':'9'}}," +
            "'campaigns':[{'campaignId':1,'title':'计划'}],'adgroups':[{'campaignId':1,'adGroupId':11,'title':'甲'},{'campaignId':1,'adGroupId':12,'title':'乙'}]," +
            "'targetings':[],'templates':{'16':[" +
            Template("101", "自定义人群", Dim("1", "性别", true, 1, "男", "女"), Dim("2", "年龄", false, 2, "18-24岁", "25-29岁", "30-34岁")) + "," +
            Template("102", "天气人群", Dim("3", "天气", false, 4, "晴", "雨", "雪")) + "," +
            Template("103", "优质访客人群", Dim("4", "优质访客", false, 3, "收藏过", "加购过")) + "]," +
            "'50':[" + Template("501", "自定义人群", Dim("5", "性别", true, 1, "男", "女")) + "]}}").Replace('\'', '"');

        /// <summary>
        /// The temp file exists from construction and is deleted in Dispose.
        /// </summary>
        readonly string _dataFile = Path.GetTempFileName();
        readonly WebServerFixture _web;
        readonly DbHelper _db = new DbHelper(DataStructureHelper.LoadDataStructure(Resources.DbStructure));

        public CrowdAddTests()
        {
            File.WriteAllText(_dataFile, Data);
            // The server answers from the file just written, so that file must be in place before
            // the server starts.
            _web = new WebServerFixture(_dataFile);
            // As Program.Main and the proxy settings leave them.
            File.WriteAllText(GlobalVariables.ProxyFilePath, "[Network]\nProxyIP=127.0.0.1\nProxyPort=" + _web.Port + "\n");
            GlobalVariables.LoginUser = new LoginUserInfo { NickName = "店", Token = "tk" };
            P4pCookieManager.ClearCookies();
            P4pCookieManager.SetCookie(CookieHelper.ParseCookies("sid=s1; t=t1"));
            // With a one-second pause and two ad groups, Add takes at least a second, which the
            // custom-crowd test checks.
            GlobalVariables.WaitMilliseconds = 1000;
            // Each test gets fresh tables, so the final row count starts from zero.
            _db.InitDataBase();
        }

        public void Dispose()
        {
            _web.Dispose();
            _db.Dispose();
            // The proxy file path is global, so it is removed and the next test writes its own
            // port.
            File.Delete(GlobalVariables.ProxyFilePath);
            File.Delete(_dataFile);
        }

        Form Open(int mode, string catId = "16")
        {
            // Both ad groups share campaign 1 and the given first category, and that category
            // decides which templates the form is offered.
            List<adgroupsExt> list = new[] { 11L, 12L }.Select(id => new adgroupsExt { campaignId = 1, adGroupId = id, firstCatId = catId }).ToList();
            Form f = new frmAdGroupCrowdAdd2(_db, list, mode);
            f.Show();
            // Lets queued messages run, so work done on showing, such as the status set when a
            // template is missing, is in place before the test reads controls.
            Application.DoEvents();
            return f;
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            // Searches nested controls too; Single throws if the name is missing or used twice.
            return (T)f.Controls.Find(name, true).Single();
        }

        static void Tick(Form f, params string[] tags)
        {
            foreach (string tag in tags)
                Find<FlowLayoutPanel>(f, "panelTags").Controls.OfType<CheckBox>().Single(b => b.Text == tag).Checked = true;
        }

        static string Status(Form f)
        {
            // The form writes its messages into the first strip item.
            return Find<StatusStrip>(f, "statusStrip1").Items[0].Text;
        }

        // Clicks Add and waits for the worker (if one started), pumping the window's messages.
        static TimeSpan Add(Form f)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Find<Button>(f, "btnAdd").PerformClick();
            // Reads the private _thread field by reflection; when it is null, the wait loop is
            // skipped.
            Thread worker = (Thread)typeof(frmAdGroupCrowdAdd2).GetField("_thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            // Keeps handling window messages while the worker runs, for at most 60 seconds, so
            // status updates keep being processed.
            while (worker != null && worker.IsAlive && watch.Elapsed < TimeSpan.FromSeconds(60))
                Application.DoEvents();
            // A worker still alive after 60 seconds fails the test.
            Assert.False(worker != null && worker.IsAlive, "the worker did not end");
            return watch.Elapsed;
        }

        // The ad group's targetings as the stand-in's findAdgroupTargetingList gives them to the program's
        // downloader; the local AdgroupTargeting rows must be the same ones.
        List<JObject> Targetings(long adgroupId)
        {
            string text;
            // Uses the program's own downloader and proxy settings, so the check sees exactly what
            // the form's requests left on the server.
            new AdGroupTargetingDownloader(null, null, _db, SysConfig.Proxy).TryPost("https://subway.simba.taobao.com/adgroupTargeting/findAdgroupTargetingList.htm?adgroupId=" + adgroupId,
                "token=tk", Encoding.UTF8, out text);
            List<JObject> remote = ((JArray)JObject.Parse(text)["result"]).Children<JObject>().ToList();
            // Rows are ordered by id so they line up with the server's list.
            DataTable local = _db.QueryResult("select id, name, discount, isDefaultPrice, templateId, productId, bizType from AdgroupTargeting where adgroupId = " + adgroupId + " order by id");
            // Each side becomes one pipe-joined string per targeting; every local row must also
            // carry productId 101001005 and bizType 1.
            Assert.Equal(remote.Select(t => string.Join("|", t["id"], t["crowdDTO"]["name"], t["discount"], t["isDefaultPrice"], t["crowdDTO"]["templateId"], "101001005", "1")),
                local.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            return remote;
        }

        static string[] Tags(JObject t)
        {
            // tagList is a JSON array held as a string inside crowdDTO, so it is parsed a second
            // time.
            return JArray.Parse((string)t["crowdDTO"]["tagList"]).Select(tag => (string)tag["tagName"]).ToArray();
        }

        [Fact]
        public void CustomCrowd_AddsOneCrowdOfTheTickedTagsToEachAdGroup()
        {
            using (Form f = Open(1))
            {
                // 女 replaces 男 (single select); a third age is refused (at most 2).
                Tick(f, "男", "女", "18-24岁", "25-29岁", "30-34岁");
                Assert.Equal("年龄最多选 2 个", Status(f));
                Find<TextBox>(f, "txtPrice").Text = "30";
                Find<TextBox>(f, "txtName").Text = "年轻女性";

                // Two ad groups with WaitMilliseconds at 1000 must take at least one second in
                // total.
                Assert.True(Add(f) >= TimeSpan.FromMilliseconds(1000), "no pause between the ad groups");

                Assert.Equal("添加完成：2 个宝贝，新增人群 2 个，失败 0 个宝贝", Status(f));
                foreach (long id in new[] { 11L, 12L })
                {
                    JObject t = Targetings(id).Single();
                    // A price of 30 comes back as discount 130 with isDefaultPrice 0. extParam is
                    // itself a JSON string, and its firstCat is the category the form was opened
                    // with.
                    Assert.Equal(new object[] { "年轻女性", "101", 130, 0, "16" },
                        new object[] { (string)t["crowdDTO"]["name"], (string)t["crowdDTO"]["templateId"], (int)t["discount"], (int)t["isDefaultPrice"], (string)JObject.Parse((string)t["crowdDTO"]["extParam"])["firstCat"] });
                    // Of the sex tags only 女 remains, and of the ages only the first two.
                    Assert.Equal(new[] { "女", "18-24岁", "25-29岁" }, Tags(t));
                }
            }
        }

        [Theory]
        [InlineData(2, "102", true, "晴", "雪")]
        [InlineData(0, "103", false, "加购过")]
        public void WeatherAndQualityVisitors_AddOneCrowdPerTickedTagToEachAdGroup(int mode, string templateId, bool defaultPrice, params string[] tags)
        {
            using (Form f = Open(mode))
            {
                Tick(f, tags);
                Find<CheckBox>(f, "chkDefaultPrice").Checked = defaultPrice;
                Find<TextBox>(f, "txtPrice").Text = "50";

                Add(f);

                // One crowd per ticked tag per ad group: two tags give 2 × 2 = 4, and one tag
                // gives 2.
                Assert.Equal("添加完成：2 个宝贝，新增人群 " + 2 * tags.Length + " 个，失败 0 个宝贝", Status(f));
                foreach (long id in new[] { 11L, 12L })
                {
                    List<JObject> added = Targetings(id);
                    // Each crowd is named after its tag and holds only that tag, in the order
                    // ticked.
                    Assert.Equal(tags, added.Select(t => (string)t["crowdDTO"]["name"]));
                    Assert.Equal(tags.Select(tag => new[] { tag }), added.Select(Tags));
                    // A price of 50 without the default box gives discount 150; with the box
                    // ticked the discount is 100 and isDefaultPrice is 1.
                    Assert.All(added, t => Assert.Equal(new object[] { templateId, defaultPrice ? 1 : 0, defaultPrice ? 100 : 150 },
                        new object[] { (string)t["crowdDTO"]["templateId"], (int)t["isDefaultPrice"], (int)t["discount"] }));
                }
            }
        }

        [Fact]
        public void NothingTickedOrNoTemplateOfTheMode_SaysSoAndSendsNothing()
        {
            using (Form f = Open(0))
            {
                Add(f);
                // With nothing ticked, the form refuses at once.
                Assert.Equal("请勾选人群标签", Status(f));
            }
            using (Form f = Open(2, "50"))
            {
                // Category 50 has no weather template, and the form says so on opening, before any
                // click.
                Assert.Equal("该类目没有天气人群模板", Status(f));
                Add(f);
                Assert.Equal("该类目没有天气人群模板，不能添加", Status(f));
            }
            // Templates were still fetched, yet no add request reached the server and no row was
            // stored.
            Assert.Contains("getLayoutExt", File.ReadAllText(_web.LogFile));
            Assert.DoesNotContain("/adgroupTargeting/add", File.ReadAllText(_web.LogFile));
            Assert.Equal(0, _db.QueryResult("select * from AdgroupTargeting").Rows.Count);
        }
    }
}
