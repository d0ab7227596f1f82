using System;

namespace FentaZa.Taobao.p4pCrowd.DbEntities
{
public class sysinfo : PropertyChangedNotifier{

    private string _key;
    public string key {
        get { return _key; }
        set { _key = value; NotifyPropertyChanged("key"); }
    }

    private string _value;
    public string value {
        get { return _value; }
        set { _value = value; NotifyPropertyChanged("value"); }
    }

}
public class plans : PropertyChangedNotifier{

    private long _campaignId;
    public long campaignId {
        get { return _campaignId; }
        set { _campaignId = value; NotifyPropertyChanged("campaignId"); }
    }

    private string _nick;
    public string nick {
        get { return _nick; }
        set { _nick = value; NotifyPropertyChanged("nick"); }
    }

    private string _customerId;
    public string customerId {
        get { return _customerId; }
        set { _customerId = value; NotifyPropertyChanged("customerId"); }
    }

    private string _title;
    public string title {
        get { return _title; }
        set { _title = value; NotifyPropertyChanged("title"); }
    }

    private string _matchCfg;
    public string matchCfg {
        get { return _matchCfg; }
        set { _matchCfg = value; NotifyPropertyChanged("matchCfg"); }
    }

    private string _startTime;
    public string startTime {
        get { return _startTime; }
        set { _startTime = value; NotifyPropertyChanged("startTime"); }
    }

    private string _endTime;
    public string endTime {
        get { return _endTime; }
        set { _endTime = value; NotifyPropertyChanged("endTime"); }
    }

    private string _campaignType;
    public string campaignType {
        get { return _campaignType; }
        set { _campaignType = value; NotifyPropertyChanged("campaignType"); }
    }

    private string _realDeductamt;
    public string realDeductamt {
        get { return _realDeductamt; }
        set { _realDeductamt = value; NotifyPropertyChanged("realDeductamt"); }
    }

    private string _realClickCount;
    public string realClickCount {
        get { return _realClickCount; }
        set { _realClickCount = value; NotifyPropertyChanged("realClickCount"); }
    }

    private string _onlineState;
    public string onlineState {
        get { return _onlineState; }
        set { _onlineState = value; NotifyPropertyChanged("onlineState"); }
    }

    private string _settleState;
    public string settleState {
        get { return _settleState; }
        set { _settleState = value; NotifyPropertyChanged("settleState"); }
    }

    private string _settleReason;
    public string settleReason {
        get { return _settleReason; }
        set { _settleReason = value; NotifyPropertyChanged("settleReason"); }
    }

    private string _createTime;
    public string createTime {
        get { return _createTime; }
        set { _createTime = value; NotifyPropertyChanged("createTime"); }
    }

    private string _lastUpdateTime;
    public string lastUpdateTime {
        get { return _lastUpdateTime; }
        set { _lastUpdateTime = value; NotifyPropertyChanged("lastUpdateTime"); }
    }

    private string _type;
    public string type {
        get { return _type; }
        set { _type = value; NotifyPropertyChanged("type"); }
    }

    private string _discount;
    public string discount {
        get { return _discount; }
        set { _discount = value; NotifyPropertyChanged("discount"); }
    }

    private string _status;
    public string status {
        get { return _status; }
        set { _status = value; NotifyPropertyChanged("status"); }
    }

    private string _bidSettingInfo;
    public string bidSettingInfo {
        get { return _bidSettingInfo; }
        set { _bidSettingInfo = value; NotifyPropertyChanged("bidSettingInfo"); }
    }

    private string _platformInfo;
    public string platformInfo {
        get { return _platformInfo; }
        set { _platformInfo = value; NotifyPropertyChanged("platformInfo"); }
    }

    private string _matchscope;
    public string matchscope {
        get { return _matchscope; }
        set { _matchscope = value; NotifyPropertyChanged("matchscope"); }
    }

    private decimal _cpc;
    public decimal cpc {
        get { return _cpc; }
        set { _cpc = value; NotifyPropertyChanged("cpc"); }
    }

    private decimal _ctr;
    public decimal ctr {
        get { return _ctr; }
        set { _ctr = value; NotifyPropertyChanged("ctr"); }
    }

    private decimal _impression;
    public decimal impression {
        get { return _impression; }
        set { _impression = value; NotifyPropertyChanged("impression"); }
    }

    private decimal _roi;
    public decimal roi {
        get { return _roi; }
        set { _roi = value; NotifyPropertyChanged("roi"); }
    }

    private string _thedate;
    public string thedate {
        get { return _thedate; }
        set { _thedate = value; NotifyPropertyChanged("thedate"); }
    }

    private decimal _click;
    public decimal click {
        get { return _click; }
        set { _click = value; NotifyPropertyChanged("click"); }
    }

    private decimal _cost;
    public decimal cost {
        get { return _cost; }
        set { _cost = value; NotifyPropertyChanged("cost"); }
    }

    private decimal _indirecttransaction;
    public decimal indirecttransaction {
        get { return _indirecttransaction; }
        set { _indirecttransaction = value; NotifyPropertyChanged("indirecttransaction"); }
    }

    private decimal _favtotal;
    public decimal favtotal {
        get { return _favtotal; }
        set { _favtotal = value; NotifyPropertyChanged("favtotal"); }
    }

    private decimal _favitemtotal;
    public decimal favitemtotal {
        get { return _favitemtotal; }
        set { _favitemtotal = value; NotifyPropertyChanged("favitemtotal"); }
    }

    private decimal _indirecttransactionshipping;
    public decimal indirecttransactionshipping {
        get { return _indirecttransactionshipping; }
        set { _indirecttransactionshipping = value; NotifyPropertyChanged("indirecttransactionshipping"); }
    }

    private decimal _directtransactionshipping;
    public decimal directtransactionshipping {
        get { return _directtransactionshipping; }
        set { _directtransactionshipping = value; NotifyPropertyChanged("directtransactionshipping"); }
    }

    private decimal _transactiontotal;
    public decimal transactiontotal {
        get { return _transactiontotal; }
        set { _transactiontotal = value; NotifyPropertyChanged("transactiontotal"); }
    }

    private decimal _transactionshippingtotal;
    public decimal transactionshippingtotal {
        get { return _transactionshippingtotal; }
        set { _transactionshippingtotal = value; NotifyPropertyChanged("transactionshippingtotal"); }
    }

