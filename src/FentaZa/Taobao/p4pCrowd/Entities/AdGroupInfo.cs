/*
 * Holds one ad group's item, pricing and status data in an internal class, so only code in the
 * same assembly can use it. Each lowercase field is exposed through a PascalCase property of the
 * same name, with plain get/set and no conversion. Ids are long, and everything else is a string,
 * including prices and Y/N style flags. It carries the fields of AdGroupDetailInfo except
 * categoryName, and adds a campaign title, creative state, full image URL and category path.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 定向组表
    /// </summary>
    class AdGroupInfo
    {
        /// <summary>
        /// The fields share their property names apart from the case of the first letter. Inside
        /// this class, writing nick instead of Nick therefore reads the field directly rather than
        /// going through the property.
        /// </summary>
        long campaignid;
        long adgroupid;
        /// <summary>
        /// String here is System.String, the same type as string in the sibling classes.
        /// </summary>
        String nick;
        String customerId;
        String categoryId;
        String outsideKey;
        String outsideItemStrId;
        String outsideItemNumId;
        String outsideItemPrice;
        String outsideItemState;
        String outsideItemExpireTime;
        String title;
        String imgUrl;
        String linkUrl;
        String properties;
        String extension;
        String onlyUpdateNsMaxPrice;
        String nsMaxPriceGtLimitPrice;
        String limitPrice;
        String defaultPrice;
        String nonsearchMaxPrice;
        String nonsearchIsDefaultPrice;
        String onlineState;
        String offlineType;
        String reason;
        String garbageState;
        String isCatMatchOnline;
        String createTime;
        String lastUpdateTime;
        String extStatus;
        String nonsearchState;
        String adgroupType;
        String redirectState;
        String plState;
        String lastSyncDate;
        String displayDefaultPrice;
        String displayOnlineState;
        /// <summary>
        /// These last four fields have no counterpart in AdGroupDetailInfo.
        /// </summary>
        String campaignTitle;
        String adGroupCreativeState;
        String fullImgUrl;
        String catPathNames;
        public System.Int64 Campaignid
        {
            // long has no null, so an id that was never assigned reads as 0.
            get{ return campaignid;}
            set{ campaignid = value;}
        }
     	/// <summary>
		/// 宝贝ID
		/// </summary>
        public System.Int64 Adgroupid
        {
            get{ return adgroupid;}
            set{ adgroupid = value;}
        }
        public System.String Nick
        {
            get{ return nick;}
            set{ nick = value;}
        }
        public System.String CustomerId
        {
            get{ return customerId;}
            set{ customerId = value;}
        }
     	/// <summary>
		/// 商品类目ID
		/// </summary>
        public System.String CategoryId
        {
            get{ return categoryId;}
            set{ categoryId = value;}
        }
    	/// <summary>
		/// 外部提交宝贝唯一标识, 外部ID
		/// </summary>
        public System.String OutsideKey
        {
            get{ return outsideKey;}
            set{ outsideKey = value;}
        }
     	/// <summary>
		/// 外部提交宝贝唯一标识StrID,外部ID 获取宝贝状态时有效
		/// </summary>
        public System.String OutsideItemStrId
        {
            get{ return outsideItemStrId;}
            set{ outsideItemStrId = value;}
        }
     	/// <summary>
		/// 淘宝宝贝ID，外部ID
		/// </summary>
        public System.String OutsideItemNumId
        {
            get{ return outsideItemNumId;}
            set{ outsideItemNumId = value;}
        }
     	/// <summary>
		/// 宝贝价格 外部ID
		/// </summary>
        public System.String OutsideItemPrice
        {
            // The price is kept as text. Any arithmetic needs parsing, and nothing here checks
            // that the value is numeric.
            get{ return outsideItemPrice;}
            set{ outsideItemPrice = value;}
        }
        /// <summary>
		/// 宝贝的状态
		/// </summary>
        public System.String OutsideItemState
        {
            get{ return outsideItemState;}
            set{ outsideItemState = value;}
        }
      	/// <summary>
		/// 宝贝的过期日期
		/// </summary>
        public System.String OutsideItemExpireTime
        {
            get{ return outsideItemExpireTime;}
            set{ outsideItemExpireTime = value;}
        }
     	/// <summary>
		/// 宝贝标题
		/// </summary>
        public System.String Title
        {
            get{ return title;}
            set{ title = value;}
        }
      	/// <summary>
		/// 宝贝推广图片URL
		/// </summary>
        public System.String ImgUrl
        {
            get{ return imgUrl;}
            set{ imgUrl = value;}
        }
     	/// <summary>
		/// 宝贝推广链接
		/// </summary>
        public System.String LinkUrl
        {
            get{ return linkUrl;}
            set{ linkUrl = value;}
        }
        public System.String Properties
        {
            get{ return properties;}
            set{ properties = value;}
        }
        public System.String Extension
        {
            get{ return extension;}
            set{ extension = value;}
        }
        public System.String OnlyUpdateNsMaxPrice
        {
            get{ return onlyUpdateNsMaxPrice;}
            set{ onlyUpdateNsMaxPrice = value;}
        }
        public System.String NsMaxPriceGtLimitPrice
        {
            get{ return nsMaxPriceGtLimitPrice;}
            set{ nsMaxPriceGtLimitPrice = value;}
        }
     	/// <summary>
		/// 限制的最高出价
		/// </summary>
        public System.String LimitPrice
        {
            // The limit is not compared with DefaultPrice or NonsearchMaxPrice in this class, so
            // any of them can be set above the others.
            get{ return limitPrice;}
            set{ limitPrice = value;}
        }
     	/// <summary>
		/// 默认价格=Math.min(Math.max(MIN_PRICE, 类目的基础均价), LimitPrice)
		/// </summary>
        public System.String DefaultPrice
        {
            // This property does not compute the value described in its summary. The setter keeps
            // whatever string it is given.
            get{ return defaultPrice;}
            set{ defaultPrice = value;}
        }
    	/// <summary>
		/// 非搜索最高价格MaxPrice
		/// </summary>
        public System.String NonsearchMaxPrice
        {
            get{ return nonsearchMaxPrice;}
            set{ nonsearchMaxPrice = value;}
        }
     	/// <summary>
		/// 非搜索是否为系统默认出价，true/false
		/// </summary>
        public System.String NonsearchIsDefaultPrice
        {
            // Stored as text, not bool. A test has to compare the exact string, and a value never
            // assigned reads as null rather than false.
            get{ return nonsearchIsDefaultPrice;}
            set{ nonsearchIsDefaultPrice = value;}
        }
     	/// <summary>
		/// 搜索推广状态
		/// </summary>
        public System.String OnlineState
        {
            get{ return onlineState;}
            set{ onlineState = value;}
        }
     	/// <summary>
		/// ON/OFF 开启/投放中
		/// </summary>
        public System.String OfflineType
        {
            get{ return offlineType;}
            set{ offlineType = value;}
        }
     	/// <summary>
		/// 离线原因
		/// </summary>
        public System.String Reason
        {
            get{ return reason;}
            set{ reason = value;}
        }
     	/// <summary>
		/// Y/N 是否垃圾宝贝
		/// </summary>
        public System.String GarbageState
        {
            // The Y/N value is a string, so any other text, or null, passes through unchanged.
            get{ return garbageState;}
            set{ garbageState = value;}
        }
     	/// <summary>
		/// Y/N 类目与宝贝是否匹配
		/// </summary>
        public System.String IsCatMatchOnline
        {
            get{ return isCatMatchOnline;}
            set{ isCatMatchOnline = value;}
        }
     	/// <summary>
		/// 创建日期
		/// </summary>
        public System.String CreateTime
        {
            // Dates are strings, and no parsing or time zone is applied.
            get{ return createTime;}
            set{ createTime = value;}
        }
     	/// <summary>
		/// 最后修改日期
		/// </summary>
        public System.String LastUpdateTime
        {
            get{ return lastUpdateTime;}
            set{ lastUpdateTime = value;}
        }
    	/// <summary>
		/// 宝贝状态，当OutsideItemState为OFFLINE时，可能有如下情况： NOT_EXISTED 已经删除 OUTSIDE_NOT_ONLINE 淘宝下架 OUTSIDE_NO_STOCK 卖完了 OUTSIDE_TIMEOUT 宝贝过期
		/// </summary>
        public System.String ExtStatus
        {
            // This is independent of OutsideItemState: setting either one leaves the other as it
            // was.
            get{ return extStatus;}
            set{ extStatus = value;}
        }
     	/// <summary>
		/// 当搜索投放为OFFLINE时可看非搜索离线原因(POV_NSIDS_DATABASEERROR, POV_NSIDS_INVALIDATEPRICE)
		/// </summary>
        public System.String NonsearchState
        {
            get{ return nonsearchState;}
            set{ nonsearchState = value;}
        }
    	/* 
		 * 如果广告组信息没用对应的商品时可以通过这里的值来判断，
		 * 如果为"ITEM"则代表这个广告组投放的是商品推广。
		 */
        public System.String AdgroupType
        {
            // A plain string. With ==, a test for the ITEM value is an exact, case-sensitive
            // comparison.
            get{ return adgroupType;}
            set{ adgroupType = value;}
        }
    	/* 
		 * 当发布渠道取消或重试时，此字段有效
		 * 当其为[ON:重试中, ONFAIL: 重试失败]时，开启重试。
		 */
        public System.String RedirectState
        {
            get{ return redirectState;}
            set{ redirectState = value;}
        }
     	/// <summary>
		/// 站内无线的推广状态
		/// </summary>
        public System.String PlState
        {
            get{ return plState;}
            set{ plState = value;}
        }
     	/// <summary>
		/// 最后同步推广计划和宝贝列表时间
		/// </summary>
        public System.String LastSyncDate
        {
            get{ return lastSyncDate;}
            set{ lastSyncDate = value;}
        }
     	/// <summary>
		/// 用于显示的默认价格
		/// </summary>
        public System.String DisplayDefaultPrice
        {
            // This is separate from DefaultPrice, and nothing in this class copies or formats one
            // into the other.
            get{ return displayDefaultPrice;}
            set{ displayDefaultPrice = value;}
        }
     	/// <summary>
		/// 用于宝贝的状态
		/// </summary>
        public System.String DisplayOnlineState
        {
            get{ return displayOnlineState;}
            set{ displayOnlineState = value;}
        }
     	/// <summary>
		/// 推广计划名称
		/// </summary>
        public System.String CampaignTitle
        {
            get{ return campaignTitle;}
            set{ campaignTitle = value;}
        }
     	/// <summary>
		/// 宝贝图片创意状态
		/// </summary>
        public System.String AdGroupCreativeState
        {
            get{ return adGroupCreativeState;}
            set{ adGroupCreativeState = value;}
        }
     	/// <summary>
		/// 宝贝原图地址
		/// </summary>
        public System.String FullImgUrl
        {
            get{ return fullImgUrl;}
            set{ fullImgUrl = value;}
        }
     	/// <summary>
		/// 类目树英文全路径名
		/// </summary>
        public System.String CatPathNames
        {
            // The path is stored as one string; the class does not split it into segments.
            get{ return catPathNames;}
            set{ catPathNames = value;}
        }
    }
}
