using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FentaZa.Tests
{
    public static class Logs
    {
        /// <summary>
        /// Texts of the files that the action adds to a log folder, named as Logger names it: the
        /// base directory and the folder joined as they are (under the test host the base
        /// directory has no trailing slash).
        /// </summary>
        public static List<string> Written(string folder, Action action)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory + folder;
            Directory.CreateDirectory(dir);
            HashSet<string> before = new HashSet<string>(Directory.GetFiles(dir));
            action();
            return Directory.GetFiles(dir).Where(f => !before.Contains(f)).Select(File.ReadAllText).ToList();
        }
    }
}