    private decimal _favshoptotal;
    public decimal favshoptotal {
        get { return _favshoptotal; }
        set { _favshoptotal = value; NotifyPropertyChanged("favshoptotal"); }
    }

    private string _custid;
    public string custid {
        get { return _custid; }
        set { _custid = value; NotifyPropertyChanged("custid"); }
    }

    private decimal _directtransaction;
    public decimal directtransaction {
        get { return _directtransaction; }
        set { _directtransaction = value; NotifyPropertyChanged("directtransaction"); }
    }

    private string _rowcount;
    public string rowcount {
        get { return _rowcount; }
        set { _rowcount = value; NotifyPropertyChanged("rowcount"); }
    }

    private string _searchtype;
    public string searchtype {
        get { return _searchtype; }
        set { _searchtype = value; NotifyPropertyChanged("searchtype"); }
    }

    private string _network;
    public string network {
        get { return _network; }
        set { _network = value; NotifyPropertyChanged("network"); }
    }

    private decimal _cpm;
    public decimal cpm {
        get { return _cpm; }
        set { _cpm = value; NotifyPropertyChanged("cpm"); }
    }

    private decimal _coverage;
    public decimal coverage {
        get { return _coverage; }
        set { _coverage = value; NotifyPropertyChanged("coverage"); }
    }

    private decimal _avgpos;
    public decimal avgpos {
        get { return _avgpos; }
        set { _avgpos = value; NotifyPropertyChanged("avgpos"); }
    }

}
public class adgroups : PropertyChangedNotifier{

    private long _campaignId;
    public long campaignId {
        get { return _campaignId; }
        set { _campaignId = value; NotifyPropertyChanged("campaignId"); }
    }

    private long _adGroupId;
    public long adGroupId {
        get { return _adGroupId; }
        set { _adGroupId = value; NotifyPropertyChanged("adGroupId"); }
    }

    private string _nick;
    public string nick {
        get { return _nick; }
        set { _nick = value; NotifyPropertyChanged("nick"); }
    }

    private string _customerId;
    public string customerId {
        get { return _customerId; }
        set { _customerId = value; NotifyPropertyChanged("customerId"); }
    }

    private string _categoryId;
    public string categoryId {
        get { return _categoryId; }
        set { _categoryId = value; NotifyPropertyChanged("categoryId"); }
    }

    private string _outsideKey;
    public string outsideKey {
        get { return _outsideKey; }
        set { _outsideKey = value; NotifyPropertyChanged("outsideKey"); }
    }

    private string _outsideItemStrId;
    public string outsideItemStrId {
        get { return _outsideItemStrId; }
        set { _outsideItemStrId = value; NotifyPropertyChanged("outsideItemStrId"); }
    }

    private string _outsideItemNumId;
    public string outsideItemNumId {
        get { return _outsideItemNumId; }
        set { _outsideItemNumId = value; NotifyPropertyChanged("outsideItemNumId"); }
    }

    private string _outsideItemPrice;
    public string outsideItemPrice {
        get { return _outsideItemPrice; }
        set { _outsideItemPrice = value; NotifyPropertyChanged("outsideItemPrice"); }
    }

    private string _outsideItemState;
    public string outsideItemState {
        get { return _outsideItemState; }
        set { _outsideItemState = value; NotifyPropertyChanged("outsideItemState"); }
    }

    private string _outsideItemExpireTime;
    public string outsideItemExpireTime {
        get { return _outsideItemExpireTime; }
        set { _outsideItemExpireTime = value; NotifyPropertyChanged("outsideItemExpireTime"); }
    }

    private string _title;
    public string title {
        get { return _title; }
        set { _title = value; NotifyPropertyChanged("title"); }
    }

    private string _imgUrl;
    public string imgUrl {
        get { return _imgUrl; }
        set { _imgUrl = value; NotifyPropertyChanged("imgUrl"); }
    }

    private string _linkUrl;
    public string linkUrl {
        get { return _linkUrl; }
        set { _linkUrl = value; NotifyPropertyChanged("linkUrl"); }
    }

    private string _properties;
    public string properties {
        get { return _properties; }
        set { _properties = value; NotifyPropertyChanged("properties"); }
    }

    private string _extension;
    public string extension {
        get { return _extension; }
        set { _extension = value; NotifyPropertyChanged("extension"); }
    }

    private string _onlyUpdateNsMaxPrice;
    public string onlyUpdateNsMaxPrice {
        get { return _onlyUpdateNsMaxPrice; }
        set { _onlyUpdateNsMaxPrice = value; NotifyPropertyChanged("onlyUpdateNsMaxPrice"); }
    }

    private string _nsMaxPriceGtLimitPrice;
    public string nsMaxPriceGtLimitPrice {
        get { return _nsMaxPriceGtLimitPrice; }
        set { _nsMaxPriceGtLimitPrice = value; NotifyPropertyChanged("nsMaxPriceGtLimitPrice"); }
    }

    private string _limitPrice;
    public string limitPrice {
        get { return _limitPrice; }
        set { _limitPrice = value; NotifyPropertyChanged("limitPrice"); }
    }

    private string _defaultPrice;
    public string defaultPrice {
        get { return _defaultPrice; }
        set { _defaultPrice = value; NotifyPropertyChanged("defaultPrice"); }
    }

    private string _nonsearchMaxPrice;
    public string nonsearchMaxPrice {
        get { return _nonsearchMaxPrice; }
        set { _nonsearchMaxPrice = value; NotifyPropertyChanged("nonsearchMaxPrice"); }
    }

    private string _nonsearchIsDefaultPrice;
    public string nonsearchIsDefaultPrice {
        get { return _nonsearchIsDefaultPrice; }
        set { _nonsearchIsDefaultPrice = value; NotifyPropertyChanged("nonsearchIsDefaultPrice"); }
    }

    private string _onlineState;
    public string onlineState {
        get { return _onlineState; }
        set { _onlineState = value; NotifyPropertyChanged("onlineState"); }
    }

    private string _offlineType;
    public string offlineType {
        get { return _offlineType; }
        set { _offlineType = value; NotifyPropertyChanged("offlineType"); }
    }

    private string _reason;
    public string reason {
        get { return _reason; }
        set { _reason = value; NotifyPropertyChanged("reason"); }
    }

    private string _garbageState;
    public string garbageState {
        get { return _garbageState; }
        set { _garbageState = value; NotifyPropertyChanged("garbageState"); }
    }

