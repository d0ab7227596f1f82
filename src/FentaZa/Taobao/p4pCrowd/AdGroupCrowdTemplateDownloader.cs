/*
 * Fetches the crowd template layout for one category from the P4P console and returns it parsed
 * into AdGroupCrowdTemplate objects. It shares DownloaderBase's post-and-retry flow but writes
 * nothing to the database.
 */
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
    class AdGroupCrowdTemplateDownloader : DownloaderBase
    {
        internal AdGroupCrowdTemplateDownloader(Control ownerControl, SetMessageCallback callback, Db.DbHelper db, IWebProxy proxy)
            : base(ownerControl, callback, db, proxy)
        {
        }

        /// <summary>
        /// catid goes into the URL as firstCat without encoding, while productId and bizType are
        /// fixed. The parser's list is returned as is, with no return-code check.
        /// </summary>
        internal List<AdGroupCrowdTemplate> GetTemplate(string catid)
        {

            //http://subway.simba.taobao.com/crowdTemplate/getLayoutExt.htm?productId=101001005&bizType=1&firstCat=50020276&_=1281597913015

            string url = string.Format("http://{0}/crowdTemplate/getLayoutExt.htm?productId=101001005&bizType=1&firstCat={1}",
                P4pDefine.P4pServerDomain, catid);

            var httpParamBuilder = new HttpParameterBuilder(P4pDefine.Encoding);

            httpParamBuilder.AddParameter("sla", "json");
            httpParamBuilder.AddParameter("isAjaxRequest", "true");
            httpParamBuilder.AddParameter("token", GlobalVariables.LoginUser.Token);

            // This referer names the crowd tab without campaign or ad group ids, unlike the ones
            // in AdGroupCrowdDownloader.
            string refUrl = string.Format("/campaigns/standards/adgroups/items/detail?tab=crowd");

            httpParamBuilder.AddParameter("_referer", refUrl);
            string post = httpParamBuilder.ToString();

            string html;
            // A true result from ProcessCheckCodeAndLogin causes one repeat post, and the second
            // response is the one parsed.
            TryPost(url, post, P4pDefine.Encoding, out html);
            if (ProcessCheckCodeAndLogin(html, url))
                TryPost(url, post, P4pDefine.Encoding, out html);

            List<AdGroupCrowdTemplate> list = AdGroupCrowdTemplateParser.ParseTemplate(html);


            return list;
        }
    }

}
