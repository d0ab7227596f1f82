/*
 * Reads a report token (customer, operator, time, token and member id) from the "result" object of
 * a JSON response whose code is "200". Otherwise the token is null and msg holds whatever
 * CommonParser.GetMsg extracts.
 */
using System;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Common;
using Newtonsoft.Json.Linq;
namespace FentaZa.Taobao.p4pCrowd.Parser
{
    class ReportTokenParser
    {
        /// <summary>
        /// msg is "" on success, and also when the text is empty or not valid JSON.
        /// </summary>
        public static ReportToken ParseToken(string text,out string msg)
        {
            ReportToken token = null;

            msg = "";

            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    var jo = JObject.Parse(text);

                    if (jo.Value<string>("code") == "200")
                    {
                        // A missing or non-object result makes this cast or the Value calls that
                        // follow it throw, and the exception is logged without the raw text.
                        var result = (JObject)jo["result"];

                        token = new ReportToken();

                        token.Custid = result.Value<string>("custid");
                        token.OperUid = result.Value<string>("operUid");
                        token.Time = result.Value<string>("time");
                        token.Token = result.Value<string>("token");
                        token.Memberid = result.Value<string>("memberid");
                    }
                    else
                    {
                        msg = CommonParser.GetMsg(jo);
                    }
                }
            }
            catch (Exception ex)
            {
                FentaZa.Common.Logger.LogException(new WithContextException(null, ex));
            }

            return token;
        }
    }
}