    private string _isCatMatchOnline;
    public string isCatMatchOnline {
        get { return _isCatMatchOnline; }
        set { _isCatMatchOnline = value; NotifyPropertyChanged("isCatMatchOnline"); }
    }

    private string _createTime;
    public string createTime {
        get { return _createTime; }
        set { _createTime = value; NotifyPropertyChanged("createTime"); }
    }

    private string _lastUpdateTime;
    public string lastUpdateTime {
        get { return _lastUpdateTime; }
        set { _lastUpdateTime = value; NotifyPropertyChanged("lastUpdateTime"); }
    }

    private string _extStatus;
    public string extStatus {
        get { return _extStatus; }
        set { _extStatus = value; NotifyPropertyChanged("extStatus"); }
    }

    private string _nonsearchState;
    public string nonsearchState {
        get { return _nonsearchState; }
        set { _nonsearchState = value; NotifyPropertyChanged("nonsearchState"); }
    }

    private string _adgroupType;
    public string adgroupType {
        get { return _adgroupType; }
        set { _adgroupType = value; NotifyPropertyChanged("adgroupType"); }
    }

    private string _redirectState;
    public string redirectState {
        get { return _redirectState; }
        set { _redirectState = value; NotifyPropertyChanged("redirectState"); }
    }

    private string _plState;
    public string plState {
        get { return _plState; }
        set { _plState = value; NotifyPropertyChanged("plState"); }
    }

    private string _lastSyncDate;
    public string lastSyncDate {
        get { return _lastSyncDate; }
        set { _lastSyncDate = value; NotifyPropertyChanged("lastSyncDate"); }
    }

    private string _displayDefaultPrice;
    public string displayDefaultPrice {
        get { return _displayDefaultPrice; }
        set { _displayDefaultPrice = value; NotifyPropertyChanged("displayDefaultPrice"); }
    }

    private string _displayOnlineState;
    public string displayOnlineState {
        get { return _displayOnlineState; }
        set { _displayOnlineState = value; NotifyPropertyChanged("displayOnlineState"); }
    }

    private string _campaignTitle;
    public string campaignTitle {
        get { return _campaignTitle; }
        set { _campaignTitle = value; NotifyPropertyChanged("campaignTitle"); }
    }

    private string _adGroupCreativeState;
    public string adGroupCreativeState {
        get { return _adGroupCreativeState; }
        set { _adGroupCreativeState = value; NotifyPropertyChanged("adGroupCreativeState"); }
    }

    private string _fullImgUrl;
    public string fullImgUrl {
        get { return _fullImgUrl; }
        set { _fullImgUrl = value; NotifyPropertyChanged("fullImgUrl"); }
    }

    private string _catPathNames;
    public string catPathNames {
        get { return _catPathNames; }
        set { _catPathNames = value; NotifyPropertyChanged("catPathNames"); }
    }

    private decimal _cpc;
    public decimal cpc {
        get { return _cpc; }
        set { _cpc = value; NotifyPropertyChanged("cpc"); }
    }

    private decimal _ctr;
    public decimal ctr {
        get { return _ctr; }
        set { _ctr = value; NotifyPropertyChanged("ctr"); }
    }

    private decimal _impression;
    public decimal impression {
        get { return _impression; }
        set { _impression = value; NotifyPropertyChanged("impression"); }
    }

    private string _isshop;
    public string isshop {
        get { return _isshop; }
        set { _isshop = value; NotifyPropertyChanged("isshop"); }
    }

    private decimal _roi;
    public decimal roi {
        get { return _roi; }
        set { _roi = value; NotifyPropertyChanged("roi"); }
    }

    private string _thedate;
    public string thedate {
        get { return _thedate; }
        set { _thedate = value; NotifyPropertyChanged("thedate"); }
    }

    private decimal _click;
    public decimal click {
        get { return _click; }
        set { _click = value; NotifyPropertyChanged("click"); }
    }

    private decimal _cost;
    public decimal cost {
        get { return _cost; }
        set { _cost = value; NotifyPropertyChanged("cost"); }
    }

    private decimal _indirecttransaction;
    public decimal indirecttransaction {
        get { return _indirecttransaction; }
        set { _indirecttransaction = value; NotifyPropertyChanged("indirecttransaction"); }
    }

    private decimal _favitemtotal;
    public decimal favitemtotal {
        get { return _favitemtotal; }
        set { _favitemtotal = value; NotifyPropertyChanged("favitemtotal"); }
    }

    private decimal _favtotal;
    public decimal favtotal {
        get { return _favtotal; }
        set { _favtotal = value; NotifyPropertyChanged("favtotal"); }
    }

    private decimal _directtransactionshipping;
    public decimal directtransactionshipping {
        get { return _directtransactionshipping; }
        set { _directtransactionshipping = value; NotifyPropertyChanged("directtransactionshipping"); }
    }

    private decimal _transactiontotal;
    public decimal transactiontotal {
        get { return _transactiontotal; }
        set { _transactiontotal = value; NotifyPropertyChanged("transactiontotal"); }
    }

    private decimal _transactionshippingtotal;
    public decimal transactionshippingtotal {
        get { return _transactionshippingtotal; }
        set { _transactionshippingtotal = value; NotifyPropertyChanged("transactionshippingtotal"); }
    }

    private decimal _favshoptotal;
    public decimal favshoptotal {
        get { return _favshoptotal; }
        set { _favshoptotal = value; NotifyPropertyChanged("favshoptotal"); }
    }

    private decimal _indirecttransactionshipping;
    public decimal indirecttransactionshipping {
        get { return _indirecttransactionshipping; }
        set { _indirecttransactionshipping = value; NotifyPropertyChanged("indirecttransactionshipping"); }
    }

    private decimal _directtransaction;
    public decimal directtransaction {
        get { return _directtransaction; }
        set { _directtransaction = value; NotifyPropertyChanged("directtransaction"); }
    }

    private string _custid;
    public string custid {
        get { return _custid; }
        set { _custid = value; NotifyPropertyChanged("custid"); }
    }

    private string _rowcount;
    public string rowcount {
        get { return _rowcount; }
        set { _rowcount = value; NotifyPropertyChanged("rowcount"); }
    }

    private decimal _cpm;
    public decimal cpm {
        get { return _cpm; }
        set { _cpm = value; NotifyPropertyChanged("cpm"); }
    }

