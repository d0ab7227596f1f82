using System;
using System.IO;
using FentaZa.Taobao.p4pCrowd.Entities;

namespace FentaZa.Taobao.p4pCrowd
{
    /// <summary>
    /// State shared by the whole program: the logged-in user, whether the main window runs, the
    /// pause between requests and the paths of the ini files beside the program.
    /// </summary>
    class GlobalVariables
    {
        /// <summary>
        /// 当前登录用户
        /// </summary>
        internal static LoginUserInfo LoginUser = null;

        /// <summary>
        /// 主窗口是否已经启动
        /// </summary>
        internal static bool MainFormStarted = false;

        /// <summary>
        /// 请求间隔时间(毫秒)，SysHelp.SystemInitialize 从配置文件读取
        /// </summary>
        internal static int WaitMilliseconds = 1000;

        /// <summary>
        /// 配置文件
        /// </summary>
        internal static string ConfigFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"); }
        }

        /// <summary>
        /// 代理设置文件
        /// </summary>
        internal static string ProxyFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "proxy.ini"); }
        }
    }
}
