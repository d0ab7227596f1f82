/*
 * Holds one row of a campaign report. Campaignid is the only long; every other value, metrics,
 * date and counters alike, is a string behind a plain get/set pair. The class is internal by
 * default, and its properties start null, or 0 for Campaignid. Nothing here computes or checks any
 * value.
 */
namespace FentaZa.Taobao.p4pCrowd.Entities
{
    class CampaignReport
    {
        /// <summary>
        /// The field is private and read only through its PascalCase property. Copying between this
        /// class and the lowercase AdGroupTargetingReport therefore has to map each name by hand or
        /// match names without regard to case.
        /// </summary>
        private string matchscope;

        public string Matchscope
        {
            get { return matchscope; }
            set { matchscope = value; }
        }
        /// <summary>
        /// Cpc, Ctr and Cpm are stored as supplied and are not recomputed from Click, Cost and
        /// Impression, so they can fall out of step if only some fields are set.
        /// </summary>
        private string cpc;

        public string Cpc
        {
            get { return cpc; }
            set { cpc = value; }
        }
        private string ctr;

        public string Ctr
        {
            get { return ctr; }
            set { ctr = value; }
        }
        private string impression;

        public string Impression
        {
            get { return impression; }
            set { impression = value; }
        }
        /// <summary>
        /// Campaignid is a long and defaults to 0, so an unset row looks like a row for campaign 0.
        /// </summary>
        private long campaignid;

        public long Campaignid
        {
            get { return campaignid; }
            set { campaignid = value; }
        }
        private string roi;

        public string Roi
        {
            get { return roi; }
            set { roi = value; }
        }
        /// <summary>
        /// Thedate is a string, so ordering rows by it is text order, and it is only chronological
        /// if every value uses the same fixed-width format.
        /// </summary>
        private string thedate;

        public string Thedate
        {
            get { return thedate; }
            set { thedate = value; }
        }
        private string click;

        public string Click
        {
            get { return click; }
            set { click = value; }
        }
        private string cost;

        public string Cost
        {
            get { return cost; }
            set { cost = value; }
        }
        private string indirecttransaction;

        public string Indirecttransaction
        {
            get { return indirecttransaction; }
            set { indirecttransaction = value; }
        }
        private string favtotal;

        public string Favtotal
        {
            get { return favtotal; }
            set { favtotal = value; }
        }
        private string favitemtotal;

        public string Favitemtotal
        {
            get { return favitemtotal; }
            set { favitemtotal = value; }
        }
        private string indirecttransactionshipping;

        public string Indirecttransactionshipping
        {
            get { return indirecttransactionshipping; }
            set { indirecttransactionshipping = value; }
        }
        private string directtransactionshipping;

        public string Directtransactionshipping
        {
            get { return directtransactionshipping; }
            set { directtransactionshipping = value; }
        }
        /// <summary>
        /// Transactiontotal and Transactionshippingtotal are separate fields, not sums of the
        /// direct and indirect fields, so keeping them consistent is up to whoever fills the
        /// object.
        /// </summary>
        private string transactiontotal;

        public string Transactiontotal
        {
            get { return transactiontotal; }
            set { transactiontotal = value; }
        }
        private string transactionshippingtotal;

        public string Transactionshippingtotal
        {
            get { return transactionshippingtotal; }
            set { transactionshippingtotal = value; }
        }
        private string favshoptotal;

        public string Favshoptotal
        {
            get { return favshoptotal; }
            set { favshoptotal = value; }
        }
        /// <summary>
        /// Custid is a string although Campaignid is a long, so the two identifiers need different
        /// handling when matched.
        /// </summary>
        private string custid;

        public string Custid
        {
            get { return custid; }
            set { custid = value; }
        }
        private string directtransaction;

        public string Directtransaction
        {
            get { return directtransaction; }
            set { directtransaction = value; }
        }
        /// <summary>
        /// Rowcount is text; reading it as a number needs int.Parse or TryParse, and a null means
        /// it was never set.
        /// </summary>
        private string rowcount;

        public string Rowcount
        {
            get { return rowcount; }
            set { rowcount = value; }
        }
        private string searchtype;

        public string Searchtype
        {
            get { return searchtype; }
            set { searchtype = value; }
        }
        private string network;

        public string Network
        {
            get { return network; }
            set { network = value; }
        }
        private string cpm;

        public string Cpm
        {
            get { return cpm; }
            set { cpm = value; }
        }
        private string coverage;

        public string Coverage
        {
            get { return coverage; }
            set { coverage = value; }
        }
        /// <summary>
        /// Avgpos and Coverage, like every other metric here, hold whatever text they were given,
        /// for example "3.2", with no rounding or range check.
        /// </summary>
        private string avgpos;

        public string Avgpos
        {
            get { return avgpos; }
            set { avgpos = value; }
        }
    }
}
