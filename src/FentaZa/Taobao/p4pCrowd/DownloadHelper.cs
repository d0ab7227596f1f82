/*
 * Fetches the shop's item category list with the logged-in user's token and returns it as a
 * DataTable built by ShopParser. The request is repeated once if ProcessCheckCodeAndLogin reports
 * that it handled a check code or login.
 */
using System.Text;

using System.Net;
using System.Windows.Forms;
using FentaZa.Common;
using System.Data;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Taobao.p4pCrowd.Parser;

namespace FentaZa.Taobao.p4pCrowd
{
    class DownloadHelper : DownloaderBase
    {
        internal DownloadHelper(Control ownerControl, SetMessageCallback callback, DbHelper db, IWebProxy proxy)
            : base(ownerControl, callback, db, proxy)
        {
        }

        #region 获取店铺宝贝列表

        internal DataTable DownloadShopCatIds()
        {
            string url = string.Format("http://subway.simba.taobao.com/adgroup/catList.htm");
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            // The referer uses campaign id 0, since the call is not tied to any campaign.
            string refer = string.Format("/campaigns/standards/adgroups/items/add?campaignId={0}", 0);
            builder.AddParameter("_referer", refer);
            string data = builder.ToString();
            string s;
            TryPost(url, data, P4pDefine.Encoding, out s);

            if (ProcessCheckCodeAndLogin(s, url))
            {
                TryPost(url, data, P4pDefine.Encoding, out s);
            }


            // The response is parsed whether or not the retry succeeded, so the table's contents
            // on failure depend on the parser.
            DataTable dt = ShopParser.ParseShopCatIds(s);
            return dt;
        }

        #endregion
    }
}
