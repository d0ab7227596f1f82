/*
 * Holds one report row as mutable properties: every setter stores its value unchanged and no
 * getter computes anything, so rates, totals and ids never update each other here. Callers that
 * sum, average or sort these figures must parse them first. Property names are all lowercase,
 * unlike campaignId and adGroupId in AdgroupCrowdInfo, so copying between the two classes needs an
 * explicit mapping.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 宝贝人群报表——一个人群一天的数据。
    /// The three ids are Int64; dates and figures are kept as the text received.
    /// </summary>
    public class AdgroupCrowdReport
    {
        /// <summary>
        /// Value types: a row built without them reads 0, so a missing id and an id of 0 look the
        /// same.
        /// </summary>
        long _campaignid;
        long _adgroupid;
        long _crowdid;
        /// <summary>
        /// Nothing here checks thedate against hour or limits hour to a range.
        /// </summary>
        string _thedate;
        string _hour;
        /// <summary>
        /// These ids are text, unlike the three long ids above, so joining a row on them with a
        /// long needs a parse.
        /// </summary>
        string _memberid;
        string _custid;
        string _creativeid;
        string _bidwordid;
        string _productlineid;
        string _productid;
        string _traffictype;
        string _mechanism;
        /// <summary>
        /// Counts held as text sort by character, so "100" comes before "99"; parse them before
        /// summing or ordering.
        /// </summary>
        string _impression;
        string _cost;
        string _click;
        /// <summary>
        /// _ctr, _cpc and _cpm are stored as set, not worked out from impression, click and cost,
        /// so they can disagree with those fields if set apart.
        /// </summary>
        string _ctr;
        string _cpc;
        string _cpm;
        /// <summary>
        /// Text as given; no numeric range is enforced.
        /// </summary>
        string _avgpos;
        string _directtransaction;
        string _indirecttransaction;
        string _directtransactionshipping;
        string _indirecttransactionshipping;
        /// <summary>
        /// Totals are stored, not summed here from the direct and indirect fields; a row can hold
        /// totals that differ from their parts.
        /// </summary>
        string _transactionshippingtotal;
        string _transactiontotal;
        /// <summary>
        /// _favtotal is not derived from _favitemtotal and _favshoptotal.
        /// </summary>
        string _favtotal;
        string _favitemtotal;
        string _favshoptotal;
        /// <summary>
        /// Kept as text and not computed from cost or the transaction fields.
        /// </summary>
        string _roi;
        /// <summary>
        /// Any text is accepted; nothing bounds it.
        /// </summary>
        string _coverage;
        string _campaigntype;
        /// <summary>
        /// campaigntype and campaigntitle are not looked up from campaignid; they hold whatever was
        /// set.
        /// </summary>
        string _campaigntitle;
        string _adgrouptype;
        string _adgrouptitle;
        /// <summary>
        /// Stored as given; nothing here checks that these are well-formed URLs.
        /// </summary>
        string _adgroupimgurl;
        string _adgrouplinkurl;
        /// <summary>
        /// Creative fields are text like creativeid; nothing ties them to a campaign or ad group
        /// here.
        /// </summary>
        string _creativetype;
        string _creativetitle;
        /// <summary>
        /// crowdtype and crowdtitle are independent of crowdid; nothing links them here.
        /// </summary>
        string _crowdtype;
        string _crowdtitle;
        /// <summary>
        /// The three long properties are the only ones that cannot hold null; every string property
        /// starts as null until set.
        /// </summary>
        public long campaignid
        {
            get { return _campaignid; }
            set { _campaignid = value; }
        }
        public long adgroupid
        {
            get { return _adgroupid; }
            set { _adgroupid = value; }
        }
        public long crowdid
        {
            get { return _crowdid; }
            set { _crowdid = value; }
        }
        /// <summary>
        /// The format is not checked; ordering rows by it compares characters, which matches date
        /// order only when every value uses the same zero-padded layout.
        /// </summary>
        public System.String thedate
        {
            get { return _thedate; }
            set { _thedate = value; }
        }
        public System.String hour
        {
            get { return _hour; }
            set { _hour = value; }
        }
        public System.String memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
        public System.String custid
        {
            get { return _custid; }
            set { _custid = value; }
        }
        public System.String creativeid
        {
            get { return _creativeid; }
            set { _creativeid = value; }
        }
        public System.String bidwordid
        {
            get { return _bidwordid; }
            set { _bidwordid = value; }
        }
        public System.String productlineid
        {
            get { return _productlineid; }
            set { _productlineid = value; }
        }
        public System.String productid
        {
            get { return _productid; }
            set { _productid = value; }
        }
        public System.String traffictype
        {
            get { return _traffictype; }
            set { _traffictype = value; }
        }
        public System.String mechanism
        {
            get { return _mechanism; }
            set { _mechanism = value; }
        }
        public System.String impression
        {
            get { return _impression; }
            set { _impression = value; }
        }
        public System.String cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        public System.String click
        {
            get { return _click; }
            set { _click = value; }
        }
        public System.String ctr
        {
            get { return _ctr; }
            set { _ctr = value; }
        }
        public System.String cpc
        {
            get { return _cpc; }
            set { _cpc = value; }
        }
        public System.String cpm
        {
            get { return _cpm; }
            set { _cpm = value; }
        }
        public System.String avgpos
        {
            get { return _avgpos; }
            set { _avgpos = value; }
        }
        public System.String directtransaction
        {
            get { return _directtransaction; }
            set { _directtransaction = value; }
        }
        public System.String indirecttransaction
        {
            get { return _indirecttransaction; }
            set { _indirecttransaction = value; }
        }
        public System.String directtransactionshipping
        {
            get { return _directtransactionshipping; }
            set { _directtransactionshipping = value; }
        }
        public System.String indirecttransactionshipping
        {
            get { return _indirecttransactionshipping; }
            set { _indirecttransactionshipping = value; }
        }
        public System.String transactionshippingtotal
        {
            get { return _transactionshippingtotal; }
            set { _transactionshippingtotal = value; }
        }
        public System.String transactiontotal
        {
            get { return _transactiontotal; }
            set { _transactiontotal = value; }
        }
        public System.String favtotal
        {
            get { return _favtotal; }
            set { _favtotal = value; }
        }
        public System.String favitemtotal
        {
            get { return _favitemtotal; }
            set { _favitemtotal = value; }
        }
        public System.String favshoptotal
        {
            get { return _favshoptotal; }
            set { _favshoptotal = value; }
        }
        public System.String roi
        {
            get { return _roi; }
            set { _roi = value; }
        }
        public System.String coverage
        {
            get { return _coverage; }
            set { _coverage = value; }
        }
        public System.String campaigntype
        {
            get { return _campaigntype; }
            set { _campaigntype = value; }
        }
        public System.String campaigntitle
        {
            get { return _campaigntitle; }
            set { _campaigntitle = value; }
        }
        public System.String adgrouptype
        {
            get { return _adgrouptype; }
            set { _adgrouptype = value; }
        }
        public System.String adgrouptitle
        {
            get { return _adgrouptitle; }
            set { _adgrouptitle = value; }
        }
        public System.String adgroupimgurl
        {
            get { return _adgroupimgurl; }
            set { _adgroupimgurl = value; }
        }
        public System.String adgrouplinkurl
        {
            get { return _adgrouplinkurl; }
            set { _adgrouplinkurl = value; }
        }
        public System.String creativetype
        {
            get { return _creativetype; }
            set { _creativetype = value; }
        }
        public System.String creativetitle
        {
            get { return _creativetitle; }
            set { _creativetitle = value; }
        }
        public System.String crowdtype
        {
            get { return _crowdtype; }
            set { _crowdtype = value; }
        }
        public System.String crowdtitle
        {
            get { return _crowdtitle; }
            set { _crowdtitle = value; }
        }
    }
}
