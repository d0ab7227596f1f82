using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;

namespace FentaZa.Taobao.p4pCrowd.Properties
{
    /// <summary>
    /// The program's resources: the database definition and the order-type map are JSON files
    /// embedded in the assembly; the two grid images are blank placeholders.
    /// </summary>
    internal class Resources
    {
        private static Bitmap _blank;
        private static Bitmap _defaultPrice;

        /// <summary>
        /// 数据库结构定义，DataStructureHelper.LoadDataStructure 读取
        /// </summary>
        internal static string DbStructure
        {
            get { return ReadText("DbStructure.json"); }
        }

        /// <summary>
        /// 实体类字段的排序类型，DbEntitiesHelper 读取
        /// </summary>
        internal static string DbEntitiesOrderType
        {
            get { return ReadText("DbEntitiesOrderType.json"); }
        }

        internal static Bitmap blank
        {
            get { if (_blank == null) _blank = new Bitmap(16, 16); return _blank; }
        }

        internal static Bitmap defaultPrice
        {
            get { if (_defaultPrice == null) _defaultPrice = new Bitmap(16, 16); return _defaultPrice; }
        }

        private static string ReadText(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
