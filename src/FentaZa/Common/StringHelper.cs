/*
 * Small string checks and clean-ups; each returns null or empty input unchanged, and the checks
 * return false for it.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace FentaZa.Common
{
    public static class StringHelper
    {
        /// <summary>
        /// 判断是否为合法的JSON字符串
        /// </summary>
        public static bool IsValidJsonString(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            // JToken.Parse accepts any JSON token, so "123" counts as valid just as objects and
            // arrays do, and any parse failure gives false.
            try
            {
                JToken.Parse(text);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 替换SQL中的特殊字符（单引号）
        /// </summary>
        public static string ReplaceSqlChars(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            // Doubling each quote keeps it inside a SQL string literal, so it's becomes it''s.
            return text.Replace("'", "''");
        }

        /// <summary>
        /// 是否全部为数字
        /// </summary>
        public static bool IsNumericString(string text)
        {
            // The pattern matches only ASCII 0-9, so "-1", "1.5" and full-width digits are
            // rejected.
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, "^[0-9]+$");
        }

        public static string Base64Decode(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            // Convert.FromBase64String throws FormatException for malformed input, and nothing
            // here catches it.
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        /// <summary>
        /// 去掉HTTP头中不允许的字符（控制字符、换行）
        /// </summary>
        public static string TrimWebHeaderBadChars(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            // Removes control characters anywhere in the text, CR and LF included, then trims the
            // ends, so "a\r\nb " becomes "ab".
            return Regex.Replace(text, "[\\x00-\\x1f\\x7f]", "").Trim();
        }
    }
}
