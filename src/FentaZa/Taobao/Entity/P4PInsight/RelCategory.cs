/*
 * Pairs a category id and name, both kept as strings, so unlike category.id, catid is not parsed
 * into a number.
 */
namespace FentaZa.Taobao.Entity.P4PInsight
{
	public class RelCategory
	{
		private string _catid;
		private string _catname;
		public string catid
		{
			get
			{
				return this._catid;
			}
			set
			{
				this._catid = value;
			}
		}
		public string catname
		{
			get
			{
				return this._catname;
			}
			set
			{
				this._catname = value;
			}
		}
	}
}
