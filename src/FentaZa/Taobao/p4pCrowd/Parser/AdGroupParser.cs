/*
 * Turns JSON response text into ad group entities: a page of ad groups with a total count, daily
 * and real-time report rows, and single detail records, two of which come with a category path. It
 * also turns a list of ids into a JSON array of strings. Each parse method checks that the text is
 * non-empty and valid JSON, requires a "code" of "200" and a "result" of the expected JSON type,
 * then copies fields by key name. Three methods also read an error message out of "msg" on other
 * codes. Exceptions are wrapped with the raw text and logged, and the method returns whatever it
 * built up to that point.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Entities;

namespace FentaZa.Taobao.p4pCrowd.Parser
{
    /// <summary>
    /// A stateless holder of static helpers. The five parse methods catch every exception from
    /// parsing, so callers get an empty list or null back instead of an exception, and must check
    /// the result.
    /// </summary>
    class AdGroupParser
    {
        /// <summary>
        /// Builds one AdGroupInfo per element of result.items and reports result.totalItem through
        /// totalItems. A few display fields come from the item itself, and the rest come from its
        /// nested adGroupDTO object. msg is filled only when the response code is not "200".
        /// </summary>
        public static List<AdGroupInfo> ParseAdGroups(string text, out string msg, out int totalItems)
        {
            // Both outs are assigned before anything can throw, so every exit, including the catch
            // path, leaves them defined as "" and 0 unless set later.
            msg = "";
            totalItems = 0;

            // The list grows one item at a time, so if an exception stops the loop, the caller
            // still gets the items added before the failure.
            List<AdGroupInfo> adGroups = new List<AdGroupInfo>();

            try
            {
                // Null, empty or invalid JSON text skips all parsing without logging and returns
                // an empty list, with msg "" and totalItems 0.
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    JObject o = JObject.Parse(text);
                    // Value<string> turns a numeric 200 into "200", so a numeric code and a string
                    // code both match. A missing "code" gives null and takes the else branch.
                    if (o.Value<string>("code") == "200" && o["result"] != null && o["result"].Type == JTokenType.Object)
                    {
                        JObject result = (JObject)o["result"];
                        // This is set before the items are read, so it keeps its value even if the
                        // loop later throws. A missing "totalItem" gives 0.
                        totalItems = result.Value<int>("totalItem");

                        // If "items" is missing, the cast yields null and items.Count throws,
                        // which lands in the catch with totalItems already set.
                        JArray items = (JArray)result["items"];
                        for (int i = 0; i < items.Count; i++)
                        {
                            // Each element must be a JSON object, or the cast throws and ends the
                            // loop.
                            JObject item = (JObject)items[i];
                            AdGroupInfo ag = new AdGroupInfo();

                            ag.AdGroupCreativeState = item.Value<string>("adGroupCreativeState");
                            ag.CampaignTitle = item.Value<string>("campaignTitle");
                            ag.CatPathNames = item.Value<string>("catPathNames");
                            ag.DisplayOnlineState = item.Value<string>("displayOnlineState");
                            ag.FullImgUrl = item.Value<string>("fullImgUrl");

                            // If adGroupDTO is missing, dto is null and the first read below
                            // throws, so neither this item nor any later one is added.
                            JObject dto = (JObject)item["adGroupDTO"];
                            ag.Nick = dto.Value<string>("nick");
                            ag.CustomerId = dto.Value<string>("customerId");
                            // A missing key gives 0 for the long fields and null for the string
                            // fields rather than throwing.
                            ag.Campaignid = dto.Value<long>("campaignId");
                            ag.Adgroupid = dto.Value<long>("adGroupId");
                            ag.CategoryId = dto.Value<string>("categoryId");
                            ag.OutsideKey = dto.Value<string>("outsideKey");
                            ag.OutsideItemStrId = dto.Value<string>("outsideItemStrId");
                            ag.OutsideItemNumId = dto.Value<string>("outsideItemNumId");
                            ag.OutsideItemPrice = dto.Value<string>("outsideItemPrice");
                            ag.OutsideItemState = dto.Value<string>("outsideItemState");
                            ag.OutsideItemExpireTime = dto.Value<string>("outsideItemExpireTime");
                            ag.Title = dto.Value<string>("title");
                            ag.ImgUrl = dto.Value<string>("imgUrl");
                            ag.LinkUrl = dto.Value<string>("linkUrl");
                            ag.Properties = dto.Value<string>("properties");
                            ag.Extension = dto.Value<string>("extension");
                            ag.OnlyUpdateNsMaxPrice = dto.Value<string>("onlyUpdateNsMaxPrice");
                            ag.NsMaxPriceGtLimitPrice = dto.Value<string>("nsMaxPriceGtLimitPrice");
                            ag.LimitPrice = dto.Value<string>("limitPrice");
                            ag.DefaultPrice = dto.Value<string>("defaultPrice");
                            ag.NonsearchMaxPrice = dto.Value<string>("nonsearchMaxPrice");
                            ag.NonsearchIsDefaultPrice = dto.Value<string>("nonsearchIsDefaultPrice");
                            ag.OnlineState = dto.Value<string>("onlineState");
                            ag.OfflineType = dto.Value<string>("offlineType");
                            ag.Reason = dto.Value<string>("reason");
                            ag.GarbageState = dto.Value<string>("garbageState");
                            ag.IsCatMatchOnline = dto.Value<string>("isCatMatchOnline");
                            ag.CreateTime = dto.Value<string>("createTime");
                            ag.LastUpdateTime = dto.Value<string>("lastUpdateTime");
                            ag.ExtStatus = dto.Value<string>("extStatus");
                            ag.NonsearchState = dto.Value<string>("nonsearchState");
                            ag.AdgroupType = dto.Value<string>("adgroupType");
                            ag.RedirectState = dto.Value<string>("redirectState");
                            ag.PlState = dto.Value<string>("plState");
                            ag.LastSyncDate = dto.Value<string>("lastSyncDate");
                            ag.DisplayDefaultPrice = dto.Value<string>("displayDefaultPrice");

                            adGroups.Add(ag);
                        }
                    }
                    else
                    {
                        // If the error response has no "msg", jtMsg is null and reading its Type
                        // throws; the catch logs it and msg stays "".
                        JToken jtMsg = o["msg"];
                        if (jtMsg.Type == JTokenType.String)
                        {
                            msg = o.Value<string>("msg");
                        }
                        else if (jtMsg.Type == JTokenType.Array)
                        {
                            JArray ary = (JArray)jtMsg;
                            if (ary.Count > 0)
                            {
                                // Only the first element is kept; for example ["first", "second"]
                                // gives msg "first". An empty array leaves msg as "".
                                msg = ary[0].ToObject<string>();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The raw response text is attached as context, so the logged entry shows the
                // exact payload that failed to parse.
                WithContextException wcex = new WithContextException(null, ex, new string[] { text });

                Logger.LogException(wcex);
            }

            // May be empty, or partly filled when an exception stopped the loop.
            return adGroups;
        }

        /// <summary>
        /// Builds one AdGroupReport per element of result.pagelist. There is no msg output, so a
        /// failed request, a non-200 code and a report with no rows all look the same to the
        /// caller: an empty list.
        /// </summary>
        public static List<AdGroupReport> ParseReport(string text)
        {
            List<AdGroupReport> reports = new List<AdGroupReport>();

            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    JObject o = JObject.Parse(text);
                    // This uses the indexer and ToObject instead of Value<string>, so a response
                    // with no "code" key throws here. The catch logs it and the method returns an
                    // empty list.
                    if (o["code"].ToObject<string>() == "200" && o["result"] != null && o["result"].Type == JTokenType.Object)
                    {
                        JObject result = (JObject)o["result"];
                        // A missing "pagelist" makes pagelist null, and Count throws into the
                        // catch.
                        JArray pagelist = (JArray)result["pagelist"];
                        for (int i = 0; i < pagelist.Count; i++)
                        {
                            JObject item = (JObject)pagelist[i];
                            AdGroupReport report = new AdGroupReport();

                            // Metrics are kept as the strings found in the JSON. Only campaignid
                            // and adgroupid become longs, and a missing key gives 0.
                            report.Cpc = item.Value<string>("cpc");
                            report.Ctr = item.Value<string>("ctr");
                            report.Impression = item.Value<string>("impression");
                            report.Campaignid = item.Value<long>("campaignid");
                            report.Isshop = item.Value<string>("isshop");
                            report.Roi = item.Value<string>("roi");
                            report.Thedate = item.Value<string>("thedate");
                            report.Click = item.Value<string>("click");
                            report.Cost = item.Value<string>("cost");
                            report.Indirecttransaction = item.Value<string>("indirecttransaction");
                            report.Favtotal = item.Value<string>("favtotal");
                            report.Favitemtotal = item.Value<string>("favitemtotal");
                            report.Indirecttransactionshipping = item.Value<string>("indirecttransactionshipping");
                            report.Directtransactionshipping = item.Value<string>("directtransactionshipping");
                            report.Transactiontotal = item.Value<string>("transactiontotal");
                            report.Transactionshippingtotal = item.Value<string>("transactionshippingtotal");
                            report.Favshoptotal = item.Value<string>("favshoptotal");
                            report.Custid = item.Value<string>("custid");
                            report.Directtransaction = item.Value<string>("directtransaction");
                            report.Rowcount = item.Value<string>("rowcount");
                            report.Adgroupid = item.Value<long>("adgroupid");
                            report.Cpm = item.Value<string>("cpm");
                            report.Coverage = item.Value<string>("coverage");
                            report.Avgpos = item.Value<string>("avgpos");

                            // Rows are added one at a time, so a failure partway through returns
                            // the rows read so far.
                            reports.Add(report);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WithContextException wcex = new WithContextException(null, ex, new string[] { text });

                Logger.LogException(wcex);
            }

            return reports;
        }

        /// <summary>
        /// Reads the real-time report shape, where "result" is itself the array of rows rather than
        /// an object holding "pagelist". It returns the same AdGroupReport type as ParseReport.
        /// </summary>
        public static List<AdGroupReport> ParseRTReport(string text)
        {
            List<AdGroupReport> reports = new List<AdGroupReport>();

            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    JObject o = JObject.Parse(text);
                    // This requires an array, so a response in the ParseReport shape (an object
                    // result) is skipped quietly and gives an empty list. A missing "code" throws
                    // here as in ParseReport.
                    if (o["code"].ToObject<string>() == "200" && o["result"] != null && o["result"].Type == JTokenType.Array)
                    {
                        JArray result = (JArray)o["result"];
                        for (int i = 0; i < result.Count; i++)
                        {
                            // Each row must be a JSON object, or the cast throws and ends parsing
                            // with the rows collected so far.
                            JObject item = (JObject)result[i];
                            AdGroupReport report = new AdGroupReport();

                            // The field mapping matches ParseReport key for key, so a new or
                            // renamed report field has to be changed in both methods.
                            report.Cpc = item.Value<string>("cpc");
                            report.Ctr = item.Value<string>("ctr");
                            report.Impression = item.Value<string>("impression");
                            report.Campaignid = item.Value<long>("campaignid");
                            report.Isshop = item.Value<string>("isshop");
                            report.Roi = item.Value<string>("roi");
                            report.Thedate = item.Value<string>("thedate");
                            report.Click = item.Value<string>("click");
                            report.Cost = item.Value<string>("cost");
                            report.Indirecttransaction = item.Value<string>("indirecttransaction");
                            report.Favtotal = item.Value<string>("favtotal");
                            report.Favitemtotal = item.Value<string>("favitemtotal");
                            report.Indirecttransactionshipping = item.Value<string>("indirecttransactionshipping");
                            report.Directtransactionshipping = item.Value<string>("directtransactionshipping");
                            report.Transactiontotal = item.Value<string>("transactiontotal");
                            report.Transactionshippingtotal = item.Value<string>("transactionshippingtotal");
                            report.Favshoptotal = item.Value<string>("favshoptotal");
                            report.Custid = item.Value<string>("custid");
                            report.Directtransaction = item.Value<string>("directtransaction");
                            report.Rowcount = item.Value<string>("rowcount");
                            report.Adgroupid = item.Value<long>("adgroupid");
                            report.Cpm = item.Value<string>("cpm");
                            report.Coverage = item.Value<string>("coverage");
                            report.Avgpos = item.Value<string>("avgpos");

                            reports.Add(report);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WithContextException wcex = new WithContextException(null, ex, new string[] { text });

                Logger.LogException(wcex);
            }

            return reports;
        }

        /// <summary>
        /// Reads a single ad group whose fields sit directly on "result", with no nested
        /// adGroupDTO. It returns null unless the code is "200" and "result" is an object. msg is
        /// filled on other codes the same way as in ParseAdGroups.
        /// </summary>
        public static AdGroupDetailInfo ParseDetailInfo(string text, out string msg)
        {
            msg = "";

            // Callers must check for null, which is returned for bad input, a non-200 code, a
            // non-object result, or an exception thrown before the object is created.
            AdGroupDetailInfo info = null;
            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    JObject o = JObject.Parse(text);
                    if (o.Value<string>("code") == "200" && o["result"] != null && o["result"].Type == JTokenType.Object)
                    {
                        // The object is created before any field is read, so an exception while
                        // copying returns a partly filled object rather than null.
                        info = new AdGroupDetailInfo();
                        JObject result = (JObject)o["result"];
                        // A missing "adGroupId" or "campaignId" gives 0, so a non-null result does
                        // not by itself prove an id was present.
                        info.adGroupId = result.Value<long>("adGroupId");
                        info.adgroupType = result.Value<string>("adgroupType");
                        info.campaignId = result.Value<long>("campaignId");
                        info.categoryId = result.Value<string>("categoryId");
                        info.createTime = result.Value<string>("createTime");
                        info.customerId = result.Value<string>("customerId");
                        info.defaultPrice = result.Value<string>("defaultPrice");
                        info.displayDefaultPrice = result.Value<string>("displayDefaultPrice");
                        info.displayOnlineState = result.Value<string>("displayOnlineState");
                        info.extStatus = result.Value<string>("extStatus");
                        info.extension = result.Value<string>("extension");
                        info.garbageState = result.Value<string>("garbageState");
                        info.imgUrl = result.Value<string>("imgUrl");
                        info.isCatMatchOnline = result.Value<string>("isCatMatchOnline");
                        info.lastSyncDate = result.Value<string>("lastSyncDate");
                        info.lastUpdateTime = result.Value<string>("lastUpdateTime");
                        info.limitPrice = result.Value<string>("limitPrice");
                        info.linkUrl = result.Value<string>("linkUrl");
                        info.nick = result.Value<string>("nick");
                        info.nonsearchIsDefaultPrice = result.Value<string>("nonsearchIsDefaultPrice");
                        info.nonsearchMaxPrice = result.Value<string>("nonsearchMaxPrice");
                        info.nonsearchState = result.Value<string>("nonsearchState");
                        info.nsMaxPriceGtLimitPrice = result.Value<string>("nsMaxPriceGtLimitPrice");
                        info.offlineType = result.Value<string>("offlineType");
                        info.onlineState = result.Value<string>("onlineState");
                        info.onlyUpdateNsMaxPrice = result.Value<string>("onlyUpdateNsMaxPrice");
                        info.outsideItemExpireTime = result.Value<string>("outsideItemExpireTime");
                        info.outsideItemNumId = result.Value<string>("outsideItemNumId");
                        info.outsideItemPrice = result.Value<string>("outsideItemPrice");
                        info.outsideItemState = result.Value<string>("outsideItemState");
                        info.outsideItemStrId = result.Value<string>("outsideItemStrId");
                        info.outsideKey = result.Value<string>("outsideKey");
                        info.plState = result.Value<string>("plState");
                        info.properties = result.Value<string>("properties");
                        info.reason = result.Value<string>("reason");
                        info.redirectState = result.Value<string>("redirectState");
                        info.title = result.Value<string>("title");
                    }
                    else
                    {
                        // The same "msg" handling as ParseAdGroups: a string is taken whole, an
                        // array gives its first element, and a missing "msg" throws into the catch
                        // with msg left as "".
                        JToken jtMsg = o["msg"];
                        if (jtMsg.Type == JTokenType.String)
                        {
                            msg = o.Value<string>("msg");
                        }
                        else if (jtMsg.Type == JTokenType.Array)
                        {
                            JArray ary = (JArray)jtMsg;
                            if (ary.Count > 0)
                            {
                                msg = ary[0].ToObject<string>();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WithContextException wcex = new WithContextException(null, ex, new string[] { text });

                Logger.LogException(wcex);
            }

            return info;
        }

        /// <summary>
        /// Reads a "result" holding an adGroupDTO object and a catPathNames array. It fills the
        /// detail fields from the DTO and joins the path names into a single categoryName. It
        /// returns null when the DTO is missing, even on a "200" response.
        /// </summary>
        public static AdGroupDetailInfo ParseDetailInfoWithCategory(string text, out string msg)
        {
            msg = "";
            // This accumulates the joined path. It starts empty, so an empty catPathNames array
            // leaves categoryName as "".
            string categoryName = "";

            AdGroupDetailInfo info = null;
            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    JObject o = JObject.Parse(text);
                    if (o.Value<string>("code") == "200" && o["result"] != null && o["result"].Type == JTokenType.Object)
                    {
                        JObject result = (JObject)o["result"];

                        // Without an object-typed adGroupDTO, info stays null. The method then
                        // returns null with msg "", because the else branch that fills msg is not
                        // taken.
                        if (result["adGroupDTO"] != null && result["adGroupDTO"].Type == JTokenType.Object)
                        {
                            JObject dto = (JObject)result["adGroupDTO"];
                            // Created before the fields are copied, so an exception partway
                            // through returns a partly filled object.
                            info = new AdGroupDetailInfo();
                            info.nick = dto.Value<string>("nick");
                            info.customerId = dto.Value<string>("customerId");
                            info.campaignId = dto.Value<long>("campaignId");
                            info.adGroupId = dto.Value<long>("adGroupId");
                            info.categoryId = dto.Value<string>("categoryId");
                            info.outsideKey = dto.Value<string>("outsideKey");
                            info.outsideItemStrId = dto.Value<string>("outsideItemStrId");
                            info.outsideItemNumId = dto.Value<string>("outsideItemNumId");
                            info.outsideItemPrice = dto.Value<string>("outsideItemPrice");
                            info.outsideItemState = dto.Value<string>("outsideItemState");
                            info.outsideItemExpireTime = dto.Value<string>("outsideItemExpireTime");
                            info.title = dto.Value<string>("title");
                            info.imgUrl = dto.Value<string>("imgUrl");
                            info.linkUrl = dto.Value<string>("linkUrl");
                            info.properties = dto.Value<string>("properties");
                            info.extension = dto.Value<string>("extension");
                            info.onlyUpdateNsMaxPrice = dto.Value<string>("onlyUpdateNsMaxPrice");
                            info.nsMaxPriceGtLimitPrice = dto.Value<string>("nsMaxPriceGtLimitPrice");
                            info.limitPrice = dto.Value<string>("limitPrice");
                            info.defaultPrice = dto.Value<string>("defaultPrice");
                            info.nonsearchMaxPrice = dto.Value<string>("nonsearchMaxPrice");
                            info.nonsearchIsDefaultPrice = dto.Value<string>("nonsearchIsDefaultPrice");
                            info.onlineState = dto.Value<string>("onlineState");
                            info.offlineType = dto.Value<string>("offlineType");
                            info.reason = dto.Value<string>("reason");
                            info.garbageState = dto.Value<string>("garbageState");
                            info.isCatMatchOnline = dto.Value<string>("isCatMatchOnline");
                            info.createTime = dto.Value<string>("createTime");
                            info.lastUpdateTime = dto.Value<string>("lastUpdateTime");
                            info.extStatus = dto.Value<string>("extStatus");
                            info.nonsearchState = dto.Value<string>("nonsearchState");
                            info.adgroupType = dto.Value<string>("adgroupType");
                            info.redirectState = dto.Value<string>("redirectState");
                            info.plState = dto.Value<string>("plState");
                            info.lastSyncDate = dto.Value<string>("lastSyncDate");
                            info.displayDefaultPrice = dto.Value<string>("displayDefaultPrice");
                            info.displayOnlineState = dto.Value<string>("displayOnlineState");
                        }

                        // Any other type or a missing key leaves categoryName unset on info, which
                        // keeps whatever value AdGroupDetailInfo gives it by default.
                        if (result["catPathNames"] != null && result["catPathNames"].Type == JTokenType.Array)
                        {
                            JArray ary = (JArray)result["catPathNames"];
                            for (int i = 0; i < ary.Count; i++)
                            {
                                string name = ary[i].ToObject<string>();
                                // Each name is prefixed with the separator, so ["A", "B"] builds "
                                // > A > B".
                                categoryName = categoryName + " > " + name;
                            }

                            // TrimStart removes every leading space and '>' character, which turns
                            // " > A > B" into "A > B". A first name that itself begins with spaces
                            // or '>' loses those characters too.
                            categoryName = categoryName.TrimStart(new char[] {' ', '>'});

                            // The joined name is stored only when adGroupDTO produced an object;
                            // otherwise it is computed and thrown away.
                            if (info != null)
                            {
                                info.categoryName = categoryName;
                            }
                        }
                    }
                    else
                    {
                        JToken jtMsg = o["msg"];
                        if (jtMsg.Type == JTokenType.String)
                        {
                            msg = o.Value<string>("msg");
                        }
                        else if (jtMsg.Type == JTokenType.Array)
                        {
                            JArray ary = (JArray)jtMsg;
                            if (ary.Count > 0)
                            {
                                // Only the first array element becomes msg; an empty array leaves
                                // it as "".
                                msg = ary[0].ToObject<string>();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other parse methods, the raw text goes into the logged exception, and
                // the method returns info in whatever state it reached.
                WithContextException wcex = new WithContextException(null, ex, new string[] { text });

                Logger.LogException(wcex);
            }

            return info;
        }

        /// <summary>
        /// Turns ids into a compact JSON array of strings, so [101, 202] gives ["101","202"] and an
        /// empty list gives "[]". This method has no try block, so a null list throws to the
        /// caller.
        /// </summary>
        public static string AdGroupIdsToJson(List<long> ids)
        {
            JArray ary = new JArray();
            foreach (long id in ids)
            {
                // Each id is added as a string token rather than a number, which is why the output
                // has quoted values.
                ary.Add(id.ToString());
            }

            // Formatting.None writes the array on one line with no whitespace.
            return ary.ToString(Formatting.None);
        }
    }
}
