/*
 * Reads proxy settings from the Network section of the INI file at GlobalVariables.ProxyFilePath
 * and returns them in two forms. One is a WebProxy with credentials for .NET requests, the other a
 * "host:port" string for curl that carries no credentials. Both return their empty value, null or
 * "", when the file is absent, ProxyIP is empty, or the port is 0.
 */
using System;
using System.IO;
using FentaZa.Common;
using System.Net;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    class NetworkHelper
    {
        internal static IWebProxy GetProxy()
        {
            IWebProxy proxy = null;
            FileInfo proxyFile = new FileInfo(GlobalVariables.ProxyFilePath);
            if (proxyFile.Exists)
            {
                IniOperator op = new IniOperator(proxyFile.FullName);
                int port = 80;
                // TryParse writes 0 to port on failure, so the fallback assignment is needed to
                // restore 80.
                if (!Int32.TryParse(op.ReadIniValue("Network", "ProxyPort"), out port)) port = 80;
                string ip = op.ReadIniValue("Network", "ProxyIP");
                string userName = op.ReadIniValue("Network", "ProxyUserName");
                string pw = op.ReadIniValue("Network", "ProxyPassword");
                // If the port is missing or unparsable, it stays at 80. Credentials are attached
                // even when the user name is empty.
                if (!string.IsNullOrEmpty(ip) && port != 0)
                {
                    proxy = new WebProxy(ip, port);
                    proxy.Credentials = new NetworkCredential(userName,pw);
                }
            }
            return proxy;
        }


        internal static string GetProxy4Curl()
        {
            string proxy = "";
            FileInfo proxyFile = new FileInfo(GlobalVariables.ProxyFilePath);
            if (proxyFile.Exists)
            {
                IniOperator op = new IniOperator(proxyFile.FullName);
                string ip = op.ReadIniValue("Network", "ProxyIP");
                int port = 80;
                if (!Int32.TryParse(op.ReadIniValue("Network", "ProxyPort"), out port)) port = 80;
                // Only an explicit ProxyPort of 0 disables the proxy here, since a bad or missing
                // port has already become 80.
                if (!string.IsNullOrEmpty(ip) && port != 0)
                {
                    proxy = string.Format("{0}:{1}", ip, port);
                }
            }
            return proxy;
        }

    }
}
