/*
 * Holds one row of an ad-group targeting report: five long identifiers followed by string fields.
 * Each property reads and writes its own private field with no checks or conversion. The class has
 * only the default constructor and settable properties, so builders set values one by one.
 * Anything left unset stays 0 for the identifiers and null for the text.
 */
namespace FentaZa.Taobao.p4pCrowd.Entities
{
    public class AdGroupTargetingReport
    {
         /// <summary>
         /// The field has no modifier, so it is private and only the property below reaches it.
         /// </summary>
         long _campaignid;

        /// <summary>
        /// Property names are all lowercase exactly as written, so anything that binds to this type
        /// by member name sees "campaignid", not "CampaignId".
        /// </summary>
        public long campaignid
        {
            get { return _campaignid; }
            set { _campaignid = value; }
        }
         /// <summary>
         /// An unset id stays 0, so a zero here cannot be told apart from an id that was never
         /// filled in.
         /// </summary>
         long _adgroupid;

        public long adgroupid
        {
            get { return _adgroupid; }
            set { _adgroupid = value; }
        }
         long _creativeid;

        public long creativeid
        {
            get { return _creativeid; }
            set { _creativeid = value; }
        }
         long _bidwordid;

        public long bidwordid
        {
            get { return _bidwordid; }
            set { _bidwordid = value; }
        }
         /// <summary>
         /// crowdid is the last long field; every field after it is a string.
         /// </summary>
         long _crowdid;

        public long crowdid
        {
            get { return _crowdid; }
            set { _crowdid = value; }
        }
         /// <summary>
         /// thedate and hour are plain strings with no parsing or range check, so sorting them is
         /// text order: "9" sorts after "10".
         /// </summary>
         string _thedate;

        public string thedate
        {
            get { return _thedate; }
            set { _thedate = value; }
        }
         string _hour;

        public string hour
        {
            get { return _hour; }
            set { _hour = value; }
        }
         /// <summary>
         /// memberid and custid are strings while the ids above are long, so matching them against
         /// each other needs an explicit conversion.
         /// </summary>
         string _memberid;

        public string memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
         string _custid;

        public string custid
        {
            get { return _custid; }
            set { _custid = value; }
        }
         string _productlineid;

        public string productlineid
        {
            get { return _productlineid; }
            set { _productlineid = value; }
        }
         string _productid;

        public string productid
        {
            get { return _productid; }
            set { _productid = value; }
        }
         string _traffictype;

        public string traffictype
        {
            get { return _traffictype; }
            set { _traffictype = value; }
        }
         string _mechanism;

        public string mechanism
        {
            get { return _mechanism; }
            set { _mechanism = value; }
        }
         /// <summary>
         /// From here on, every count and amount is kept as text and is null when missing. Adding
         /// two values as strings concatenates them, "12" + "3" giving "123", so they must be
         /// parsed before any arithmetic.
         /// </summary>
         string _impression;

        public string impression
        {
            get { return _impression; }
            set { _impression = value; }
        }
         string _cost;

        public string cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
         string _click;

        public string click
        {
            get { return _click; }
            set { _click = value; }
        }
         /// <summary>
         /// ctr, cpc and cpm are stored as given, not recomputed from impression, click and cost.
         /// They can disagree with those fields if set separately.
         /// </summary>
         string _ctr;

        public string ctr
        {
            get { return _ctr; }
            set { _ctr = value; }
        }
         string _cpc;

        public string cpc
        {
            get { return _cpc; }
            set { _cpc = value; }
        }
         string _cpm;

        public string cpm
        {
            get { return _cpm; }
            set { _cpm = value; }
        }
         string _avgpos;

        public string avgpos
        {
            get { return _avgpos; }
            set { _avgpos = value; }
        }
         string _directtransaction;

        public string directtransaction
        {
            get { return _directtransaction; }
            set { _directtransaction = value; }
        }
         string _indirecttransaction;

