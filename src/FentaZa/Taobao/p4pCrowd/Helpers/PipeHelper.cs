/*
 * Asks another process on the local machine for its browser cookies or its logged-in user over the
 * named pipe "FentaZa_Taobao_P4p_Pipes". Each call opens its own client connection, connects,
 * writes a one-word request ("cookie" or "user"), reads one reply string and turns it into an
 * object. The connection is disposed in a finally block. Any exception is caught and dropped, so a
 * caller sees an empty cookie collection or a null user rather than an error.
 */
using FentaZa.Common.NamedPipes;
using FentaZa.Common.InterProcessComm;
using System.Net;
using FentaZa.Taobao.p4pCrowd.Entities;
using FentaZa.Common;
using Newtonsoft.Json.Linq;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    class PipeHelper
    {
        public PipeHelper()
        {

        }

        /// <summary>
        /// The returned collection is created before the try, so it stays empty if connecting,
        /// writing, reading or parsing throws; otherwise it holds whatever
        /// CookieHelper.ParseCookies builds from the reply.
        /// </summary>
        public CookieCollection GetCookie()
        {
            CookieCollection ret = new CookieCollection();

            IInterProcessConnection pipeConn = null;

            try
            {
                pipeConn = new ClientPipeConnection("FentaZa_Taobao_P4p_Pipes", ".");

                pipeConn.Connect();

                // The request word is written first; Read then takes the reply, which is handed
                // unchanged to the parser.
                pipeConn.Write("cookie");

                var cookieString = pipeConn.Read();

                ret = CookieHelper.ParseCookies(cookieString);
            }
            catch
            {
            }
            finally
            {
                // The connection is disposed on success and on failure; pipeConn is still null if
                // the constructor itself threw.
                if (pipeConn != null)
                {
                    pipeConn.Dispose();
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns null when the reply is empty, is not valid JSON, or when any step throws. The
        /// reply uses PascalCase keys, unlike the camelCase keys P4pLoginParser reads from the
        /// server response.
        /// </summary>
        public LoginUserInfo GetUserInfo()
        {
            LoginUserInfo ret = null;

            IInterProcessConnection pipeConn = null;

            try
            {
                pipeConn = new ClientPipeConnection("FentaZa_Taobao_P4p_Pipes", ".");

                pipeConn.Connect();

                pipeConn.Write("user");

                var userInfo = pipeConn.Read();

                // The double negative means parsing goes ahead only when the reply is non-empty
                // and valid JSON; a key missing from the object leaves that property null.
                if (!(string.IsNullOrEmpty(userInfo) || !StringHelper.IsValidJsonString(userInfo)))
                {
                    JObject json = JObject.Parse(userInfo);

                    ret = new LoginUserInfo();

                    ret.OperId = json.Value<string>("OperId");
                    ret.TbsellerType = json.Value<string>("TbsellerType");
                    ret.CustId = json.Value<string>("CustId");
                    ret.OutsideNumID = json.Value<string>("OutsideNumID");
                    ret.OldToken = json.Value<string>("OldToken");
                    ret.NickName = json.Value<string>("NickName");
                    ret.Token = json.Value<string>("Token");
                    ret.OperName = json.Value<string>("OperName");
                    ret.LoginType = json.Value<string>("LoginType");
                }
            }
            catch
            {
            }
            finally
            {
                if (pipeConn != null)
                {
                    pipeConn.Dispose();
                }
            }

            return ret;
        }
    }
}
