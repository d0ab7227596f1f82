namespace FentaZa.Taobao.Entity.P4PInsight
{
	/// <summary>
	/// One search result entry. Every setter stores its value as given, so null strings stay null.
	/// </summary>
	public class DoWhoisItem
	{
		private string _linkurl;
		private string _title;
		private int _order;
		private string _bidwordId;
		private string _custId;
		public string LinkUrl
		{
			get
			{
				string ret = this._linkurl;
				return ret;
			}
			set
			{
				this._linkurl = value;
			}
		}
		public string Title
		{
			get
			{
				string ret = this._title;
				return ret;
			}
			set
			{
				this._title = value;
			}
		}
		/// <summary>
		/// Order is kept exactly as assigned. Nothing here checks its range or whether it is
		/// unique.
		/// </summary>
		public int Order
		{
			get
			{
				int ret = this._order;
				return ret;
			}
			set
			{
				this._order = value;
			}
		}
		public string BidwordId
		{
			get
			{
				string ret = this._bidwordId;
				return ret;
			}
			set
			{
				this._bidwordId = value;
			}
		}
		public string CustId
		{
			get
			{
				string ret = this._custId;
				return ret;
			}
			set
			{
				this._custId = value;
			}
		}
	}
}