    private decimal _coverage;
    public decimal coverage {
        get { return _coverage; }
        set { _coverage = value; NotifyPropertyChanged("coverage"); }
    }

    private decimal _avgpos;
    public decimal avgpos {
        get { return _avgpos; }
        set { _avgpos = value; NotifyPropertyChanged("avgpos"); }
    }

}
public class AdGroupDetail : PropertyChangedNotifier{

    private long _campaignId;
    public long campaignId {
        get { return _campaignId; }
        set { _campaignId = value; NotifyPropertyChanged("campaignId"); }
    }

    private long _adGroupId;
    public long adGroupId {
        get { return _adGroupId; }
        set { _adGroupId = value; NotifyPropertyChanged("adGroupId"); }
    }

    private string _nick;
    public string nick {
        get { return _nick; }
        set { _nick = value; NotifyPropertyChanged("nick"); }
    }

    private string _customerId;
    public string customerId {
        get { return _customerId; }
        set { _customerId = value; NotifyPropertyChanged("customerId"); }
    }

    private string _categoryId;
    public string categoryId {
        get { return _categoryId; }
        set { _categoryId = value; NotifyPropertyChanged("categoryId"); }
    }

    private string _categoryName;
    public string categoryName {
        get { return _categoryName; }
        set { _categoryName = value; NotifyPropertyChanged("categoryName"); }
    }

    private string _outsideKey;
    public string outsideKey {
        get { return _outsideKey; }
        set { _outsideKey = value; NotifyPropertyChanged("outsideKey"); }
    }

    private string _outsideItemStrId;
    public string outsideItemStrId {
        get { return _outsideItemStrId; }
        set { _outsideItemStrId = value; NotifyPropertyChanged("outsideItemStrId"); }
    }

    private string _outsideItemNumId;
    public string outsideItemNumId {
        get { return _outsideItemNumId; }
        set { _outsideItemNumId = value; NotifyPropertyChanged("outsideItemNumId"); }
    }

    private string _outsideItemPrice;
    public string outsideItemPrice {
        get { return _outsideItemPrice; }
        set { _outsideItemPrice = value; NotifyPropertyChanged("outsideItemPrice"); }
    }

    private string _outsideItemState;
    public string outsideItemState {
        get { return _outsideItemState; }
        set { _outsideItemState = value; NotifyPropertyChanged("outsideItemState"); }
    }

    private string _outsideItemExpireTime;
    public string outsideItemExpireTime {
        get { return _outsideItemExpireTime; }
        set { _outsideItemExpireTime = value; NotifyPropertyChanged("outsideItemExpireTime"); }
    }

    private string _title;
    public string title {
        get { return _title; }
        set { _title = value; NotifyPropertyChanged("title"); }
    }

    private string _imgUrl;
    public string imgUrl {
        get { return _imgUrl; }
        set { _imgUrl = value; NotifyPropertyChanged("imgUrl"); }
    }

    private string _linkUrl;
    public string linkUrl {
        get { return _linkUrl; }
        set { _linkUrl = value; NotifyPropertyChanged("linkUrl"); }
    }

    private string _properties;
    public string properties {
        get { return _properties; }
        set { _properties = value; NotifyPropertyChanged("properties"); }
    }

    private string _extension;
    public string extension {
        get { return _extension; }
        set { _extension = value; NotifyPropertyChanged("extension"); }
    }

    private string _onlyUpdateNsMaxPrice;
    public string onlyUpdateNsMaxPrice {
        get { return _onlyUpdateNsMaxPrice; }
        set { _onlyUpdateNsMaxPrice = value; NotifyPropertyChanged("onlyUpdateNsMaxPrice"); }
    }

    private string _nsMaxPriceGtLimitPrice;
    public string nsMaxPriceGtLimitPrice {
        get { return _nsMaxPriceGtLimitPrice; }
        set { _nsMaxPriceGtLimitPrice = value; NotifyPropertyChanged("nsMaxPriceGtLimitPrice"); }
    }

    private string _limitPrice;
    public string limitPrice {
        get { return _limitPrice; }
        set { _limitPrice = value; NotifyPropertyChanged("limitPrice"); }
    }

    private string _defaultPrice;
    public string defaultPrice {
        get { return _defaultPrice; }
        set { _defaultPrice = value; NotifyPropertyChanged("defaultPrice"); }
    }

    private string _nonsearchMaxPrice;
    public string nonsearchMaxPrice {
        get { return _nonsearchMaxPrice; }
        set { _nonsearchMaxPrice = value; NotifyPropertyChanged("nonsearchMaxPrice"); }
    }

    private string _nonsearchIsDefaultPrice;
    public string nonsearchIsDefaultPrice {
        get { return _nonsearchIsDefaultPrice; }
        set { _nonsearchIsDefaultPrice = value; NotifyPropertyChanged("nonsearchIsDefaultPrice"); }
    }

    private string _onlineState;
    public string onlineState {
        get { return _onlineState; }
        set { _onlineState = value; NotifyPropertyChanged("onlineState"); }
    }

    private string _offlineType;
    public string offlineType {
        get { return _offlineType; }
        set { _offlineType = value; NotifyPropertyChanged("offlineType"); }
    }

    private string _reason;
    public string reason {
        get { return _reason; }
        set { _reason = value; NotifyPropertyChanged("reason"); }
    }

    private string _garbageState;
    public string garbageState {
        get { return _garbageState; }
        set { _garbageState = value; NotifyPropertyChanged("garbageState"); }
    }

    private string _isCatMatchOnline;
    public string isCatMatchOnline {
        get { return _isCatMatchOnline; }
        set { _isCatMatchOnline = value; NotifyPropertyChanged("isCatMatchOnline"); }
    }

    private string _createTime;
    public string createTime {
        get { return _createTime; }
        set { _createTime = value; NotifyPropertyChanged("createTime"); }
    }

    private string _lastUpdateTime;
    public string lastUpdateTime {
        get { return _lastUpdateTime; }
        set { _lastUpdateTime = value; NotifyPropertyChanged("lastUpdateTime"); }
    }

    private string _extStatus;
    public string extStatus {
        get { return _extStatus; }
        set { _extStatus = value; NotifyPropertyChanged("extStatus"); }
    }

    private string _nonsearchState;
    public string nonsearchState {
        get { return _nonsearchState; }
        set { _nonsearchState = value; NotifyPropertyChanged("nonsearchState"); }
    }

