/*
 * Carries the state of a check-code step: whether a check code was found, the form target URL, and
 * the rid, sessionId and group strings. The constructor sets the target to the
 * validateCheckcode.htm page over http on P4pDefine.P4pServerDomain, and the setter can replace
 * it.
 */
#region Using Directives
#endregion

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    class CheckCode
    {
        /// <summary>
        /// False until set.
        /// </summary>
        private bool _findCheckCode;
        private string _formTarget;
        private string _rid;
        private string _sessionId;
        private string _group;
        internal CheckCode()
        {
            // The domain is read once, at construction; later changes to P4pDefine do not update
            // an existing instance.
            _formTarget = string.Format("http://{0}/sla/validateCheckcode.htm", P4pDefine.P4pServerDomain);
        }

        internal bool FindCheckCode
        {
            get { return _findCheckCode; }
            set { _findCheckCode = value; }
        }

        internal string formTarget
        {
            get { return _formTarget; }
            set { _formTarget = value; }
        }

        internal string rid
        {
            get { return _rid; }
            set { _rid = value; }
        }

        internal string sessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }

        internal string group
        {
            get { return _group; }
            set { _group = value; }
        }
    }
}
