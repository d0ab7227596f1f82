/*
 * Turns JSON response text from the campaign endpoints into entity lists, counts and flags. Every
 * method follows the same path: skip empty or invalid text, parse a JObject, check a status code,
 * then copy named fields one by one into entity properties, mostly as raw strings. No exception
 * reaches the caller. Each one is wrapped with the response text in WithContextException and
 * logged, and whatever was built so far is returned. Messages for non-success codes come from
 * CommonParser.GetMsg through an out parameter. Only ParseReport first strips a callback wrapper
 * named by the caller before parsing.
 */
using System;
using System.Collections.Generic;
using FentaZa.Common;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using FentaZa.Taobao.p4pCrowd.Entities;

namespace FentaZa.Taobao.p4pCrowd.Parser
{
    /// <summary>
    /// 处理推广计划相关的解析工作。
    /// </summary>
    class CampaignParser
    {
        #region 实现

        /// <summary>
        /// 解析推广计划。
        /// </summary>
        /// <param name="text"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static List<CampaignInfo> ParseCampaigns(string text, out string msg)
        {
            // msg is only reassigned in the else branch below, where GetMsg may return null. On
            // success, on skipped input and after a logged exception the caller gets "".
            msg = "";
            List<CampaignInfo> results = new List<CampaignInfo>();
            try
            {
                // Empty or invalid text skips parsing entirely, giving an empty list and an empty
                // msg.
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    // Value<string> converts the code token to text, so a numeric 200 and a string
                    // "200" both pass. A missing code gives null and fails. Because of the array
                    // check, a 200 response with a missing or non-array result goes to the else
                    // branch and reports its msg instead of throwing.
                    if (root.Value<string>("code") == "200"
                        && root["result"] != null && root["result"].Type == JTokenType.Array)
                    {
                        JArray result = (JArray)root["result"];
                        for (int i = 0; i < result.Count; i++)
                        {
                            // A non-object element throws on this cast, and the catch returns the
                            // campaigns added before it, so the list can be partial.
                            JObject campaign = (JObject)result[i];
                            CampaignInfo tmp = new CampaignInfo();
                            // Value<string> returns null for a missing key, so an absent field
                            // leaves its property null rather than failing.
                            tmp.Nick = campaign.Value<string>("nick");
                            tmp.CustomerId = campaign.Value<string>("customerId");
                            tmp.CampaignId = campaign.Value<string>("campaignId");
                            tmp.Title = campaign.Value<string>("title");
                            tmp.MatchCfg = campaign.Value<string>("matchCfg");
                            tmp.StartTime = campaign.Value<string>("startTime");
                            tmp.EndTime = campaign.Value<string>("endTime");

                            // Money and click figures stay strings, so no numeric conversion or
                            // rounding happens here.
                            tmp.CampaignType = campaign.Value<string>("campaignType");
                            tmp.RealDeductamt = campaign.Value<string>("realDeductamt");
                            tmp.RealClickCount = campaign.Value<string>("realClickCount");
                            tmp.OnlineState = campaign.Value<string>("onlineState");
                            tmp.SettleState = campaign.Value<string>("settleState");
                            tmp.SettleReason = campaign.Value<string>("settleReason");
                            tmp.CreateTime = campaign.Value<string>("createTime");
                            tmp.LastUpdateTime = campaign.Value<string>("lastUpdateTime");
                            results.Add(tmp);
                        }
                    }
                    else
                    {
                        // Reached for any non-200 code, and also for a 200 response whose result
                        // is not an array.
                        msg = CommonParser.GetMsg(root);
                    }
                }
            }
            catch (Exception ex)
            {
                // The raw response text is attached so the log shows exactly what failed to parse.
                // msg keeps whatever it held before the failure.
                WithContextException exception = new WithContextException(null, ex, text);
                Logger.LogException(exception);
            }
            // Never null, so callers can iterate without a check. An empty list covers no data, a
            // rejected response and a logged exception alike.
            return results;
        }

