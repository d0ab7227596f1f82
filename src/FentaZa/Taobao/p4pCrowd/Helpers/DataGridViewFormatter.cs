/*
 * Turns raw report values into grid display values according to the list the column name appears
 * in. Money columns go from cents to a yuan decimal, rate columns get a trailing percent sign, and
 * other values pass through unchanged. Two more helpers map a flag to an image resource and blank
 * out numbers that are not positive.
 */
using System;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Taobao.p4pCrowd.Properties;
using System.Collections.Specialized;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    class DataGridViewFormatter
    {
        /// <summary>
        /// 为了让格式化后的表格可以支持排序，在格式化金额前不添加￥
        /// </summary>
        public static object FormatCellValue(string columnName, object value)
        {
            if (value == null) return null;
            object retValue = value;
            // Both lists are fetched on every call; a column in both lists is treated as money
            // because that test comes first.
            StringCollection moneyColumns = ReportHelper.GetMoneyColumns();
            StringCollection rateColumns = ReportHelper.GetRateColumns();
            if (moneyColumns.Contains(columnName))
            {
                string oValue = value.ToString();
                if (!string.IsNullOrEmpty(oValue))
                {
                    // Example: "1234" becomes 12.34M; non-numeric text becomes 0 because
                    // FromCentToYuan ignores parse failures.
                    retValue = PriceConvertor.FromCentToYuan(oValue);
                }
            }
            else if (rateColumns.Contains(columnName))
            {
                string oValue = value.ToString();
                if (!string.IsNullOrEmpty(oValue))
                {
                    // The result becomes a string, for example 5.2 gives "5.2%".
                    retValue = oValue + "%";
                }
            }
            return retValue;
        }

        public static object GetIsDefaultPriceImage(object value)
        {
            // Only the exact text "1" selects the defaultPrice image; anything else, null
            // included, gets the blank image.
            return value != null && value.ToString() == "1" ? Resources.defaultPrice : Resources.blank;
        }

        public static object GetEmptyValueIfLessThanZero(object value)
        {
            object retVal = null;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                decimal tempNum = 0M;
                // A failed parse leaves 0, so non-numeric text is blanked too; a positive value
                // comes back as the original object, not the parsed decimal.
                decimal.TryParse(value.ToString(), out tempNum);
                if (tempNum > 0)
                {
                    retVal = value;
                }
            }
            return retVal;
        }
    }
}
