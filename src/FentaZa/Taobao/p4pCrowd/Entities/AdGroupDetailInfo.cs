/*
 * Carries the details of one ad group as a public, mutable record. The campaign and group ids are
 * long; everything else, including prices, flags, times and URLs, is a string. Each property
 * exposes its underscore-prefixed field with plain get/set, so nothing is parsed, defaulted or
 * validated on the way in or out. It shares most of its fields with AdGroupInfo, but adds
 * categoryName and lacks that class's campaign title, creative state, full image URL and category
 * path. Its property names also differ in casing, e.g. adGroupId here against Adgroupid there.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 宝贝详情
    /// </summary>
    public class AdGroupDetailInfo
    {
        /// <summary>
        /// Only the two ids are numeric. An id that was never assigned reads as 0.
        /// </summary>
        long _adGroupId;
        string _adgroupType;
        long _campaignId;
        string _categoryId;
        string _categoryName;
        /// <summary>
        /// createTime, lastUpdateTime and lastSyncDate are untyped strings. No format or time zone
        /// is applied here.
        /// </summary>
        string _createTime;
        string _customerId;
        /// <summary>
        /// Prices are strings with no unit or number check. Comparing defaultPrice with limitPrice
        /// needs parsing first, since text order puts "10" before "9".
        /// </summary>
        string _defaultPrice;
        string _displayDefaultPrice;
        string _displayOnlineState;
        string _extStatus;
        string _extension;
        string _garbageState;
        string _imgUrl;
        /// <summary>
        /// Yes/no style values such as this one and nsMaxPriceGtLimitPrice are strings, not bools.
        /// A test has to compare the exact text, and a value never assigned reads as null rather
        /// than false.
        /// </summary>
        string _isCatMatchOnline;
        string _lastSyncDate;
        string _lastUpdateTime;
        string _limitPrice;
        string _linkUrl;
        string _nick;
        string _nonsearchIsDefaultPrice;
        string _nonsearchMaxPrice;
        string _nonsearchState;
        string _nsMaxPriceGtLimitPrice;
        string _offlineType;
        string _onlineState;
        string _onlyUpdateNsMaxPrice;
        string _outsideItemExpireTime;
        string _outsideItemNumId;
        string _outsideItemPrice;
        string _outsideItemState;
        string _outsideItemStrId;
        string _outsideKey;
        string _plState;
        string _properties;
        string _reason;
        string _redirectState;
        string _title;
        /// <summary>
        /// The properties below are straight get/set wrappers. None has side effects or reads
        /// another, so they can be set in any order.
        /// </summary>
        public System.Int64 adGroupId
        {
            get{ return _adGroupId;}
            set{ _adGroupId = value;}
        }
        public System.String adgroupType
        {
            get{ return _adgroupType;}
            set{ _adgroupType = value;}
        }
        public System.Int64 campaignId
        {
            get{ return _campaignId;}
            set{ _campaignId = value;}
        }
        public System.String categoryId
        {
            get{ return _categoryId;}
            set{ _categoryId = value;}
        }
        public System.String categoryName
        {
            get{ return _categoryName;}
            set{ _categoryName = value;}
        }
        public System.String createTime
        {
            get{ return _createTime;}
            set{ _createTime = value;}
        }
        public System.String customerId
        {
            get{ return _customerId;}
            set{ _customerId = value;}
        }
        public System.String defaultPrice
        {
            get{ return _defaultPrice;}
            set{ _defaultPrice = value;}
        }
        /// <summary>
        /// This is stored independently of defaultPrice: setting one does not update the other.
        /// </summary>
        public System.String displayDefaultPrice
        {
            get{ return _displayDefaultPrice;}
            set{ _displayDefaultPrice = value;}
        }
        /// <summary>
        /// This is kept apart from onlineState, and neither is derived from the other.
        /// </summary>
        public System.String displayOnlineState
        {
            get{ return _displayOnlineState;}
            set{ _displayOnlineState = value;}
        }
        public System.String extStatus
        {
            get{ return _extStatus;}
            set{ _extStatus = value;}
        }
        public System.String extension
        {
            get{ return _extension;}
            set{ _extension = value;}
        }
        public System.String garbageState
        {
            get{ return _garbageState;}
            set{ _garbageState = value;}
        }
        public System.String imgUrl
        {
            get{ return _imgUrl;}
            set{ _imgUrl = value;}
        }
        public System.String isCatMatchOnline
        {
            get{ return _isCatMatchOnline;}
            set{ _isCatMatchOnline = value;}
        }
        public System.String lastSyncDate
        {
            get{ return _lastSyncDate;}
            set{ _lastSyncDate = value;}
        }
        public System.String lastUpdateTime
        {
            get{ return _lastUpdateTime;}
            set{ _lastUpdateTime = value;}
        }
        public System.String limitPrice
        {
            get{ return _limitPrice;}
            set{ _limitPrice = value;}
        }
        public System.String linkUrl
        {
            get{ return _linkUrl;}
            set{ _linkUrl = value;}
        }
        public System.String nick
        {
            get{ return _nick;}
            set{ _nick = value;}
        }
        public System.String nonsearchIsDefaultPrice
        {
            get{ return _nonsearchIsDefaultPrice;}
            set{ _nonsearchIsDefaultPrice = value;}
        }
        public System.String nonsearchMaxPrice
        {
            get{ return _nonsearchMaxPrice;}
            set{ _nonsearchMaxPrice = value;}
        }
        public System.String nonsearchState
        {
            get{ return _nonsearchState;}
            set{ _nonsearchState = value;}
        }
        public System.String nsMaxPriceGtLimitPrice
        {
            get{ return _nsMaxPriceGtLimitPrice;}
            set{ _nsMaxPriceGtLimitPrice = value;}
        }
        public System.String offlineType
        {
            get{ return _offlineType;}
            set{ _offlineType = value;}
        }
        public System.String onlineState
        {
            get{ return _onlineState;}
            set{ _onlineState = value;}
        }
        public System.String onlyUpdateNsMaxPrice
        {
            get{ return _onlyUpdateNsMaxPrice;}
            set{ _onlyUpdateNsMaxPrice = value;}
        }
        public System.String outsideItemExpireTime
        {
            get{ return _outsideItemExpireTime;}
            set{ _outsideItemExpireTime = value;}
        }
        public System.String outsideItemNumId
        {
            get{ return _outsideItemNumId;}
            set{ _outsideItemNumId = value;}
        }
        public System.String outsideItemPrice
        {
            get{ return _outsideItemPrice;}
            set{ _outsideItemPrice = value;}
        }
        public System.String outsideItemState
        {
            get{ return _outsideItemState;}
            set{ _outsideItemState = value;}
        }
        public System.String outsideItemStrId
        {
            get{ return _outsideItemStrId;}
            set{ _outsideItemStrId = value;}
        }
        public System.String outsideKey
        {
            get{ return _outsideKey;}
            set{ _outsideKey = value;}
        }
        public System.String plState
        {
            get{ return _plState;}
            set{ _plState = value;}
        }
        public System.String properties
        {
            get{ return _properties;}
            set{ _properties = value;}
        }
        public System.String reason
        {
            get{ return _reason;}
            set{ _reason = value;}
        }
        public System.String redirectState
        {
            get{ return _redirectState;}
            set{ _redirectState = value;}
        }
        public System.String title
        {
            get{ return _title;}
            set{ _title = value;}
        }
    }
}
