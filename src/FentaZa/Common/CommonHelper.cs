using System;
using System.IO;
using System.Text;
using System.Security.Principal;

namespace FentaZa.Common
{
    public class CommonHelper
    {
        public static string GetSoftName()
        {
            string name = "";
            if (File.Exists("name"))
            {
                try
                {
                    using (FileStream fs = File.Open("name", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(fs, Encoding.Default))
                        {
                            name = reader.ReadLine();

                            reader.Close();
                        }

                        fs.Close();
                    }
                }
                catch
                {
                }
            }

            return name;
        }

        public static string GetFilterdFileName(string text)
        {
            Char[] badChars = new Char[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' };

            foreach (Char badChar in badChars)
            {
                text = text.Replace(badChar, ' ');
            }

            return text;
        }

        public static string GetExceptionMessage(Exception ex)
        {
            string exceptionMessage = "";

            exceptionMessage += "==========Exception.Message==========\r\n\r\n" + ex.Message;
            exceptionMessage += "\r\n\r\n==========Exception.StackTrace==========\r\n\r\n" + ex.StackTrace;

            if (ex.InnerException != null)
            {
                exceptionMessage += "\r\n\r\n==========InnerException.Message==========\r\n\r\n" + ex.InnerException.Message;
                exceptionMessage += "\r\n\r\n==========InnerException.StackTrace==========\r\n\r\n" + ex.InnerException.StackTrace;
            }

            return exceptionMessage;
        }

        public static string GetExceptionMessage(WithContextException ex)
        {
            StringBuilder exceptionMessage = new StringBuilder();

            exceptionMessage.Append("==========Exception.Message==========\r\n\r\n").Append(ex.Message);
            exceptionMessage.Append("\r\n\r\n==========Exception.StackTrace==========\r\n\r\n").Append(ex.StackTrace);

            if (ex.InnerException != null)
            {
                exceptionMessage.Append("\r\n\r\n==========InnerException.Message==========\r\n\r\n").Append(ex.InnerException.Message);
                exceptionMessage.Append("\r\n\r\n==========InnerException.StackTrace==========\r\n\r\n").Append(ex.InnerException.StackTrace);
            }

            exceptionMessage.Append("\r\n\r\nContexts\r\n\r\n");

            foreach (string context in ex.Contexts)
            {
                exceptionMessage.Append(context).Append("\r\n\r\n");
            }

            return exceptionMessage.ToString();
        }

        public static bool IsAdministrator()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
