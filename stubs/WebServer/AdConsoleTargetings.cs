// Stands in for the marketplace's web sites and ad console, which can't be reached here.
// The ad console's crowd targetings: update, delete and add change the data's "targetings" (in memory).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServer
{
    static partial class AdConsole
    {
        static JArray Targetings
        {
            get
            {
                if (!(Data["targetings"] is JArray)) Data["targetings"] = new JArray();
                return (JArray)Data["targetings"];
            }
        }

        static JObject Targeting(string id)
        {
            return Targetings.Children<JObject>().FirstOrDefault(t => Is(t["id"], id)) ?? throw new ArgumentException("no targeting " + id);
        }

        // targetings=[{id, onlineStatus} or {id, isDefaultPrice, discount}]: the fields given are set;
        // crowdDTO={id, name}: the crowd is renamed. -> the targetings changed.
        static JToken UpdateTargetings(Request req)
        {
            string rename = Param(req, "crowdDTO");
            if (rename != null)
            {
                JObject c = JObject.Parse(rename);
                JObject t = Targeting(c.Value<string>("id"));
                if (!(t["crowdDTO"] is JObject)) t["crowdDTO"] = new JObject();
                t["crowdDTO"]["name"] = c["name"];
                return Ok(new JArray(t));
            }
            // All ids are looked up before anything changes.
            var changes = JArray.Parse(Param(req, "targetings")).Children<JObject>().Select(u => new { u, t = Targeting(u.Value<string>("id")) }).ToList();
            foreach (var c in changes)
                foreach (JProperty p in c.u.Properties().Where(p => p.Name != "id"))
                    c.t[p.Name] = p.Value;
            return Ok(new JArray(changes.Select(c => c.t)));
        }

        // ids=["1","2"] -> the ids deleted, as numbers (those not there are left out).
        static JToken DeleteTargetings(Request req)
        {
            List<string> ids = JArray.Parse(Param(req, "ids")).Values<string>().ToList();
            var deleted = new JArray();
            foreach (JObject t in Targetings.Children<JObject>().Where(t => ids.Contains(t.Value<string>("id"))).ToList())
            {
                t.Remove();
                deleted.Add(t.Value<long>("id"));
            }
            return Ok(deleted);
        }

        // add.htm (in the query) and addBatch.htm (in the form): productId, bizType, adgroupId or adgroupIdList=["1"],
        // targetings=[{isDefaultPrice, priceMode, discount, crowdDTO: {templateId, name, tagList, extParam}}]
        // -> the new targetings, one per ad group and element of targetings, started, with new ids.
        static JToken AddTargetings(Request req)
        {
            string list = Param(req, "adgroupIdList");
            List<JObject> adgroups = (list == null ? new[] { Param(req, "adgroupId") } : JArray.Parse(list).Values<string>()).Select(AdGroup).ToList();
            List<JObject> specs = JArray.Parse(Param(req, "targetings")).Children<JObject>().ToList();
            foreach (JObject spec in specs) CheckTags((JObject)spec["crowdDTO"]);
            var added = new JArray();
            foreach (JObject a in adgroups)
                foreach (JObject spec in specs)
                {
                    JObject t = NewTargeting(a, spec, Param(req, "productId"), Param(req, "bizType"));
                    Targetings.Add(t);
                    added.Add(t);
                }
            return Ok(added);
        }

        // The crowd's template is one of the data's templates, and each of its tags one of the template's options.
        static void CheckTags(JObject crowd)
        {
            string templateId = crowd.Value<string>("templateId");
            JObject template = (Data["templates"] as JObject ?? new JObject()).Properties().SelectMany(p => p.Value.Children<JObject>())
                .FirstOrDefault(t => Is(t["id"], templateId)) ?? throw new ArgumentException("no template " + templateId);
            List<string> options = template["dimDTOs"].SelectMany(d => d["tagOptions"]).Select(o => o.Value<string>("tagId")).ToList();
            foreach (JToken tag in crowd["tagList"])
                if (!options.Contains(tag.Value<string>("tagId")))
                    throw new ArgumentException("tag " + tag.Value<string>("tagId") + " is not in template " + templateId);
        }

        static JObject NewTargeting(JObject adgroup, JObject spec, string productId, string bizType)
        {
            JObject c = (JObject)spec["crowdDTO"];
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var crowd = new JObject
            {
                ["id"] = NextId(t => t["crowdDTO"]?["id"]), ["custId"] = User["custId"], ["name"] = c["name"],
                ["templateId"] = c["templateId"], ["extParam"] = Text(c["extParam"]), ["tagList"] = Text(c["tagList"]),
                ["onlineState"] = "1", ["bizType"] = bizType, ["productId"] = productId, ["createTime"] = now, ["lastUpdateTime"] = now,
            };
            return new JObject
            {
                ["campaignId"] = adgroup["campaignId"], ["adgroupId"] = adgroup["adGroupId"], ["id"] = NextId(t => t["id"]),
                ["custId"] = User["custId"], ["productId"] = productId, ["onlineStatus"] = "1",
                ["isDefaultPrice"] = spec["isDefaultPrice"], ["priceMode"] = spec["priceMode"], ["discount"] = spec["discount"],
                ["crowdDTO"] = crowd,
            };
        }

        static long NextId(Func<JObject, JToken> id)
        {
            return Targetings.Children<JObject>().Select(t => (long?)id(t) ?? 0).DefaultIfEmpty(0).Max() + 1;
        }

        // The crowd's fields are read as text: an object or array goes as its JSON.
        static string Text(JToken t)
        {
            return t == null || t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None);
        }
    }
}
