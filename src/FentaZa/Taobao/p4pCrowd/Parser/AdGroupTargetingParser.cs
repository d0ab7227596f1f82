/*
 * Turns JSON responses shaped as {code, result, msg} into typed lists: targeting rows with
 * optional nested crowd details, crowd report rows, or plain ID lists. Each method parses only
 * when the text is non-empty, valid JSON and its code reads "200"; otherwise it returns an empty
 * list. Parsing failures never reach the caller. Each method catches the exception, logs it with
 * the raw text, and returns the rows built before the failure. Only ParseAdGroupTargeting passes
 * the server's error message back, through its out parameter.
 */
using DSkin.Controls;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.Entities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;

namespace FentaZa.Taobao.p4pCrowd.Parser
{
    /// <summary>
    /// Holds no state; every method is static and works only on the text passed in.
    /// </summary>
    class AdGroupTargetingParser
    {
        /// <summary>
        /// 从信息中解析出投放数据，关键词，点击价格，点击量，展现量等
        /// </summary>
        /// <param name="text">返回的文本结果</param>
        /// <param name="msg">返回的消息文本</param>
        /// <returns></returns>
        public static List<AdGroupTargetingInfo> ParseAdGroupTargeting(string text, out string msg)
        {
            // msg is cleared first, so it comes back empty unless the non-200 branch below sets
            // it.
            msg = "";
            var list = new List<AdGroupTargetingInfo>();
            try
            {
                // Empty or non-JSON text skips parsing entirely and yields an empty list and empty
                // msg, with nothing logged.
                if (!string.IsNullOrEmpty(text)
                    && StringHelper.IsValidJsonString(text))
                {
                    JObject data = JObject.Parse(text);
                    // Value<string> also turns a numeric 200 into "200", so the check holds
                    // whether the code is sent as a number or a string.
                    if (data.Value<string>("code") == "200")
                    {
                        //解析数据
                        var result = (JArray)data["result"];
                        // Rows keep the order of the result array.
                        for (int i = 0; i < result.Count; i++)
                        {
                            var item = (JObject)result[i];
                            AdGroupTargetingInfo info = new AdGroupTargetingInfo();
                            // Value<long> gives 0 when a key is absent from the row, so a missing
                            // ID shows up as 0 rather than an error.
                            info.campaignId = item.Value<long>("campaignId");
                            info.adgroupId = item.Value<long>("adgroupId");
                            info.id = item.Value<long>("id");
                            info.custId = item.Value<string>("custId");
                            info.memberId = item.Value<string>("memberId");
                            //投放方式，取值范围：exclude（移除指定人群）、include（指定人群）、default（默认投放）
                            info.targetingType = item.Value<string>("targetingType");
                            //目标定向类型，取值范围：foldertype（文件夹定向人群）、crowd（人群）
                            info.targetingDimension = item.Value<string>("targetingDimension");
                            info.targetingValue = item.Value<string>("targetingValue");
                            info.targetingText = item.Value<string>("targetingText");
                            //状态是否匹配，取值范围：online (有效)、email_non (fckeywordId)
                            info.onlineStatus = item.Value<string>("onlineStatus");
                            info.bizNumber = item.Value<string>("bizNumber");
                            info.productId = item.Value<string>("productId");
                            info.bidprice = item.Value<string>("bidprice");
                            //是否使用默认价格，取值范围：0（自定义价格）、1（默认价格）
                            info.isDefaultPrice = item.Value<string>("isDefaultPrice");
                            //定向价格模式，取值范围：absolute（出价）、discount（折扣）
                            info.priceMode = item.Value<string>("priceMode");
                            info.discount = item.Value<string>("discount");
                            info.targetingValueLong = item.Value<string>("targetingValueLong");
                            //定向圈属性
                            if (item["crowdDTO"] != null
                                && item["crowdDTO"].Type == JTokenType.Object)
                            {
                                // crowdDTO is read only when it is a JSON object; otherwise the
                                // crowd_ fields and the crowd attributes below keep their
                                // defaults.
                                var crowdDTO = (JObject)item["crowdDTO"];
                                info.crowd_custId = crowdDTO.Value<string>("custId");
                                info.crowd_memberId = crowdDTO.Value<string>("memberId");
                                info.crowd_id = crowdDTO.Value<string>("id");
                                info.extParam = crowdDTO.Value<string>("extParam");
                                info.templateId = crowdDTO.Value<string>("templateId");
                                //人群名称
                                info.name = crowdDTO.Value<string>("name");
                                //状态：同意service.offline.platform.status.enums.
                                info.onlineState = crowdDTO.Value<string>("onlineState");
                                //用途类型：COMMON（通用）、O2O（本地生活）
                                info.bizType = crowdDTO.Value<string>("bizType");
                                info.createTime = crowdDTO.Value<string>("createTime");
                                info.lastUpdateTime = crowdDTO.Value<string>("lastUpdateTime");
                                //类型：PERSONA( 个性化人群)、TAGGROUP(属性组)、BP(博朴)、BUYERTARGET(人群ABC)、RECENT_DATE(最新人群)、FILTER(智能过滤人群)、CDM(平台DMP人群)、BRAND(品牌人群)
                                info.type = crowdDTO.Value<string>("type");
                                // When crowdDTO is present, its productId overwrites the row-level
                                // productId set above, so the crowd value wins.
                                info.productId = crowdDTO.Value<string>("productId");
                                info.dmpcrowdId = crowdDTO.Value<string>("dmpcrowdId");
                                info.filterCrowdId = crowdDTO.Value<string>("filterCrowdId");
                                info.bpCrowdId = crowdDTO.Value<string>("bpCrowdId");
                                info.crowdEstimateSum = crowdDTO.Value<string>("crowdEstimateSum");
                            }
                            list.Add(info);
                        }
                    }
                    else
                    {
                        var token = data["msg"];
                        // A string msg is copied as is, and an array msg gives only its first
                        // element; an empty array or any other token type leaves msg empty.
                        if (token.Type == JTokenType.String)
                        {
                            msg = data.Value<string>("msg");
                        }
                        else if (token.Type == JTokenType.Array)
                        {
                            var arr = (JArray)token;
                            if (arr.Count > 0)
                            {
                                msg = arr[0].ToObject<string>();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is wrapped with the raw response text and logged; the caller still
                // receives the list with the rows completed before the failure.
                WithContextException exdetail = new WithContextException(null, ex, text);
                Logger.LogException(exdetail);
            }
            return list;
        }

        /// <summary>
        /// 从投放报表信息中解析出投放数据
        /// </summary>
        /// <param name="text">返回的文本结果</param>
        /// <returns></returns>
        public static List<AdGroupTargetingReport> ParseCrowdReport(string text)
        {
            var list = new List<AdGroupTargetingReport>();
            try
            {
                if (!string.IsNullOrEmpty(text)
                    && StringHelper.IsValidJsonString(text))
                {
                    JObject data = JObject.Parse(text);
                    // Unlike ParseAdGroupTargeting, this also requires result to be a JSON array;
                    // any other code returns an empty list and the server message is dropped.
                    if (data["code"].ToObject<string>() == "200"
                        && data["result"] != null
                        && data["result"].Type == JTokenType.Array)
                    {
                        //解析数据
                        var result = (JArray)data["result"];
                        for (int i = 0; i < result.Count; i++)
                        {
                            var item = (JObject)result[i];
                            AdGroupTargetingReport info = new AdGroupTargetingReport();
                            info.campaignid = item.Value<long>("campaignid");
                            info.adgroupid = item.Value<long>("adgroupid");
                            info.crowdid = item.Value<long>("crowdid");
                            info.thedate = item.Value<string>("thedate");
                            info.hour = item.Value<string>("hour");
                            info.memberid = item.Value<string>("memberid");
                            info.custid = item.Value<string>("custid");
                            // creativeid and bidwordid may be absent or JSON null; the explicit
                            // checks map both cases to 0 before Value<long> runs.
                            info.creativeid = item["creativeid"] == null || item["creativeid"].Type == JTokenType.Null ? 0 : item.Value<long>("creativeid");
                            info.bidwordid = item["bidwordid"] == null || item["bidwordid"].Type == JTokenType.Null ? 0 : item.Value<long>("bidwordid");
                            info.productlineid = item.Value<string>("productlineid");
                            info.productid = item.Value<string>("productid");
                            info.traffictype = item.Value<string>("traffictype");
                            info.mechanism = item.Value<string>("mechanism");
                            // Metrics such as impression, cost, ctr and roi stay as strings;
                            // nothing here parses them into numbers.
                            info.impression = item.Value<string>("impression");
                            info.cost = item.Value<string>("cost");
                            info.click = item.Value<string>("click");
                            info.ctr = item.Value<string>("ctr");
                            info.cpc = item.Value<string>("cpc");
                            info.cpm = item.Value<string>("cpm");
                            info.avgpos = item.Value<string>("avgpos");
                            info.directtransaction = item.Value<string>("directtransaction");
                            info.indirecttransaction = item.Value<string>("indirecttransaction");
                            info.directtransactionshipping = item.Value<string>("directtransactionshipping");
                            info.indirecttransactionshipping = item.Value<string>("indirecttransactionshipping");
                            info.transactionshippingtotal = item.Value<string>("transactionshippingtotal");
                            info.transactiontotal = item.Value<string>("transactiontotal");
                            info.favtotal = item.Value<string>("favtotal");
                            info.favitemtotal = item.Value<string>("favitemtotal");
                            info.favshoptotal = item.Value<string>("favshoptotal");
                            info.roi = item.Value<string>("roi");
                            info.coverage = item.Value<string>("coverage");
                            info.campaigntype = item.Value<string>("campaigntype");
                            info.campaigntitle = item.Value<string>("campaigntitle");
                            info.adgrouptype = item.Value<string>("adgrouptype");
                            info.adgrouptitle = item.Value<string>("adgrouptitle");
                            info.adgroupimgurl = item.Value<string>("adgroupimgurl");
                            info.adgrouplinkurl = item.Value<string>("adgrouplinkurl");
                            info.creativetype = item.Value<string>("creativetype");
                            info.creativetitle = item.Value<string>("creativetitle");
                            info.crowdtype = item.Value<string>("crowdtype");
                            info.crowdtitle = item.Value<string>("crowdtitle");
                            list.Add(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in ParseAdGroupTargeting, the failure is logged with the raw text and the
                // rows parsed before the failing one are still returned.
                WithContextException exdetail = new WithContextException(null, ex, text);
                Logger.LogException(exdetail);
            }
            return list;
        }
        /// <summary>
        /// 从投放报表信息中解析出投放实时数据
        /// </summary>
        /// <param name="text">返回的文本结果</param>
        /// <returns></returns>
        public static List<AdGroupTargetingReport> ParseCrowdRTReport(string text)
        {
            // Real-time report responses are parsed exactly like the regular crowd report, so any
            // change to ParseCrowdReport affects both.
            return ParseCrowdReport(text);
        }

        /// <summary>
        /// 解析出返回ID列表
        /// </summary>
        /// <param name="text">返回的文本结果</param>
        /// <returns></returns>
        public static List<long> ParseReturnIds(string text)
        {
            List<long> list = new List<long>();
            try
            {
                if (!string.IsNullOrEmpty(text)
                    && StringHelper.IsValidJsonString(text))
                {
                    JObject data = JObject.Parse(text);
                    // Uses the same acceptance rule as ParseCrowdReport: code 200 and result as an
                    // array, here holding bare IDs.
                    if (data["code"].ToObject<string>() == "200"
                        && data["result"] != null
                        && data["result"].Type == JTokenType.Array)
                    {
                        //解析数据
                        var result = (JArray)data["result"];
                        for (int i = 0; i < result.Count; i++)
                        {
                            // Each element must convert to long. One that does not throws, and the
                            // list keeps only the IDs before it. For example, [11, 22, "x"] gives
                            // [11, 22] plus a logged exception.
                            var id = result[i].ToObject<long>();
                            list.Add(id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WithContextException exdetail = new WithContextException(null, ex, text);
                Logger.LogException(exdetail);
            }
            return list;
        }
    }
}
