/*
 * Static helpers for text files. The two readers open files shared for read-write, decode with
 * Encoding.Default, and return null instead of throwing when the file is missing or cannot be
 * read. The writer replaces a file's whole contents after creating its folder, and the delete
 * helper ignores every failure.
 */
using System.IO;
using System.Text;

namespace FentaZa.Common
{
    /// <summary>
    /// 文件帮助类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 读取文本文件的第一行
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string ReadFirstLine(string filename)
        {
            string txt = null;
            // Returns null when the file is absent or on any read error. It also returns null for
            // an empty file, because ReadLine yields null at end of stream.
            if (File.Exists(filename))
            {
                try
                {
                    // FileShare.ReadWrite lets the file be read while another process has it open
                    // for writing.
                    using (FileStream fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs, Encoding.Default))
                        {
                            txt = sr.ReadLine();
                        }
                    }
                }
                catch { }
            }
            return txt;
        }

        /// <summary>
        /// 读取文本文件的所有内容
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string ReadTextFile(string filename)
        {
            string str = null;
            // Returns null for a missing or unreadable file but an empty string for an empty one,
            // so callers can tell the cases apart.
            if (File.Exists(filename))
            {
                try
                {
                    using (FileStream fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs, Encoding.Default))
                        {
                            str = sr.ReadToEnd();
                            sr.Close();
                        }
                        fs.Close();
                    }
                }
                catch { }
            }
            return str;
        }

        /// <summary>
        /// 写入文本到文本文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="content"></param>
        public static void WriteTextFile(string filename, string content)
        {
            FileInfo f = new FileInfo(filename);
            // Missing parent folders are created first. Unlike the readers, this method catches no
            // errors, so they reach the caller.
            if (!f.Directory.Exists) f.Directory.Create();

            // FileMode.Create truncates an existing file, and FileShare.None keeps other openers
            // out until it is closed.
            using (FileStream fs = File.Open(filename, FileMode.Create,
                FileAccess.Write, FileShare.None))
            {
                // The bytes alone: on Mono Encoding.Default is UTF-8, whose BOM a StreamWriter
                // would write first, and curl then ignores the config file's --data line.
                byte[] bytes = Encoding.Default.GetBytes(content);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// 尝试删除文件名
        /// </summary>
        /// <param name="filename"></param>
        public static void TryDeleteFile(string filename)
        {
            // Null or empty names and missing files are skipped. Delete errors, such as a locked
            // file, are swallowed, so the file may still exist afterwards.
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                }
                catch { }
            }
        }
    }
}
