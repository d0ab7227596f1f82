/*
 * Downloads promotion campaigns and their reports from the sponsored-search web service and stores
 * them through the shared DbHelper, and also queries per-campaign ad-group counts and a wireless
 * flag. Every request follows one pattern: send it with the logged-in user's token, pass the
 * response to ProcessCheckCodeAndLogin, and if that returns true send the identical request
 * exactly once more before parsing. DownloadCampInfo is the entry point. It first inserts the
 * campaign list, then updates those rows with detail info, and optionally chooses a realtime or
 * date-range report. The report's rows are written to the database as updates.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Net;
using System.Windows.Forms;
using FentaZa.Taobao.p4pCrowd.Db;
using Newtonsoft.Json.Linq;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Parser;
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Helpers;

namespace FentaZa.Taobao.p4pCrowd
{
    class CampaignDownloader : DownloaderBase
    {
        internal CampaignDownloader(Control ownerControl, SetMessageCallback callback, DbHelper db, IWebProxy proxy)
            : base(ownerControl, callback, db, proxy)
        {
        }

        #region 推广计划

        /// <summary>
        /// Progress goes to the optional callback at start and end; an empty or non-JSON campaign
        /// list returns early without the closing message, skipping details and reports.
        /// </summary>
        internal void DownloadCampInfo(bool report, int rptDays)
        {
            if (_callback != null)
            {
                _callback("正在下载推广计划");
            }

            string url = "http://subway.simba.taobao.com/campaign/getCampaignList.htm?type=";
            string data = "sla=json&isAjaxRequest=true&token=" + GlobalVariables.LoginUser.Token + "&_referer=%2Fhome";
            string l_returnHTML;
            TryPost(url, data, P4pDefine.Encoding, out l_returnHTML);
            if (ProcessCheckCodeAndLogin(l_returnHTML, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out l_returnHTML);
            }

            if (string.IsNullOrEmpty(l_returnHTML) || !l_returnHTML.IsValidJsonString())
            {
                return;
            }

            // The parser's message output is received but not used here; the same variable is
            // reused for the detail parse.
            string l_msg = "";
            List<CampaignInfo> campaigns = CampaignParser.ParseCampaigns(l_returnHTML, out l_msg);
            string ids = "";
            // Each campaign is added to the database, but only those whose type is "0" are
            // collected for the realtime report; with campaigns 11 (type 0), 12 (type 1) and 13
            // (type 0) this builds "11,13," before trimming.
            foreach (CampaignInfo item in campaigns)
            {
                _db.AddPlan(item);

                if(item.CampaignType == "0")
                    ids += item.CampaignId + ",";
            }

            // Removes the trailing separator so "11,13," becomes "11,13"; with no type-0 campaigns
            // the string stays empty and the realtime report does nothing.
            ids = ids.TrimEnd(',');

            url = "http://subway.simba.taobao.com/campaign/getCampaignDetailInfo.htm?type=";
            data = "sla=json&isAjaxRequest=true&token=" + GlobalVariables.LoginUser.Token + "&_referer=%2Fhome";
            TryPost(url, data, P4pDefine.Encoding, out l_returnHTML);
            if (ProcessCheckCodeAndLogin(l_returnHTML, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out l_returnHTML);
            }

            // A failed detail download is only skipped, so the report step below still runs on the
            // rows already added.
            if (!string.IsNullOrEmpty(l_returnHTML) && l_returnHTML.IsValidJsonString())
            {
                List<CampaignDetailInfo> plans = CampaignParser.ParseCampaignDetailInfo(l_returnHTML, out l_msg);
                foreach (CampaignDetailInfo item in plans)
                {
                    _db.UpdatePlan(item);
                }
            }

            // rptDays of zero or less selects the realtime report for today's type-0 campaigns; a
            // positive value selects the offline report ending yesterday.
            if (report)
            {
                if (rptDays <= 0)
                {
                    DownloadCampInfoRTReport(ids);
                }
                else
                {
                    DownloadCampInfoCommonReport(rptDays);
                }
            }

            if (_callback != null)
            {
                _callback("推广计划下载完毕");
            }
        }

        [Obsolete]
        internal void DownloadCampInfoReport(int rptDays)
        {
            // Returns without downloading when no report token is obtained; the login id output is
            // not used.
            string loginId;
            ReportToken rt = ReportTokenHelper.GetToken(this, out loginId);
            if (rt == null)
            {
                return;
            }

            double millis = DateTimeHelper.ToTimeStampMilliseconds(DateTime.Now);
            // The millisecond timestamp's decimal point, if any, is replaced with an underscore to
            // form the _ksTS query value.
            string ksTS = millis.ToString().Replace(".", "_");
            // The same callback name is passed to ParseReport so it can read the response wrapped
            // in that callback.
            string c = "jsonp3217";
            // With rptDays 7 the start is seven days before today and the end is yesterday, giving
            // seven whole days and never today.
            string day = DateTime.Now.AddDays(-rptDays).ToString("yyyy-MM-dd");
            string toDay = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            string url = "http://report.simba.taobao.com/rpt/subway/rpt_bpp4p_campaign_subway_list?_referer=%2Fhome&_ksTS={1}&_c={2}&startDate={3}&endDate={4}&token={5}&time={6}&operUid={7}&custid={8}";
            string strUrl = string.Format(url, new object[] { P4pDefine.ReportServerDomain, ksTS, c, day, toDay, rt.Token,  rt.Time, rt.OperUid, rt.Custid });

            string s;
            TryGet(strUrl, P4pDefine.Encoding, out s);
            if (ProcessCheckCodeAndLogin(s, strUrl))
            {
                TryGet(strUrl, P4pDefine.Encoding, out s);
            }

            List<CampaignReport> campaigns = CampaignParser.ParseReport(s, c);
            foreach (CampaignReport item in campaigns)
            {
                _db.UpdatePlan(item);
            }
        }

        /// <summary>
        /// Fetches the offline campaign report for the range from rptDays days ago through
        /// yesterday and writes each row with UpdatePlanReport, unlike the other reports, which use
        /// UpdatePlan.
        /// </summary>
        internal void DownloadCampInfoCommonReport(int rptDays)
        {
            string day = DateTime.Now.AddDays(-rptDays).ToString("yyyy-MM-dd");
            string toDay = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

            string url = string.Format("http://subway.simba.taobao.com/report/commondList.htm?templateId=getOfflineCampaignSubwayList&startDate={1}&endDate={2}",
                P4pDefine.P4pServerDomain, day, toDay);
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            builder.AddParameter("_referer", "/home");
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);

            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }

            // The response is parsed even when both attempts failed; handling of an empty body is
            // left to the parser.
            List<CommonReport> reports = CommonReportParser.ParseCommonReport(s);
            foreach (CommonReport item in reports)
            {
                _db.UpdatePlanReport(item);
            }
        }

        /// <summary>
        /// Fetches today's realtime figures for the given comma-separated campaign ids and writes
        /// each row back with UpdatePlan; an empty or null id list sends no request.
        /// </summary>
        internal void DownloadCampInfoRTReport(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return;
            }

            string url = string.Format("http://subway.simba.taobao.com/report/commondList.htm?templateId=rptBpp4pCampaignRealtimeSubwayList");
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("thedate", DateTime.Now.ToString("yyyy-MM-dd"));
            builder.AddParameter("ids", ids);
            builder.AddParameter("custid", GlobalVariables.LoginUser.CustId);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            // The referer repeats today's date as both start and end of a realtime view.
            string refer = string.Format("/campaigns/standards/index?start={0}&end={0}&rptType=realtime", DateTime.Now.ToString("yyyy-MM-dd"));
            builder.AddParameter("_referer", refer);
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);

            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }

            List<CampaignReport> reports = CampaignParser.ParseRTReport(s);
            foreach (CampaignReport item in reports)
            {
                _db.UpdatePlan(item);
            }
        }

        #endregion

        #region 推广组

        /// <summary>
        /// Posts the campaign id inside a compact JSON queryVO, e.g. {"campaignId":"123"} with the
        /// id as a string, and returns the count the parser reads from the response.
        /// </summary>
        internal int GetAdGroupCount(long campaignId)
        {
            string url = string.Format("http://subway.simba.taobao.com/adgroup/getAdGroupCount.htm");
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            JObject jo = new JObject();
            jo["campaignId"] = campaignId.ToString();
            string queryVO = jo.ToString(Newtonsoft.Json.Formatting.None);
            builder.AddParameter("queryVO", queryVO);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = string.Format("/campaigns/standards/adgroups/pages/index?campaignId={0}", campaignId);
            builder.AddParameter("_referer", refer);
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);

            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }

            int count = CampaignParser.ParseAdGroupCount(s);
            return count;
        }

        /// <summary>
        /// Same request shape as GetAdGroupCount but to the page count endpoint, with its own
        /// referer and parser.
        /// </summary>
        internal int GetPageADGroupCount(long campaignId)
        {
            string url = string.Format("http://subway.simba.taobao.com/adgroup/getPageADGroupCount.htm");
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            JObject jo = new JObject();
            jo["campaignId"] = campaignId.ToString();
            string queryVO = jo.ToString(Newtonsoft.Json.Formatting.None);
            builder.AddParameter("queryVO", queryVO);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = string.Format("/campaigns/standards/adgroups/items/index?campaignId={0}", campaignId);
            builder.AddParameter("_referer", refer);
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);

            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }

            int count = CampaignParser.ParsePageAdGroupCount(s);
            return count;
        }

        /// <summary>
        /// Returns the parsed wireless flag for one campaign; msg starts empty so it is assigned on
        /// every path, and the parser then sets it.
        /// </summary>
        internal bool IsOpenWireless(long campaignId, out string msg)
        {
            msg = "";
            string url = string.Format("http://subway.simba.taobao.com/adgroup/isOpenWireless.htm?campaignId={0}", campaignId);
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = string.Format("/campaigns/standards/adgroups/pages/add?campaignId={0}", campaignId);
            builder.AddParameter("_referer", refer);
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);

            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }

            bool value = CampaignParser.ParseIsOpenWireless(s, out msg);
            return value;
        }

        #endregion
    }
}
