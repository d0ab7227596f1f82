/*
 * Carries one dated set of keyword metrics as plain get/set properties and supplies a comparer
 * that orders such records by date. The id and keyword_id properties carry JsonIgnore, so
 * Newtonsoft.Json output holds only date and the metric values. Both fields also stay 0 when an
 * object is deserialized from such JSON.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Newtonsoft.Json;

namespace FentaZa.Taobao.Entity.P4P
{
	public class keyword_analysis
	{
		private long __id; 
		private long __keyword_id; 
		private DateTime __date; 
		private int __pv; 
		private int __click; 
		private decimal __ctr; 
		private decimal __cvr; 
		private decimal __avg_price; 
		private int __competition; 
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
		/// <summary>
		/// 日期
		/// </summary>  
		public DateTime date
		{
			get
			{
				return this.__date;
			}
			set
			{
				this.__date = value;
			}
		}
		/// <summary>
		/// 展现量
		/// </summary>  
		public int pv
		{
			get
			{
				return this.__pv;
			}
			set
			{
				this.__pv = value;
			}
		}
		/// <summary>
		/// 点击量
		/// </summary>  
		public int click
		{
			get
			{
				return this.__click;
			}
			set
			{
				this.__click = value;
			}
		}
		/// <summary>
		/// 点击率
		/// </summary>  
		public decimal ctr
		{
			get
			{
				return this.__ctr;
			}
			set
			{
				this.__ctr = value;
			}
		}
		/// <summary>
		/// 转化率
		/// </summary>  
		public decimal cvr
		{
			get
			{
				return this.__cvr;
			}
			set
			{
				this.__cvr = value;
			}
		}
		/// <summary>
		/// 平均点击花费
		/// </summary>  
		public decimal avg_price
		{
			get
			{
				return this.__avg_price;
			}
			set
			{
				this.__avg_price = value;
			}
		}
		/// <summary>
		/// 竞争度
		/// </summary>  
		public int competition
		{
			get
			{
				return this.__competition;
			}
			set
			{
				this.__competition = value;
			}
		}
	}

	/// <summary>
	/// Orders records oldest first by date alone; no other field breaks ties, so two records with
	/// the same DateTime compare as 0 and a sort may leave them in either order.
	/// </summary>
	public class keyword_analysis_comparer_asc : System.Collections.Generic.IComparer<keyword_analysis>
	{
		public int Compare(keyword_analysis x, keyword_analysis y)
		{
			// Both arguments are dereferenced without a check, so a list sorted with this comparer
			// must not contain null entries. Example: when x has the later date the result is 1,
			// so x sorts after y.
			if (x.date > y.date)
				return 1;
			else if (x.date < y.date)
				return -1;
			else
				return 0;
		}
	}
}