    private string _adgroupType;
    public string adgroupType {
        get { return _adgroupType; }
        set { _adgroupType = value; NotifyPropertyChanged("adgroupType"); }
    }

    private string _redirectState;
    public string redirectState {
        get { return _redirectState; }
        set { _redirectState = value; NotifyPropertyChanged("redirectState"); }
    }

    private string _plState;
    public string plState {
        get { return _plState; }
        set { _plState = value; NotifyPropertyChanged("plState"); }
    }

    private string _lastSyncDate;
    public string lastSyncDate {
        get { return _lastSyncDate; }
        set { _lastSyncDate = value; NotifyPropertyChanged("lastSyncDate"); }
    }

    private string _displayDefaultPrice;
    public string displayDefaultPrice {
        get { return _displayDefaultPrice; }
        set { _displayDefaultPrice = value; NotifyPropertyChanged("displayDefaultPrice"); }
    }

    private string _displayOnlineState;
    public string displayOnlineState {
        get { return _displayOnlineState; }
        set { _displayOnlineState = value; NotifyPropertyChanged("displayOnlineState"); }
    }

}
public class AdgroupCrowds : PropertyChangedNotifier{

    private long _campaignId;
    public long campaignId {
        get { return _campaignId; }
        set { _campaignId = value; NotifyPropertyChanged("campaignId"); }
    }

    private long _adGroupId;
    public long adGroupId {
        get { return _adGroupId; }
        set { _adGroupId = value; NotifyPropertyChanged("adGroupId"); }
    }

    private long _crowdId;
    public long crowdId {
        get { return _crowdId; }
        set { _crowdId = value; NotifyPropertyChanged("crowdId"); }
    }

    private string _tagId;
    public string tagId {
        get { return _tagId; }
        set { _tagId = value; NotifyPropertyChanged("tagId"); }
    }

    private string _dmpCrowdId;
    public string dmpCrowdId {
        get { return _dmpCrowdId; }
        set { _dmpCrowdId = value; NotifyPropertyChanged("dmpCrowdId"); }
    }

    private string _customerId;
    public string customerId {
        get { return _customerId; }
        set { _customerId = value; NotifyPropertyChanged("customerId"); }
    }

    private string _custId;
    public string custId {
        get { return _custId; }
        set { _custId = value; NotifyPropertyChanged("custId"); }
    }

    private string _memberId;
    public string memberId {
        get { return _memberId; }
        set { _memberId = value; NotifyPropertyChanged("memberId"); }
    }

    private string _id;
    public string id {
        get { return _id; }
        set { _id = value; NotifyPropertyChanged("id"); }
    }

    private string _name;
    public string name {
        get { return _name; }
        set { _name = value; NotifyPropertyChanged("name"); }
    }

    private string _onlineState;
    public string onlineState {
        get { return _onlineState; }
        set { _onlineState = value; NotifyPropertyChanged("onlineState"); }
    }

    private string _nick;
    public string nick {
        get { return _nick; }
        set { _nick = value; NotifyPropertyChanged("nick"); }
    }

    private string _bizType;
    public string bizType {
        get { return _bizType; }
        set { _bizType = value; NotifyPropertyChanged("bizType"); }
    }

    private string _createTime;
    public string createTime {
        get { return _createTime; }
        set { _createTime = value; NotifyPropertyChanged("createTime"); }
    }

    private string _lastUpdateTime;
    public string lastUpdateTime {
        get { return _lastUpdateTime; }
        set { _lastUpdateTime = value; NotifyPropertyChanged("lastUpdateTime"); }
    }

    private string _tagIdList;
    public string tagIdList {
        get { return _tagIdList; }
        set { _tagIdList = value; NotifyPropertyChanged("tagIdList"); }
    }

    private string _type;
    public string type {
        get { return _type; }
        set { _type = value; NotifyPropertyChanged("type"); }
    }

    private string _crowdTagList;
    public string crowdTagList {
        get { return _crowdTagList; }
        set { _crowdTagList = value; NotifyPropertyChanged("crowdTagList"); }
    }

    private string _selectTagOptions;
    public string selectTagOptions {
        get { return _selectTagOptions; }
        set { _selectTagOptions = value; NotifyPropertyChanged("selectTagOptions"); }
    }

    private string _productId;
    public string productId {
        get { return _productId; }
        set { _productId = value; NotifyPropertyChanged("productId"); }
    }

    private string _max;
    public string max {
        get { return _max; }
        set { _max = value; NotifyPropertyChanged("max"); }
    }

    private string _min;
    public string min {
        get { return _min; }
        set { _min = value; NotifyPropertyChanged("min"); }
    }

    private string _crowdEstimateSum;
    public string crowdEstimateSum {
        get { return _crowdEstimateSum; }
        set { _crowdEstimateSum = value; NotifyPropertyChanged("crowdEstimateSum"); }
    }

    private string _adGroupCrowdList;
    public string adGroupCrowdList {
        get { return _adGroupCrowdList; }
        set { _adGroupCrowdList = value; NotifyPropertyChanged("adGroupCrowdList"); }
    }

    private string _isDefaultPrice;
    public string isDefaultPrice {
        get { return _isDefaultPrice; }
        set { _isDefaultPrice = value; NotifyPropertyChanged("isDefaultPrice"); }
    }

    private string _maxPrice;
    public string maxPrice {
        get { return _maxPrice; }
        set { _maxPrice = value; NotifyPropertyChanged("maxPrice"); }
    }

    private string _displayMaxPrice;
    public string displayMaxPrice {
        get { return _displayMaxPrice; }
        set { _displayMaxPrice = value; NotifyPropertyChanged("displayMaxPrice"); }
    }

    private string _thedate;
    public string thedate {
        get { return _thedate; }
        set { _thedate = value; NotifyPropertyChanged("thedate"); }
    }

    private string _hour;
    public string hour {
        get { return _hour; }
        set { _hour = value; NotifyPropertyChanged("hour"); }
    }

    private string _creativeid;
    public string creativeid {
        get { return _creativeid; }
        set { _creativeid = value; NotifyPropertyChanged("creativeid"); }
    }

    private string _bidwordid;
    public string bidwordid {
        get { return _bidwordid; }
        set { _bidwordid = value; NotifyPropertyChanged("bidwordid"); }
    }

