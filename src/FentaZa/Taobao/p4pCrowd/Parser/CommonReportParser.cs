/*
 * Converts a plain JSON report response, with no callback wrapper, into CommonReport rows. It
 * parses the text and requires code "200" and an array under result. It then copies each row's
 * fields into a new CommonReport, reading campaignid, adgroupid and bidwordid as numbers and the
 * rest as strings. Any exception is logged with the text, and the rows gathered so far are
 * returned. An empty list therefore means either no data or a failure.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Entities;

namespace FentaZa.Taobao.p4pCrowd.Parser
{
    /// <summary>
    /// 处理通用报表，即被调用函数不包在文本里的情况。
    /// </summary>
    class CommonReportParser
    {
        /// <summary>
        /// 返回结果为 [] 的情况。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static List<CommonReport> ParseCommonReport(string text)
        {
            List<CommonReport> results = new List<CommonReport>();
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    // A missing code token makes ToObject throw, ending in the catch. A 200
                    // response whose result is absent or not an array returns an empty list
                    // without logging.
                    if (root["code"].ToObject<string>() == "200"
                        && (root["result"] != null && root["result"].Type == JTokenType.Array))
                    {
                        JArray result = (JArray)root["result"];
                        for (int i = 0; i < result.Count; i++)
                        {
                            // A non-object row throws on this cast, ending the loop with the
                            // earlier rows kept.
                            JObject item = (JObject)result[i];
                            CommonReport tmp = new CommonReport();

                            // campaignid and adgroupid go straight through Value<long>. A missing
                            // key gives 0, while a value that cannot convert to long throws.
                            tmp.campaignid = item.Value<long>("campaignid");
                            tmp.adgroupid = item.Value<long>("adgroupid");
                            // The guard turns both a missing key and an explicit JSON null into 0
                            // without calling Value<long>. A row with {"bidwordid":null} therefore
                            // yields 0.
                            tmp.bidwordid = item["bidwordid"] != null && item["bidwordid"].Type != JTokenType.Null ? item.Value<long>("bidwordid") : 0;
                            // Every remaining field is copied as a string, so no numeric
                            // conversion or rounding happens here.
                            tmp.avgpos = item.Value<string>("avgpos");
                            tmp.click = item.Value<string>("click");
                            tmp.cost = item.Value<string>("cost");
                            tmp.coverage = item.Value<string>("coverage");
                            tmp.cpc = item.Value<string>("cpc");
                            tmp.cpm = item.Value<string>("cpm");
                            tmp.ctr = item.Value<string>("ctr");
                            tmp.custid = item.Value<string>("custid");
                            tmp.directtransaction = item.Value<string>("directtransaction");
                            tmp.directtransactionshipping = item.Value<string>("directtransactionshipping");
                            tmp.favitemtotal = item.Value<string>("favitemtotal");
                            tmp.favshoptotal = item.Value<string>("favshoptotal");
                            tmp.favtotal = item.Value<string>("favtotal");
                            tmp.impression = item.Value<string>("impression");
                            tmp.indirecttransaction = item.Value<string>("indirecttransaction");
                            tmp.indirecttransactionshipping = item.Value<string>("indirecttransactionshipping");
                            tmp.roi = item.Value<string>("roi");
                            tmp.thedate = item.Value<string>("thedate");
                            tmp.transactionshippingtotal = item.Value<string>("transactionshippingtotal");
                            tmp.transactiontotal = item.Value<string>("transactiontotal");
                            // isshop is read like the other strings, and a missing key leaves it
                            // null.
                            tmp.isshop = item.Value<string>("isshop");

                            results.Add(tmp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WithContextException exception = new WithContextException(null, ex, text);
                Logger.LogException(exception);
            }
            return results;
        }
    }
}
