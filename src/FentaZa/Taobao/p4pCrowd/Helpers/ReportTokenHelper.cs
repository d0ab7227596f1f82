using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Parser;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    /// <summary>
    /// Gets the token that the report server (report.simba.taobao.com) takes with its requests.
    /// </summary>
    class ReportTokenHelper
    {
        /// <summary>
        /// Asks the advertising console for a report token through the downloader's session.
        /// Returns null when the console gives none. loginId is the logged-in user's nickname.
        /// </summary>
        internal static ReportToken GetToken(DownloaderBase downloader, out string loginId)
        {
            loginId = GlobalVariables.LoginUser.NickName;

            string url = "http://subway.simba.taobao.com/report/getReportToken.htm";
            HttpParameterBuilder builder = new HttpParameterBuilder(P4pDefine.Encoding);
            builder.AddParameter("sla", "json");
            builder.AddParameter("isAjaxRequest", "true");
            builder.AddParameter("token", GlobalVariables.LoginUser.Token);
            builder.AddParameter("_referer", "/home");
            string data = builder.ToString();
            string s;
            downloader.TryPost(url, data, P4pDefine.Encoding, out s);
            if (downloader.ProcessCheckCodeAndLogin(s, url))
            {
                downloader.TryPost(url, data, P4pDefine.Encoding, out s);
            }

            string msg;
            ReportToken token = ReportTokenParser.ParseToken(s, out msg);
            return token;
        }
    }
}