    private string _productlineid;
    public string productlineid {
        get { return _productlineid; }
        set { _productlineid = value; NotifyPropertyChanged("productlineid"); }
    }

    private string _traffictype;
    public string traffictype {
        get { return _traffictype; }
        set { _traffictype = value; NotifyPropertyChanged("traffictype"); }
    }

    private string _mechanism;
    public string mechanism {
        get { return _mechanism; }
        set { _mechanism = value; NotifyPropertyChanged("mechanism"); }
    }

    private decimal _impression;
    public decimal impression {
        get { return _impression; }
        set { _impression = value; NotifyPropertyChanged("impression"); }
    }

    private decimal _cost;
    public decimal cost {
        get { return _cost; }
        set { _cost = value; NotifyPropertyChanged("cost"); }
    }

    private decimal _click;
    public decimal click {
        get { return _click; }
        set { _click = value; NotifyPropertyChanged("click"); }
    }

    private decimal _ctr;
    public decimal ctr {
        get { return _ctr; }
        set { _ctr = value; NotifyPropertyChanged("ctr"); }
    }

    private decimal _cpc;
    public decimal cpc {
        get { return _cpc; }
        set { _cpc = value; NotifyPropertyChanged("cpc"); }
    }

    private decimal _cpm;
    public decimal cpm {
        get { return _cpm; }
        set { _cpm = value; NotifyPropertyChanged("cpm"); }
    }

    private decimal _avgpos;
    public decimal avgpos {
        get { return _avgpos; }
        set { _avgpos = value; NotifyPropertyChanged("avgpos"); }
    }

    private decimal _directtransaction;
    public decimal directtransaction {
        get { return _directtransaction; }
        set { _directtransaction = value; NotifyPropertyChanged("directtransaction"); }
    }

    private decimal _indirecttransaction;
    public decimal indirecttransaction {
        get { return _indirecttransaction; }
        set { _indirecttransaction = value; NotifyPropertyChanged("indirecttransaction"); }
    }

    private decimal _directtransactionshipping;
    public decimal directtransactionshipping {
        get { return _directtransactionshipping; }
        set { _directtransactionshipping = value; NotifyPropertyChanged("directtransactionshipping"); }
    }

    private decimal _indirecttransactionshipping;
    public decimal indirecttransactionshipping {
        get { return _indirecttransactionshipping; }
        set { _indirecttransactionshipping = value; NotifyPropertyChanged("indirecttransactionshipping"); }
    }

    private decimal _transactionshippingtotal;
    public decimal transactionshippingtotal {
        get { return _transactionshippingtotal; }
        set { _transactionshippingtotal = value; NotifyPropertyChanged("transactionshippingtotal"); }
    }

    private decimal _transactiontotal;
    public decimal transactiontotal {
        get { return _transactiontotal; }
        set { _transactiontotal = value; NotifyPropertyChanged("transactiontotal"); }
    }

    private decimal _favtotal;
    public decimal favtotal {
        get { return _favtotal; }
        set { _favtotal = value; NotifyPropertyChanged("favtotal"); }
    }

    private decimal _favitemtotal;
    public decimal favitemtotal {
        get { return _favitemtotal; }
        set { _favitemtotal = value; NotifyPropertyChanged("favitemtotal"); }
    }

    private decimal _favshoptotal;
    public decimal favshoptotal {
        get { return _favshoptotal; }
        set { _favshoptotal = value; NotifyPropertyChanged("favshoptotal"); }
    }

    private decimal _roi;
    public decimal roi {
        get { return _roi; }
        set { _roi = value; NotifyPropertyChanged("roi"); }
    }

    private decimal _coverage;
    public decimal coverage {
        get { return _coverage; }
        set { _coverage = value; NotifyPropertyChanged("coverage"); }
    }

    private string _campaigntype;
    public string campaigntype {
        get { return _campaigntype; }
        set { _campaigntype = value; NotifyPropertyChanged("campaigntype"); }
    }

    private string _campaigntitle;
    public string campaigntitle {
        get { return _campaigntitle; }
        set { _campaigntitle = value; NotifyPropertyChanged("campaigntitle"); }
    }

    private string _adgrouptype;
    public string adgrouptype {
        get { return _adgrouptype; }
        set { _adgrouptype = value; NotifyPropertyChanged("adgrouptype"); }
    }

    private string _adgrouptitle;
    public string adgrouptitle {
        get { return _adgrouptitle; }
        set { _adgrouptitle = value; NotifyPropertyChanged("adgrouptitle"); }
    }

    private string _adgroupimgurl;
    public string adgroupimgurl {
        get { return _adgroupimgurl; }
        set { _adgroupimgurl = value; NotifyPropertyChanged("adgroupimgurl"); }
    }

    private string _adgrouplinkurl;
    public string adgrouplinkurl {
        get { return _adgrouplinkurl; }
        set { _adgrouplinkurl = value; NotifyPropertyChanged("adgrouplinkurl"); }
    }

    private string _creativetype;
    public string creativetype {
        get { return _creativetype; }
        set { _creativetype = value; NotifyPropertyChanged("creativetype"); }
    }

    private string _creativetitle;
    public string creativetitle {
        get { return _creativetitle; }
        set { _creativetitle = value; NotifyPropertyChanged("creativetitle"); }
    }

    private string _crowdtype;
    public string crowdtype {
        get { return _crowdtype; }
        set { _crowdtype = value; NotifyPropertyChanged("crowdtype"); }
    }

    private string _crowdtitle;
    public string crowdtitle {
        get { return _crowdtitle; }
        set { _crowdtitle = value; NotifyPropertyChanged("crowdtitle"); }
    }

    private decimal _directcarttotal;
    public decimal directcarttotal {
        get { return _directcarttotal; }
        set { _directcarttotal = value; NotifyPropertyChanged("directcarttotal"); }
    }

    private decimal _indirectcarttotal;
    public decimal indirectcarttotal {
        get { return _indirectcarttotal; }
        set { _indirectcarttotal = value; NotifyPropertyChanged("indirectcarttotal"); }
    }

    private decimal _carttotal;
    public decimal carttotal {
        get { return _carttotal; }
        set { _carttotal = value; NotifyPropertyChanged("carttotal"); }
    }

}
public class AdgroupTargeting : PropertyChangedNotifier{

    private long _campaignId;
    public long campaignId {
        get { return _campaignId; }
        set { _campaignId = value; NotifyPropertyChanged("campaignId"); }
    }

