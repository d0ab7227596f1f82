/*
 * Holds one report row as plain properties with no logic: three long ids, then string metrics, a
 * string date and a string flag. Each property reads and writes its own private field directly,
 * with no checks, so null, empty or malformed text passes through unchanged. A new instance has
 * zero ids and null for every string.
 */
namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 通用效果数据报表
    /// </summary>
    public class CommonReport
    {
        /// <summary>
        /// The three ids are numeric and identify the campaign, ad group and bid word a report row
        /// belongs to.
        /// </summary>
        private long _campaignid;

        /// <summary>
        /// Zero is the default until set; negative or zero values are accepted as given.
        /// </summary>
        public long campaignid
        {
            get { return _campaignid; }
            set { _campaignid = value; }
        }
        private long _adgroupid;

        public long adgroupid
        {
            get { return _adgroupid; }
            set { _adgroupid = value; }
        }
        private long _bidwordid;

        public long bidwordid
        {
            get { return _bidwordid; }
            set { _bidwordid = value; }
        }
        /// <summary>
        /// Average position is text rather than a number, unlike the ids above it.
        /// </summary>
        private string _avgpos;

        public string avgpos
        {
            get { return _avgpos; }
            set { _avgpos = value; }
        }
        /// <summary>
        /// Click, cost and the other metrics are kept as strings, so sorting or summing them needs
        /// parsing first.
        /// </summary>
        private string _click;

        public string click
        {
            get { return _click; }
            set { _click = value; }
        }
        private string _cost;

        public string cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        private string _coverage;

        public string coverage
        {
            get { return _coverage; }
            set { _coverage = value; }
        }
        private string _cpc;

        public string cpc
        {
            get { return _cpc; }
            set { _cpc = value; }
        }
        private string _cpm;

        public string cpm
        {
            get { return _cpm; }
            set { _cpm = value; }
        }
        private string _ctr;

        public string ctr
        {
            get { return _ctr; }
            set { _ctr = value; }
        }
        /// <summary>
        /// Unlike the three ids above, this one is a string, so it is compared as text, not as a
        /// number.
        /// </summary>
        private string _custid;

        public string custid
        {
            get { return _custid; }
            set { _custid = value; }
        }
        private string _directtransaction;

        public string directtransaction
        {
            get { return _directtransaction; }
            set { _directtransaction = value; }
        }
        /// <summary>
        /// The shipping variants sit beside their plain counterparts as separate fields; nothing
        /// here keeps the pair in step or derives one from the other.
        /// </summary>
        private string _directtransactionshipping;

        public string directtransactionshipping
        {
            get { return _directtransactionshipping; }
            set { _directtransactionshipping = value; }
        }
        private string _favitemtotal;

        public string favitemtotal
        {
            get { return _favitemtotal; }
            set { _favitemtotal = value; }
        }
        private string _favshoptotal;

        public string favshoptotal
        {
            get { return _favshoptotal; }
            set { _favshoptotal = value; }
        }
        private string _favtotal;

        public string favtotal
        {
            get { return _favtotal; }
            set { _favtotal = value; }
        }
        private string _impression;

        public string impression
        {
            get { return _impression; }
            set { _impression = value; }
        }
        private string _indirecttransaction;

        public string indirecttransaction
        {
            get { return _indirecttransaction; }
            set { _indirecttransaction = value; }
        }
        private string _indirecttransactionshipping;

        public string indirecttransactionshipping
        {
            get { return _indirecttransactionshipping; }
            set { _indirecttransactionshipping = value; }
        }
        /// <summary>
        /// Because roi is stored as given, any ratio relation to cost or the transaction totals is
        /// not checked here.
        /// </summary>
        private string _roi;

        public string roi
        {
            get { return _roi; }
            set { _roi = value; }
        }
        /// <summary>
        /// The report date is a string, so any date math has to parse it.
        /// </summary>
        private string _thedate;

        public string thedate
        {
            get { return _thedate; }
            set { _thedate = value; }
        }
        private string _transactionshippingtotal;

        public string transactionshippingtotal
        {
            get { return _transactionshippingtotal; }
            set { _transactionshippingtotal = value; }
        }
        private string _transactiontotal;

        public string transactiontotal
        {
            get { return _transactiontotal; }
            set { _transactiontotal = value; }
        }
        /// <summary>
        /// This flag is a string, not a bool, so any text is accepted and tests on it must compare
        /// the exact text.
        /// </summary>
        private string _isshop;

        public string isshop
        {
            get { return _isshop; }
            set { _isshop = value; }
        }
    }
}
