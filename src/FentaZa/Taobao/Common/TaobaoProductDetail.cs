/*
 * Carries the details of one listed product as plain get/set properties, with no logic or
 * validation. Every field starts with a value instead of null: strings are empty, numbers are 0
 * and both times are DateTime.MinValue. An instance read before it is filled therefore looks like
 * a real but empty product.
 */
using System;

namespace FentaZa.Taobao.Common
{
    public class TaobaoProductDetail
    {
        /// <summary>
        /// Because of these defaults, callers cannot tell an unset string from one set to "", or an
        /// unset count from a real 0.
        /// </summary>
        private string _productID = "";
        private string _itemNumID = "";
        private string _linkUrl = "";
        private string _imgUrl = "";
        private string _sellerID = "";
        private string _sellerName = "";
        private string _location = "";
        private int _sellerRate = 0;
        private string _productName = "";
        /// <summary>
        /// Price, Mark1 to Mark3 and GoodRate are decimal, while RateItem keeps its price as text,
        /// so values moved between the two need parsing.
        /// </summary>
        private decimal _price = 0;
        private int _soldCount = 0;
        private int _totalSoldCount = 0;
        private int _favorite = 0;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, so comparing a time with it shows that the time
        /// was never set.
        /// </summary>
        private DateTime _startTime = new DateTime();
        private DateTime _endTime = new DateTime();
        private decimal _mark1 = 0;
        private decimal _mark2 = 0;
        private decimal _mark3 = 0;
        private decimal _goodRate = 0;
        private string _service = "";
        private string _buyerListUrl = "";
        private int _visit = 0;

        /// <summary>
        /// IDs are stored as strings, so no numeric range is enforced.
        /// </summary>
        public string ProductID
        {
            get { return _productID; }
            set { _productID = value; }
        }

        public string ItemNumID
        {
            get { return _itemNumID; }
            set { _itemNumID = value; }
        }

        public string LinkUrl
        {
            get { return _linkUrl; }
            set { _linkUrl = value; }
        }

        public string ImgUrl
        {
            get { return _imgUrl; }
            set { _imgUrl = value; }
        }

        public string SellerID
        {
            get { return _sellerID; }
            set { _sellerID = value; }
        }

        public string SellerName
        {
            get { return _sellerName; }
            set { _sellerName = value; }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public int SellerRate
        {
            get { return _sellerRate; }
            set { _sellerRate = value; }
        }

        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// SoldCount and TotalSoldCount are separate fields, and setting one does not change the
        /// other.
        /// </summary>
        public int SoldCount
        {
            get { return _soldCount; }
            set { _soldCount = value; }
        }

        public int TotalSoldCount
        {
            get { return _totalSoldCount; }
            set { _totalSoldCount = value; }
        }

        public int Favorite
        {
            get { return _favorite; }
            set { _favorite = value; }
        }

        /// <summary>
        /// StartTime and EndTime have independent setters, and nothing keeps EndTime after
        /// StartTime.
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public decimal Mark1
        {
            get { return _mark1; }
            set { _mark1 = value; }
        }

        public decimal Mark2
        {
            get { return _mark2; }
            set { _mark2 = value; }
        }

        public decimal Mark3
        {
            get { return _mark3; }
            set { _mark3 = value; }
        }

        public decimal GoodRate
        {
            get { return _goodRate; }
            set { _goodRate = value; }
        }

        public string Service
        {
            get { return _service; }
            set { _service = value; }
        }

        /// <summary>
        /// Like LinkUrl and ImgUrl, this is kept as a plain string with no format check.
        /// </summary>
        public string BuyerListUrl
        {
            get { return _buyerListUrl; }
            set { _buyerListUrl = value; }
        }

        public int Visit
        {
            get { return _visit; }
            set { _visit = value; }
        }
    }
}
