using System;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    class AdGroupHelper
    {
        /// <summary>
        /// 推广宝贝状态文字：1 推广中，0 暂停，-3 屏蔽中，-1 排查下架，-2 淘宝下架；
        /// any other value is shown as it is.
        /// </summary>
        internal static string GetOnlineStateText(object value)
        {
            string state = Convert.ToString(value);
            switch (state)
            {
                case "1": return "推广中";
                case "0": return "暂停";
                case "-3": return "屏蔽中";
                case "-1": return "排查下架";
                case "-2": return "淘宝下架";
                default: return state;
            }
        }
    }
}
