/*
 * Holds fixed settings for the P4p client: login and home page addresses on the
 * subway.simba.taobao.com host, price limits, storage paths, version strings and debug switches.
 * Most members are constants or static fields that other code reads directly. CurrentIP is the
 * only member that does work: it fetches the local address through IPHelper, using the proxy from
 * SysConfig, and caches the result in _ip.
 */
using System.Collections.Generic;
using System.Text;
using FentaZa.Common;

namespace FentaZa.Taobao.p4pCrowd
{
    class P4pDefine
    {
        #region 网络配置参数

        internal const string _e="AQAB";
        internal const string _n="iuEyOfHinpJr1ZnWl1MCA/2EB1wAQvpkfzgF1wn6C9UWiLQJdwwzwUmEYizr2HrB5j5utl4V015bG/Ty0+PNbIHynNhzCv9vvrKn1WmyTEwWwbaIRRBZWIrtUw86snyDjRaAMiERwCYFfpgbiALw2C8K7UjEtCu+DU4LabyaiJc=";

        /// <summary>
        /// 系统首页
        /// </summary>
        internal const string StartUrl = "http://subway.simba.taobao.com/#!/login";
        /// <summary>
        /// 登录页
        /// </summary>
        internal const string Login100Url = "http://subway.simba.taobao.com/#!/login";
        /// <summary>
        /// P4p服务器
        /// </summary>
        internal const string P4pServerDomain = "subway.simba.taobao.com";
        /// <summary>
        /// P4p服务器
        /// </summary>
        internal const string ReportServerDomain = "report.simba.taobao.com";
        internal const string HomePage = "http://subway.simba.taobao.com/#!/home";



        #endregion


        #region 有效价格范围，不在范围内的为无效价格，两者都不能相等

        /// <summary>
        /// MinPrice and MaxPrice bound general prices from 0.05 to 99. The region rule also
        /// requires that each pair of limits never be set to the same value.
        /// </summary>
        internal static readonly decimal MinPrice = 0.05M;
        internal static readonly decimal MaxPrice = 99;

        /// <summary>
        /// This second pair runs from 0.2 to 99.99. A price of 0.1 therefore passes MinPrice but
        /// falls below PageMinPrice, and 99.5 exceeds MaxPrice but is within PageMaxPrice.
        /// </summary>
        internal static readonly decimal PageMinPrice = 0.2M;
        internal static readonly decimal PageMaxPrice = 99.99M;

        #endregion

        #region 系统默认参数

        /// <summary>
        /// 数据库结构版本，新数据库需要叠加，可有字母
        /// </summary>
        internal const string DbVersion = "1.1";

        /// <summary>
        /// 缓存图片文件夹
        /// </summary>
        internal const string ImageFolder = @"cache\image\";

        /// <summary>
        /// 清理的关键字和关键字替换，有些可能被P4p禁用
        /// </summary>
        internal static List<KeyValuePair<string, string>> TrimStrings = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// 默认浏览器UserAgent，可留空
        /// </summary>
        internal static string UserAgent = "";

        /// <summary>
        /// 修改时，修改assemblyinfo的版本
        /// </summary>
        internal static string SoftVersion = "V1.21";
        /// <summary>
        /// 日期格式
        /// </summary>
        internal static string BuildVersion = "2015.07.18";
        
        /// <summary>
        /// 保存本地IP，需要从网站获取
        /// </summary>
        private static string _ip = null;

        /// <summary>
        /// 本地IP地址
        /// </summary>
        internal static string CurrentIP
        {
            // The first read, while _ip is null or empty, asks IPHelper through SysConfig.Proxy
            // and stores the answer; later reads return the stored value. Because the check uses
            // IsNullOrEmpty, an empty answer is not kept and the next read queries again.
            get
            {
                if (string.IsNullOrEmpty(_ip))
                {
                    IPHelper helper = new IPHelper(SysConfig.Proxy);
                    _ip = helper.GetMyIp();
                }
                return _ip;
            }
        }
        internal static bool MemoryDb = false;
       
        /// <summary>
        /// 调试开关
        /// </summary>
        internal static bool SoftDebug = false;
        //最大等待时间
        internal static int MaxWaitSeconds = 30;


        #endregion

        //系统编码
        internal static Encoding Encoding
        {
            // Returns UTF8 on every read, and there is no setter, so callers cannot switch the
            // encoding at runtime.
            get
            {
                return Encoding.UTF8;//通用编码

            }
        }
    }
}
