// Stands in for the marketplace's web sites and ad console, which can't be reached here.
// The ad console's API (hosts subway.simba.taobao.com and report.simba.taobao.com) is answered here, before the
// page files, from the --data file; without --data, or for a path not listed in Handlers, the page files answer.
// The data file (JSON; stubs/sample-data.json is one), each object with the fields the program's parsers read:
//   session     {cookie: "a=1; b=2", user: {operId, tbsellerType, custId, outsideNumID, oldToken, nickName, token,
//               operName, loginType}, checkCode: optional, asked for once (code 701) before anything is answered}
//   campaigns   [{campaignId, title, campaignType, onlineState, ...: the list's and the detail's fields}]
//   adgroups    [{campaignId, adGroupId, title, onlineState, categoryId: "16 1623", catPathNames: ["A", "B"], ...}]
//   targetings  [{campaignId, adgroupId, id, onlineStatus, isDefaultPrice, discount, ..., crowdDTO: {id, name, ...}}]
//   templates   {firstCatId: [{id, name, type, ..., dimDTOs: [{id, name, singleSelect, maxSelectSize,
//               tagOptions: [{dimId, optionGroupId, tagId, tagName}]}]}]}
//   reports     [{campaignid, adgroupid?, crowdid?, thedate: "yyyy-MM-dd" or daysAgo: 0 (today), 1, ...,
//               impression, click, cost (cents), directtransaction, ..., avgpos}]: a row counts toward each id it carries.
// Every answer is {code, result} or {code, msg}: 601 without the session's cookies or token, 701 while the check
// code is asked for, 400 for a request the data can't answer. Targeting changes live in memory until the server stops.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServer
{
    static partial class AdConsole
    {
        // The --data FILE, parsed; null without --data. Read and changed only under _lock.
        public static JToken Data;

        static readonly object _lock = new object();
        // The last check-code rid handed out, and whether session.checkCode has been answered.
        static int _rid;
        static bool _checkCodeAnswered;

        delegate JToken Handler(Request req);

        const string Subway = "subway.simba.taobao.com";
        static readonly Dictionary<string, Handler> Handlers = new Dictionary<string, Handler>
        {
            { Subway + "/bpenv/getLoginUserInfo.htm", req => Ok(User) },
            { Subway + "/sla/validateCheckcode.htm", ValidateCheckCode },
            { Subway + "/report/getReportToken.htm", ReportToken },
            { Subway + "/campaign/getCampaignList.htm", req => Ok(new JArray(Campaigns.Select(Primitives))) },
            { Subway + "/campaign/getCampaignDetailInfo.htm", req => Ok(new JArray(Campaigns.Select(Primitives))) },
            { Subway + "/adgroup/getPageAdGroupList.htm", AdGroupPage },
            { Subway + "/adgroup/getAdGroupWithCategory.htm", AdGroupWithCategory },
            { Subway + "/crowdTemplate/getLayoutExt.htm", req => Ok(Data["templates"]?[Param(req, "firstCat")] ?? new JArray()) },
            { Subway + "/adgroupTargeting/findAdgroupTargetingList.htm", req => Ok(new JArray(Targetings.Where(t => Is(t["adgroupId"], Param(req, "adgroupId"))))) },
            { Subway + "/adgroupTargeting/update.htm", UpdateTargetings },
            { Subway + "/adgroupTargeting/delete.htm", DeleteTargetings },
            { Subway + "/adgroupTargeting/add.htm", AddTargetings },
            { Subway + "/adgroupTargeting/addBatch.htm", AddTargetings },
            { Subway + "/report/commondList.htm", CommonList },
            { Subway + "/report/rptBpp4pCrowdSubwayList.htm", CrowdReport },
            { Subway + "/rtreport/rptBpp4pCrowdRealtimeSubwayList.htm", CrowdReport },
            { "report.simba.taobao.com/rpt/subway/rpt_bpp4p_campaign_subway_list", CampaignJsonpReport },
        };

        public static bool TryAnswer(Request req, out Response resp)
        {
            resp = null;
            Handler handler;
            if (Data == null || !Handlers.TryGetValue(req.Host + req.Path, out handler)) return false;
            JToken answer;
            lock (_lock) answer = Answer(req, handler);
            // A string is a JSONP answer, sent as it is.
            bool jsonp = answer.Type == JTokenType.String;
            resp = new Response { ContentType = jsonp ? "text/javascript" : "application/json" };
            resp.BodyText = jsonp ? (string)answer : answer.ToString(Formatting.None);
            return true;
        }

        static JToken Answer(Request req, Handler handler)
        {
            // Logged in: every cookie of the session with its value, and the session's token (the login info
            // is asked for with the cookies alone).
            string token = User.Value<string>("token");
            bool cookies = Request.ParseCookies(Session.Value<string>("cookie") ?? "")
                .All(c => req.Cookies.ContainsKey(c.Key) && req.Cookies[c.Key] == c.Value);
            if (!cookies || (req.Path != "/bpenv/getLoginUserInfo.htm" && Param(req, "token") != token))
                return Error("601", "not logged in");
            if (Session["checkCode"] != null && !_checkCodeAnswered && req.Path != "/sla/validateCheckcode.htm")
            {
                string sid;
                req.Cookies.TryGetValue("sid", out sid);
                var prompt = new JObject { ["group"] = "subway", ["sessionId"] = sid, ["rid"] = (++_rid).ToString() };
                return new JObject { ["code"] = "701", ["msg"] = "check code", ["result"] = prompt };
            }
            try
            {
                return handler(req);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(req.Url + ": " + ex.Message);
                return Error("400", ex.Message);
            }
        }

        static JObject Session { get { return (JObject)Data["session"]; } }
        static JObject User { get { return (JObject)Session["user"]; } }
        static IEnumerable<JObject> Campaigns { get { return List("campaigns"); } }

        static IEnumerable<JObject> List(string name)
        {
            return (Data[name] as JArray ?? new JArray()).Children<JObject>();
        }

        // A form field, else a query parameter; null when neither is there.
        static string Param(Request req, string name)
        {
            string v;
            return req.Form.TryGetValue(name, out v) || req.Query.TryGetValue(name, out v) ? v : null;
        }

        // Ids may be written as numbers or strings.
        static bool Is(JToken id, string value)
        {
            return id != null && id.Type != JTokenType.Null && (string)id == value;
        }

        static JObject Ok(JToken result)
        {
            return new JObject { ["code"] = "200", ["result"] = result };
        }

        static JObject Error(string code, string msg)
        {
            return new JObject { ["code"] = code, ["msg"] = msg };
        }

        // The object's fields that are plain values (the parsers read these with Value<string>).
        static JObject Primitives(JObject o)
        {
            return new JObject(o.Properties().Where(p => p.Value is JValue));
        }

        static JObject AdGroup(string adGroupId)
        {
            return List("adgroups").FirstOrDefault(a => Is(a["adGroupId"], adGroupId))
                ?? throw new ArgumentException("no ad group " + adGroupId);
        }

        // queryVO {campaignId, onlineState ("" for all), title (a part of it, "" for all)}, toPage (from 1),
        // perPageSize -> {totalItem, items: [the ad group's fields, campaignTitle, catPathNames "A > B", adGroupDTO]}
        static JToken AdGroupPage(Request req)
        {
            JObject q = JObject.Parse(Param(req, "queryVO") ?? "{}");
            string campaignId = q.Value<string>("campaignId"), state = q.Value<string>("onlineState"), title = q.Value<string>("title");
            List<JObject> found = List("adgroups").Where(a => Is(a["campaignId"], campaignId)
                && (string.IsNullOrEmpty(state) || Is(a["onlineState"], state))
                && (string.IsNullOrEmpty(title) || (a.Value<string>("title") ?? "").Contains(title))).ToList();
            int page = int.Parse(Param(req, "toPage") ?? "1"), size = int.Parse(Param(req, "perPageSize") ?? "20");
            JObject campaign = Campaigns.FirstOrDefault(c => Is(c["campaignId"], campaignId));
            var items = new JArray();
            foreach (JObject a in found.Skip((page - 1) * size).Take(size))
            {
                JObject item = Primitives(a);
                item["campaignTitle"] = campaign?["title"];
                item["catPathNames"] = string.Join(" > ", (a["catPathNames"] ?? new JArray()).Values<string>());
                item["adGroupDTO"] = Primitives(a);
                items.Add(item);
            }
            return Ok(new JObject { ["totalItem"] = found.Count, ["items"] = items });
        }

        // adGroupId -> {adGroupDTO: the ad group's fields, catPathNames: ["A", "B"]}
        static JToken AdGroupWithCategory(Request req)
        {
            JObject a = AdGroup(Param(req, "adGroupId"));
            return Ok(new JObject { ["adGroupDTO"] = Primitives(a), ["catPathNames"] = a["catPathNames"] ?? new JArray() });
        }

        // group, sessionId, rid (of the last 701), checkCode -> result true when rid and code are right.
        static JToken ValidateCheckCode(Request req)
        {
            bool right = Param(req, "rid") == _rid.ToString() && Param(req, "checkCode") == Session.Value<string>("checkCode");
            _checkCodeAnswered |= right;
            return Ok(right);
        }

        // -> {custid, operUid, time, token}: the report host takes the session's token.
        static JToken ReportToken(Request req)
        {
            long time = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            return Ok(new JObject { ["custid"] = User["custId"], ["operUid"] = User["operId"], ["time"] = time.ToString(), ["token"] = User["token"] });
        }
    }
}
