/*
 * Holds one campaign's descriptive record as fifteen string properties, each a plain get/set over
 * its own private field. The class has no access modifier, so it is internal to its assembly.
 * Every value, including times and counts, stays as unparsed text and is null until set.
 */
namespace FentaZa.Taobao.p4pCrowd.Entities
{
    class CampaignInfo
    {
        /// <summary>
        /// CampaignId is a string, while the report classes use a long campaignid. Joining them
        /// needs a conversion, for example long.Parse("123") before comparing with 123L.
        /// </summary>
        private string campaignId;

        public string CampaignId
        {
            get { return campaignId; }
            set { campaignId = value; }
        }
        private string campaignType;

        public string CampaignType
        {
            get { return campaignType; }
            set { campaignType = value; }
        }
        /// <summary>
        /// CreateTime, StartTime, EndTime and LastUpdateTime are text, so comparing them is ordinal
        /// string comparison unless they are parsed first.
        /// </summary>
        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        private string customerId;

        public string CustomerId
        {
            get { return customerId; }
            set { customerId = value; }
        }
        private string endTime;

        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
        private string lastUpdateTime;

        public string LastUpdateTime
        {
            get { return lastUpdateTime; }
            set { lastUpdateTime = value; }
        }
        private string matchCfg;

        public string MatchCfg
        {
            get { return matchCfg; }
            set { matchCfg = value; }
        }
        private string nick;

        public string Nick
        {
            get { return nick; }
            set { nick = value; }
        }
        private string onlineState;

        public string OnlineState
        {
            get { return onlineState; }
            set { onlineState = value; }
        }
        /// <summary>
        /// RealClickCount and RealDeductamt are text too, so any sum or comparison must parse them,
        /// and a null must be handled before parsing.
        /// </summary>
        private string realClickCount;

        public string RealClickCount
        {
            get { return realClickCount; }
            set { realClickCount = value; }
        }
        private string realDeductamt;

        public string RealDeductamt
        {
            get { return realDeductamt; }
            set { realDeductamt = value; }
        }
        private string settleReason;

        public string SettleReason
        {
            get { return settleReason; }
            set { settleReason = value; }
        }
        private string settleState;

        public string SettleState
        {
            get { return settleState; }
            set { settleState = value; }
        }
        private string startTime;

        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
    }
}
