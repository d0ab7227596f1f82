/*
 * Carries five plain values, LinkUrl, Title, Order, BidwordId and CustId, with no validation. The
 * two ids are strings, not numbers, so they keep any leading zeros or non-digit text they arrive
 * with.
 */
namespace FentaZa.Taobao.Entity.P4PInsight
{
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
				return this._linkurl;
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
				return this._title;
			}
			set
			{
				this._title = value;
			}
		}
		public int Order
		{
			get
			{
				return this._order;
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
				return this._bidwordId;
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
				return this._custId;
			}
			set
			{
				this._custId = value;
			}
		}
	}
}
