/*
 * Talks to the P4P crowd-targeting console over HTTP and mirrors an ad group's crowd data into the
 * local database through the inherited _db. Every method follows the same path: it builds query or
 * form parameters with HttpParameterBuilder, adds the session token from GlobalVariables.LoginUser
 * and a _referer pointing at the ad group's crowd tab, posts with TryPost, posts once more if
 * ProcessCheckCodeAndLogin returns true, and then hands the response to a parser. The download
 * methods write parsed rows to the database. The update and add methods only report whether the
 * returned code is "200". DownloadAdGroupCrowds stores the crowd rows first and only then, when
 * asked, fetches a report for them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Text;
using FentaZa.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FentaZa.Taobao.p4pCrowd.Parser;
using FentaZa.Taobao.p4pCrowd.Entities;

namespace FentaZa.Taobao.p4pCrowd
{
    /// <summary>
    /// Adds crowd endpoints on top of DownloaderBase, which supplies TryPost,
    /// ProcessCheckCodeAndLogin and the _db helper used throughout.
    /// </summary>
    class AdGroupCrowdDownloader : DownloaderBase
    {
        /// <summary>
        /// Holds no state of its own; the owner control, message callback, database helper and
        /// proxy are all handed to DownloaderBase.
        /// </summary>
        internal AdGroupCrowdDownloader(Control ownerControl, SetMessageCallback callback, Db.DbHelper db, IWebProxy proxy)
            : base(ownerControl, callback, db, proxy)
        {
        }


        /// <summary>
        /// Refreshes one ad group's crowd list and can also fetch its report. With report=false it
        /// stops once the crowd rows are stored; with report=true, days picks which kind of report.
        /// </summary>
        internal void DownloadAdGroupCrowds(long campaignId, long adgroupId,
            bool report, int days)
        {
            // Existing rows for this ad group are deleted once the console has answered, so a
            // failed fetch keeps them.
            string sql = "delete from AdgroupCrowds where campaignId = " + campaignId + " and adgroupId = " + adgroupId.ToString();

            // Only adgroupId goes in the query string; campaignId is used just in the delete
            // statement and the referer.
            string url = string.Format("http://{0}/itemSearchCrowd/findAdgroupCrowds.htm?adgroupId={1}",
                P4pDefine.P4pServerDomain, adgroupId);

            // The body carries only the console's ajax flags, the session token and the referer;
            // the URL selects the crowd list itself.
            var httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);

            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}",
                campaignId, adgroupId);

            httpParamBuilder.AddParameter("_referer", refUrl);
            string post = httpParamBuilder.ToString();

            string html;
            // If ProcessCheckCodeAndLogin returns true, the same url and body are posted once more
            // and that second response replaces the first; there is no third attempt.
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);

            string title;
            List<AdgroupCrowdInfo> list = AdGroupCrowdParser.ParseCrowds(html, out title);
            // Only a return code of exactly "200" clears the stored rows, so the rows added below
            // then replace the old set for this ad group.
            if (CommonParser.ParseReturnCode(html) == "200")
                _db.ExecuteNonQuery(sql);

            // Each parsed crowd becomes one row through AddAdgroupCrowd. If the code was "200" and
            // the list is empty, no rows remain for this ad group.
            foreach (AdgroupCrowdInfo dto in list)
                _db.AddAdgroupCrowd(dto);


            if (report)
            {
                // Zero or negative days selects today's real-time report; a positive count selects
                // the daily report covering the preceding days.
                if (days <= 0)
                {
                    DownloadAdgroupCrowdRTReport(campaignId, adgroupId);
                }
                else
                {
                    DownloadAdGroupCrowdReport(campaignId, adgroupId, days);
                }
            }
        }


        /// <summary>
        /// Fetches the daily crowd report for a window that ends yesterday and applies each row
        /// through UpdateAdgroupCrowdReport.
        /// </summary>
        public void DownloadAdGroupCrowdReport(long campaignId, long adgroupId, int days)
        {
            HttpParameterBuilder httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);

            // These filters go into the URL query string; the second builder below supplies the
            // form body.
            httpParamBuilder.AddParameter("campaignid", campaignId.ToString());
            httpParamBuilder.AddParameter("adgroupid", adgroupId.ToString());

            // The end date is yesterday and the start date is days before today, so both ends
            // count. With days=7 on the 20th, startDate is the 13th and endDate the 19th, which is
            // seven days. Both dates use local time and yyyy-MM-dd.
            DateTime yesterday = DateTime.Now;
            yesterday = yesterday.AddDays(-1);
            string endDate = yesterday.ToString("yyyy-MM-dd");
            yesterday = DateTime.Now;
            yesterday = yesterday.AddDays(0 - days);
            string startDate = yesterday.ToString("yyyy-MM-dd");

            httpParamBuilder.AddParameter("startDate", startDate);
            httpParamBuilder.AddParameter("endDate", endDate);
            httpParamBuilder.AddParameter("traffictype", "1,2,4,5");

            string url = string.Format("http://{0}/report/rptBpp4pCrowdSubwayList.htm?{1}",
                P4pDefine.P4pServerDomain, httpParamBuilder.ToString());

            // A fresh builder keeps the report filters out of the post body; reusing the first one
            // would send them in both the URL and the body.
            httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);
            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}",
                campaignId, adgroupId);

            httpParamBuilder.AddParameter("_referer", refUrl);
            string post = httpParamBuilder.ToString();

            string html;
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);

            // No delete runs before these updates, unlike in DownloadAdGroupCrowds.
            List<AdgroupCrowdReport> list = AdGroupCrowdParser.ParseCrowdReport(html);

            foreach (AdgroupCrowdReport dto in list)
                _db.UpdateAdgroupCrowdReport(dto);
        }


        /// <summary>
        /// Fetches today's real-time crowd report with the same query-plus-body split as
        /// DownloadAdGroupCrowdReport, and applies each row through UpdateAdgroupCrowdRTReport.
        /// </summary>
        public void DownloadAdgroupCrowdRTReport(long campaignId, long adgroupId)
        {
            //http://subway.simba.taobao.com/rtreport/rptBpp4pCrowdRealtimeSubwayList.htm?campaignid=31100431&adgroupid=494009461&traffictype=1,2,4,5&theDate=2010-03-29

            HttpParameterBuilder httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);

            httpParamBuilder.AddParameter("campaignid", campaignId.ToString());
            httpParamBuilder.AddParameter("adgroupid", adgroupId.ToString());

            // theDate is today in local time. It serves as the query date and as both start and
            // end in the referer.
            string theDate = DateTime.Now.ToString("yyyy-MM-dd");

            httpParamBuilder.AddParameter("theDate", theDate);
            httpParamBuilder.AddParameter("traffictype", "1,2,4,5");

            string url = string.Format("http://{0}/rtreport/rptBpp4pCrowdRealtimeSubwayList.htm?{1}",
                P4pDefine.P4pServerDomain, httpParamBuilder.ToString());

            httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);
            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            // Unlike the other referers, this one marks the real-time view and repeats theDate as
            // start and end.
            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}&rptType=realTime&start={2}&end={2}",
                campaignId, adgroupId, theDate);

            httpParamBuilder.AddParameter("_referer", refUrl);
            string post = httpParamBuilder.ToString();

            string html;
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);

            List<AdGroupCrowdRTReport> list = AdGroupCrowdParser.ParseCrowdRTReport(html);
            foreach (AdGroupCrowdRTReport dto in list)
                _db.UpdateAdgroupCrowdRTReport(dto);
        }


        /// <summary>
        /// Sends new prices for crowds of one ad group. Each pair's Key is the crowd id and its
        /// Value the maxPrice. An empty list returns false and sends no request.
        /// </summary>
        public bool updateAdgroupCrowdsMaxPrice(long campaignId,
                    long adgroupId, List<KeyValuePair<long, int>> list)
        {
            if (list.Count == 0)
                return false;

            // Unlike the download calls, the ad group id and the price list go in the form body
            // here, not in the URL.
            string url = string.Format("http://{0}/itemSearchCrowd/updateAdgroupCrowdsMaxPrice.htm",
                P4pDefine.P4pServerDomain);

            HttpParameterBuilder httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);
            httpParamBuilder.AddParameter("adgroupId", adgroupId.ToString());

            JArray crowdsArray = new JArray();

            // A pair (123, 80) becomes {"id":"123","isDefaultPrice":0,"maxPrice":80}. Ids are sent
            // as strings and prices as numbers, and isDefaultPrice is always 0.
            foreach (var item in list)
            {
                JObject obj = new JObject();
                obj["id"] = item.Key.ToString();
                obj["isDefaultPrice"] = 0;
                obj["maxPrice"] = item.Value;
                crowdsArray.Add(obj);
            }
            // The compact JSON text becomes one form field, which the builder encodes along with
            // the rest.
            string param = crowdsArray.ToString(Newtonsoft.Json.Formatting.None);


            httpParamBuilder.AddParameter("adgroupCrowdDTOList", param);
            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}",
                campaignId, adgroupId);

            httpParamBuilder.AddParameter("_referer", refUrl);

            string post = httpParamBuilder.ToString();

            string html;
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);


            // Only a return code of exactly "200" counts as success; any other code, including one
            // from the repeated post, yields false.
            string code = CommonParser.ParseReturnCode(html);
            if (code == "200")
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Takes the listed crowds offline. An empty id list returns false without contacting the
        /// server.
        /// </summary>
        public bool updateAdgroupCrowdsOffline(long campaignId, long adgroupId, List<long> ids)
        {
            if (ids.Count == 0)
                return false;

            string url = string.Format("http://{0}/itemSearchCrowd/updateAdgroupCrowdsOffline.htm",
                P4pDefine.P4pServerDomain);

            HttpParameterBuilder httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);
            httpParamBuilder.AddParameter("adgroupId", adgroupId.ToString());

            JArray crowdsArray = new JArray();

            // Ids are sent as a JSON array of strings, so ids 5 and 6 become ["5","6"].
            foreach (long id in ids)
            {
                crowdsArray.Add(id.ToString());
            }

            httpParamBuilder.AddParameter("crowdIdList", crowdsArray.ToString(Newtonsoft.Json.Formatting.None));
            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}",
                campaignId, adgroupId);

            httpParamBuilder.AddParameter("_referer", refUrl);

            string post = httpParamBuilder.ToString();

            string html;
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);


            string code = CommonParser.ParseReturnCode(html);
            if (code == "200")
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Puts the listed crowds online. It mirrors updateAdgroupCrowdsOffline except for the
        /// endpoint path, and empty input again returns false.
        /// </summary>
        public bool updateAdgroupCrowdsOnline(long campaignId, long adgroupId, List<long> ids)
        {
            if (ids.Count == 0)
                return false;

            string url = string.Format("http://{0}/itemSearchCrowd/updateAdgroupCrowdsOnline.htm",
                P4pDefine.P4pServerDomain);

            HttpParameterBuilder httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);
            httpParamBuilder.AddParameter("adgroupId", adgroupId.ToString());

            JArray crowdsArray = new JArray();

            foreach (long id in ids)
            {
                crowdsArray.Add(id.ToString());
            }

            httpParamBuilder.AddParameter("crowdIdList", crowdsArray.ToString(Newtonsoft.Json.Formatting.None));
            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}",
                campaignId, adgroupId);

            httpParamBuilder.AddParameter("_referer", refUrl);

            string post = httpParamBuilder.ToString();

            string html;
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);


            string code = CommonParser.ParseReturnCode(html);
            if (code == "200")
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Renames one crowd, with no empty check. Name and id ride in the query string, and name
        /// is URL-encoded with P4pDefine.Encoding, so characters outside ASCII are percent-encoded
        /// in that encoding.
        /// </summary>
        public bool updateCrowdName(long campaignId, long adgroupId, long crowdId, string name)
        {
            string url = string.Format("http://{0}/itemSearchCrowd/updateCrowdName.htm?name={1}&id={2}",
                P4pDefine.P4pServerDomain,
                UrlHelper.UrlEncode(name, P4pDefine.Encoding),
                crowdId);

            // Only the ajax flags, the token and the referer go in the body here.
            HttpParameterBuilder httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);
            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}",
                campaignId, adgroupId);

            httpParamBuilder.AddParameter("_referer", refUrl);

            string post = httpParamBuilder.ToString();

            string html;
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);


            string code = CommonParser.ParseReturnCode(html);
            if (code == "200")
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Detaches the listed crowds from the ad group by id, using the endpoint name as given. An
        /// empty list returns false before any request is made.
        /// </summary>
        public bool revmoeAdgroupCrowdRef(long campaignId, long adgroupId, List<long> ids)
        {
            if (ids.Count == 0)
                return false;

            string url = string.Format("http://{0}/itemSearchCrowd/revmoeAdgroupCrowdRef.htm",
                P4pDefine.P4pServerDomain);

            HttpParameterBuilder httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);
            httpParamBuilder.AddParameter("adgroupId", adgroupId.ToString());

            JArray crowdsArray = new JArray();

            foreach (long id in ids)
            {
                crowdsArray.Add(id.ToString());
            }

            // This endpoint names its id array field adgroupCrowdIdList, where the offline and
            // online calls use crowdIdList.
            httpParamBuilder.AddParameter("adgroupCrowdIdList", crowdsArray.ToString(Newtonsoft.Json.Formatting.None));
            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}",
                campaignId, adgroupId);

            httpParamBuilder.AddParameter("_referer", refUrl);

            string post = httpParamBuilder.ToString();

            string html;
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);


            string code = CommonParser.ParseReturnCode(html);
            if (code == "200")
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Creates one crowd targeting on an ad group and returns true only when the console
        /// answers "200". campId appears only in the referer.
        /// </summary>
        internal bool AddCrowd(
            long campId,
            long adgroupid,
            string productId,       //101001005
            int bizType,            //1
            int templateId,
            string catid,
            string name,
            int isDefaultPrice,
            int maxPrice,
            List<AdGroupCrowdTag> tagList)
        {
            //productId	101001005
            //targetings	[{"crowdDTO":{"extParam":{"firstCat":"50020276"},"templateId":100,"tagList":[],"name":"dd"},"isDefaultPrice":0,"priceMode":1,"discount":"134"}]
            //bizType	1
            //adgroupId	45768320

            HttpParameterBuilder httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);

            httpParamBuilder.AddParameter("productId", productId);
            httpParamBuilder.AddParameter("bizType", bizType.ToString());
            httpParamBuilder.AddParameter("adgroupId", adgroupid.ToString());

            // Each tag's four fields are copied unchanged into a JSON object; an empty tagList
            // yields "tagList":[].
            JArray tagArray = new JArray();


            foreach (AdGroupCrowdTag tag in tagList)
            {
                JObject objTag = new JObject();
                objTag["dimId"] = tag.dimId;
                objTag["optionGroupId"] = tag.optionGroupId;
                objTag["tagId"] = tag.tagId;
                objTag["tagName"] = tag.tagName;
                tagArray.Add(objTag);
            }

            // The catid argument is sent as extParam.firstCat.
            JObject extParam = new JObject();
            extParam["firstCat"] = catid;


            JObject crowdDto = new JObject();
            crowdDto["extParam"] = extParam;
            crowdDto["templateId"] = templateId;
            crowdDto["name"] = name;
            crowdDto["tagList"] = tagArray;

            // The maxPrice argument is sent as the discount field, not as a field named maxPrice.
            JObject targeting = new JObject();
            targeting["crowdDTO"] = crowdDto;
            targeting["isDefaultPrice"] = isDefaultPrice;
            targeting["priceMode"] = 1;        // 1：打折溢价 2.绝对出价
            targeting["discount"] = maxPrice;

            // Exactly one targeting is wrapped in an array, matching the sample payload above.
            JArray targetings = new JArray();
            targetings.Add(targeting);
            string param = targetings.ToString(Newtonsoft.Json.Formatting.None);


            httpParamBuilder.AddParameter("targetings", param);


            // All creation parameters, the JSON included, go into the URL query string; the post
            // body built next carries only the flags, the token and the referer.
            string url = string.Format("http://{0}/adgroupTargeting/add.htm?{1}",
                P4pDefine.P4pServerDomain, httpParamBuilder.ToString());

            httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);
            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd&campaignId={0}&adGroupId={1}",
                campId, adgroupid);

            httpParamBuilder.AddParameter("_referer", refUrl);
            string post = httpParamBuilder.ToString();

            string html;
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);


            string code = CommonParser.ParseReturnCode(html);
            if (code == "200")
            {
                return true;
            }

            return false;
        }
    }

}
