/*
 * Repeats the metric set of keyword_analysis (pv, click, ctr, cvr, avg_price, competition) but has
 * no numeric ids or date. In their place it holds word and update_time, so one object stands for a
 * word alone rather than for a dated row tied to a keyword_id.
 */
using System;
using System.Data.SQLite;

namespace FentaZa.Taobao.Entity.P4P
{
	public class keyword_map
	{
		/// <summary>
		/// word is the only identity this class has, and nothing checks it for null or empty text.
		/// Without an Equals override, two objects with the same word are still different objects.
		/// </summary>
		private string __word; 
		private DateTime __update_time; 
		private int __pv; 
		private int __click; 
		/// <summary>
		/// ctr and cvr are stored exactly as given; nothing here derives them from pv and click or
		/// keeps them in any range.
		/// </summary>
		private decimal __ctr; 
		private decimal __cvr; 
		private decimal __avg_price; 
		private int __competition; 
		public string word
		{
			get
			{
				return this.__word;
			}
			set
			{
				this.__word = value;
			}
		}
		/// <summary>
		/// 更新时间
		/// </summary>  
		public DateTime update_time
		{
			get
			{
				return this.__update_time;
			}
			set
			{
				this.__update_time = value;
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
}
