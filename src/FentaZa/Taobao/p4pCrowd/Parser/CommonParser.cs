/*
 * Shared helpers that pull the msg and code fields out of a JSON response, which the other parsers
 * use to report server messages. The string overloads parse the text themselves, log any exception
 * with the text attached and return null on failure. GetMsg(JObject) works on an already parsed
 * root and has no catch of its own.
 */
using System;
using Newtonsoft.Json.Linq;
using FentaZa.Common;

namespace FentaZa.Taobao.p4pCrowd.Parser
{
    /// <summary>
    /// 一些通用的内容处理加工。
    /// </summary>
    class CommonParser
    {
        #region 通用数据加工

        /// <summary>
        /// 获取 msg 的结果。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetMsg(string text)
        {
            string result = null;
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    // Delegates to the JObject overload, so text callers and parsed-object callers
                    // get identical msg handling.
                    result = GetMsg(root);
                }
            }
            catch (Exception ex)
            {
                WithContextException exception = new WithContextException(null, ex, text);
                Logger.LogException(exception);
            }
            return result;
        }

        /// <summary>
        /// 获取 msg 的结果，msg 可以是字符串或数组（取第一项）。
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        public static string GetMsg(JObject root)
        {
            string result = null;
            // This overload has no try block, so a null root throws to the caller.
            JToken msg = root["msg"];
            if (msg == null)
            {
                return result;
            }
            // Only the string and array forms are read. A number, boolean or object msg gives
            // null.
            if (msg.Type == JTokenType.String)
            {
                result = root.Value<string>("msg");
            }
            else if (msg.Type == JTokenType.Array)
            {
                JArray list = (JArray)msg;
                // For {"msg":["a","b"]} the result is "a". An empty array gives null.
                if (list.Count > 0)
                {
                    result = list[0].ToObject<string>();
                }
            }
            return result;
        }

        /// <summary>
        /// 获取对话的返回代号。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ParseReturnCode(string text)
        {
            string result = null;
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    // A missing or JSON-null code gives null, so callers compare the returned
                    // string rather than dereference it.
                    if (root["code"] != null && root["code"].Type != JTokenType.Null)
                    {
                        result = root.Value<string>("code");
                    }
                }
            }
            catch (Exception ex)
            {
                WithContextException exception = new WithContextException(null, ex, text);
                Logger.LogException(exception);
            }
            return result;
        }

        #endregion
    }
}
