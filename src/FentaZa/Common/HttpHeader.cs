namespace FentaZa.Common {
	/// <summary>
	/// Holds header text as given; no parsing or validation.
	/// </summary>
	public class HttpHeader {
		private string _connection;
		private string _requestHeader;
		private string _responseHeader;

		public string Connection {
			get {
				string connection = this._connection;
				return connection;
			}
			set {
				this._connection = value;
			}
		}

		public string RequestHeader {
			get {
				string requestHeader = this._requestHeader;
				return requestHeader;
			}
			set {
				this._requestHeader = value;
			}
		}

		public string ResponseHeader {
			get {
				string responseHeader = this._responseHeader;
				return responseHeader;
			}
			set {
				this._responseHeader = value;
			}
		}
	}
}
