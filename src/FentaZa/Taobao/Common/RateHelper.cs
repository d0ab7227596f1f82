/*
 * Downloads one page of member ratings as a JSONP response, strips the callback wrapper and parses
 * the JSON into a RateResult that holds paging figures and one RateItem per rating entry. GetRates
 * is the only method with logic, and RateItem and RateResult are plain property bags that it
 * fills. A response that cannot be matched or validated gives a RateResult with zero paging values
 * and an empty RateItems list instead of an error.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FentaZa.Common;
using System.Net;
using Newtonsoft.Json.Linq;

namespace FentaZa.Taobao.Common
{
    public class RateHelper
    {
        /// <summary>
        /// The ten filter values go into the query string exactly as passed, in the order of the
        /// {0} to {9} placeholders, so two swapped arguments silently change the request; the proxy
        /// is only handed to the download call.
        /// </summary>
        public static RateResult GetRates(string userid, string rater, 
            string content, string direction, string identity, string from, string timeLine, 
            string result, string page, string more, IWebProxy proxy)
        {
            // The callback parameter makes the server wrap its JSON in shop_rate_list(...), and
            // the regex below depends on that wrapper, so changing one means changing the other.
            string rateUrl = "http://rate.taobao.com/member_rate.htm?user_id={0}&rater={1}" +
                    "&content={2}&direction={3}&identity={4}&from={5}&timeLine={6}&result={7}&page={8}&more={9}" +
                    "&callback=shop_rate_list";
            rateUrl = string.Format(rateUrl, userid, rater, content, direction, 
                identity, from, timeLine, result, page, more);
            WebCrawler wc = new WebCrawler();
            string json = wc.TryDownload(rateUrl, TaobaoDefine.TaobaoEncoding, proxy);
            RateResult rateResult = new RateResult();
            // Greedy .* with Singleline spans line breaks and ends at the last closing
            // parenthesis, so shop_rate_list({"maxPage":3}) yields {"maxPage":3} even when the
            // JSON itself contains parentheses.
            string pattern = "shop_rate_list\\((.*)\\)";
            Match m = Regex.Match(json, pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // With no match, Groups[1].Value is an empty string, which the check below turns into
            // an empty result.
            json = m.Groups[1].Value;
            if (!string.IsNullOrEmpty(json) && StringHelper.IsValidJsonString(json))
            {
                JObject jo = JObject.Parse(json);
                // Only these three paging fields are read, and the other RateResult counters stay
                // 0.
                rateResult.watershed = jo.Value<int>("watershed");
                rateResult.maxPage = jo.Value<int>("maxPage");
                rateResult.currentPageNum = jo.Value<int>("currentPageNum");
                JArray ja = (JArray)jo["rateListDetail"];
                // The nick comes from the user object, and the title, link and price come from the
                // auction object; all of them stay strings, including the price.
                foreach (JObject o in ja)
                {
                    RateItem item = new RateItem();
                    JObject auction = (JObject)o["auction"];
                    JObject user = (JObject)o["user"];
                    item.tradeId = o.Value<string>("tradeId");
                    item.displayUserNick = user.Value<string>("nick");
                    item.auctionTitle = auction.Value<string>("title");
                    item.auctionLink = auction.Value<string>("link");
                    item.rateDate = o.Value<string>("date");
                    item.auctionPrice = auction.Value<string>("auctionPrice");
                    rateResult.RateItems.Add(item);
                }
            }

            return rateResult;
        }
    }
    /// <summary>
    /// Holds one rating entry as copied by GetRates, with every value kept as the string the
    /// response held, so a reader must parse dates and prices itself.
    /// </summary>
    public class RateItem
    {
        private string _tradeId;
        public string tradeId
        {
            get { return _tradeId; }
            set { _tradeId = value; }
        }
        private string _displayUserNick;
        public string displayUserNick
        {
            get { return _displayUserNick; }
            set { _displayUserNick = value; }
        }

        private string _auctionTitle;
        public string auctionTitle
        {
            get { return _auctionTitle; }
            set { _auctionTitle = value; }
        }
        private string _auctionLink;
        public string auctionLink
        {
            get { return _auctionLink; }
            set { _auctionLink = value; }
        }

        private string _rateDate;
        public string rateDate
        {
            get { return _rateDate; }
            set { _rateDate = value; }
        }

        private string _auctionPrice;
        public string auctionPrice
        {
            get { return _auctionPrice; }
            set { _auctionPrice = value; }
        }

    }
    /// <summary>
    /// Holds the paging figures and rating entries of one response. GetRates sets watershed,
    /// maxPage and currentPageNum and leaves the other counters at 0.
    /// </summary>
    public class RateResult
    {
        private int _lastPage;
        public int lastPage
        {
            get { return _lastPage; }
            set { _lastPage = value; }
        }

        private int _page;
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        private int _items;
        public int items
        {
            get { return _items; }
            set { _items = value; }
        }

        private int _pages;
        public int pages
        {
            get { return _pages; }
            set { _pages = value; }
        }

        private int _beginIndex;
        public int beginIndex
        {
            get { return _beginIndex; }
            set { _beginIndex = value; }
        }
        private int _length;
        public int length
        {
            get { return _length; }
            set { _length = value; }
        }

        private int _firstPage;
        public int firstPage
        {
            get { return _firstPage; }
            set { _firstPage = value; }
        }

        private int _endIndex;
        public int endIndex
        {
            get { return _endIndex; }
            set { _endIndex = value; }
        }

        private int _offset;
        public int offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        private int _itemsPerPage;
        public int itemsPerPage
        {
            get { return _itemsPerPage; }
            set { _itemsPerPage = value; }
        }

        private int _watershed;

        public int watershed
        {
            get { return _watershed; }
            set { _watershed = value; }
        }
        private int _maxPage;

        public int maxPage
        {
            get { return _maxPage; }
            set { _maxPage = value; }
        }
        private int _currentPageNum;

        public int currentPageNum
        {
            get { return _currentPageNum; }
            set { _currentPageNum = value; }
        }

        /// <summary>
        /// The list is created on the first read of RateItems, so the property never returns null.
        /// There is no setter, and entries are added through the list itself.
        /// </summary>
        private List<RateItem> _rateItems;

        public List<RateItem> RateItems
        {
            get
            {
                if (_rateItems == null)
                {
                    _rateItems = new List<RateItem>();
                }
                return _rateItems;
            }
        }
    }
}
