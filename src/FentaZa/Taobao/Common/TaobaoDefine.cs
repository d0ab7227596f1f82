/*
 * Holds three static GBK encodings, and the code uses the first one for URL encoding and page
 * downloads; the private constructor blocks instances.
 */
using System.Text;

namespace FentaZa.Taobao.Common
{
    public class TaobaoDefine
    {
        public static Encoding TaobaoEncoding = Encoding.GetEncoding("gbk");
        public static Encoding InnerEncoding = Encoding.GetEncoding("gbk");
        public static Encoding EshopEncoding = Encoding.GetEncoding("gbk");
        private TaobaoDefine()
        {
        }
    }
}
