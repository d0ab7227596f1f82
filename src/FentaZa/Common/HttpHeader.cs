/*
 * Three string properties each read and write their own backing field directly, so every value,
 * null included, comes back exactly as it was set.
 */
namespace FentaZa.Common {
	/// <summary>
	/// Holds header text as given; no parsing or validation.
	/// </summary>
	public class HttpHeader {
		/// <summary>
		/// All three fields stay null until their property is first assigned.
		/// </summary>
		private string _connection;
		private string _requestHeader;
		private string _responseHeader;

		public string Connection {
			get {
				return this._connection;
			}
			set {
				this._connection = value;
			}
		}

		public string RequestHeader {
			get {
				return this._requestHeader;
			}
			set {
				this._requestHeader = value;
			}
		}

		public string ResponseHeader {
			get {
				return this._responseHeader;
			}
			set {
				this._responseHeader = value;
			}
		}
	}
}
