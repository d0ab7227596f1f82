// Stands in for the companion program: the marketplace login holder that hands the session to this tool.
// A named pipe server on "FentaZa_Taobao_P4p_Pipes" that serves one connection after another until killed.
// On each connection the client sends one message, "cookie" or "user", and gets one back: the session's
// cookie string, or the session's user as JSON with the keys PipeHelper reads (OperId, NickName, Token, ...).
// A message is one line of UTF-8 text ended by "\n", as FentaZa.Common.NamedPipes.ClientPipeConnection frames it.
// The session is the "session" part of the web stand-in's data file, so both stand-ins agree on it:
//   {"session": {"cookie": "a=1; b=2", "user": {"operId": ..., "nickName": ..., "token": ..., ...}}, ...}
// The user's keys there are the ad console's (camelCase); here they go out with a capital first letter.
using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Companion
{
    static class Program
    {
        const string PipeName = "FentaZa_Taobao_P4p_Pipes";

        // mono Companion.exe DATA
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Companion.exe DATA   (the web stand-in's data file)");
                return 2;
            }
            var session = (JObject)JToken.Parse(File.ReadAllText(args[0]))["session"];
            Encoding utf8 = new UTF8Encoding(false);
            // One server end, disconnected after each answer: disposing it would close the listening socket
            // under a client that is just connecting.
            using (var pipe = new NamedPipeServerStream(PipeName, PipeDirection.InOut, 1))
            {
                Console.WriteLine("serving pipe " + PipeName);
                while (true)
                {
                    pipe.WaitForConnection();
                    try
                    {
                        string request = new StreamReader(pipe, utf8, false).ReadLine();
                        var writer = new StreamWriter(pipe, utf8) { NewLine = "\n", AutoFlush = true };
                        writer.WriteLine(Answer(session, request));
                    }
                    catch (IOException)
                    {
                        // The client went away; serve the next one.
                    }
                    pipe.Disconnect();
                }
            }
        }

        // "cookie" -> the cookie string; "user" -> the user as JSON on one line; anything else -> an empty line.
        static string Answer(JObject session, string request)
        {
            if (request == "cookie") return session.Value<string>("cookie");
            if (request != "user") return "";
            var user = new JObject();
            foreach (JProperty p in ((JObject)session["user"]).Properties())
                user[char.ToUpperInvariant(p.Name[0]) + p.Name.Substring(1)] = p.Value;
            return user.ToString(Formatting.None);
        }
    }
}
