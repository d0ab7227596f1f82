// Stands in for the marketplace's web sites and ad console, which can't be reached here.
// The ad console's API (hosts subway.simba.taobao.com and report.simba.taobao.com) is answered here,
// before the page files are looked up; for now nothing is answered, so the page files serve these hosts too.
using Newtonsoft.Json.Linq;

namespace WebServer
{
    static partial class AdConsole
    {
        // The --data FILE, parsed; null without --data.
        public static JToken Data;

        public static bool TryAnswer(Request req, out Response resp)
        {
            resp = null;
            return false;
        }
    }
}
