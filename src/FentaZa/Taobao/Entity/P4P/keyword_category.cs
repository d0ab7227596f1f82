/*
 * Stores up to twenty integer category values for one keyword row, each in its own named field
 * rather than a collection, next to a row id and a keyword_id. Each property reads or writes its
 * backing field directly, so nothing checks order, range or uniqueness across the slots. The same
 * value may appear in several slots, and a slot never assigned reads as 0.
 */
using System.Data.SQLite;

namespace FentaZa.Taobao.Entity.P4P
{
	public class keyword_category
	{
		private long __id; 
		private long __keyword_id; 
		/// <summary>
		/// The twenty slots are fixed by name, so code that walks them must list category1 through
		/// category20 itself. Adding a slot means adding a new field and a new property.
		/// </summary>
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
		/// Unlike keyword_analysis and keyword_hpprice, id and keyword_id here carry no JsonIgnore
		/// attribute.
		/// </summary>
		public long id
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
		public long keyword_id
		{
			get
			{
				return this.__keyword_id;
			}
			set
			{
				this.__keyword_id = value;
			}
		}
		public int category1
		{
			get
			{
				return this.__category1;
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
				return this.__category2;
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
				return this.__category3;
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
				return this.__category4;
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
				return this.__category5;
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
				return this.__category6;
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
				return this.__category7;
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
				return this.__category8;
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
				return this.__category9;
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
				return this.__category10;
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
				return this.__category11;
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
				return this.__category12;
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
				return this.__category13;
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
				return this.__category14;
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
				return this.__category15;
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
				return this.__category16;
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
				return this.__category17;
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
				return this.__category18;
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
				return this.__category19;
			}
			set
			{
				this.__category19 = value;
			}
		}
		/// <summary>
		/// category20 is the last slot; a twenty-first value has nowhere to go in this class.
		/// </summary>
		public int category20
		{
			get
			{
				return this.__category20;
			}
			set
			{
				this.__category20 = value;
			}
		}
	}
}
