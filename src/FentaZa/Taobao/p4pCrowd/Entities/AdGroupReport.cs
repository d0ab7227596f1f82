/*
 * Holds one row of a per-ad-group report in an internal class, visible only inside its assembly.
 * Campaign and group ids are long. The metrics, the date and the counts are strings behind plain
 * get/set wrappers, so nothing is summed, parsed or checked here. Its metric columns overlap those
 * of AdGroupCrowdRTReport, but the property names start with a capital letter and the set differs.
 * This class has isshop and rowcount, and it has no hour, crowd, cart or traffic-type columns.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 定向商品流量报表
    /// </summary>
    class AdGroupReport
    {
        long campaignid;
        long adgroupid;
        /// <summary>
        /// cpc, ctr, roi and cpm are stored values, not derived from click, impression and cost.
        /// They change only when they are set directly.
        /// </summary>
        String cpc;
        String ctr;
        String impression;
        String isshop;
        String roi;
        /// <summary>
        /// The date is text. Comparing two dates as strings follows time order only when both use
        /// the same fixed-width layout.
        /// </summary>
        String thedate;
        String click;
        String cost;
        String indirecttransaction;
        String favitemtotal;
        String favtotal;
        String directtransactionshipping;
        /// <summary>
        /// The totals are not computed from their direct and indirect parts; each holds whatever
        /// was assigned.
        /// </summary>
        String transactiontotal;
        String transactionshippingtotal;
        String favshoptotal;
        String indirecttransactionshipping;
        String directtransaction;
        String custid;
        /// <summary>
        /// rowcount is a string like the metrics. Using it as a number needs parsing, and a value
        /// never assigned reads as null.
        /// </summary>
        String rowcount;
        String cpm;
        String coverage;
        String avgpos;
        public System.Int64 Campaignid
        {
            // An id that was never assigned reads as 0, since long has no null.
            get{ return campaignid;}
            set{ campaignid = value;}
        }
        public System.Int64 Adgroupid
        {
            get{ return adgroupid;}
            set{ adgroupid = value;}
        }
        public System.String Cpc
        {
            get{ return cpc;}
            set{ cpc = value;}
        }
        public System.String Ctr
        {
            get{ return ctr;}
            set{ ctr = value;}
        }
        public System.String Impression
        {
            get{ return impression;}
            set{ impression = value;}
        }
        public System.String Isshop
        {
            // Stored as text, not bool, so a value never assigned reads as null.
            get{ return isshop;}
            set{ isshop = value;}
        }
        public System.String Roi
        {
            get{ return roi;}
            set{ roi = value;}
        }
        public System.String Thedate
        {
            get{ return thedate;}
            set{ thedate = value;}
        }
        public System.String Click
        {
            get{ return click;}
            set{ click = value;}
        }
        public System.String Cost
        {
            get{ return cost;}
            set{ cost = value;}
        }
        public System.String Indirecttransaction
        {
            get{ return indirecttransaction;}
            set{ indirecttransaction = value;}
        }
        public System.String Favitemtotal
        {
            get{ return favitemtotal;}
            set{ favitemtotal = value;}
        }
        public System.String Favtotal
        {
            get{ return favtotal;}
            set{ favtotal = value;}
        }
        public System.String Directtransactionshipping
        {
            get{ return directtransactionshipping;}
            set{ directtransactionshipping = value;}
        }
        public System.String Transactiontotal
        {
            get{ return transactiontotal;}
            set{ transactiontotal = value;}
        }
        public System.String Transactionshippingtotal
        {
            get{ return transactionshippingtotal;}
            set{ transactionshippingtotal = value;}
        }
        public System.String Favshoptotal
        {
            get{ return favshoptotal;}
            set{ favshoptotal = value;}
        }
        public System.String Indirecttransactionshipping
        {
            get{ return indirecttransactionshipping;}
            set{ indirecttransactionshipping = value;}
        }
        public System.String Directtransaction
        {
            get{ return directtransaction;}
            set{ directtransaction = value;}
        }
        public System.String Custid
        {
            get{ return custid;}
            set{ custid = value;}
        }
        public System.String Rowcount
        {
            get{ return rowcount;}
            set{ rowcount = value;}
        }
        public System.String Cpm
        {
            get{ return cpm;}
            set{ cpm = value;}
        }
        public System.String Coverage
        {
            get{ return coverage;}
            set{ coverage = value;}
        }
        public System.String Avgpos
        {
            get{ return avgpos;}
            set{ avgpos = value;}
        }
    }
}