    private long _adgroupId;
    public long adgroupId {
        get { return _adgroupId; }
        set { _adgroupId = value; NotifyPropertyChanged("adgroupId"); }
    }

    private long _id;
    public long id {
        get { return _id; }
        set { _id = value; NotifyPropertyChanged("id"); }
    }

    private string _custId;
    public string custId {
        get { return _custId; }
        set { _custId = value; NotifyPropertyChanged("custId"); }
    }

    private string _memberId;
    public string memberId {
        get { return _memberId; }
        set { _memberId = value; NotifyPropertyChanged("memberId"); }
    }

    private string _targetingType;
    public string targetingType {
        get { return _targetingType; }
        set { _targetingType = value; NotifyPropertyChanged("targetingType"); }
    }

    private string _targetingDimension;
    public string targetingDimension {
        get { return _targetingDimension; }
        set { _targetingDimension = value; NotifyPropertyChanged("targetingDimension"); }
    }

    private string _targetingValue;
    public string targetingValue {
        get { return _targetingValue; }
        set { _targetingValue = value; NotifyPropertyChanged("targetingValue"); }
    }

    private string _targetingText;
    public string targetingText {
        get { return _targetingText; }
        set { _targetingText = value; NotifyPropertyChanged("targetingText"); }
    }

    private string _onlineStatus;
    public string onlineStatus {
        get { return _onlineStatus; }
        set { _onlineStatus = value; NotifyPropertyChanged("onlineStatus"); }
    }

    private string _bizNumber;
    public string bizNumber {
        get { return _bizNumber; }
        set { _bizNumber = value; NotifyPropertyChanged("bizNumber"); }
    }

    private string _productId;
    public string productId {
        get { return _productId; }
        set { _productId = value; NotifyPropertyChanged("productId"); }
    }

    private string _bidprice;
    public string bidprice {
        get { return _bidprice; }
        set { _bidprice = value; NotifyPropertyChanged("bidprice"); }
    }

    private string _isDefaultPrice;
    public string isDefaultPrice {
        get { return _isDefaultPrice; }
        set { _isDefaultPrice = value; NotifyPropertyChanged("isDefaultPrice"); }
    }

    private string _priceMode;
    public string priceMode {
        get { return _priceMode; }
        set { _priceMode = value; NotifyPropertyChanged("priceMode"); }
    }

    private string _discount;
    public string discount {
        get { return _discount; }
        set { _discount = value; NotifyPropertyChanged("discount"); }
    }

    private string _targetingValueLong;
    public string targetingValueLong {
        get { return _targetingValueLong; }
        set { _targetingValueLong = value; NotifyPropertyChanged("targetingValueLong"); }
    }

    private string _crowd_custId;
    public string crowd_custId {
        get { return _crowd_custId; }
        set { _crowd_custId = value; NotifyPropertyChanged("crowd_custId"); }
    }

    private string _crowd_memberId;
    public string crowd_memberId {
        get { return _crowd_memberId; }
        set { _crowd_memberId = value; NotifyPropertyChanged("crowd_memberId"); }
    }

    private string _crowd_id;
    public string crowd_id {
        get { return _crowd_id; }
        set { _crowd_id = value; NotifyPropertyChanged("crowd_id"); }
    }

    private string _extParam;
    public string extParam {
        get { return _extParam; }
        set { _extParam = value; NotifyPropertyChanged("extParam"); }
    }

    private string _templateId;
    public string templateId {
        get { return _templateId; }
        set { _templateId = value; NotifyPropertyChanged("templateId"); }
    }

    private string _name;
    public string name {
        get { return _name; }
        set { _name = value; NotifyPropertyChanged("name"); }
    }

    private string _onlineState;
    public string onlineState {
        get { return _onlineState; }
        set { _onlineState = value; NotifyPropertyChanged("onlineState"); }
    }

    private string _bizType;
    public string bizType {
        get { return _bizType; }
        set { _bizType = value; NotifyPropertyChanged("bizType"); }
    }

    private string _createTime;
    public string createTime {
        get { return _createTime; }
        set { _createTime = value; NotifyPropertyChanged("createTime"); }
    }

    private string _lastUpdateTime;
    public string lastUpdateTime {
        get { return _lastUpdateTime; }
        set { _lastUpdateTime = value; NotifyPropertyChanged("lastUpdateTime"); }
    }

    private string _tagList;
    public string tagList {
        get { return _tagList; }
        set { _tagList = value; NotifyPropertyChanged("tagList"); }
    }

    private string _dmpCrowdTagList;
    public string dmpCrowdTagList {
        get { return _dmpCrowdTagList; }
        set { _dmpCrowdTagList = value; NotifyPropertyChanged("dmpCrowdTagList"); }
    }

    private string _type;
    public string type {
        get { return _type; }
        set { _type = value; NotifyPropertyChanged("type"); }
    }

    private string _dmpcrowdId;
    public string dmpcrowdId {
        get { return _dmpcrowdId; }
        set { _dmpcrowdId = value; NotifyPropertyChanged("dmpcrowdId"); }
    }

    private string _filterCrowdId;
    public string filterCrowdId {
        get { return _filterCrowdId; }
        set { _filterCrowdId = value; NotifyPropertyChanged("filterCrowdId"); }
    }

    private string _bpCrowdId;
    public string bpCrowdId {
        get { return _bpCrowdId; }
        set { _bpCrowdId = value; NotifyPropertyChanged("bpCrowdId"); }
    }

    private string _crowdEstimateSum;
    public string crowdEstimateSum {
        get { return _crowdEstimateSum; }
        set { _crowdEstimateSum = value; NotifyPropertyChanged("crowdEstimateSum"); }
    }

    private string _creativeid;
    public string creativeid {
        get { return _creativeid; }
        set { _creativeid = value; NotifyPropertyChanged("creativeid"); }
    }

    private string _bidwordid;
    public string bidwordid {
        get { return _bidwordid; }
        set { _bidwordid = value; NotifyPropertyChanged("bidwordid"); }
    }

    private string _crowdid;
    public string crowdid {
        get { return _crowdid; }
        set { _crowdid = value; NotifyPropertyChanged("crowdid"); }
    }

    private string _thedate;
    public string thedate {
        get { return _thedate; }
        set { _thedate = value; NotifyPropertyChanged("thedate"); }
    }

