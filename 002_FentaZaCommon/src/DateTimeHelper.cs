using System;

namespace FentaZa.Common
{
	/// <summary>
	/// 时间处理帮助类
	/// </summary>
	public class DateTimeHelper
	{
		// Methods
		public static DateTime GetMaxValueOfDay(DateTime dt)
		{
			return new DateTime(dt.Year, dt.Month, dt.Day, 0x17, 0x3b, 0x3b, 0x3e7);
		}
		
		public static DateTime GetMaxValueOfMonth(DateTime dt)
		{
			int daysInMonth = DateTime.DaysInMonth(dt.Year, dt.Month);
			return new DateTime(dt.Year, dt.Month, daysInMonth, 0x17, 0x3b, 0x3b, 0x3e7);
		}
		
		public static DateTime GetMinValueOfDay(DateTime dt)
		{
			return new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);
		}
		
		public static DateTime GetMinValueOfMonth(DateTime dt)
		{
			return new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0);
		}

		/// <summary>
		/// 转换为毫秒时间戳
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static double ToTimeStampMilliseconds(DateTime dt)
		{
			double stamp = 0d;
			DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			stamp = (dt - startTime).TotalMilliseconds;
			return stamp;
		}

		/// <summary>
		/// 转换为Unix时间戳（秒）
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static double ToUnixTimeStamp(DateTime dt)
		{
			double stamp = 0d;
			DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			stamp = (dt - startTime).TotalSeconds;
			return stamp;
		}

		/// <summary>
		/// 由Unix时间戳（秒）获取时间
		/// </summary>
		/// <param name="seconds"></param>
		/// <returns></returns>
		public static DateTime GetDateTimeFromUnixTimeStamp(double seconds)
		{
			DateTime dt = DateTime.MinValue;
			dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(seconds);
			return dt;
		}

		/// <summary>
		/// 由毫秒时间戳获取时间
		/// </summary>
		/// <param name="seconds">毫秒数</param>
		/// <returns></returns>
		public static DateTime GetDateTimeFromMilliseconds(double seconds)
		{
			DateTime dt = DateTime.MinValue;
			dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddMilliseconds(seconds);
			return dt;
		}

        /// <summary>
        /// 获取一个起算时间。days是预留的单位天，即措获取开始时间
        /// 比如，返回 -7天时间的一天开始。
        /// </summary>
        /// <param name="days">7天预留，30天预留，0表示昨天到昨天</param>
        /// <returns></returns>
        public static string GetDtStr(int days)
        {
            string dt = "";
            if (days == 7)
            {
                dt = string.Format("{0}..{1}",
                    DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"),
                    DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            }
            else if (days == 30)
            {
                dt = string.Format("{0}..{1}",
                    DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd"),
                    DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            }
            else
            {
                dt = string.Format("{0}..{1}",
                    DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"),
                    DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            }
            return dt;
        }	
	}
}
