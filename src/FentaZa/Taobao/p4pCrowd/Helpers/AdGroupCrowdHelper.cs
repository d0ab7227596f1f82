using System;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    class AdGroupCrowdHelper
    {
        /// <summary>
        /// 搜索人群状态文字：1 推广中(参与推广)，0 暂停(暂停推广或已删除)；
        /// any other value is shown as it is.
        /// </summary>
        internal static string GetOnlineStateText(object value)
        {
            string state = Convert.ToString(value);
            switch (state)
            {
                case "1": return "推广中";
                case "0": return "暂停";
                default: return state;
            }
        }
    }
}
