/*
 * Holds startup and help utilities. ShowHelpPage opens a topic of help.chm from the program folder
 * in the Windows HTML Help viewer. SystemInitialize loads OEM info and fills global settings that
 * later code reads, and GetVersion formats the assembly version.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using Microsoft.Win32;
using FentaZa.Taobao.p4pCrowd.Helpers;
using FentaZa.Taobao.p4pCrowd.Db;
using FentaZa.Common;

namespace FentaZa.Taobao.p4pCrowd
{
    class SysHelp
    {
        internal static void ShowHelpPage(string pagename, string anchor)
        {
            // Without help.chm beside the executable the call does nothing and shows no message.
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "help.chm";
            if (!File.Exists(filePath))
            {
                return;
            }
            ProcessStartInfo startInfo = new ProcessStartInfo("hh.exe");
            // Example: pagename "intro" and anchor "step2" give mk:@MSITStore:<base
            // dir>help.chm::/intro.htm#step2; with no anchor the # part is left off.
            string str = string.Format("mk:@MSITStore:{0}::/{1}.htm", filePath, pagename);
            if (!string.IsNullOrEmpty(anchor))
            {
                str += "#" + anchor;
            }
            startInfo.Arguments = str;
            Process.Start(startInfo);
        }

        internal static void SystemInitialize()
        {
            OEMHelper.GetOemInfo();
            #region 初始化关键词直通车替换字符
            // A new list replaces any earlier one on each call, so repeated initialization does
            // not duplicate entries. Each pair maps a search text to its replacement: CR, LF and
            // tab are removed, and " />" becomes "/>".
            P4pDefine.TrimStrings = new List<KeyValuePair<string, string>>();
            P4pDefine.TrimStrings.Add(new KeyValuePair<string, string>("\r", ""));
            P4pDefine.TrimStrings.Add(new KeyValuePair<string, string>("\n", ""));
            P4pDefine.TrimStrings.Add(new KeyValuePair<string, string>("\t", ""));
            P4pDefine.TrimStrings.Add(new KeyValuePair<string, string>(" />", "/>"));

            IniOperator op = new IniOperator(GlobalVariables.ConfigFilePath);
            //请求间隔时间
            var strWaitMilliseconds = op.ReadIniValue("General", "WaitMilliseconds");
            if (!string.IsNullOrEmpty(strWaitMilliseconds))
            {
                int waitMilliseconds = 1000;
                // A value that cannot be parsed keeps the 1000 default. With no value at all, the
                // existing WaitMilliseconds stays unchanged.
                if (!int.TryParse(strWaitMilliseconds, out waitMilliseconds)) waitMilliseconds = 1000;
                GlobalVariables.WaitMilliseconds = waitMilliseconds;
            }

            #endregion
        }

       
        /// <summary>
        /// 获取版本号信息
        /// </summary>
        /// <returns>发布版本号</returns>
        internal static string GetVersion()
        {
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            var ver = string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            return ver;
        }
    }
}
