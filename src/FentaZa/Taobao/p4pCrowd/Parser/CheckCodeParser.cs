/*
 * Reads responses from the verification code flow. ParseCode returns the response code, and fills
 * group, sessionId and rid from result only when that code is "701". ParseSubmitResult reduces a
 * submission reply to a single success flag. Both log exceptions with the response text and fall
 * back to null outputs or false.
 */
using System;
using Newtonsoft.Json.Linq;
using FentaZa.Common;

namespace FentaZa.Taobao.p4pCrowd.Parser
{
    class CheckCodeParser
    {
        /// <summary>
        /// 获取验证码。
        /// </summary>
        public static string ParseCode(string text, out string group, out string sessionId, out string rid)
        {
            // All outputs start null, so any path that stops early, including an exception, leaves
            // them null.
            string result = null;
            group = null;
            sessionId = null;
            rid = null;
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    // Both a missing code and an explicit JSON null leave result null.
                    if (root["code"] != null && root["code"].Type != JTokenType.Null)
                    {
                        result = root.Value<string>("code");
                    }
                    // Only code "701" carries the extra fields. If its result is missing or not an
                    // object, the cast or the reads throw, and the method still returns "701" with
                    // the outputs null.
                    if (result == "701")
                    {
                        JObject item = (JObject)root["result"];
                        group = item.Value<string>("group");
                        sessionId = item.Value<string>("sessionId");
                        rid = item.Value<string>("rid");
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

        /// <summary>
        /// 提交验证码后的返回值。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool ParseSubmitResult(string text)
        {
            bool result = false;
            try
            {
                if (String.IsNullOrEmpty(text) == false && StringHelper.IsValidJsonString(text))
                {
                    JObject root = JObject.Parse(text);
                    // Success needs both code "200" and a true result. Any other combination, a
                    // missing key or an exception returns false.
                    if (root["code"] != null && root.Value<string>("code") == "200")
                    {
                        if (root["result"] != null && root.Value<bool>("result"))
                        {
                            result = true;
                        }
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
    }
}
