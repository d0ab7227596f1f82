/*
 * Carries one targeting setting of an ad group as a public, mutable record. The campaign, group
 * and targeting ids are long. Every other value is a string, including bid price, discount, flags,
 * times and tag lists. Each property exposes its underscore-prefixed field with plain get/set, and
 * there is no parsing, defaulting or cross-checking. Crowd details such as crowd_custId, crowd_id,
 * name, the tag lists and the estimate sum sit in the same object as the targeting fields. Callers
 * fill whichever subset their source supplies, and the rest stays null.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 定向设置——定向设置管理的返回对象实体
    /// </summary>
    public class AdGroupTargetingInfo
    {

        /// <summary>
        /// These are the three numeric ids. One that was never assigned reads as 0, the same as an
        /// explicit 0.
        /// </summary>
        long _campaignId;
        long _adgroupId;
        long _id;
        string _custId;
        string _memberId;
        string _targetingType;
        string _targetingDimension;
        string _targetingValue;
        string _targetingText;
        string _onlineStatus;
        string _bizNumber;
        string _productId;
        /// <summary>
        /// The bid price and discount are strings, so calculations need parsing first. Nothing in
        /// this class ties isDefaultPrice to bidprice.
        /// </summary>
        string _bidprice;
        string _isDefaultPrice;
        string _priceMode;
        string _discount;
        string _targetingValueLong;
        /// <summary>
        /// The crowd ids carry an underscore in their names. crowd_id is a string while id is long,
        /// so the two cannot be compared without conversion.
        /// </summary>
        string _crowd_custId;
        string _crowd_memberId;
        string _crowd_id;
        string _extParam;
        string _templateId;
        string _name;
        string _onlineState;
        string _bizType;
        string _createTime;
        string _lastUpdateTime;
        /// <summary>
        /// Both tag lists are raw strings; splitting or decoding them is left to the caller.
        /// </summary>
        string _tagList;
        string _dmpCrowdTagList;
        string _type;
        string _dmpcrowdId;
        string _filterCrowdId;
        string _bpCrowdId;
        string _crowdEstimateSum;

        /// <summary>
        /// 准发计划Id
        /// </summary>
        public long campaignId
        {
            get { return _campaignId; }
            set { _campaignId = value; }
        }

        /// <summary>
        /// 宝贝ID
        /// </summary>
        public long adgroupId
        {
            get { return _adgroupId; }
            set { _adgroupId = value; }
        }

        /// <summary>
        /// 定向——目前用于关键词、地域和新客的定向Id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 创建者Id
        /// </summary>
        public System.String custId
        {
            get { return _custId; }
            set { _custId = value; }
        }

        /// <summary>
        /// 创建者的主账号ID
        /// </summary>
        public System.String memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        /// <summary>
        /// 定向类型(拉新定向)
        /// </summary>
        public System.String targetingType
        {
            get { return _targetingType; }
            set { _targetingType = value; }
        }

        /// <summary>
        /// 定向类型中细分type
        /// </summary>
        public System.String targetingDimension
        {
            get { return _targetingDimension; }
            set { _targetingDimension = value; }
        }

        /// <summary>
        /// 定向内容，如果是人群的话是 &quot;custId/userGroupId&quot;，其它是定向内容值
        /// </summary>
        public System.String targetingValue
        {
            // The combined value is kept as one string. This class does not split it into parts or
            // keep it in step with crowd_custId and crowd_id.
            get { return _targetingValue; }
            set { _targetingValue = value; }
        }

        /// <summary>
        /// 定向的显示内容，如果是人群是人群名
        /// </summary>
        public System.String targetingText
        {
            get { return _targetingText; }
            set { _targetingText = value; }
        }

        /// <summary>
        /// 定向状态
        /// </summary>
        public System.String onlineStatus
        {
            // onlineStatus and onlineState are separate fields: setting one leaves the other as it
            // was.
            get { return _onlineStatus; }
            set { _onlineStatus = value; }
        }

        /// <summary>
        /// 业务类型+数字(新增)==新老客定向
        /// </summary>
        public System.String bizNumber
        {
            get { return _bizNumber; }
            set { _bizNumber = value; }
        }

        /// <summary>
        /// 产品ID(新增)
        /// </summary>
        public System.String productId
        {
            get { return _productId; }
            set { _productId = value; }
        }

        /// <summary>
        /// 出价(新增)
        /// </summary>
        public System.String bidprice
        {
            get { return _bidprice; }
            set { _bidprice = value; }
        }

        /// <summary>
        /// 是否为系统默认出价true/false(新增)
        /// </summary>
        public System.String isDefaultPrice
        {
            get { return _isDefaultPrice; }
            set { _isDefaultPrice = value; }
        }

        /// <summary>
        /// 出价模式NORMAL标准出价(新增)
        /// </summary>
        public System.String priceMode
        {
            get { return _priceMode; }
            set { _priceMode = value; }
        }

        /// <summary>
        /// 人群溢价
        /// </summary>
        public System.String discount
        {
            // Kept as text, with no range or unit applied here.
            get { return _discount; }
            set { _discount = value; }
        }

        public System.String targetingValueLong
        {
            // A string that nothing here converts or keeps in step with targetingValue.
            get { return _targetingValueLong; }
            set { _targetingValueLong = value; }
        }

        /// <summary>
        /// 人群客户ID
        /// </summary>
        public System.String crowd_custId
        {
            get { return _crowd_custId; }
            set { _crowd_custId = value; }
        }

        /// <summary>
        /// 人群客户MemberID
        /// </summary>
        public System.String crowd_memberId
        {
            get { return _crowd_memberId; }
            set { _crowd_memberId = value; }
        }

        /// <summary>
        /// 人群ID
        /// </summary>
        public System.String crowd_id
        {
            get { return _crowd_id; }
            set { _crowd_id = value; }
        }

        /// <summary>
        /// 扩展参数
        /// </summary>
        public System.String extParam
        {
            get { return _extParam; }
            set { _extParam = value; }
        }

        /// <summary>
        /// 新版人群模板标志
        /// </summary>
        public System.String templateId
        {
            get { return _templateId; }
            set { _templateId = value; }
        }
        /// <summary>
        /// 人群名
        /// </summary>
        public System.String name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 人群是否可用ONLINE/OFFLINE
        /// </summary>
        public System.String onlineState
        {
            get { return _onlineState; }
            set { _onlineState = value; }
        }

        /// <summary>
        /// 棚拍人群 or 计算出来的DMP自定义人群
        /// </summary>
        public System.String bizType
        {
            get { return _bizType; }
            set { _bizType = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.String createTime
        {
            // Creation and update times are strings with no format check.
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// 上次修改时间
        /// </summary>
        public System.String lastUpdateTime
        {
            get { return _lastUpdateTime; }
            set { _lastUpdateTime = value; }
        }

        /// <summary>
        /// 棚拍人群的tags信息=逗号分割的tag标签Id，即人群标签
        /// </summary>
        public System.String tagList
        {
            get { return _tagList; }
            set { _tagList = value; }
        }


        /// <summary>
        /// DMP自定义的标签信息，CrowdTag数组-dmp。如：我消费过&quot;服装&quot;
        /// </summary>
        public System.String dmpCrowdTagList
        {
            get { return _dmpCrowdTagList; }
            set { _dmpCrowdTagList = value; }
        }

        /// <summary>
        /// PUBLISHED已发布选择的人群
        /// </summary>
        public System.String type
        {
            get { return _type; }
            set { _type = value; }
        }

        public System.String dmpcrowdId
        {
            // This id is not linked to crowd_id, bpCrowdId or filterCrowdId; each one is set on
            // its own.
            get { return _dmpcrowdId; }
            set { _dmpcrowdId = value; }
        }

        /// <summary>
        /// 过滤人群选项Id==表示没有过滤人群
        /// </summary>
        public System.String filterCrowdId
        {
            get { return _filterCrowdId; }
            set { _filterCrowdId = value; }
        }

        /// <summary>
        /// 各属性选中计算的人群原始人群包Id，可以为0
        /// </summary>
        public System.String bpCrowdId
        {
            get { return _bpCrowdId; }
            set { _bpCrowdId = value; }
        }

        /// <summary>
        /// 选中人群计算出的预估受众的SUM值
        /// </summary>
        public System.String crowdEstimateSum
        {
            // The sum is stored, not computed from the selected crowds in this class. Using it as
            // a number requires parsing it.
            get { return _crowdEstimateSum; }
            set { _crowdEstimateSum = value; }
        }

    }
}
