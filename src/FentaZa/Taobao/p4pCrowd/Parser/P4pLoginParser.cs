/*
 * Turns a login response into a LoginUserInfo, reading camelCase keys from the nested "result"
 * object once the code is "200". For a non-200 code it returns null and puts the server's message,
 * taken from a string or from the first element of an array, into msg. Exceptions are logged
 * without the raw text.
 */
using System;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Common;
using Newtonsoft.Json.Linq;
namespace FentaZa.Taobao.p4pCrowd.Parser
{
    class P4pLoginParser
    {
        public static LoginUserInfo ParseLoginUser(string text,out string msg)
        {
            LoginUserInfo user = null;

            msg = "";

            try
            {
                if (!string.IsNullOrEmpty(text) && StringHelper.IsValidJsonString(text))
                {
                    var jo = JObject.Parse(text);

                    if (jo.Value<string>("code") == "200")
                    {
                        // The result must be a JSON object; its camelCase keys are copied into
                        // PascalCase properties, and a missing key leaves that property null.
                        var result = (JObject)jo["result"];

                        user = new LoginUserInfo();
                        user.OperId = result.Value<string>("operId");
                        user.TbsellerType = result.Value<string>("tbsellerType");
                        user.CustId = result.Value<string>("custId");
                        user.OutsideNumID = result.Value<string>("outsideNumID");
                        user.OldToken = result.Value<string>("oldToken");
                        user.NickName = result.Value<string>("nickName");
                        user.Token = result.Value<string>("token");
                        user.OperName = result.Value<string>("operName");
                        user.LoginType = result.Value<string>("loginType");
                    }
                    else
                    {
                        // An absent "msg" makes token.Type throw; the exception is logged and msg
                        // stays "".
                        var token = jo["msg"];

                        if (token.Type == JTokenType.String)
                        {
                            msg = jo.Value<string>("msg");
                        }
                        else if (token.Type == JTokenType.Array)
                        {
                            var jArray = (JArray)token;

                            if (jArray.Count > 0)
                            {
                                msg = jArray[0].ToObject<string>();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                FentaZa.Common.Logger.LogException(new WithContextException(null, ex));
            }

            return user;
        }
    }
}
