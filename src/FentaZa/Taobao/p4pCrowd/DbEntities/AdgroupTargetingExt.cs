namespace FentaZa.Taobao.p4pCrowd.DbEntities
{
    /// <summary>
    /// An AdgroupTargeting row as the crowd list shows it: the tick box, the plan title and the
    /// ad group's title, state, default price, item id and link (the "2" names keep clear of the
    /// report columns adgrouptitle and adgrouplinkurl).
    /// </summary>
    public class AdgroupTargetingExt : AdgroupTargeting
    {
        private bool _ischecked;
        public bool ischecked {
            get { return _ischecked; }
            set { _ischecked = value; NotifyPropertyChanged("ischecked"); }
        }

        private string _planTitle;
        public string planTitle {
            get { return _planTitle; }
            set { _planTitle = value; NotifyPropertyChanged("planTitle"); }
        }

        private string _adgroupTitle2;
        public string adgroupTitle2 {
            get { return _adgroupTitle2; }
            set { _adgroupTitle2 = value; NotifyPropertyChanged("adgroupTitle2"); }
        }

        private string _adgroupState;
        public string adgroupState {
            get { return _adgroupState; }
            set { _adgroupState = value; NotifyPropertyChanged("adgroupState"); }
        }

        private string _adgroupDefaultPrice;
        public string adgroupDefaultPrice {
            get { return _adgroupDefaultPrice; }
            set { _adgroupDefaultPrice = value; NotifyPropertyChanged("adgroupDefaultPrice"); }
        }

        private string _adgroupOutsideItemNumId;
        public string adgroupOutsideItemNumId {
            get { return _adgroupOutsideItemNumId; }
            set { _adgroupOutsideItemNumId = value; NotifyPropertyChanged("adgroupOutsideItemNumId"); }
        }

        private string _adgroupLinkUrl2;
        public string adgroupLinkUrl2 {
            get { return _adgroupLinkUrl2; }
            set { _adgroupLinkUrl2 = value; NotifyPropertyChanged("adgroupLinkUrl2"); }
        }
    }
}
