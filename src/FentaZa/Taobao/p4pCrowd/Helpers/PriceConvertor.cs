/*
 * Converts prices between yuan, as shown to the user, and cents, as exchanged with the server.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    /// <summary>
    /// 价格单位转换类(元转成分)
    /// </summary>
    class PriceConvertor
    {
        /// <summary>
        /// 从元转换成金额给后台
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        internal static int FromYuanToCent(decimal price)
        {
            // Convert.ToInt32 rounds ties to even: 12.345 yuan gives 1234.5 and becomes 1234,
            // while 12.355 gives 1235.5 and becomes 1236.
            return Convert.ToInt32(price * 100);
        }

        /// <summary>
        /// 从淘宝返回的价格转换成用户显示的元
        /// </summary>
        /// <param name="cent"></param>
        /// <returns></returns>
        internal static decimal FromCentToYuan(string cent)
        {
            decimal yuan = 0;
            if (!string.IsNullOrEmpty(cent))
            {
                decimal cents = 0;
                // A failed parse leaves cents at 0, so bad input gives 0 rather than throwing.
                decimal.TryParse(cent, out cents);
                yuan = cents / 100;
                // Decimal rounding here is also ties-to-even: "1234.5" cents gives 12.345 and
                // rounds to 12.34.
                yuan = Math.Round(yuan, 2);
            }
            return yuan;
        }
    }
}
