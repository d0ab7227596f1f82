/*
 * Provides configuration read on demand. The web and curl proxies come from NetworkHelper on every
 * access, uncached. The last keyword-download time lives in the General section of the INI file at
 * GlobalVariables.ConfigFilePath.
 */
using FentaZa.Common;
using FentaZa.Taobao.p4pCrowd.Helpers;
using FentaZa.Taobao.p4pCrowd.Entities;
using System;
using System.Net;
using System.IO;

namespace FentaZa.Taobao.p4pCrowd
{
    class SysConfig
    {
        internal static IWebProxy Proxy
        {
            get
            {
                return NetworkHelper.GetProxy();
            }
        }
        internal static string CurlProxy
        {
            get
            {
                return NetworkHelper.GetProxy4Curl();
            }
        }
        /// <summary>
        /// 最后一次下载关键词方案的时间
        /// </summary>
        internal static DateTime LastTimeDownloadKeyword
        {
            get
            {
                // A missing file, a missing key or unparsable text all give DateTime.MinValue,
                // because TryParse sets it on failure.
                DateTime dtLast = DateTime.MinValue;
                FileInfo fi = new FileInfo(GlobalVariables.ConfigFilePath);
                if (fi.Exists)
                {
                    IniOperator op = new IniOperator(fi.FullName);
                    var dtStr = op.ReadIniValue("General", "LastTimeDownloadKeyword");
                    DateTime.TryParse(dtStr, out dtLast);
                    return dtLast;
                }
                return dtLast;
            }
        }
        internal static void SaveLastTimeDownloadKeyword(DateTime dt)
        {
            IniOperator op = new IniOperator(GlobalVariables.ConfigFilePath);
            if (!File.Exists(GlobalVariables.ConfigFilePath))
            {
                op.CreateIniFile();
            }
            // Written in the current culture's format, which the TryParse above also reads, so
            // both must run under the same culture.
            op.WriteIniValue("General", "LastTimeDownloadKeyword", dt.ToString());
        }
    }
}
