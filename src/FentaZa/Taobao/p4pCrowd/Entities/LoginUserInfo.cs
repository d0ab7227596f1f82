/*
 * Holds the details of a logged-in user as plain strings: operator id and name, seller type,
 * customer id, outside numeric id, nick name, login type, and a current and an old token. Every
 * field is null until set, and none is validated or parsed, even the ids.
 */
namespace FentaZa.Taobao.p4pCrowd.Entities
{
    class LoginUserInfo
    {
        private string operId;

        public string OperId
        {
            get { return operId; }
            set { operId = value; }
        }
        private string tbsellerType;

        public string TbsellerType
        {
            get { return tbsellerType; }
            set { tbsellerType = value; }
        }
        private string custId;

        public string CustId
        {
            get { return custId; }
            set { custId = value; }
        }
        private string outsideNumID;

        public string OutsideNumID
        {
            get { return outsideNumID; }
            set { outsideNumID = value; }
        }
        /// <summary>
        /// Kept apart from Token; setting Token does not move the previous value here, so callers
        /// must fill both.
        /// </summary>
        private string oldToken;

        public string OldToken
        {
            get { return oldToken; }
            set { oldToken = value; }
        }
        private string nickName;

        public string NickName
        {
            get { return nickName; }
            set { nickName = value; }
        }
        private string token;

        public string Token
        {
            get { return token; }
            set { token = value; }
        }
        private string operName;

        public string OperName
        {
            get { return operName; }
            set { operName = value; }
        }
        /// <summary>
        /// Free text; no set of allowed login types is enforced here.
        /// </summary>
        private string loginType;

        public string LoginType
        {
            get { return loginType; }
            set { loginType = value; }
        }
    }
}