    private string _hour;
    public string hour {
        get { return _hour; }
        set { _hour = value; NotifyPropertyChanged("hour"); }
    }

    private string _productlineid;
    public string productlineid {
        get { return _productlineid; }
        set { _productlineid = value; NotifyPropertyChanged("productlineid"); }
    }

    private string _traffictype;
    public string traffictype {
        get { return _traffictype; }
        set { _traffictype = value; NotifyPropertyChanged("traffictype"); }
    }

    private string _mechanism;
    public string mechanism {
        get { return _mechanism; }
        set { _mechanism = value; NotifyPropertyChanged("mechanism"); }
    }

    private decimal _impression;
    public decimal impression {
        get { return _impression; }
        set { _impression = value; NotifyPropertyChanged("impression"); }
    }

    private decimal _cost;
    public decimal cost {
        get { return _cost; }
        set { _cost = value; NotifyPropertyChanged("cost"); }
    }

    private decimal _click;
    public decimal click {
        get { return _click; }
        set { _click = value; NotifyPropertyChanged("click"); }
    }

    private decimal _ctr;
    public decimal ctr {
        get { return _ctr; }
        set { _ctr = value; NotifyPropertyChanged("ctr"); }
    }

    private decimal _cpc;
    public decimal cpc {
        get { return _cpc; }
        set { _cpc = value; NotifyPropertyChanged("cpc"); }
    }

    private decimal _cpm;
    public decimal cpm {
        get { return _cpm; }
        set { _cpm = value; NotifyPropertyChanged("cpm"); }
    }

    private decimal _avgpos;
    public decimal avgpos {
        get { return _avgpos; }
        set { _avgpos = value; NotifyPropertyChanged("avgpos"); }
    }

    private decimal _directtransaction;
    public decimal directtransaction {
        get { return _directtransaction; }
        set { _directtransaction = value; NotifyPropertyChanged("directtransaction"); }
    }

    private decimal _indirecttransaction;
    public decimal indirecttransaction {
        get { return _indirecttransaction; }
        set { _indirecttransaction = value; NotifyPropertyChanged("indirecttransaction"); }
    }

    private decimal _directtransactionshipping;
    public decimal directtransactionshipping {
        get { return _directtransactionshipping; }
        set { _directtransactionshipping = value; NotifyPropertyChanged("directtransactionshipping"); }
    }

    private decimal _indirecttransactionshipping;
    public decimal indirecttransactionshipping {
        get { return _indirecttransactionshipping; }
        set { _indirecttransactionshipping = value; NotifyPropertyChanged("indirecttransactionshipping"); }
    }

    private decimal _transactionshippingtotal;
    public decimal transactionshippingtotal {
        get { return _transactionshippingtotal; }
        set { _transactionshippingtotal = value; NotifyPropertyChanged("transactionshippingtotal"); }
    }

    private decimal _transactiontotal;
    public decimal transactiontotal {
        get { return _transactiontotal; }
        set { _transactiontotal = value; NotifyPropertyChanged("transactiontotal"); }
    }

    private decimal _favtotal;
    public decimal favtotal {
        get { return _favtotal; }
        set { _favtotal = value; NotifyPropertyChanged("favtotal"); }
    }

    private decimal _favitemtotal;
    public decimal favitemtotal {
        get { return _favitemtotal; }
        set { _favitemtotal = value; NotifyPropertyChanged("favitemtotal"); }
    }

    private decimal _favshoptotal;
    public decimal favshoptotal {
        get { return _favshoptotal; }
        set { _favshoptotal = value; NotifyPropertyChanged("favshoptotal"); }
    }

    private decimal _roi;
    public decimal roi {
        get { return _roi; }
        set { _roi = value; NotifyPropertyChanged("roi"); }
    }

    private decimal _coverage;
    public decimal coverage {
        get { return _coverage; }
        set { _coverage = value; NotifyPropertyChanged("coverage"); }
    }

    private string _campaigntype;
    public string campaigntype {
        get { return _campaigntype; }
        set { _campaigntype = value; NotifyPropertyChanged("campaigntype"); }
    }

    private string _campaigntitle;
    public string campaigntitle {
        get { return _campaigntitle; }
        set { _campaigntitle = value; NotifyPropertyChanged("campaigntitle"); }
    }

    private string _adgrouptype;
    public string adgrouptype {
        get { return _adgrouptype; }
        set { _adgrouptype = value; NotifyPropertyChanged("adgrouptype"); }
    }

    private string _adgrouptitle;
    public string adgrouptitle {
        get { return _adgrouptitle; }
        set { _adgrouptitle = value; NotifyPropertyChanged("adgrouptitle"); }
    }

    private string _adgroupimgurl;
    public string adgroupimgurl {
        get { return _adgroupimgurl; }
        set { _adgroupimgurl = value; NotifyPropertyChanged("adgroupimgurl"); }
    }

    private string _adgrouplinkurl;
    public string adgrouplinkurl {
        get { return _adgrouplinkurl; }
        set { _adgrouplinkurl = value; NotifyPropertyChanged("adgrouplinkurl"); }
    }

    private string _creativetype;
    public string creativetype {
        get { return _creativetype; }
        set { _creativetype = value; NotifyPropertyChanged("creativetype"); }
    }

    private string _creativetitle;
    public string creativetitle {
        get { return _creativetitle; }
        set { _creativetitle = value; NotifyPropertyChanged("creativetitle"); }
    }

    private string _crowdtype;
    public string crowdtype {
        get { return _crowdtype; }
        set { _crowdtype = value; NotifyPropertyChanged("crowdtype"); }
    }

    private string _crowdtitle;
    public string crowdtitle {
        get { return _crowdtitle; }
        set { _crowdtitle = value; NotifyPropertyChanged("crowdtitle"); }
    }

    private decimal _directcarttotal;
    public decimal directcarttotal {
        get { return _directcarttotal; }
        set { _directcarttotal = value; NotifyPropertyChanged("directcarttotal"); }
    }

    private decimal _indirectcarttotal;
    public decimal indirectcarttotal {
        get { return _indirectcarttotal; }
        set { _indirectcarttotal = value; NotifyPropertyChanged("indirectcarttotal"); }
    }

    private decimal _carttotal;
    public decimal carttotal {
        get { return _carttotal; }
        set { _carttotal = value; NotifyPropertyChanged("carttotal"); }
    }

}

}