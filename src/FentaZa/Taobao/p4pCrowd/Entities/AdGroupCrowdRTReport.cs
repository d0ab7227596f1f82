/*
 * Holds one row of a real-time report as a mutable record. Three identifiers are typed as long,
 * and every other column is kept as a string, whether or not it is a metric. No property computes,
 * parses or checks anything: each getter returns its backing field and each setter overwrites it.
 * Callers fill the object field by field and read it back, so any number conversion, date handling
 * or validation happens in the code that builds or consumes it.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 定向实时报表
    /// </summary>
    public class AdGroupCrowdRTReport
    {
        /// <summary>
        /// The identifier fields are long, so one that was never assigned reads as 0. A row with an
        /// unset id cannot be told apart from one explicitly given id 0.
        /// </summary>
        long _campaignid;
        long _adgroupid;
        long _crowdid;
        /// <summary>
        /// The date and hour are plain strings with no format imposed. Sorting them as text follows
        /// time order only if every producer uses the same zero-padded layout: as text, "10" sorts
        /// before "9".
        /// </summary>
        string _thedate;        
        string _hour;
        string _memberid;
        string _custid;
        string _creativeid;
        string _bidwordid;
        string _productid;
        string _traffictype;
        string _mechanism;
        /// <summary>
        /// Counts such as impression and click are strings, so combining two rows means parsing
        /// them first. Joining them as text would turn "3" and "4" into "34".
        /// </summary>
        string _impression;
        string _cost;
        string _click;
        /// <summary>
        /// ctr, cpc, cpm and roi are stored values, not derived from click, impression and cost.
        /// Setting click later leaves ctr as it was, so the ratios agree with the counts only if
        /// the producer sets them together.
        /// </summary>
        string _ctr;
        string _cpc;
        string _cpm;
        string _roi;
        string _coverage;
        string _avgpos;
        string _directtransactionshipping;
        string _indirecttransactionshipping;
        /// <summary>
        /// The totals are not computed from their direct and indirect parts. This holds for
        /// transactionshippingtotal, transactiontotal, favtotal and carttotal: each is whatever
        /// string was assigned.
        /// </summary>
        string _transactionshippingtotal;
        string _directtransaction;
        string _indirecttransaction;
        string _transactiontotal;
        string _favshoptotal;
        string _favitemtotal;
        string _favtotal;
        string _directcarttotal;
        string _indirectcarttotal;
        string _carttotal;
        /// <summary>
        /// Every property below is a direct get/set over the underscore-prefixed field of the same
        /// name, with no side effects. The order in which fields are set therefore does not matter.
        /// </summary>
        public System.Int64 campaignid
        {
            get{ return _campaignid;}
            set{ _campaignid = value;}
        }
        public System.Int64 adgroupid
        {
            get{ return _adgroupid;}
            set{ _adgroupid = value;}
        }
        public System.Int64 crowdid
        {
            get{ return _crowdid;}
            set{ _crowdid = value;}
        }
        public System.String thedate
        {
            get{ return _thedate;}
            set{ _thedate = value;}
        }
        public System.String hour
        {
            get{ return _hour;}
            set{ _hour = value;}
        }
        public System.String memberid
        {
            get{ return _memberid;}
            set{ _memberid = value;}
        }
        public System.String custid
        {
            get{ return _custid;}
            set{ _custid = value;}
        }
        public System.String creativeid
        {
            get{ return _creativeid;}
            set{ _creativeid = value;}
        }
        public System.String bidwordid
        {
            get{ return _bidwordid;}
            set{ _bidwordid = value;}
        }
        public System.String productid
        {
            get{ return _productid;}
            set{ _productid = value;}
        }
        public System.String traffictype
        {
            get{ return _traffictype;}
            set{ _traffictype = value;}
        }
        public System.String mechanism
        {
            get{ return _mechanism;}
            set{ _mechanism = value;}
        }
        public System.String impression
        {
            get{ return _impression;}
            set{ _impression = value;}
        }
        /// <summary>
        /// Cost is kept as text. No unit, rounding or numeric check is applied in this class.
        /// </summary>
        public System.String cost
        {
            get{ return _cost;}
            set{ _cost = value;}
        }
        public System.String click
        {
            get{ return _click;}
            set{ _click = value;}
        }
        public System.String ctr
        {
            get{ return _ctr;}
            set{ _ctr = value;}
        }
        public System.String cpc
        {
            get{ return _cpc;}
            set{ _cpc = value;}
        }
        public System.String cpm
        {
            get{ return _cpm;}
            set{ _cpm = value;}
        }
        public System.String roi
        {
            get{ return _roi;}
            set{ _roi = value;}
        }
        public System.String coverage
        {
            get{ return _coverage;}
            set{ _coverage = value;}
        }
        public System.String avgpos
        {
            get{ return _avgpos;}
            set{ _avgpos = value;}
        }
        public System.String directtransactionshipping
        {
            get{ return _directtransactionshipping;}
            set{ _directtransactionshipping = value;}
        }
        public System.String indirecttransactionshipping
        {
            get{ return _indirecttransactionshipping;}
            set{ _indirecttransactionshipping = value;}
        }
        public System.String transactionshippingtotal
        {
            get{ return _transactionshippingtotal;}
            set{ _transactionshippingtotal = value;}
        }
        public System.String directtransaction
        {
            get{ return _directtransaction;}
            set{ _directtransaction = value;}
        }
        public System.String indirecttransaction
        {
            get{ return _indirecttransaction;}
            set{ _indirecttransaction = value;}
        }
        public System.String transactiontotal
        {
            get{ return _transactiontotal;}
            set{ _transactiontotal = value;}
        }
        public System.String favshoptotal
        {
            get{ return _favshoptotal;}
            set{ _favshoptotal = value;}
        }
        public System.String favitemtotal
        {
            get{ return _favitemtotal;}
            set{ _favitemtotal = value;}
        }
        public System.String favtotal
        {
            get{ return _favtotal;}
            set{ _favtotal = value;}
        }
        public System.String directcarttotal
        {
            get{ return _directcarttotal;}
            set{ _directcarttotal = value;}
        }
        public System.String indirectcarttotal
        {
            get{ return _indirectcarttotal;}
            set{ _indirectcarttotal = value;}
        }
        /// <summary>
        /// This is the last column. Adding a column here means adding both a field above and a
        /// matching property, since nothing in this class maps names automatically.
        /// </summary>
        public System.String carttotal
        {
            get{ return _carttotal;}
            set{ _carttotal = value;}
        }
    }
}
