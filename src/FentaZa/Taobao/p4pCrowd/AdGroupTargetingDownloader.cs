/*
 * Drives the advertising console's crowd-targeting pages for one campaign and ad group. It
 * downloads the targeting list into the local database, fetches range or same-day report figures
 * for those targetings, and posts discount, status, name, delete and add requests. Every call
 * follows one pattern: build form parameters carrying the login token and a _referer path naming
 * the campaign and ad group, post with TryPost, and if ProcessCheckCodeAndLogin returns true, post
 * the same body exactly once more. Responses are read through AdGroupTargetingParser and
 * CommonParser, and the boolean methods report success only when the return code string equals
 * "200". DownloadAdGroupTargeting stores the list before it calls either report download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Parser;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Db;
using Newtonsoft.Json.Linq;

namespace FentaZa.Taobao.p4pCrowd
{
    /// <summary>
    /// Gets TryPost, ProcessCheckCodeAndLogin and _db from DownloaderBase and keeps no fields of
    /// its own. Each method stands alone, sharing only the login token read from GlobalVariables.
    /// </summary>
    class AdGroupTargetingDownloader : DownloaderBase
    {
        #region Constructor

        internal AdGroupTargetingDownloader(Control ownerControl, SetMessageCallback callback, DbHelper db, IWebProxy proxy)
            : base(ownerControl, callback, db, proxy)
        {

        }

        #endregion

        #region Download AdgroupTargeting

        /// <summary>
        /// Replaces the stored targetings of one ad group with the console's current list, then may
        /// fill in report figures. With report false it stops after the list. Days of 0 or below
        /// fetch today's real-time figures, and a positive value fetches the range ending
        /// yesterday; for example, days = 7 covers the seven days before today.
        /// </summary>
        internal void DownloadAdGroupTargeting(long campaignId, long adgroupId, bool report, int days)
        {
            // Local rows are cleared once the console has answered. If the request fails, this ad
            // group keeps the rows it had.
            var strSql = "delete from AdgroupTargeting where campaignId = " + campaignId + " and adgroupId = " + adgroupId;
            // The ad group id and the fixed productId and bizType values travel in the query
            // string, while token, sla, isAjaxRequest and _referer go in the POST body built
            // below.
            var strUrl = "https://" + P4pDefine.P4pServerDomain + "/adgroupTargeting/findAdgroupTargetingList.htm?adgroupId=" + adgroupId + "&productId=101001005&bizType=1";
            HttpParameterBuilder parameter = new HttpParameterBuilder(P4pDefine.Encoding);
            parameter.AddParameter("sla", "json");
            parameter.AddParameter("isAjaxRequest", "true");
            parameter.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId=" + campaignId + "&adGroupId=" + adgroupId + "";
            parameter.AddParameter("_referer", refer);
            var strPara = parameter.ToString();
            string response;
            // Success is judged from the response text alone, not from anything TryPost returns.
            TryPost(strUrl, strPara, P4pDefine.Encoding, out response);
            // When ProcessCheckCodeAndLogin returns true for this response, the identical request
            // is sent one more time, and its response replaces the first with no further retry.
            if (ProcessCheckCodeAndLogin(response, strUrl))
            {
                TryPost(strUrl, strPara, P4pDefine.Encoding, out response);
            }
            var message = "";
            var targetings = AdGroupTargetingParser.ParseAdGroupTargeting(response,out message);
            // The delete waits for a "200" code and runs before the inserts, so the rows added
            // below land on an emptied set for this ad group.
            if (CommonParser.ParseReturnCode(response) == "200")
            {
                _db.ExecuteNonQuery(strSql);
            }
            // Each parsed targeting is written with AddAdgroupTargeting; an empty parse after a
            // "200" code leaves the ad group with no stored rows.
            foreach (var t in targetings)
            {
                _db.AddAdgroupTargeting(t);
            }
            if (report )
            {
                // Zero and negative days both choose the real-time report, and the days value is
                // not passed on in that case.
                if (days <= 0)
                {
                    DownloadAdgroupTargetingRTReport(campaignId, adgroupId);

                }
                else {
                    DownloadAdGroupTargetingReport(campaignId, adgroupId, days);
                }
                
            }
        }
        #endregion

        #region Download AdGroup Targeting Report
        /// <summary>
        /// Fetches per-targeting report rows for a date range and hands each one to
        /// UpdateAdgroupTargetingReport. The range covers only days before today: on day D with
        /// days = 7, start is D−7 and end is D−1, and with days = 1 both are D−1.
        /// DownloadAdGroupTargeting only calls it with days of 1 or more.
        /// </summary>
        public void DownloadAdGroupTargetingReport(long campaignId, long adgroupId, int days)
        {
            HttpParameterBuilder rparams = new HttpParameterBuilder(P4pDefine.Encoding);
            rparams.AddParameter("campaignid", campaignId.ToString());
            rparams.AddParameter("adgroupid", adgroupId.ToString());
            // The variable named yesterday first yields the end date, then is recomputed from
            // DateTime.Now for the start date; both use local time.
            DateTime yesterday  = DateTime.Now;
            yesterday = yesterday.AddDays(-1);
            var end = yesterday.ToString("yyyy-MM-dd");
            yesterday = DateTime.Now;
            yesterday = yesterday.AddDays(-days);
            var start = yesterday.ToString("yyyy-MM-dd");
            rparams.AddParameter("startDate", start);
            rparams.AddParameter("endDate", end);
            rparams.AddParameter("traffictype", "1,2,4,5");

            // Campaign, ad group, dates and traffictype go in the query string, and the POST body
            // carries only token, sla, isAjaxRequest and _referer.
            string url = "https://" + P4pDefine.P4pServerDomain + "/report/rptBpp4pCrowdSubwayList.htm?" + rparams.ToString();
            HttpParameterBuilder parameter = new HttpParameterBuilder(P4pDefine.Encoding);
            parameter.AddParameter("sla", "json");
            parameter.AddParameter("isAjaxRequest", "true");
            parameter.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId=" + campaignId + "&adGroupId=" + adgroupId + "";
            parameter.AddParameter("_referer", refer);
            var strPara = parameter.ToString();
            var response = "";
            TryPost(url, strPara, P4pDefine.Encoding, out response);
            if (ProcessCheckCodeAndLogin(response, url))
            {
                TryPost(url, strPara, P4pDefine.Encoding, out response);
            }
            // Nothing here deletes stored rows first; each parsed row is only passed to the update
            // call.
            var reports = AdGroupTargetingParser.ParseCrowdReport(response);
            foreach (var report in reports)
            {
                _db.UpdateAdgroupTargetingReport(report);
            }          

        }

        /// <summary>
        /// Same flow as the range report, but for the current local day only. theDate is today, and
        /// the _referer also names a realTime report with start and end both set to today. Rows
        /// come from ParseCrowdRTReport and are written through the same
        /// UpdateAdgroupTargetingReport call.
        /// </summary>
        public void DownloadAdgroupTargetingRTReport(long campaignId, long adgroupId)
        {
            HttpParameterBuilder rparams = new HttpParameterBuilder(P4pDefine.Encoding);
            rparams.AddParameter("campaignid", campaignId.ToString());
            rparams.AddParameter("adgroupid", adgroupId.ToString());
            DateTime now = DateTime.Now;
            var today = now.ToString("yyyy-MM-dd");
            rparams.AddParameter("theDate", today);
            rparams.AddParameter("traffictype", "1,2,4,5");

            string url = "https://" + P4pDefine.P4pServerDomain + "/rtreport/rptBpp4pCrowdRealtimeSubwayList.htm?" + rparams.ToString();
            HttpParameterBuilder parameter = new HttpParameterBuilder(P4pDefine.Encoding);
            parameter.AddParameter("sla", "json");
            parameter.AddParameter("isAjaxRequest", "true");
            parameter.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId=" + campaignId + "&adGroupId=" + adgroupId + "&rptType=realTime&start="+today+"&end="+today+"";
            parameter.AddParameter("_referer", refer);
            var strPara = parameter.ToString();
            var response = "";
            TryPost(url, strPara, P4pDefine.Encoding, out response);
            if (ProcessCheckCodeAndLogin(response, url))
            {
                TryPost(url, strPara, P4pDefine.Encoding, out response);
            }
            var reports = AdGroupTargetingParser.ParseCrowdRTReport(response);
            foreach (var report in reports)
            {
                _db.UpdateAdgroupTargetingReport(report);
            }

        }

        #endregion

        #region Crowd中对单个人群折扣进行修改

        /// <summary>
        /// Sets the discount of several targetings in one request, with each pair given as
        /// (targeting id, discount). An empty list returns false without contacting the console.
        /// Only the console changes; the local AdgroupTargeting rows stay as they were until a
        /// later DownloadAdGroupTargeting.
        /// </summary>
        public bool updateAdgroupTargetingDiscount(long campaignId,long adgroupId,string productId,List<KeyValuePair<Int64,int>> list)
        {
            if (list.Count == 0)
            {
                return false;
            }
            string url = "https://" + P4pDefine.P4pServerDomain + "/adgroupTargeting/update.htm";
            HttpParameterBuilder rparams = new HttpParameterBuilder(P4pDefine.Encoding);
            rparams.AddParameter("productId", productId);
            rparams.AddParameter("bizType", "1");   
            var para = new JArray();
            foreach (var item in list)
            {
                var crowds = new JObject();
                // A pair (12345, 80) becomes {"id":"12345","isDefaultPrice":0,"discount":80}, with
                // the id sent as a string and the discount as a number.
                crowds["id"] = item.Key.ToString();
                crowds["isDefaultPrice"] = 0;
                crowds["discount"] = item.Value;
                para.Add(crowds);
            }
            string value = para.ToString(Newtonsoft.Json.Formatting.None);
            rparams.AddParameter("targetings", value);

            rparams.AddParameter("sla", "json");
            rparams.AddParameter("isAjaxRequest", "true");
            rparams.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId=" + campaignId + "&adGroupId=" + adgroupId + "";
            rparams.AddParameter("_referer", refer);
            var strPara = rparams.ToString();
            var response = "";
            TryPost(url, strPara, P4pDefine.Encoding, out response);
            if (ProcessCheckCodeAndLogin(response, url))
            {
                TryPost(url, strPara, P4pDefine.Encoding, out response);
            }
            var result = CommonParser.ParseReturnCode(response);
            // Any other code yields false, and the response body is not handed back to the caller.
            if (result == "200")
            {
                return true;
            }
            else {
                return false;
            }

        }

        #endregion

        #region Crowd中对单个人群状态进行修改
        /// <summary>
        /// Sets onlineStatus on several targetings through the same update endpoint as the discount
        /// change. Every id gets the same state, sent as a string: ids [5, 6] with state 1 give
        /// [{"id":"5","onlineStatus":"1"},{"id":"6","onlineStatus":"1"}]. An empty id list returns
        /// false with no request.
        /// </summary>
        public bool updateAdgroupTargeting(long campaignId, long adgroupId, string productId, List<long> ids,int state)
        {
            if (ids.Count == 0)
            {
                return false;
            }
            string url = "https://" + P4pDefine.P4pServerDomain + "/adgroupTargeting/update.htm";
            HttpParameterBuilder rparams = new HttpParameterBuilder(P4pDefine.Encoding);
            rparams.AddParameter("productId", productId);
            rparams.AddParameter("bizType", "1");
            var para = new JArray();
            foreach (var item in ids)
            {
                var crowds = new JObject();
                crowds["id"] = item.ToString();
                crowds["onlineStatus"] = state.ToString();
                para.Add(crowds);
            }
            string value = para.ToString(Newtonsoft.Json.Formatting.None);
            rparams.AddParameter("targetings", value);

            rparams.AddParameter("sla", "json");
            rparams.AddParameter("isAjaxRequest", "true");
            rparams.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId=" + campaignId + "&adGroupId=" + adgroupId + "";
            rparams.AddParameter("_referer", refer);
            var strPara = rparams.ToString();
            var response = "";
            TryPost(url, strPara, P4pDefine.Encoding, out response);
            if (ProcessCheckCodeAndLogin(response, url))
            {
                TryPost(url, strPara, P4pDefine.Encoding, out response);
            }
            var result = CommonParser.ParseReturnCode(response);
            if (result == "200")
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion

        #region Crowd中对单个人群名称进行修改
        /// <summary>
        /// Renames one targeting through the update endpoint, using a single crowdDTO object
        /// holding name, id and productId instead of a targetings array, and sending no bizType.
        /// There is no empty-list guard here, so the request is always sent, and it succeeds only
        /// on "200".
        /// </summary>
        public bool updateTargetingName(long campaignId, long adgroupId,long id, string productId, string name)
        {      
            string url = "https://" + P4pDefine.P4pServerDomain + "/adgroupTargeting/update.htm"; 
            HttpParameterBuilder rparams = new HttpParameterBuilder(P4pDefine.Encoding);
            var value = new JObject();
            value["name"] = name;
            value["id"] = id.ToString();
            value["productId"] = productId;

            rparams.AddParameter("crowdDTO", value.ToString(Newtonsoft.Json.Formatting.None));

            rparams.AddParameter("sla", "json");
            rparams.AddParameter("isAjaxRequest", "true");
            rparams.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId=" + campaignId + "&adGroupId=" + adgroupId + "";
            rparams.AddParameter("_referer", refer);
            var strPara = rparams.ToString();
            var response = "";
            TryPost(url, strPara, P4pDefine.Encoding, out response);
            if (ProcessCheckCodeAndLogin(response, url))
            {
                TryPost(url, strPara, P4pDefine.Encoding, out response);
            }
            var result = CommonParser.ParseReturnCode(response);
            if (result == "200")
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region Crowd中对单个人群删除操作
        /// <summary>
        /// Deletes targetings on the console, then deletes locally only the ids that ParseReturnIds
        /// reads back from the response. An id not listed there keeps its local row. Ids are sent
        /// as a JSON array of strings, e.g. ["5","6"], and an empty list returns false with no
        /// request.
        /// </summary>
        public bool deleteAdgroupTargeting(long campaignId, long adgroupId, string productId, List<long> ids)
        {
            if (ids.Count == 0)
            {
                return false;
            }
            string url = "https://" + P4pDefine.P4pServerDomain + "/adgroupTargeting/delete.htm";
            HttpParameterBuilder rparams = new HttpParameterBuilder(P4pDefine.Encoding);
            rparams.AddParameter("productId", productId);
            rparams.AddParameter("bizType", "1");
            var para = new JArray();
            foreach (var item in ids)
            {
                para.Add(item.ToString());
            }
            string value = para.ToString(Newtonsoft.Json.Formatting.None);
            rparams.AddParameter("ids", value);

            rparams.AddParameter("sla", "json");
            rparams.AddParameter("isAjaxRequest", "true");
            rparams.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId=" + campaignId + "&adGroupId=" + adgroupId + "";
            rparams.AddParameter("_referer", refer);
            var strPara = rparams.ToString();
            var response = "";
            TryPost(url, strPara, P4pDefine.Encoding, out response);
            if (ProcessCheckCodeAndLogin(response, url))
            {
                TryPost(url, strPara, P4pDefine.Encoding, out response);
            }
            var result = AdGroupTargetingParser.ParseReturnIds(response);
            // Local deletion runs before and regardless of the return-code check below, so a
            // non-"200" response that still lists ids removes those rows.
            foreach (var item in result)
            {
                _db.DeleteAdgroupTargeting(campaignId, adgroupId, item);
            }

            var code = CommonParser.ParseReturnCode(response);
            if (code == "200")
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion

        #region Crowd中单个增加人群
        /// <summary>
        /// Creates one crowd targeting from several tags. Unlike the other calls, productId,
        /// bizType, adgroupId and the whole targetings JSON go in the URL query string, while only
        /// token, sla, isAjaxRequest and _referer are posted. The targetings value is a one-element
        /// array whose crowdDTO holds the category as extParam.firstCat, the template, the name and
        /// every tag, with priceMode fixed at 1. The out list is filled from the response whatever
        /// the code, and nothing is stored locally.
        /// </summary>
        internal bool AddCrowd(long campId,long adgroupid,string productId,int bizType,int templateId,string catid,string name, int isDefaultPrice, int discount, List<AdGroupCrowdTag> tagList,out List<AdGroupTargetingInfo> targetings)
        {
            HttpParameterBuilder rparams = new HttpParameterBuilder(P4pDefine.Encoding);
            rparams.AddParameter("productId", productId);
            rparams.AddParameter("bizType", bizType.ToString());
            rparams.AddParameter("adgroupId", adgroupid.ToString());
            var para = new JArray();
            foreach (var item in tagList)
            {
                var crowds = new JObject();
                crowds["dimId"] = item.dimId;
                crowds["optionGroupId"] = item.optionGroupId;
                crowds["tagId"] = item.tagId;
                crowds["tagName"] = item.tagName;
                para.Add(crowds);
            }
            var extParam = new JObject();
            extParam["firstCat"] = catid;

            var targeting = new JObject();
            targeting["extParam"] = extParam;
            targeting["templateId"] = templateId;
            targeting["name"] = name;
            targeting["tagList"] = para;
            var ptargeting = new JObject();
            ptargeting["crowdDTO"] = targeting;
            ptargeting["isDefaultPrice"] = isDefaultPrice;
            ptargeting["priceMode"] = 1;
            ptargeting["discount"] = discount;
            var paraPtarget = new JArray();
            paraPtarget.Add(ptargeting);
            string value = paraPtarget.ToString(Newtonsoft.Json.Formatting.None);
            rparams.AddParameter("targetings", value);

            string url = "https://" + P4pDefine.P4pServerDomain + "/adgroupTargeting/add.htm?"+rparams.ToString();
            HttpParameterBuilder parameter = new HttpParameterBuilder(P4pDefine.Encoding);
            parameter.AddParameter("sla", "json");
            parameter.AddParameter("isAjaxRequest", "true");
            parameter.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId="+campId+"&adGroupId="+adgroupid+"";
            parameter.AddParameter("_referer", refer);
            var strPara = parameter.ToString();
            var response = "";
            TryPost(url, strPara, P4pDefine.Encoding, out response);
            if (ProcessCheckCodeAndLogin(response, url))
            {
                TryPost(url, strPara, P4pDefine.Encoding, out response);
            }
            var message = "";
            targetings = AdGroupTargetingParser.ParseAdGroupTargeting(response, out message);
            var result = CommonParser.ParseReturnCode(response);
            if (result == "200")
            {
                return true;
            }
            else {
                return false;
            }
        }
        #endregion

        #region Crowd中批量增加人群
        /// <summary>
        /// Creates one targeting per tag in a single request, all sharing isDefaultPrice and
        /// discount. Each crowdDTO takes templateId from its tag, uses the tag's tagName as the
        /// targeting name and carries a one-tag tagList. There is no extParam or priceMode, and
        /// everything is posted in the body. An empty tagList is not rejected and sends targetings
        /// as [].
        /// </summary>
        internal bool AddBatch(long campId, long adgroupid, string productId, int bizType,  int isDefaultPrice, int discount, List<FentaZa.Taobao.p4pCrowd.Entities.AdGroupCrowdTagExt> tagList, out List<AdGroupTargetingInfo> targetings)
        {
            string url = "https://" + P4pDefine.P4pServerDomain + "/adgroupTargeting/addBatch.htm";
            HttpParameterBuilder rparams = new HttpParameterBuilder(P4pDefine.Encoding);
            rparams.AddParameter("productId", productId);
            rparams.AddParameter("bizType", bizType.ToString());
            rparams.AddParameter("adgroupId", adgroupid.ToString());
            var paraPtarget = new JArray();
            foreach (var tag in tagList)
            {
                var para = new JArray();
                var crowds = new JObject();
                crowds["dimId"] = tag.dimId;
                crowds["optionGroupId"] = tag.optionGroupId;
                crowds["tagId"] = tag.tagId;
                crowds["tagName"] = tag.tagName;
                para.Add(crowds);
                var ptargeting = new JObject();
                ptargeting["isDefaultPrice"] = isDefaultPrice;
                ptargeting["discount"] = discount;
                var targeting = new JObject();
                targeting["templateId"] = tag.templateId;
                targeting["name"] = tag.tagName;
                targeting["tagList"] = para;
                ptargeting["crowdDTO"] = targeting;
                paraPtarget.Add(ptargeting);
            }
            
            string value = paraPtarget.ToString(Newtonsoft.Json.Formatting.None);
            rparams.AddParameter("targetings", value);

            // The ad group id is also sent as a one-element string array in adgroupIdList, e.g.
            // ["678"], alongside the plain adgroupId parameter.
            var paraadgroup = new JArray();
            paraadgroup.Add(adgroupid.ToString());
            string values = paraadgroup.ToString(Newtonsoft.Json.Formatting.None);
            rparams.AddParameter("adgroupIdList", values);

            rparams.AddParameter("sla", "json");
            rparams.AddParameter("isAjaxRequest", "true");
            rparams.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = "/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId=" + campId + "&adGroupId=" + adgroupid + "";
            rparams.AddParameter("_referer", refer);
            var strPara = rparams.ToString();
            var response = "";
            TryPost(url, strPara, P4pDefine.Encoding, out response);
            if (ProcessCheckCodeAndLogin(response, url))
            {
                TryPost(url, strPara, P4pDefine.Encoding, out response);
            }
            var message = "";
            // As in AddCrowd, the out list comes from the response regardless of the code and is
            // not written to the database.
            targetings = AdGroupTargetingParser.ParseAdGroupTargeting(response, out message);
            var result = CommonParser.ParseReturnCode(response);
            if (result == "200")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
