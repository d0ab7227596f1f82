/*
 * Holds the values that go with a report token: customer id, operator uid, time, the token itself
 * and a member id. All five are strings, null until set, with no checks.
 */
#region Using Directives
#endregion

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    class ReportToken
    {
        private string custid;
        private string operUid;
        /// <summary>
        /// Kept as text; nothing here parses it or checks its format.
        /// </summary>
        private string time;
        private string token;

        public string Custid
        {
            get { return custid; }
            set { custid = value; }
        }

        public string OperUid
        {
            get { return operUid; }
            set { operUid = value; }
        }

        public string Time
        {
            get { return time; }
            set { time = value; }
        }

        public string Token
        {
            get { return token; }
            set { token = value; }
        }
        /// <summary>
        /// Declared after the other fields but used the same way as them.
        /// </summary>
        private string memberid;

        public string Memberid
        {
            get { return memberid; }
            set { memberid = value; }
        }
    }
}
