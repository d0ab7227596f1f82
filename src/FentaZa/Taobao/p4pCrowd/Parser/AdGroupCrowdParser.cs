/*
 * Converts JSON response text about ad group crowds, and their reports, into lists of entity
 * objects. Each method first checks that the text is non-empty, valid JSON and carries code "200",
 * then maps every element of an array onto a new object, field by field. Any exception is logged
 * together with the raw text, and the list built so far is returned, so a failure partway through
 * the array gives a partial list rather than none. Only ParseCrowds also reports an error message
 * through its out parameter.
 */
using System;
using System.Collections.Generic;
using FentaZa.Taobao.p4pCrowd.Entities;
using Newtonsoft.Json.Linq;
using FentaZa.Common;

namespace FentaZa.Taobao.p4pCrowd.Parser
{
    class AdGroupCrowdParser
    {
        /// <summary>
        /// A list field's value as text: a list or nested value is kept as its JSON text.
        /// </summary>
        static string ListText(JObject o, string name)
        {
            // JContainer covers arrays and objects, which are kept as compact JSON text, so [1,2]
            // is stored as "[1,2]". Scalars go through Value<string>, and a missing key gives null
            // because a null token is not a JContainer.
            return o[name] is JContainer ? o[name].ToString(Newtonsoft.Json.Formatting.None) : o.Value<string>(name);
        }

