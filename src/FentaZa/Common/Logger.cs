/*
 * Writes text to log files under the application's base directory. Every method except
 * LogMessageAppend creates a new file per call. NewLogFilename builds each name from a subfolder,
 * the current time and a fresh GUID, and creates the subfolder on demand. Plain messages go to
 * log, exceptions to log\exception and keywords to log\keyword. Exceptions and LogPackage objects
 * are turned into text first and then follow the same write path.
 */
using System;
using System.Text;
using System.IO;

namespace FentaZa.Common
{
    public class Logger
    {
        public static void LogMessage(string text)
        {
            string file = NewLogFilename("log");
            // FileMode.Create would overwrite an existing file, but the GUID in the name makes
            // each file new. FileShare.None keeps other handles out while the text is written.
            using (FileStream stream = File.Open(file, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
                {
                    writer.Write(text);
                    writer.Close();
                }
                stream.Close();
            }
        }


		/// <summary>
		/// The path is used as given, so a relative one resolves against the current directory, not
		/// the base directory. Append creates the file if it is absent, and each call adds the text
		/// plus a CRLF.
		/// </summary>
		public static void LogMessageAppend(string text, string file)
		{
			using (FileStream stream = File.Open(file, FileMode.Append, FileAccess.Write, FileShare.None))
			{
				using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
				{
					writer.Write(text);
					writer.Write("\r\n");
					writer.Close();
				}
				stream.Close();
			}
		}

        public static void LogMessage(string text, string folder)
        {
            string file = NewLogFilename(folder);
            using (FileStream stream = File.Open(file, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
                {
                    writer.Write(text);
                    writer.Close();
                }
                stream.Close();
            }
        }

        /// <summary>
        /// A null package still produces a log file, just an empty one.
        /// </summary>
        public static void LogMessagePackage(LogPackage pack)
        {
            string logstr = "";
            if (pack != null)
            {
                logstr = pack.ToString();
            }
            Logger.LogMessage(logstr);
        }

        public static void LogException(Exception ex)
        {
            string text = CommonHelper.GetExceptionMessage(ex);
            LogException(text);
        }

        public static void LogException(WithContextException ex)
        {
            string text = CommonHelper.GetExceptionMessage(ex);
            LogException(text);
        }

        public static void LogException(string text)
        {
            string file = NewLogFilename(@"log\exception");
            using (FileStream stream = File.Open(file, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
                {
                    writer.Write(text);
                    writer.Close();
                }
                stream.Close();
            }
        }

        public static void LogKeyword(string text)
        {
            string file = NewLogFilename(@"log\keyword");
            using (FileStream stream = File.Open(file, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
                {
                    writer.Write(text);
                    writer.Close();
                }
                stream.Close();
            }
        }


        /// <summary>
        /// The folder is appended right after BaseDirectory with no separator added, and it may
        /// contain backslashes. For example, "log\exception" gives
        /// &lt;base&gt;log\exception\&lt;yyyy-MM-dd HH,mm,ss&gt;_&lt;guid&gt;.log. The time uses
        /// commas because Windows file names reject colons.
        /// </summary>
        private static string NewLogFilename(string folder)
        {
            //日志文件保存在程序启动目录下的指定文件夹下 
            string path = String.Format(@"{0}{1}\{2}_{3}.log", AppDomain.CurrentDomain.BaseDirectory, folder, DateTime.Now.ToString("yyyy-MM-dd HH,mm,ss"), Guid.NewGuid().ToString());
            FileInfo info = new FileInfo(path);
            if (!info.Directory.Exists)
            {
                // DirectoryInfo.Create also makes any missing parent folders, so a nested folder
                // such as log\exception needs no separate step.
                info.Directory.Create();
            }
            if (info.Exists)
            {
                // Each retry draws a new GUID, so the recursion ends as soon as an unused name
                // turns up.
                return NewLogFilename(folder);
            }
            return path;
        }


    }
}
