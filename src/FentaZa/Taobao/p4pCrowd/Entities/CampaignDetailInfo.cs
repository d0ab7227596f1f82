/*
 * Holds one campaign's details as eleven text properties, each a plain get and set over its own
 * private field. Nothing is checked or converted, so any value, including null, is stored and
 * returned unchanged, and every field stays null until it is set.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in the same assembly can use it.
    /// </summary>
    class CampaignDetailInfo
    {
        private String customerId;
        public String CustomerId
        {
            get { return customerId; }
            set { customerId = value; }
        }

        private String campaignId;
        public String CampaignId
        {
            get { return campaignId; }
            set { campaignId = value; }
        }

        private String title;
        public String Title
        {
            get { return title; }
            set { title = value; }
        }

        private String type;
        public String Type
        {
            get { return type; }
            set { type = value; }
        }

        private String onlineState;
        public String OnlineState
        {
            get { return onlineState; }
            set { onlineState = value; }
        }

        private String settleState;
        public String SettleState
        {
            get { return settleState; }
            set { settleState = value; }
        }

        private String settleReason;
        public String SettleReason
        {
            get { return settleReason; }
            set { settleReason = value; }
        }

        /// <summary>
        /// Discount is a string like the rest, and nothing here parses it as a number, so it keeps
        /// whatever format the setter passed in.
        /// </summary>
        private String discount;
        public String Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        private String status;
        public String Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// BidSettingInfo and PlatformInfo are single strings too, and this class does not
        /// interpret any structure inside them.
        /// </summary>
        private String bidSettingInfo;
        public String BidSettingInfo
        {
            get { return bidSettingInfo; }
            set { bidSettingInfo = value; }
        }

        private String platformInfo;
        public String PlatformInfo
        {
            get { return platformInfo; }
            set { platformInfo = value; }
        }
    }
}
