/*
 * Collects key/value pairs and joins them into a key=value query string separated by &,
 * URL-encoding each value with the given encoding unless the caller marks it as already encoded.
 */
using System.Collections.Generic;
using System.Text;

namespace FentaZa.Common {
	public class HttpParameterBuilder {
		private Encoding _encoding;

		private Dictionary<string, string> _list = new Dictionary<string, string>();

		public HttpParameterBuilder(Encoding encoding) {
			this._encoding = encoding;
		}

		public void AddParameter(string key, string value) {
			this.AddParameter(key, value, false);
		}

		public void AddParameter(string key, string value, bool encoded) {
			if (!encoded) {
				value = UrlHelper.UrlEncode(value, this._encoding);
			}
			// A repeated key replaces the earlier value instead of throwing as Dictionary.Add
			// would.
			if (this._list.ContainsKey(key)) {
				this._list[key] = value;
			}
			else {
				this._list.Add(key, value);
			}
		}

		public override string ToString() {
			StringBuilder stringBuilder = new StringBuilder();
			foreach (KeyValuePair<string, string> parameter in this._list) {
				// Keys are appended exactly as given; only values pass through URL encoding.
				stringBuilder.Append(parameter.Key).Append("=").Append(parameter.Value).Append("&");
			}
			string query = stringBuilder.ToString();
			// Drops the trailing & left by the loop, and an empty builder yields an empty string.
			if (query.Length > 0) {
				query = query.Substring(0, query.Length - 1);
			}
			return query;
		}
	}
}
