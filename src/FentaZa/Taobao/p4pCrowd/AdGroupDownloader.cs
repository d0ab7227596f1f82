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

namespace FentaZa.Taobao.p4pCrowd
{
    /// <summary>
    /// Downloads a campaign's ad groups (the promoted items) with their details, categories and
    /// reports from the advertising console into the local database.
    /// </summary>
    class AdGroupDownloader : DownloaderBase
    {
        /// <summary>
        /// Ad groups asked for per page.
        /// </summary>
        const int PageSize = 20;

        internal AdGroupDownloader(Control ownerControl, SetMessageCallback callback, DbHelper db, IWebProxy proxy)
            : base(ownerControl, callback, db, proxy)
        {
        }

        #region 推广组

        /// <summary>
        /// Pages through the campaign's ad groups in the given online state ("" for every state)
        /// whose title holds keyword ("" for all) and stores them. With detail, each one's detail
        /// and category are stored too; with report, their report: days of zero or less means
        /// today's real-time report, otherwise the days back through yesterday.
        /// </summary>
        internal void DownloadAdGroups(string campaignId, string keyword, string state, int days, bool report, bool detail)
        {
            List<AdGroupInfo> adGroups = new List<AdGroupInfo>();
            int page = 1;
            int totalItems = 0;
            do
            {
                string url = "http://subway.simba.taobao.com/adgroup/getPageAdGroupList.htm";
                HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
                JObject jo = new JObject();
                jo["campaignId"] = campaignId;
                jo["onlineState"] = state;
                jo["title"] = keyword;
                builder.AddParameter("queryVO", jo.ToString(Newtonsoft.Json.Formatting.None));
                builder.AddParameter("toPage", page.ToString());
                builder.AddParameter("perPageSize", PageSize.ToString());
                builder.AddParameter("sla", "json");
                builder.AddParameter("isAjaxRequest", "true");
                builder.AddParameter("token", GlobalVariables.LoginUser.Token);
                builder.AddParameter("_referer", "/campaigns/standards/adgroups/items/index?campaignId=" + campaignId);
                string data = builder.ToString();
                string s;
                TryPost(url, data, P4pDefine.Encoding, out s);
                if (ProcessCheckCodeAndLogin(s, url))
                {
                    TryPost(url, data, P4pDefine.Encoding, out s);
                }

                string msg;
                List<AdGroupInfo> list = AdGroupParser.ParseAdGroups(s, out msg, out totalItems);
                foreach (AdGroupInfo item in list)
                {
                    _db.AddAdGroup(item);
                    adGroups.Add(item);
                }

                // A failed or empty page ends the paging, so a bad answer cannot loop forever.
                if (list.Count == 0)
                {
                    break;
                }
                page++;
            }
            while ((page - 1) * PageSize < totalItems);

            if (detail)
            {
                foreach (AdGroupInfo item in adGroups)
                {
                    DownloadAdGroupDetail(item.Campaignid, item.Adgroupid);
                }
            }

            if (report)
            {
                if (days <= 0)
                {
                    DownloadAdGroupRTReport(campaignId);
                }
                else
                {
                    DownloadAdGroupReport(campaignId, days);
                }
            }
        }

        /// <summary>
        /// Stores the ad group's detail with its category path (categoryName "A > B"); nothing is
        /// stored when the answer holds no detail.
        /// </summary>
        internal void DownloadAdGroupDetail(long campaignId, long adGroupId)
        {
            string url = string.Format("http://subway.simba.taobao.com/adgroup/getAdGroupWithCategory.htm?adGroupId={0}", adGroupId);
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = string.Format("/campaigns/standards/adgroups/items/detail?campaignId={0}&adGroupId={1}", campaignId, adGroupId);
            builder.AddParameter("_referer", refer);
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);
            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }

            string msg;
            AdGroupDetailInfo info = AdGroupParser.ParseDetailInfoWithCategory(s, out msg);
            if (info != null)
            {
                _db.AddAdGroupDetail(info);
            }
        }

        #endregion

        #region 推广组报表

        /// <summary>
        /// Fetches the campaign's ad-group report covering rptDays days back through yesterday and
        /// writes it to the stored ad groups.
        /// </summary>
        internal void DownloadAdGroupReport(string campaignId, int rptDays)
        {
            string day = DateTime.Now.AddDays(-rptDays).ToString("yyyy-MM-dd");
            string toDay = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            string url = string.Format("http://subway.simba.taobao.com/report/commondList.htm?templateId=getOfflineAdgroupSubwayList&campaignId={0}&startDate={1}&endDate={2}",
                campaignId, day, toDay);
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = string.Format("/campaigns/standards/adgroups/items/index?campaignId={0}&start={1}&end={2}", campaignId, day, toDay);
            builder.AddParameter("_referer", refer);
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);
            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }

            List<AdGroupReport> reports = AdGroupParser.ParseReport(s);
            foreach (AdGroupReport item in reports)
            {
                _db.UpdateAdGroup(item);
            }
        }

        /// <summary>
        /// Fetches today's real-time figures of the campaign's ad groups and writes them to the
        /// stored ad groups.
        /// </summary>
        internal void DownloadAdGroupRTReport(string campaignId)
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            string url = "http://subway.simba.taobao.com/report/commondList.htm?templateId=rptBpp4pAdgroupRealtimeSubwayList";
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("thedate", today);
            builder.AddParameter("campaignId", campaignId);
            builder.AddParameter("custid", GlobalVariables.LoginUser.CustId);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            string refer = string.Format("/campaigns/standards/adgroups/items/index?campaignId={0}&start={1}&end={1}&rptType=realtime", campaignId, today);
            builder.AddParameter("_referer", refer);
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);
            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }

            List<AdGroupReport> reports = AdGroupParser.ParseRTReport(s);
            foreach (AdGroupReport item in reports)
            {
                _db.UpdateAdGroup(item);
            }
        }

        #endregion
    }
}
