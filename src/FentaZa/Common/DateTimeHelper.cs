/*
 * Gives the first and last instant of a day or month, and converts between DateTime and Unix
 * seconds or JavaScript milliseconds. The boundary methods keep the input's date but return
 * DateTimeKind.Unspecified, because the constructor used sets no kind. Stamps are taken after
 * converting to UTC, and values built from stamps are returned in local time.
 */
using System;

namespace FentaZa.Common
{
    public class DateTimeHelper
    {
        /// <summary>
        /// 获取当月开始时间
        /// </summary>
        public static DateTime GetMinValueOfMonth(DateTime dt)
        {
            DateTime d = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0);

            return d;
        }

        /// <summary>
        /// 获取当月结束时间
        /// </summary>
        public static DateTime GetMaxValueOfMonth(DateTime dt)
        {
            int day = DateTime.DaysInMonth(dt.Year, dt.Month);
            // DaysInMonth handles leap years, so a leap-year February ends on day 29. The end is
            // 23:59:59.999, so ticks after that last millisecond fall outside the range.
            DateTime d = new DateTime(dt.Year, dt.Month, day, 23, 59, 59, 999);

            return d;
        }

        /// <summary>
        /// 获取当天的开始时间
        /// </summary>
        public static DateTime GetMinValueOfDay(DateTime dt)
        {
            DateTime d = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);

            return d;
        }

        /// <summary>
        /// 获取当天的结束时间
        /// </summary>
        public static DateTime GetMaxValueOfDay(DateTime dt)
        {
            DateTime d = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59, 999);

            return d;
        }

        /// <summary>
        /// 转换为JS中的时间戳，毫秒
        /// </summary>
        public static double ToTimeStampMilliseconds(DateTime dt)
        {
            double ts = 0;
            DateTime startDt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // ToUniversalTime treats an Unspecified value as local time, so a boundary from
            // GetMinValueOfDay is shifted by the machine's offset. On a UTC+8 machine, local
            // midnight gives a stamp 28,800,000 ms before UTC midnight of that day.
            TimeSpan ts1 = dt.ToUniversalTime() - startDt;
            ts = ts1.TotalMilliseconds;

            return ts;
        }

        /// <summary>
        /// 转换为Unix时间戳,seconds
        /// </summary>
        public static double ToUnixTimeStamp(DateTime dt)
        {
            double ts = 0;

            DateTime startDt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan ts1 = dt.ToUniversalTime() - startDt;
            ts = ts1.TotalSeconds;

            return ts;
        }

        /// <summary>
        /// 从UnixTimeStamp转换为DateTime对象
        /// </summary>
        public static DateTime GetDateTimeFromUnixTimeStamp(double seconds)
        {
            DateTime dt = DateTime.MinValue;

            DateTime startDt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The UTC result is converted to local time, so 0 gives 08:00 on the epoch day on a
            // UTC+8 machine.
            dt = startDt.AddSeconds(seconds).ToLocalTime();

            return dt;
        }

        /// <summary>
        /// 从JS中Date.getTime()获取的值，转换为DateTime对象,这里是milliseconds
        /// </summary>
        public static DateTime GetDateTimeFromMilliseconds(double milliseconds)
        {
            DateTime dt = DateTime.MinValue;

            DateTime startDt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            dt = startDt.AddMilliseconds(milliseconds).ToLocalTime();

            return dt;
        }

        /// <summary>
        /// 获取指定日期的字符串 最近7天、30天
        /// </summary>
        public static string GetDtStr(int days)
        {
            // Returns "from..to" in yyyy-MM-dd, with both ends inclusive and always ending
            // yesterday. A value of 7 covers the seven days before today, 30 the thirty days
            // before today, and any other value, such as 14, gives yesterday..yesterday.
            // DateTime.Now is read separately for each end, so a call made across midnight can mix
            // two days.
            string dtstr = "";

            if (days == 7)
            {
                dtstr = string.Format("{0}..{1}", DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            }
            else if (days == 30)
            {
                dtstr = string.Format("{0}..{1}", DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            }
            else
            {
                //昨天
                dtstr = string.Format("{0}..{1}", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            }

            return dtstr;
        }
    }
}
