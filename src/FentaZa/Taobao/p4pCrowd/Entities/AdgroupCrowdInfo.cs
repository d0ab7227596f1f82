/*
 * Plain get/set properties with no checks or conversions, so each value, null included, is stored
 * and returned as given, and no property is derived from another. The class has no constructor or
 * methods, and two instances with equal fields are still distinct objects, since equality is by
 * reference.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 宝贝人群——一个推广宝贝已设置的人群(adGroupCrowdDTOList 的一项)。
    /// The three ids are Int64 and stay 0 when unset; the rest is text as received.
    /// </summary>
    public class AdgroupCrowdInfo
    {
        long _campaignId;
        long _adGroupId;
        /// <summary>
        /// Separate from _dmpCrowdId, _tagId and _id; nothing here keeps these ids in step.
        /// </summary>
        long _crowdId;
        string _tagId;
        string _dmpCrowdId;
        string _customerId;
        /// <summary>
        /// _custId and _customerId are two independent fields; setting one leaves the other as it
        /// was.
        /// </summary>
        string _custId;
        string _memberId;
        string _id;
        string _name;
        /// <summary>
        /// Any text is accepted; no set of states is checked here.
        /// </summary>
        string _onlineState;
        string _nick;
        string _bizType;
        /// <summary>
        /// No date parsing is done, so any text is accepted, and ordering these strings compares
        /// characters, not times.
        /// </summary>
        string _createTime;
        string _lastUpdateTime;
        /// <summary>
        /// A single string despite the name, like _crowdTagList, _selectTagOptions and
        /// _adGroupCrowdList; splitting it into items is left to callers.
        /// </summary>
        string _tagIdList;
        string _type;
        string _crowdTagList;
        string _selectTagOptions;
        /// <summary>
        /// _productId is text, unlike the long ids above, so comparing it with them needs a parse.
        /// </summary>
        string _productId;
        /// <summary>
        /// Text, so comparing _max with _min as strings goes by character: "10" sorts before "9".
        /// Parse them before any numeric test.
        /// </summary>
        string _max;
        string _min;
        /// <summary>
        /// Stored as received, not summed from anything here.
        /// </summary>
        string _crowdEstimateSum;
        string _adGroupCrowdList;
        /// <summary>
        /// Text here, while frmAdGroupCrowdAdd2 passes an int flag of the same name, 1 or 0, so
        /// moving a value between them needs a conversion.
        /// </summary>
        string _isDefaultPrice;
        /// <summary>
        /// _maxPrice and _displayMaxPrice are set independently; changing one does not update the
        /// other.
        /// </summary>
        string _maxPrice;
        string _displayMaxPrice;
        public long campaignId
        {
            get { return _campaignId; }
            set { _campaignId = value; }
        }
        public long adGroupId
        {
            get { return _adGroupId; }
            set { _adGroupId = value; }
        }
        public long crowdId
        {
            get { return _crowdId; }
            set { _crowdId = value; }
        }
        public System.String tagId
        {
            get { return _tagId; }
            set { _tagId = value; }
        }
        public System.String dmpCrowdId
        {
            get { return _dmpCrowdId; }
            set { _dmpCrowdId = value; }
        }
        public System.String customerId
        {
            get { return _customerId; }
            set { _customerId = value; }
        }
        public System.String custId
        {
            get { return _custId; }
            set { _custId = value; }
        }
        public System.String memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        public System.String id
        {
            get { return _id; }
            set { _id = value; }
        }
        public System.String name
        {
            get { return _name; }
            set { _name = value; }
        }
        public System.String onlineState
        {
            get { return _onlineState; }
            set { _onlineState = value; }
        }
        public System.String nick
        {
            get { return _nick; }
            set { _nick = value; }
        }
        public System.String bizType
        {
            get { return _bizType; }
            set { _bizType = value; }
        }
        public System.String createTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }
        public System.String lastUpdateTime
        {
            get { return _lastUpdateTime; }
            set { _lastUpdateTime = value; }
        }
        public System.String tagIdList
        {
            get { return _tagIdList; }
            set { _tagIdList = value; }
        }
        public System.String type
        {
            get { return _type; }
            set { _type = value; }
        }
        public System.String crowdTagList
        {
            get { return _crowdTagList; }
            set { _crowdTagList = value; }
        }
        public System.String selectTagOptions
        {
            get { return _selectTagOptions; }
            set { _selectTagOptions = value; }
        }
        public System.String productId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        public System.String max
        {
            get { return _max; }
            set { _max = value; }
        }
        public System.String min
        {
            get { return _min; }
            set { _min = value; }
        }
        public System.String crowdEstimateSum
        {
            get { return _crowdEstimateSum; }
            set { _crowdEstimateSum = value; }
        }
        public System.String adGroupCrowdList
        {
            get { return _adGroupCrowdList; }
            set { _adGroupCrowdList = value; }
        }
        public System.String isDefaultPrice
        {
            get { return _isDefaultPrice; }
            set { _isDefaultPrice = value; }
        }
        public System.String maxPrice
        {
            get { return _maxPrice; }
            set { _maxPrice = value; }
        }
        public System.String displayMaxPrice
        {
            get { return _displayMaxPrice; }
            set { _displayMaxPrice = value; }
        }
    }
}
