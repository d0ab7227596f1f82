// Stands in for the marketplace's web sites and ad console, which can't be reached here.
// The ad console's reports, summed from the data's "reports" rows over the days asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServer
{
    static partial class AdConsole
    {
        // The figures that add up over days and levels; the others are worked out from their sums.
        static readonly string[] Summed = { "impression", "click", "cost", "directtransaction", "indirecttransaction",
            "directtransactionshipping", "indirecttransactionshipping", "favitemtotal", "favshoptotal", "directcarttotal", "indirectcarttotal" };

        // templateId picks the report: each campaign over startDate..endDate, the campaigns of ids on thedate,
        // the ad groups of campaignId over startDate..endDate (in result.pagelist) or on thedate.
        static JToken CommonList(Request req)
        {
            string start = Param(req, "startDate"), end = Param(req, "endDate"), day = Param(req, "thedate");
            switch (Param(req, "templateId"))
            {
                case "getOfflineCampaignSubwayList":
                    return Ok(new JArray(Campaigns.Select(c => Report(start, end, c["campaignId"], null, null))));
                case "rptBpp4pCampaignRealtimeSubwayList":
                    return Ok(new JArray(Campaigns.Where(c => Param(req, "ids").Split(',').Any(id => Is(c["campaignId"], id)))
                        .Select(c => Report(day, day, c["campaignId"], null, null))));
                case "getOfflineAdgroupSubwayList":
                    return Ok(new JObject { ["pagelist"] = AdGroupReports(Param(req, "campaignId"), start, end) });
                case "rptBpp4pAdgroupRealtimeSubwayList":
                    return Ok(AdGroupReports(Param(req, "campaignId"), day, day));
                default:
                    throw new ArgumentException("no report " + Param(req, "templateId"));
            }
        }

        static JArray AdGroupReports(string campaignId, string start, string end)
        {
            return new JArray(List("adgroups").Where(a => Is(a["campaignId"], campaignId)).Select(a => Report(start, end, a["campaignId"], a["adGroupId"], null)));
        }

        // campaignid, adgroupid, startDate and endDate, or theDate -> each crowd targeting of the ad group.
        static JToken CrowdReport(Request req)
        {
            string start = Param(req, "startDate") ?? Param(req, "theDate"), end = Param(req, "endDate") ?? Param(req, "theDate");
            return Ok(new JArray(Targetings.Children<JObject>().Where(t => Is(t["adgroupId"], Param(req, "adgroupid")) && t["crowdDTO"]?["id"] != null)
                .Select(t => Report(start, end, t["campaignId"], t["adgroupId"], t["crowdDTO"]["id"]))));
        }

        // _c, startDate, endDate -> _c({code: "1", message: "success", result: {pagelist: each campaign}})
        static JToken CampaignJsonpReport(Request req)
        {
            var rows = new JArray(Campaigns.Select(c => Report(Param(req, "startDate"), Param(req, "endDate"), c["campaignId"], null, null)));
            var answer = new JObject { ["code"] = "1", ["message"] = "success", ["result"] = new JObject { ["pagelist"] = rows } };
            return Param(req, "_c") + "(" + answer.ToString(Formatting.None) + ")";
        }

        // One report row: the sums of the data's rows that carry the ids given (adgroupId, crowdId null: any)
        // and fall within start..end ("yyyy-MM-dd"), and the rates worked out from them (money in cents).
        static JObject Report(string start, string end, JToken campaignId, JToken adgroupId, JToken crowdId)
        {
            List<JObject> rows = List("reports").Where(r => Is(r["campaignid"], (string)campaignId)
                && (adgroupId == null || Is(r["adgroupid"], (string)adgroupId))
                && (crowdId == null || Is(r["crowdid"], (string)crowdId))
                && string.CompareOrdinal(Day(r), start) >= 0 && string.CompareOrdinal(Day(r), end) <= 0).ToList();
            Dictionary<string, decimal> s = Summed.ToDictionary(n => n, n => rows.Sum(r => r.Value<decimal?>(n) ?? 0));
            var f = new JObject { ["campaignid"] = campaignId, ["adgroupid"] = adgroupId ?? 0, ["thedate"] = end, ["custid"] = User["custId"] };
            if (crowdId != null) f["crowdid"] = crowdId;
            foreach (var kv in s) f[kv.Key] = Number(kv.Value);
            decimal transactions = s["directtransaction"] + s["indirecttransaction"];
            decimal shippings = s["directtransactionshipping"] + s["indirecttransactionshipping"];
            f["transactiontotal"] = Number(transactions);
            f["transactionshippingtotal"] = Number(shippings);
            f["favtotal"] = Number(s["favitemtotal"] + s["favshoptotal"]);
            f["carttotal"] = Number(s["directcarttotal"] + s["indirectcarttotal"]);
            f["ctr"] = Ratio(s["click"] * 100, s["impression"]);
            f["cpc"] = Ratio(s["cost"], s["click"]);
            f["cpm"] = Ratio(s["cost"] * 1000, s["impression"]);
            f["roi"] = Ratio(transactions, s["cost"]);
            f["coverage"] = Ratio(shippings * 100, s["click"]);
            f["avgpos"] = Ratio(rows.Sum(r => (r.Value<decimal?>("avgpos") ?? 0) * (r.Value<decimal?>("impression") ?? 0)), s["impression"]);
            return f;
        }

        static string Day(JObject row)
        {
            return row.Value<string>("thedate") ?? DateTime.Today.AddDays(-row.Value<int>("daysAgo")).ToString("yyyy-MM-dd");
        }

        static JToken Ratio(decimal a, decimal b)
        {
            return Number(b == 0 ? 0 : Math.Round(a / b, 2));
        }

        // Whole numbers go out without a decimal point.
        static JToken Number(decimal d)
        {
            return d == Math.Floor(d) ? new JValue((long)d) : new JValue((double)d);
        }
    }
}
