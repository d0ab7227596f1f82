/*
 * Finds the machine's public IP address, as seen through the given proxy, by downloading a web
 * page and extracting the address with a regular expression. GetMyIp tries the Taobao search page
 * first and falls back to ip.cn only when that yields an empty string.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace FentaZa.Common {
	public class IPHelper {
		private IWebProxy _proxy;
		private WebCrawler _crawler = new WebCrawler();

		public IPHelper(IWebProxy proxy) {
			this._proxy = proxy;
		}

		public string GetMyIp() {
			string ip = this.GetMyIPFromTaobao();
			if (string.IsNullOrEmpty(ip)) {
				ip = this.GetMyIpFromIPDOTCN();
			}
			return ip;
		}

		public string GetMyIPFromTaobao() {
			string ip = "";
			string html = this._crawler.TryDownload("http://s.taobao.com/search?q=%D0%C2%BF%EE&commend=all", Encoding.GetEncoding("gbk"), this._proxy);
			if (!string.IsNullOrEmpty(html)) {
				string pattern = "ip=([0-9\\.]+)&";
				Match match = Regex.Match(html, pattern, RegexOptions.IgnoreCase);
				if (match.Success) {
					ip = match.Groups[1].Value;
				}
			}
			return ip;
		}

		public string GetMyIpFromIPDOTCN() {
			string ip = "";
			// An empty download or a failed match leaves the empty string as the result.
			string html = this._crawler.TryDownload("http://www.ip.cn", Encoding.UTF8, this._proxy);
			if (!string.IsNullOrEmpty(html)) {
				// Accepts either an ASCII or a full-width colon after the label and takes the
				// address inside the code element.
				string pattern = "当前\\s*?IP[：:]\\s*?<code>\\s*?([0-9\\.]+)\\s*?</code>";
				Match match = Regex.Match(html, pattern, RegexOptions.IgnoreCase);
				if (match.Success) {
					ip = match.Groups[1].Value;
				}
			}
			return ip;
		}
	}
}
