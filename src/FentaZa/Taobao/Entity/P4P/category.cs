using System.Data.SQLite;

namespace FentaZa.Taobao.Entity.P4P
{
	/// <summary>
	/// Category row. Its id is an int, unlike the long ids on the keyword records.
	/// </summary>
	public class category
	{
		private int __id; 
		private string __category_name; 
		public int id
		{
			get
			{
				int ret = this.__id;
				return ret;
			}
			set
			{
				this.__id = value;
			}
		}
		public string category_name
		{
			get
			{
				string ret = this.__category_name;
				return ret;
			}
			set
			{
				this.__category_name = value;
			}
		}
	}
}