        /// <summary>
        /// 解析推广计划详情。
        /// </summary>
        public static List<CampaignDetailInfo> ParseCampaignDetailInfo(string text, out string msg)
        {
            msg = "";
            List<CampaignDetailInfo> results = new List<CampaignDetailInfo>();
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    // Only the code is checked here. If result is missing or not an array, the
                    // cast or the Count access below throws, and the catch returns an empty list
                    // with msg still "".
                    if (root.Value<string>("code") == "200")
                    {
                        JArray result = (JArray)root["result"];
                        for (int i = 0; i < result.Count; i++)
                        {
                            JObject campaign = (JObject)result[i];
                            // Fields are read the same way as in ParseCampaigns: a missing key
                            // leaves its property null.
                            CampaignDetailInfo tmp = new CampaignDetailInfo();

                            tmp.CustomerId = campaign.Value<string>("customerId");
                            tmp.CampaignId = campaign.Value<string>("campaignId");
                            tmp.Title = campaign.Value<string>("title");
                            tmp.Type = campaign.Value<string>("type");

                            tmp.OnlineState = campaign.Value<string>("onlineState");
                            tmp.SettleState = campaign.Value<string>("settleState");
                            tmp.SettleReason = campaign.Value<string>("settleReason");
                            tmp.Discount = campaign.Value<string>("discount");
                            tmp.Status = campaign.Value<string>("status");
                            tmp.BidSettingInfo = campaign.Value<string>("bidSettingInfo");
                            tmp.PlatformInfo = campaign.Value<string>("platformInfo");
                            results.Add(tmp);
                        }
                    }
                    else
                    {
                        // Only non-200 responses set msg here.
                        msg = CommonParser.GetMsg(root);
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

        /// <summary>
        /// Parses a report wrapped in a callback call, where cc is the callback name. It takes the
        /// text between the first "(" after cc and the last ")", then reads result.pagelist when
        /// code is "1" and message is "success". There is no msg output, so failures show only as
        /// an empty or partial list.
        /// </summary>
        public static List<CampaignReport> ParseReport(string text, string cc)
        {
            List<CampaignReport> results = new List<CampaignReport>();
            try
            {
                // cc becomes regex pattern text as it stands. Singleline lets . cross newlines,
                // and the greedy .* runs to the final ")". With cc "cb" and text cb({"code":"1"}),
                // group 1 is {"code":"1"}.
                string regex = cc + @"\((.*)\)";
                // A null text throws ArgumentNullException here, and the catch returns an empty
                // list.
                Match m = Regex.Match(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (m.Success)
                {
                    // text is overwritten with the inner JSON, so a later exception logs the
                    // unwrapped payload rather than the full response.
                    text = m.Groups[1].Value;
                    if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                    {
                        JObject root = JObject.Parse(text);
                        // This endpoint signals success with code "1" plus message "success",
                        // unlike the "200" used elsewhere. A missing code or message token makes
                        // the ToObject call throw, ending in the catch.
                        if (root["code"].ToObject<string>() == "1"
                            && root["message"].ToObject<string>() == "success")
                        {
                            // Rows sit under result.pagelist, not directly under result.
                            JObject result = (JObject)root["result"];
                            JArray list = (JArray)result["pagelist"];
                            for (int i = 0; i < list.Count; i++)
                            {
                                JObject item = (JObject)list[i];
                                CampaignReport tmp = new CampaignReport();

                                //matchscope,cpc,ctr,impression,campaignid,roi,下转
                                //thedate,click,cost,indirecttransaction,favtotal,favitemtotal,下转
                                //indirecttransactionshipping,directtransactionshipping,transactiontotal,transactionshippingtotal,下转
                                //favshoptotal,custid,directtransaction,rowcount,searchtype,network,cpm,coverage

                                tmp.Matchscope = item.Value<string>("matchscope");
                                tmp.Cpc = item.Value<string>("cpc");
                                tmp.Ctr = item.Value<string>("ctr");
                                tmp.Impression = item.Value<string>("impression");
                                // Campaignid is the only field read as a number. Every other value
                                // stays a string.
                                tmp.Campaignid = item.Value<long>("campaignid");
                                tmp.Roi = item.Value<string>("roi");
                                tmp.Thedate = item.Value<string>("thedate");
                                tmp.Click = item.Value<string>("click");
                                tmp.Cost = item.Value<string>("cost");
                                tmp.Indirecttransaction = item.Value<string>("indirecttransaction");
                                tmp.Favtotal = item.Value<string>("favtotal");
                                tmp.Favitemtotal = item.Value<string>("favitemtotal");
                                tmp.Indirecttransactionshipping = item.Value<string>("indirecttransactionshipping");
                                tmp.Directtransactionshipping = item.Value<string>("directtransactionshipping");
                                tmp.Transactiontotal = item.Value<string>("transactiontotal");
                                tmp.Transactionshippingtotal = item.Value<string>("transactionshippingtotal");
                                tmp.Favshoptotal = item.Value<string>("favshoptotal");
                                tmp.Custid = item.Value<string>("custid");
                                tmp.Directtransaction = item.Value<string>("directtransaction");
                                tmp.Rowcount = item.Value<string>("rowcount");
                                tmp.Searchtype = item.Value<string>("searchtype");
                                tmp.Network = item.Value<string>("network");
                                tmp.Cpm = item.Value<string>("cpm");
                                tmp.Coverage = item.Value<string>("coverage");
                                tmp.Avgpos = item.Value<string>("avgpos");

                                results.Add(tmp);
                            }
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

        /// <summary>
        /// 解析推广计划实时报表的结果。
        /// 格式：{"code":"200","rpt":null,"result":[{},{}]}
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static List<CampaignReport> ParseRTReport(string text)
        {
            List<CampaignReport> results = new List<CampaignReport>();
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    // Unlike ParseReport, the body is plain JSON with no callback wrapper, and
                    // success is code "200". A missing code token makes ToObject throw, and the
                    // catch returns an empty list.
                    if (root["code"].ToObject<string>() == "200")
                    {
                        // result is cast without a type check. Anything other than an array of
                        // objects ends in the catch, which keeps the rows already added.
                        JArray result = (JArray)root["result"];
                        for (int i = 0; i < result.Count; i++)
                        {
                            JObject item = (JObject)result[i];
                            CampaignReport tmp = new CampaignReport();

                            //matchscope,cpc,ctr,impression,campaignid,roi,下转
                            //thedate,click,cost,indirecttransaction,favtotal,favitemtotal,下转
                            //indirecttransactionshipping,directtransactionshipping,transactiontotal,transactionshippingtotal,下转
                            //favshoptotal,custid,directtransaction,rowcount,searchtype,network,cpm,coverage

                            tmp.Matchscope = item.Value<string>("matchscope");
                            tmp.Cpc = item.Value<string>("cpc");
                            tmp.Ctr = item.Value<string>("ctr");
                            tmp.Impression = item.Value<string>("impression");
                            // The field mapping matches ParseReport, so both methods produce
                            // CampaignReport rows of the same shape.
                            tmp.Campaignid = item.Value<long>("campaignid");
                            tmp.Roi = item.Value<string>("roi");
                            tmp.Thedate = item.Value<string>("thedate");
                            tmp.Click = item.Value<string>("click");
                            tmp.Cost = item.Value<string>("cost");
                            tmp.Indirecttransaction = item.Value<string>("indirecttransaction");
                            tmp.Favtotal = item.Value<string>("favtotal");
                            tmp.Favitemtotal = item.Value<string>("favitemtotal");
                            tmp.Indirecttransactionshipping = item.Value<string>("indirecttransactionshipping");
                            tmp.Directtransactionshipping = item.Value<string>("directtransactionshipping");
                            tmp.Transactiontotal = item.Value<string>("transactiontotal");
                            tmp.Transactionshippingtotal = item.Value<string>("transactionshippingtotal");
                            tmp.Favshoptotal = item.Value<string>("favshoptotal");
                            tmp.Custid = item.Value<string>("custid");
                            tmp.Directtransaction = item.Value<string>("directtransaction");
                            tmp.Rowcount = item.Value<string>("rowcount");
                            tmp.Searchtype = item.Value<string>("searchtype");
                            tmp.Network = item.Value<string>("network");
                            tmp.Cpm = item.Value<string>("cpm");
                            tmp.Coverage = item.Value<string>("coverage");
                            tmp.Avgpos = item.Value<string>("avgpos");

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

        /// <summary>
        /// 解析广告组数目。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int ParseAdGroupCount(string text)
        {
            // 0 is returned both for a real count of zero and for any failure, so the value alone
            // cannot tell them apart.
            int result = 0;
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    if (root.Value<string>("code") == "200")
                    {
                        // Value<int> converts the token, so a numeric string such as "12" also
                        // yields 12.
                        result = root.Value<int>("result");
                    }
                }
            }
            catch (Exception ex)
            {
                WithContextException exception = new WithContextException(null, ex, text);
                Logger.LogException(exception);
            }
            return result;
        }

        /// <summary>
        /// 解析是否已开通无线推广，未开通或失败时返回消息。
        /// </summary>
        /// <param name="text"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool ParseIsOpenWireless(string text, out string msg)
        {
            // false is also the failure value. A parse error, a non-200 code and a real false
            // answer all return false, and msg separates the last two only when the response
            // carries one.
            bool result = false;
            msg = "";
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    if (root.Value<string>("code") == "200")
                    {
                        result = root.Value<bool>("result");

                        // A successful call that answers false still copies any msg the response
                        // carries.
                        if (result == false)
                        {
                            msg = CommonParser.GetMsg(root);
                        }
                    }
                    else
                    {
                        msg = CommonParser.GetMsg(root);
                    }
                }
            }
            catch (Exception ex)
            {
                WithContextException exception = new WithContextException(null, ex, text);
                Logger.LogException(exception);
            }
            return result;
        }

        /// <summary>
        /// Page ad group counts share the response format of ParseAdGroupCount, so this delegates
        /// to it.
        /// </summary>
        public static int ParsePageAdGroupCount(string text)
        {
            return ParseAdGroupCount(text);
        }

        #endregion
    }
}
