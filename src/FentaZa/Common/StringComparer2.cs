/*
 * Compares two strings after parsing them as Int32, Int64, Decimal or DateTime, and also offers a
 * plain string comparison. Each method returns the CompareTo sign: negative when x sorts first,
 * zero when the values are equal and positive otherwise. Text that fails to parse counts as the
 * type's MinValue, so it sorts before every value that parses and ties with other unparseable
 * text.
 */
using System;

namespace FentaZa.Common
{
    public class StringComparer2
    {
        /// <summary>
        /// 比较大小为Int32的字符串大小
        /// </summary>
        /// <param name="x">字符串x</param>
        /// <param name="y">字符串y</param>
        /// <returns>大小相等则返回0</returns>
        public static int CompareAsInt32(string x, string y)
        {
            int x1 = int.MinValue;
            int y1 = int.MinValue;

            // TryParse leaves 0 on failure, so this reset is needed, or "abc" would equal "0". For
            // example, "abc" against "-5" compares int.MinValue with -5 and returns a negative
            // value.
            if (!int.TryParse(x, out x1)) x1 = int.MinValue;
            if (!int.TryParse(y, out y1)) y1 = int.MinValue;

            return x1.CompareTo(y1);
        }

        /// <summary>
        /// 比较大小为Int64的字符串大小
        /// </summary>
        /// <param name="x">字符串x</param>
        /// <param name="y">字符串y</param>
        /// <returns>大小相等则返回0</returns>
        public static int CompareAsInt64(string x, string y)
        {
            long x1 = long.MinValue;
            long y1 = long.MinValue;

            // The same reset rule applies for long: unparseable or out-of-range text becomes
            // long.MinValue.
            if (!long.TryParse(x, out x1)) x1 = long.MinValue;
            if (!long.TryParse(y, out y1)) y1 = long.MinValue;

            return x1.CompareTo(y1);
        }

        /// <summary>
        /// 比较大小为Decimal的字符串大小
        /// </summary>
        /// <param name="x">字符串x</param>
        /// <param name="y">字符串y</param>
        /// <returns>大小相等则返回0</returns>
        public static int CompareAsDecimal(string x, string y)
        {
            decimal x1 = decimal.MinValue;
            decimal y1 = decimal.MinValue;

            // decimal.TryParse uses the current culture, so whether "1,5" parses, and to what
            // value, depends on the thread culture.
            if (!decimal.TryParse(x, out x1)) x1 = decimal.MinValue;
            if (!decimal.TryParse(y, out y1)) y1 = decimal.MinValue;

            return x1.CompareTo(y1);
        }

        /// <summary>
        /// 比较大小为DateTime的字符串大小
        /// </summary>
        /// <param name="x">字符串x</param>
        /// <param name="y">字符串y</param>
        /// <returns>大小相等则返回0</returns>
        public static int CompareAsDateTime(string x, string y)
        {
            DateTime x1 = DateTime.MinValue;
            DateTime y1 = DateTime.MinValue;

            // No reset is needed here, because DateTime.TryParse itself yields DateTime.MinValue
            // on failure, which matches the other methods.
            DateTime.TryParse(x, out x1);
            DateTime.TryParse(y, out y1);

            return x1.CompareTo(y1);
        }

        /// <summary>
        /// 比较大小为字符的字符串大小
        /// </summary>
        /// <param name="x">字符串x</param>
        /// <param name="y">字符串y</param>
        /// <returns>大小相等则返回0</returns>
        public static int CompareAsString(string x, string y)
        {
            // The comparison is culture-sensitive. A null y returns a positive value, and a null x
            // throws NullReferenceException.
            return x.CompareTo(y);
        }
    }
}