        /// <summary>
        /// msg stays "" unless the response is valid JSON with a code other than "200". An empty
        /// string or invalid JSON gives an empty list and an empty message, with nothing logged.
        /// </summary>
        public static List<AdgroupCrowdInfo> ParseCrowds(string text, out string msg)
        {
            List<AdgroupCrowdInfo> list = new List<AdgroupCrowdInfo>();

            msg = "";

            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    var jo = JObject.Parse(text);

                    // The code is compared as text; a numeric 200 in the JSON also converts to
                    // "200", so both forms are accepted.
                    if (jo.Value<string>("code") == "200")
                    {
                        // Crowds are nested as result.adGroupCrowdDTOList. If either level is
                        // missing, the null reaches objList.Count, which throws; the exception is
                        // logged and an empty list is returned.
                        var result = (JObject)jo["result"];

                        var objList = (JArray)result["adGroupCrowdDTOList"];

                        for (int i = 0; i < objList.Count; i++)
                        {
                            var o = (JObject)objList[i];
                            var info = new AdgroupCrowdInfo();

                            // The three ids are read as numbers, while every other scalar field is
                            // kept as text.
                            info.campaignId = o.Value<long>("campaignId");
                            info.adGroupId = o.Value<long>("adGroupId");
                            info.crowdId = o.Value<long>("crowdId");
                            info.tagId = o.Value<string>("tagId");
                            info.dmpCrowdId = o.Value<string>("dmpCrowdId");
                            info.customerId = o.Value<string>("customerId");
                            info.custId = o.Value<string>("custId");
                            info.memberId = o.Value<string>("memberId");
                            info.id = o.Value<string>("id");
                            info.name = o.Value<string>("name");
                            info.onlineState = o.Value<string>("onlineState");
                            info.nick = o.Value<string>("nick");
                            info.bizType = o.Value<string>("bizType");
                            info.createTime = o.Value<string>("createTime");
                            info.lastUpdateTime = o.Value<string>("lastUpdateTime");

                            // List-shaped fields go through ListText, so nested arrays survive as
                            // JSON strings instead of being flattened.
                            info.tagIdList = ListText(o, "tagIdList");
                            info.type = o.Value<string>("type");
                            info.crowdTagList = ListText(o, "crowdTagList");
                            info.selectTagOptions = ListText(o, "selectTagOptions");
                            info.productId = o.Value<string>("productId");

                            info.max = o.Value<string>("max");
                            info.min = o.Value<string>("min");
                            info.crowdEstimateSum = o.Value<string>("crowdEstimateSum");
                            info.adGroupCrowdList = ListText(o, "adGroupCrowdList");
                            info.isDefaultPrice = o.Value<string>("isDefaultPrice");
                            info.maxPrice = o.Value<string>("maxPrice");
                            info.displayMaxPrice = o.Value<string>("displayMaxPrice");

                            list.Add(info);
                        }
                    }
                    else
                    {
                        // On a non-200 code, the message is the "msg" string, or the first element
                        // of a "msg" array; {"code":"500","msg":["timeout","x"]} gives "timeout".
                        // Any other type, or an empty array, leaves msg as "". A missing "msg"
                        // makes token.Type throw, and that exception is logged.
                        var token = jo["msg"];

                        if (token.Type == JTokenType.String)
                        {
                            msg = jo.Value<string>("msg");
                        }
                        else if (token.Type == JTokenType.Array)
                        {
                            var jArray = (JArray)token;

                            if (jArray.Count > 0)
                            {
                                msg = jArray[0].ToObject<string>();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The raw response text is attached to the logged exception as context.
                FentaZa.Common.Logger.LogException(new WithContextException(null, ex, text));
            }

            return list;
        }

        /// <summary>
        /// Rows come straight from a "result" array, not from a nested list, and there is no
        /// message output. If the code is not "200" or result is not an array, the list is returned
        /// empty without logging.
        /// </summary>
        public static List<AdgroupCrowdReport> ParseCrowdReport(string text)
        {
            List<AdgroupCrowdReport> list = new List<AdgroupCrowdReport>();

            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    var jo = JObject.Parse(text);

                    // jo["code"] is dereferenced directly, so a response with no code throws and
                    // is logged rather than being treated as a failure code.
                    if (jo["code"].ToObject<string>() == "200" && jo["result"] != null && jo["result"].Type == JTokenType.Array)
                    {
                        var objList = (JArray)jo["result"];

                        for (int i = 0; i < objList.Count; i++)
                        {
                            // Every element must be a JSON object; any other element makes the
                            // cast throw, which ends the loop with the rows added so far.
                            var o = (JObject)objList[i];
                            var info = new AdgroupCrowdReport();

                            // Report keys are all lower case, unlike the camelCase keys that
                            // ParseCrowds reads.
                            info.campaignid = o.Value<long>("campaignid");
                            info.adgroupid = o.Value<long>("adgroupid");
                            info.crowdid = o.Value<long>("crowdid");
                            info.thedate = o.Value<string>("thedate");
                            info.hour = o.Value<string>("hour");
                            info.memberid = o.Value<string>("memberid");
                            info.custid = o.Value<string>("custid");
                            info.creativeid = o.Value<string>("creativeid");
                            info.bidwordid = o.Value<string>("bidwordid");
                            info.productlineid = o.Value<string>("productlineid");
                            info.productid = o.Value<string>("productid");
                            info.traffictype = o.Value<string>("traffictype");
                            info.mechanism = o.Value<string>("mechanism");
                            info.impression = o.Value<string>("impression");
                            info.cost = o.Value<string>("cost");
                            info.click = o.Value<string>("click");
                            info.ctr = o.Value<string>("ctr");
                            info.cpc = o.Value<string>("cpc");
                            info.cpm = o.Value<string>("cpm");
                            info.avgpos = o.Value<string>("avgpos");
                            info.directtransaction = o.Value<string>("directtransaction");
                            info.indirecttransaction = o.Value<string>("indirecttransaction");
                            info.directtransactionshipping = o.Value<string>("directtransactionshipping");
                            info.indirecttransactionshipping = o.Value<string>("indirecttransactionshipping");
                            info.transactionshippingtotal = o.Value<string>("transactionshippingtotal");
                            info.transactiontotal = o.Value<string>("transactiontotal");
                            info.favtotal = o.Value<string>("favtotal");
                            info.favitemtotal = o.Value<string>("favitemtotal");
                            info.favshoptotal = o.Value<string>("favshoptotal");
                            info.roi = o.Value<string>("roi");
                            info.coverage = o.Value<string>("coverage");
                            info.campaigntype = o.Value<string>("campaigntype");
                            info.campaigntitle = o.Value<string>("campaigntitle");
                            info.adgrouptype = o.Value<string>("adgrouptype");
                            info.adgrouptitle = o.Value<string>("adgrouptitle");
                            info.adgroupimgurl = o.Value<string>("adgroupimgurl");
                            info.adgrouplinkurl = o.Value<string>("adgrouplinkurl");
                            info.creativetype = o.Value<string>("creativetype");
                            info.creativetitle = o.Value<string>("creativetitle");
                            info.crowdtype = o.Value<string>("crowdtype");
                            info.crowdtitle = o.Value<string>("crowdtitle");

                            list.Add(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FentaZa.Common.Logger.LogException(new WithContextException(null, ex, text));
            }

            return list;
        }

        /// <summary>
        /// Follows the same checks and error handling as ParseCrowdReport, but fills
        /// AdGroupCrowdRTReport, which has cart totals and lacks the product line id and the
        /// campaign, ad group, creative and crowd descriptive fields.
        /// </summary>
        public static List<AdGroupCrowdRTReport> ParseCrowdRTReport(string text)
        {
            List<AdGroupCrowdRTReport> list = new List<AdGroupCrowdRTReport>();

            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    var jo = JObject.Parse(text);

                    if (jo["code"].ToObject<string>() == "200" && jo["result"] != null && jo["result"].Type == JTokenType.Array)
                    {
                        var objList = (JArray)jo["result"];

                        for (int i = 0; i < objList.Count; i++)
                        {
                            var o = (JObject)objList[i];
                            var info = new AdGroupCrowdRTReport();

                            info.campaignid = o.Value<long>("campaignid");
                            info.adgroupid = o.Value<long>("adgroupid");
                            info.crowdid = o.Value<long>("crowdid");
                            info.thedate = o.Value<string>("thedate");
                            info.hour = o.Value<string>("hour");
                            info.memberid = o.Value<string>("memberid");
                            info.custid = o.Value<string>("custid");
                            info.creativeid = o.Value<string>("creativeid");
                            info.bidwordid = o.Value<string>("bidwordid");
                            info.productid = o.Value<string>("productid");
                            info.traffictype = o.Value<string>("traffictype");
                            info.mechanism = o.Value<string>("mechanism");
                            info.impression = o.Value<string>("impression");
                            info.cost = o.Value<string>("cost");
                            info.click = o.Value<string>("click");
                            info.ctr = o.Value<string>("ctr");
                            info.cpc = o.Value<string>("cpc");
                            info.cpm = o.Value<string>("cpm");
                            info.roi = o.Value<string>("roi");
                            info.coverage = o.Value<string>("coverage");
                            info.avgpos = o.Value<string>("avgpos");

                            info.directtransactionshipping = o.Value<string>("directtransactionshipping");
                            info.indirecttransactionshipping = o.Value<string>("indirecttransactionshipping");
                            info.transactionshippingtotal = o.Value<string>("transactionshippingtotal");
                            info.directtransaction = o.Value<string>("directtransaction");
                            info.indirecttransaction = o.Value<string>("indirecttransaction");
                            info.transactiontotal = o.Value<string>("transactiontotal");
                            info.favshoptotal = o.Value<string>("favshoptotal");
                            info.favitemtotal = o.Value<string>("favitemtotal");
                            info.favtotal = o.Value<string>("favtotal");
                            // The cart totals are read only by this real-time parser.
                            info.directcarttotal = o.Value<string>("directcarttotal");
                            info.indirectcarttotal = o.Value<string>("indirectcarttotal");
                            info.carttotal = o.Value<string>("carttotal");

                            list.Add(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FentaZa.Common.Logger.LogException(new WithContextException(null, ex, text));
            }

            return list;
        }
    }
}
