using System.Collections.Generic;
using System.Text;

namespace FentaZa.Common {
	/// <summary>
	/// Builds a key=value query or form body; only values are URL-encoded.
	/// </summary>
	public class HttpParameterBuilder {
		private Encoding _encoding;

		private Dictionary<string, string> _list = new Dictionary<string, string>();

		public HttpParameterBuilder(Encoding encoding) {
			this._encoding = encoding;
		}

		public void AddParameter(string key, string value) {
			this.AddParameter(key, value, false);
		}

		/// <summary>
		/// Pass encoded=true for values already encoded, or they are encoded twice. A repeated key
		/// replaces the earlier value.
		/// </summary>
		public void AddParameter(string key, string value, bool encoded) {
			bool flag = !encoded;
			if (flag) {
				value = UrlHelper.UrlEncode(value, this._encoding);
			}
			bool flag2 = this._list.ContainsKey(key);
			if (flag2) {
				this._list[key] = value;
			}
			else {
				this._list.Add(key, value);
			}
		}

		/// <summary>
		/// With a=1 and b=2 this gives "a=1&amp;b=2". The trailing "&amp;" is cut, and no
		/// parameters give "".
		/// </summary>
		public override string ToString() {
			StringBuilder stringBuilder = new StringBuilder();
			foreach (KeyValuePair<string, string> current in this._list) {
				stringBuilder.Append(current.Key).Append("=").Append(current.Value).Append("&");
			}
			string text = stringBuilder.ToString();
			bool flag = text.Length > 0;
			if (flag) {
				text = text.Substring(0, text.Length - 1);
			}
			string result = text;
			return result;
		}
	}
}
