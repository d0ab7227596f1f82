using System.Data.SQLite;

namespace FentaZa.Taobao.Entity.P4P
{
	/// <summary>
	/// Fixed-width row for one keyword, with twenty category slots and no collection form. Adding
	/// or removing a slot means editing its field and property by hand, since no indexer or loop
	/// covers them.
	/// </summary>
	public class keyword_category
	{
		private long __id; 
		private long __keyword_id; 
		private int __category1; 
		private int __category2; 
		private int __category3; 
		private int __category4; 
		private int __category5; 
		private int __category6; 
		private int __category7; 
		private int __category8; 
		private int __category9; 
		private int __category10; 
		private int __category11; 
		private int __category12; 
		private int __category13; 
		private int __category14; 
		private int __category15; 
		private int __category16; 
		private int __category17; 
		private int __category18; 
		private int __category19; 
		private int __category20; 
		/// <summary>
		/// These ids carry no JsonIgnore, unlike keyword_analysis and keyword_hpprice, so they are
		/// written to JSON and read back from it.
		/// </summary>
		public long id
		{
			get
			{
				long ret = this.__id;
				return ret;
			}
			set
			{
				this.__id = value;
			}
		}
		public long keyword_id
		{
			get
			{
				long ret = this.__keyword_id;
				return ret;
			}
			set
			{
				this.__keyword_id = value;
			}
		}
		/// <summary>
		/// An unset slot reads 0, the same as a slot assigned 0. Nothing here records which slots
		/// were filled, so that can only be judged from the values.
		/// </summary>
		public int category1
		{
			get
			{
				int ret = this.__category1;
				return ret;
			}
			set
			{
				this.__category1 = value;
			}
		}
		public int category2
		{
			get
			{
				int ret = this.__category2;
				return ret;
			}
			set
			{
				this.__category2 = value;
			}
		}
		public int category3
		{
			get
			{
				int ret = this.__category3;
				return ret;
			}
			set
			{
				this.__category3 = value;
			}
		}
		public int category4
		{
			get
			{
				int ret = this.__category4;
				return ret;
			}
			set
			{
				this.__category4 = value;
			}
		}
		public int category5
		{
			get
			{
				int ret = this.__category5;
				return ret;
			}
			set
			{
				this.__category5 = value;
			}
		}
		public int category6
		{
			get
			{
				int ret = this.__category6;
				return ret;
			}
			set
			{
				this.__category6 = value;
			}
		}
		public int category7
		{
			get
			{
				int ret = this.__category7;
				return ret;
			}
			set
			{
				this.__category7 = value;
			}
		}
		public int category8
		{
			get
			{
				int ret = this.__category8;
				return ret;
			}
			set
			{
				this.__category8 = value;
			}
		}
		public int category9
		{
			get
			{
				int ret = this.__category9;
				return ret;
			}
			set
			{
				this.__category9 = value;
			}
		}
		public int category10
		{
			get
			{
				int ret = this.__category10;
				return ret;
			}
			set
			{
				this.__category10 = value;
			}
		}
		public int category11
		{
			get
			{
				int ret = this.__category11;
				return ret;
			}
			set
			{
				this.__category11 = value;
			}
		}
		public int category12
		{
			get
			{
				int ret = this.__category12;
				return ret;
			}
			set
			{
				this.__category12 = value;
			}
		}
		public int category13
		{
			get
			{
				int ret = this.__category13;
				return ret;
			}
			set
			{
				this.__category13 = value;
			}
		}
		public int category14
		{
			get
			{
				int ret = this.__category14;
				return ret;
			}
			set
			{
				this.__category14 = value;
			}
		}
		public int category15
		{
			get
			{
				int ret = this.__category15;
				return ret;
			}
			set
			{
				this.__category15 = value;
			}
		}
		public int category16
		{
			get
			{
				int ret = this.__category16;
				return ret;
			}
			set
			{
				this.__category16 = value;
			}
		}
		public int category17
		{
			get
			{
				int ret = this.__category17;
				return ret;
			}
			set
			{
				this.__category17 = value;
			}
		}
		public int category18
		{
			get
			{
				int ret = this.__category18;
				return ret;
			}
			set
			{
				this.__category18 = value;
			}
		}
		public int category19
		{
			get
			{
				int ret = this.__category19;
				return ret;
			}
			set
			{
				this.__category19 = value;
			}
		}
		public int category20
		{
			get
			{
				int ret = this.__category20;
				return ret;
			}
			set
			{
				this.__category20 = value;
			}
		}
	}
}
