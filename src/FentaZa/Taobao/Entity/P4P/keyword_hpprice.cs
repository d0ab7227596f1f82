/*
 * Holds one price value with its p4p_count, hiding id and keyword_id from Newtonsoft.Json, and
 * supplies a comparer that orders such records by price.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using Newtonsoft.Json;

namespace FentaZa.Taobao.Entity.P4P
{
	public class keyword_hpprice
	{
		private long __id; 
		private long __keyword_id; 
		private int __price; 
		private int __p4p_count; 
		[JsonIgnore]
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
		[JsonIgnore]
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
		public int price
		{
			get
			{
				return this.__price;
			}
			set
			{
				this.__price = value;
			}
		}
		public int p4p_count
		{
			get
			{
				return this.__p4p_count;
			}
			set
			{
				this.__p4p_count = value;
			}
		}
	}
	/// <summary>
	/// Sorts by price ascending with no tie-break. For prices 5, 3, 5 a sort yields 3, 5, 5, and
	/// List.Sort may swap the two equal entries.
	/// </summary>
	public class keyword_hpprice_comparer_asc : System.Collections.Generic.IComparer<keyword_hpprice>
	{
		public int Compare(keyword_hpprice x, keyword_hpprice y)
		{
			if (x.price > y.price)
				return 1;
			else if (x.price < y.price)
				return -1;
			else
				return 0;
		}
	}
}
