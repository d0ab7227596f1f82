/*
 * Pairs a numeric category id with its name in plain fields; nothing is validated, so the name may
 * stay null.
 */
using System.Data.SQLite;

namespace FentaZa.Taobao.Entity.P4P
{
	public class category
	{
		private int __id; 
		private string __category_name; 
		public int id
		{
			get
			{
				return this.__id;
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
				return this.__category_name;
			}
			set
			{
				this.__category_name = value;
			}
		}
	}
}
