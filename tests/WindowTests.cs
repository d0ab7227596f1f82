/*
 * Drives the program's windows end to end against the ad console served by WebServerFixture. Each
 * test opens a Session, which serves the console data, points proxy.ini at the server, resets the
 * global login and cookies, and shows frmMain for a fresh nickname. Tests seed that user's
 * database with SQL, click buttons through reflection on private fields, and pump messages while
 * worker threads run. They then check the local rows and, through Remote, the server's state.
 * GlobalVariables, the cookie manager and the proxy file are process-wide, so each Session
 * overwrites them before creating its window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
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
using Newtonsoft.Json.Linq;
using Xunit;

namespace FentaZa.Tests
{
    /// <summary>
    /// The windows as the program joins them: the main window of a logged-in user (its own database
    /// file), the tool windows opened from its buttons, against the ad console's stand-in.
    /// </summary>
    public class WindowTests
    {
        // The ad console's data: two campaigns, an ad group in each, three crowd targetings.
        const string Data = @"{'session':{'cookie':'cookie2=c2; _tb_token_=tk','user':{'nickName':'shop','token':'tk','loginType':'1'}},
'campaigns':[{'campaignId':11,'title':'日常推广','onlineState':'1'},{'campaignId':12,'title':'新品推广','onlineState':'1'}],
'adgroups':[{'campaignId':11,'adGroupId':21,'title':'碎花连衣裙','onlineState':'1','categoryId':'16 50010850','catPathNames':['女装','连衣裙']},
 {'campaignId':12,'adGroupId':22,'title':'补水面膜','onlineState':'1','categoryId':'1801 121484013','catPathNames':['美妆','面膜']}],
'targetings':[{'campaignId':11,'adgroupId':21,'id':31,'onlineStatus':'1','discount':'130','crowdDTO':{'id':41,'name':'女 25-29岁'}},
 {'campaignId':11,'adgroupId':21,'id':32,'onlineStatus':'0','discount':'150','crowdDTO':{'id':42,'name':'收藏访客'}},
 {'campaignId':12,'adgroupId':22,'id':33,'onlineStatus':'1','discount':'120','crowdDTO':{'id':43,'name':'雨'}}]}";

        // The same in the local database, as the downloads store it (and a crowd the console doesn't know).
        const string Local = @"insert into plans(campaignId,title) values(11,'日常推广'),(12,'新品推广');
insert into adgroups(campaignId,adGroupId,title) values(11,21,'碎花连衣裙'),(12,22,'补水面膜');
insert into AdGroupDetail(campaignId,adGroupId,categoryId,categoryName) values(11,21,'16 50010850','女装 > 连衣裙'),(11,21,'99 1','其他'),(12,22,'1801 121484013','美妆 > 面膜');
insert into AdgroupTargeting(campaignId,adgroupId,id,name,onlineStatus,discount) values(11,21,31,'女 25-29岁','1','130'),(11,21,32,'收藏访客','0','150'),(12,22,33,'雨','1','120'),(12,22,34,'旧人群','0','110');";

        /// <summary>
        /// Non-public instance members, used to reach the windows' controls, worker threads and
        /// DeleteCrowd.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a field by its declared name; if the name does not exist, GetField returns null
        /// and the call fails with a NullReferenceException.
        /// </summary>
        static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Private).GetValue(o);
        }

        static void Click(Form f, string button)
        {
            // PerformClick runs the handler at once; DoEvents then handles the messages it posted.
            Get<Button>(f, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Waits for a window's worker thread, letting the window handle the calls it makes.</summary>
        static void Await(Form f, string threadField)
        {
            // The thread is read from the field when Await is called. If the field still holds a
            // finished thread from an earlier action, Await returns at once, as the empty-premium
            // step relies on.
            Thread t = Get<Thread>(f, threadField);
            DateTime end = DateTime.Now.AddSeconds(60);
            // The test thread pumps messages instead of joining, because a worker calling Invoke
            // waits on this thread and a join would deadlock. The 60-second limit fails the test
            // rather than letting it hang.
            while (t.IsAlive)
            {
                Assert.True(DateTime.Now < end, threadField + " did not end");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One more pass handles messages posted just before the worker ended.
            Application.DoEvents();
        }

        static DataGridView Grid(Form f)
        {
            return Get<DataGridView>(f, "dataGridView1");
        }

        /// <summary>The texts a grid shows in the column bound to a property.</summary>
        static string[] Shown(Form f, string property)
        {
            DataGridView grid = Grid(f);
            // Exactly one column must be bound to the property, or Single throws.
            DataGridViewColumn col = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == property);
            // FormattedValue is the text the grid displays; Convert.ToString turns a null into "",
            // as for the ad group without a category.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col.Index].FormattedValue)).ToArray();
        }

        static void Tick<T>(Form f, Func<T, bool> which) where T : class
        {
            foreach (DataGridViewRow r in Grid(f).Rows)
            {
                if (which((T)r.DataBoundItem))
                {
                    // Column 0 is taken to be the tick column, and rows that don't match are not
                    // touched.
                    r.Cells[0].Value = true;
                }
            }
        }

        static Dictionary<long, DataRow> LocalCrowds(Session s)
        {
            // Keyed by targeting id read as long; a duplicate id would make ToDictionary throw.
            return s.Db.QueryResult("select * from AdgroupTargeting").Rows.Cast<DataRow>().ToDictionary(r => (long)r["id"]);
        }

        /// <summary>
        /// A logged-in user (a new nickname, so a new database file) whose proxy.ini points at the
        /// stand-in, and the main window, shown.
        /// </summary>
        sealed class Session : IDisposable
        {
            /// <summary>
            /// Temp file holding the console data the server answers from.
            /// </summary>
            readonly string _data = Path.GetTempFileName();
            readonly WebServerFixture _web;
            /// <summary>
            /// Eight random hex digits give a nickname no earlier run used, so frmMain creates a
            /// new database file named after it, as the first test checks.
            /// </summary>
            public readonly string Nick = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            public frmMain Main;

            public Session()
            {
                File.WriteAllText(_data, Data);
                _web = new WebServerFixture(_data);
                // The proxy setting names the fixture's port, so the program's requests reach the
                // console server.
                File.WriteAllText(GlobalVariables.ProxyFilePath, "[Network]\nProxyIP=127.0.0.1\nProxyPort=" + _web.Port + "\n");
                GlobalVariables.LoginUser = new LoginUserInfo { NickName = Nick, Token = "tk", LoginType = "1" };
                GlobalVariables.WaitMilliseconds = 0;
                // Cleared first so cookies from an earlier session don't carry over, then set to
                // the session cookie the console data declares.
                P4pCookieManager.ClearCookies();
                P4pCookieManager.SetCookie(CookieHelper.ParseCookies("cookie2=c2; _tb_token_=tk"));
                Main = new frmMain();
                Main.Show();
                Application.DoEvents();
            }

            /// <summary>
            /// Both are read from the current Main, so after a test replaces Main they follow the
            /// reopened window.
            /// </summary>
            public string DbFile { get { return Get<string>(Main, "_dbFile"); } }

            public DbHelper Db { get { return Get<DbHelper>(Main, "_db"); } }

            /// <summary>Clicks the main window's button and gives the window it opened.</summary>
            public T Open<T>(string button) where T : Form
            {
                Click(Main, button);
                // On after the window's Load: its workers may touch its controls only through Invoke.
                Control.CheckForIllegalCrossThreadCalls = true;
                // Single requires exactly one open window of that type owned by Main.
                return Main.OwnedForms.OfType<T>().Single();
            }

            /// <summary>The ad group's crowd targetings as the stand-in has them now.</summary>
            public JToken[] Remote(long adgroupId)
            {
                CookieCollection cookies = CookieHelper.ParseCookies("cookie2=c2; _tb_token_=tk");
                // Posts straight to the console URL through the fixture's proxy with the session
                // cookie and token, bypassing the windows, so the check sees the console's state
                // rather than the local database.
                string text = new Downloader().PostData("https://subway.simba.taobao.com/adgroupTargeting/findAdgroupTargetingList.htm?adgroupId=" + adgroupId,
                    Encoding.UTF8, cookies, "token=tk", _web.Proxy);
                // The targetings are the array under "result".
                return JObject.Parse(text)["result"].ToArray();
            }

            public void Dispose()
            {
                // The database file name is taken while Main still exists, and the file is deleted
                // last, after the window is closed.
                string file = DbFile;
                Main.Close();
                _web.Dispose();
                File.Delete(_data);
                File.Delete(GlobalVariables.ProxyFilePath);
                File.Delete(file);
            }
        }

        [Fact]
        public void MainWindow_CreatesThenReopensTheUsersDatabase_AndOpensEachToolWindow()
        {
            using (Session s = new Session())
            {
                Assert.True(File.Exists(s.DbFile));
                Assert.EndsWith(s.Nick + ".db", s.DbFile);
                Assert.Contains(s.Nick, s.Main.Text);
                // An older minor version: reopened, the file keeps its rows and is brought up to date.
                s.Db.ExecuteNonQuery(Local + "update sysinfo set value = '1.0' where key = 'dbversion';");
                s.Main.Close();

                // A new frmMain for the same login opens the same nickname's file again.
                s.Main = new frmMain();
                s.Main.Show();
                // Both plans inserted from Local survive the reopen.
                Assert.Equal(2, s.Db.QueryResult("select * from plans").Rows.Count);
                Assert.Equal(P4pDefine.DbVersion, s.Db.ExecuteScalar("select value from sysinfo where key = 'dbversion'"));

                // Each button must open exactly one window of its type.
                s.Open<frmDownloadAll>("btnDownloadAll");
                s.Open<frmDownloadCrowds>("btnDownloadCrowds");
                s.Open<frmAdGroupCrowdAdd>("btnCrowdAdd");
                s.Open<frmAdGroupCrowdManage>("btnCrowdManage");
            }
        }

        [Fact]
        public void DownloadAll_FillsPlansAdgroupsAndTheirCrowdTargetings()
        {
            using (Session s = new Session())
            {
                frmDownloadAll f = s.Open<frmDownloadAll>("btnDownloadAll");
                Click(f, "btnStart");
                // Waiting on the download worker also lets its Invoke calls update lblMsg before
                // it is read.
                Await(f, "_thread");

                Assert.Equal("下载完成！", Get<Label>(f, "lblMsg").Text);
                Assert.Equal(new[] { "日常推广", "新品推广" }, s.Db.QueryResult("select title from plans order by campaignId").Rows.Cast<DataRow>().Select(r => r[0]));
                Assert.Equal(new[] { "碎花连衣裙", "补水面膜" }, s.Db.QueryResult("select title from adgroups order by adGroupId").Rows.Cast<DataRow>().Select(r => r[0]));
                Dictionary<long, DataRow> crowds = LocalCrowds(s);
                Assert.Equal(new long[] { 31, 32, 33 }, crowds.Keys.OrderBy(k => k));
                // Crowd 32 is stored with its ad group, name, paused status and discount exactly
                // as the console has them.
                Assert.Equal(new object[] { 21L, "收藏访客", "0", "150" }, new[] { "adgroupId", "name", "onlineStatus", "discount" }.Select(c => crowds[32][c]));
            }
        }

        [Fact]
        public void DownloadCrowds_DownloadsOnlyTheTickedAdGroupsCrowds()
        {
            using (Session s = new Session())
            {
                // Local targetings are removed first, so only what this download writes is
                // present.
                s.Db.ExecuteNonQuery(Local + "delete from AdgroupTargeting;");
                frmDownloadCrowds f = s.Open<frmDownloadCrowds>("btnDownloadCrowds");
                Tick<adgroupsExt>(f, a => a.adGroupId == 22);
                Click(f, "btnDownload");
                Await(f, "_thread");

                // The download button is enabled again once the worker ends.
                Assert.True(Get<Button>(f, "btnDownload").Enabled);
                // Only ad group 22 was ticked, so only its targeting 33 arrives.
                Assert.Equal(new long[] { 33 }, LocalCrowds(s).Keys);
                Assert.Equal("雨", LocalCrowds(s)[33]["name"]);
            }
        }

        [Fact]
        public void CrowdManage_StartsPausesRepricesAndDeletesTheTickedCrowds_OnTheConsoleAndLocally()
        {
            using (Session s = new Session())
            {
                s.Db.ExecuteNonQuery(Local);
                frmAdGroupCrowdManage f = s.Open<frmAdGroupCrowdManage>("btnCrowdManage");

                // Each action has its own worker field: _thread1 start, _thread2 pause, _thread3
                // price, _threadDelete delete.
                Tick<AdgroupTargetingExt>(f, t => t.id == 32);
                Click(f, "btnStart");
                Await(f, "_thread1");
                Assert.Equal("1", LocalCrowds(s)[32]["onlineStatus"]);

                Tick<AdgroupTargetingExt>(f, t => t.id == 31);
                Click(f, "btnStop");
                Await(f, "_thread2");
                Assert.Equal("0", LocalCrowds(s)[31]["onlineStatus"]);

                Tick<AdgroupTargetingExt>(f, t => t.id == 33);
                Get<TextBox>(f, "txtPrice").Text = "45";
                Click(f, "btnModifyPrice");
                Await(f, "_thread3");
                // The premium 45 is added to the discount 120, giving 145.
                Assert.Equal("145", LocalCrowds(s)[33]["discount"]);
                // A premium that is not a whole number starts nothing; the button stays usable.
                Get<TextBox>(f, "txtPrice").Text = "";
                Click(f, "btnModifyPrice");
                Await(f, "_thread3");
                Assert.True(Get<Button>(f, "btnModifyPrice").Enabled);

                // The delete starts behind a confirmation box: its work is started as the Yes button does.
                Tick<AdgroupTargetingExt>(f, t => t.id == 32);
                // Invoking the private DeleteCrowd on a thread stored in _threadDelete skips the
                // box while still letting Await find the thread.
                Thread delete = new Thread(() => f.GetType().GetMethod("DeleteCrowd", Private).Invoke(f, null));
                f.GetType().GetField("_threadDelete", Private).SetValue(f, delete);
                delete.Start();
                Await(f, "_threadDelete");

                // 32 is gone locally; 34, unknown to the console, stays.
                Assert.Equal(new long[] { 31, 33, 34 }, LocalCrowds(s).Keys.OrderBy(k => k));
                // On the console, ad group 21 keeps only 31, paused with discount 130, and ad
                // group 22's crowd carries the new discount.
                Assert.Equal(new[] { "31:0:130" }, s.Remote(21).Select(t => t["id"] + ":" + t["onlineStatus"] + ":" + t["discount"]));
                Assert.Equal("145", (string)s.Remote(22).Single()["discount"]);
            }
        }

        [Fact]
        public void CrowdManage_ACrowdTheConsoleRefusesKeepsItsLocalState()
        {
            using (Session s = new Session())
            {
                s.Db.ExecuteNonQuery(Local);
                frmAdGroupCrowdManage f = s.Open<frmAdGroupCrowdManage>("btnCrowdManage");
                // 34 exists only locally, so the console refuses it: it stays paused, while 32,
                // ticked with it, still starts.
                Tick<AdgroupTargetingExt>(f, t => t.id == 32 || t.id == 34);
                Click(f, "btnStart");
                Await(f, "_thread1");

                Assert.Equal("1", LocalCrowds(s)[32]["onlineStatus"]);
                Assert.Equal("0", LocalCrowds(s)[34]["onlineStatus"]);
            }
        }

        [Fact]
        public void QueryFilters_OfTheThreeLists_MatchPartsOfPlanAdGroupAndCrowdNames()
        {
            using (Session s = new Session())
            {
                s.Db.ExecuteNonQuery(Local);
                // Three windows are open at once, and each query acts only on its own window's
                // grid.
                Form crowds = s.Open<frmDownloadCrowds>("btnDownloadCrowds"), add = s.Open<frmAdGroupCrowdAdd>("btnCrowdAdd"),
                    manage = s.Open<frmAdGroupCrowdManage>("btnCrowdManage");
                Assert.Equal(new[] { "碎花连衣裙", "补水面膜" }, Shown(crowds, "title"));

                // Filters match parts of names, e.g. "新品" within the campaign title "新品推广".
                Get<TextBox>(crowds, "txtCamp").Text = "新品";
                Click(crowds, "btnQuery");
                Get<TextBox>(add, "txtAdGroupName").Text = "连衣";
                Click(add, "btnQuery");
                Get<TextBox>(manage, "txtCamp").Text = "日常";
                Get<TextBox>(manage, "txtName").Text = "访客";
                Click(manage, "btnQuery");

                Assert.Equal(new[] { "补水面膜" }, Shown(crowds, "title"));
                Assert.Equal(new[] { "碎花连衣裙" }, Shown(add, "title"));
                Assert.Equal(new[] { "收藏访客" }, Shown(manage, "name"));

                Get<TextBox>(manage, "txtName").Text = "";
                // The campaign filter "日常" is still set and the 面膜 ad group belongs to campaign
                // 12, so the combined filters match nothing.
                Get<TextBox>(manage, "txtAdGroupName").Text = "面膜";
                Click(manage, "btnQuery");
                Assert.Empty(Shown(manage, "name"));
            }
        }

        [Fact]
        public void ColumnEditor_AppliesTheColumnsMovedAndTickedInFrmSetColumn()
        {
            using (Session s = new Session())
            {
                frmDownloadCrowds f = s.Open<frmDownloadCrowds>("btnDownloadCrowds");
                DataGridViewColumnCollection cols = Grid(f).Columns;
                // By default cpc is hidden and placed after cost.
                Assert.False(cols["cpc"].Visible);
                Assert.True(cols["cpc"].DisplayIndex > cols["cost"].DisplayIndex);

                // The dialog is modal: it is worked once it shows.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                // Clicking btnMore blocks inside the modal dialog, so this timer, run by the
                // dialog's message loop, polls every 50 ms until the dialog exists.
                timer.Tick += (o, e) =>
                {
                    frmSetColumn dlg = Application.OpenForms.OfType<frmSetColumn>().FirstOrDefault();
                    if (dlg == null) return;
                    // Stopped first so later ticks can't work the dialog again while it closes.
                    timer.Stop();
                    CheckedListBox list = Get<CheckedListBox>(dlg, "lstColumns");
                    // The item is selected before btnUp, which moves the selected column one place
                    // up; the item unticked next is the one the grid names Column11.
                    list.SelectedIndex = list.Items.IndexOf("平均点击花费");
                    list.SetItemChecked(list.SelectedIndex, true);
                    list.SetItemChecked(list.Items.IndexOf("计划"), false);
                    Click(dlg, "btnUp");
                    Click(dlg, "btnOK");
                };
                timer.Start();
                Click(f, "btnMore");

                Assert.True(cols["cpc"].Visible);
                Assert.False(cols["Column11"].Visible);
                // One move up places cpc directly before cost.
                Assert.Equal(cols["cost"].DisplayIndex - 1, cols["cpc"].DisplayIndex);
            }
        }

        [Fact]
        public void CrowdAdd_ListsTheAdGroupsWithTheirFirstCategory()
        {
            using (Session s = new Session())
            {
                // Ad group 23 has no AdGroupDetail row, while 21 has two.
                s.Db.ExecuteNonQuery(Local + "insert into adgroups(campaignId,adGroupId,title) values(12,23,'无类目');");
                frmAdGroupCrowdAdd f = s.Open<frmAdGroupCrowdAdd>("btnCrowdAdd");

                // Ad group 21 shows only its first category row, not '其他', and 23 shows an empty
                // name.
                Assert.Equal(new[] { "女装 > 连衣裙", "美妆 > 面膜", "" }, Shown(f, "categoryName"));
                // firstCatId is the part of categoryId before the space, "16" from "16 50010850",
                // and null when there is no category.
                Assert.Equal(new[] { "16", "1801", null }, Grid(f).Rows.Cast<DataGridViewRow>().Select(r => ((adgroupsExt)r.DataBoundItem).firstCatId));
            }
        }
    }
}