        public string indirecttransaction
        {
            get { return _indirecttransaction; }
            set { _indirecttransaction = value; }
        }
         string _directtransactionshipping;

        public string directtransactionshipping
        {
            get { return _directtransactionshipping; }
            set { _directtransactionshipping = value; }
        }
         string _indirecttransactionshipping;

        public string indirecttransactionshipping
        {
            get { return _indirecttransactionshipping; }
            set { _indirecttransactionshipping = value; }
        }
         /// <summary>
         /// transactionshippingtotal and transactiontotal are separate fields, not sums of their
         /// direct and indirect counterparts, so nothing keeps them consistent.
         /// </summary>
         string _transactionshippingtotal;

        public string transactionshippingtotal
        {
            get { return _transactionshippingtotal; }
            set { _transactionshippingtotal = value; }
        }
         string _transactiontotal;

        public string transactiontotal
        {
            get { return _transactiontotal; }
            set { _transactiontotal = value; }
        }
         string _favtotal;

        public string favtotal
        {
            get { return _favtotal; }
            set { _favtotal = value; }
        }
         string _favitemtotal;

        public string favitemtotal
        {
            get { return _favitemtotal; }
            set { _favitemtotal = value; }
        }
         string _favshoptotal;

        public string favshoptotal
        {
            get { return _favshoptotal; }
            set { _favshoptotal = value; }
        }
         /// <summary>
         /// roi and coverage are held as text like the other metrics; nothing here derives them.
         /// </summary>
         string _roi;

        public string roi
        {
            get { return _roi; }
            set { _roi = value; }
        }
         string _coverage;

        public string coverage
        {
            get { return _coverage; }
            set { _coverage = value; }
        }
         /// <summary>
         /// The type and title pairs for campaign, ad group, creative and crowd are free text
         /// stored alongside the numeric ids, with no link enforced between them.
         /// </summary>
         string _campaigntype;

        public string campaigntype
        {
            get { return _campaigntype; }
            set { _campaigntype = value; }
        }
         string _campaigntitle;

        public string campaigntitle
        {
            get { return _campaigntitle; }
            set { _campaigntitle = value; }
        }
         string _adgrouptype;

        public string adgrouptype
        {
            get { return _adgrouptype; }
            set { _adgrouptype = value; }
        }
         string _adgrouptitle;

        public string adgrouptitle
        {
            get { return _adgrouptitle; }
            set { _adgrouptitle = value; }
        }
         /// <summary>
         /// Both URLs are kept as unvalidated strings.
         /// </summary>
         string _adgroupimgurl;

        public string adgroupimgurl
        {
            get { return _adgroupimgurl; }
            set { _adgroupimgurl = value; }
        }
         string _adgrouplinkurl;

        public string adgrouplinkurl
        {
            get { return _adgrouplinkurl; }
            set { _adgrouplinkurl = value; }
        }
         string _creativetype;

        public string creativetype
        {
            get { return _creativetype; }
            set { _creativetype = value; }
        }
         string _creativetitle;

        public string creativetitle
        {
            get { return _creativetitle; }
            set { _creativetitle = value; }
        }
         string _crowdtype;

        public string crowdtype
        {
            get { return _crowdtype; }
            set { _crowdtype = value; }
        }
         string _crowdtitle;

        public string crowdtitle
        {
            get { return _crowdtitle; }
            set { _crowdtitle = value; }
        }
         string _directcarttotal;

        public string directcarttotal
        {
            get { return _directcarttotal; }
            set { _directcarttotal = value; }
        }
         string _indirectcarttotal;

        public string indirectcarttotal
        {
            get { return _indirectcarttotal; }
            set { _indirectcarttotal = value; }
        }
         /// <summary>
         /// carttotal is set on its own and is not computed from directcarttotal and
         /// indirectcarttotal.
         /// </summary>
         string _carttotal;

        public string carttotal
        {
            get { return _carttotal; }
            set { _carttotal = value; }
        }
    }
}
