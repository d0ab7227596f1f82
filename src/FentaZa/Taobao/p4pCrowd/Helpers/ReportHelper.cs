using System;
using System.Collections.Specialized;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    /// <summary>
    /// Names the report columns of the grids by how they are shown: money columns hold cents and
    /// are shown in yuan, rate columns hold a percentage and are shown with "%".
    /// </summary>
    class ReportHelper
    {
        /// <summary>
        /// 金额列(单位：分)：花费、平均点击花费、千次展示花费、直接/间接/总成交金额
        /// </summary>
        internal static StringCollection GetMoneyColumns()
        {
            StringCollection columns = new StringCollection();
            columns.AddRange(new string[] { "cost", "cpc", "cpm", "directtransaction", "indirecttransaction", "transactiontotal" });
            return columns;
        }

        /// <summary>
        /// 比率列(百分数)：点击率、点击转化率
        /// </summary>
        internal static StringCollection GetRateColumns()
        {
            StringCollection columns = new StringCollection();
            columns.AddRange(new string[] { "ctr", "coverage" });
            return columns;
        }
    }
}
