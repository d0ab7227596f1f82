namespace FentaZa.Taobao.p4pCrowd.DbEntities
{
    /// <summary>
    /// An adgroups row as the ad group lists show it: the tick box, the first category from
    /// AdGroupDetail and the title of its plan.
    /// </summary>
    public class adgroupsExt : adgroups
    {
        private bool _ischecked;
        public bool ischecked {
            get { return _ischecked; }
            set { _ischecked = value; NotifyPropertyChanged("ischecked"); }
        }

        private string _firstCatId;
        public string firstCatId {
            get { return _firstCatId; }
            set { _firstCatId = value; NotifyPropertyChanged("firstCatId"); }
        }

        private string _categoryName;
        public string categoryName {
            get { return _categoryName; }
            set { _categoryName = value; NotifyPropertyChanged("categoryName"); }
        }

        private string _planTitle;
        public string planTitle {
            get { return _planTitle; }
            set { _planTitle = value; NotifyPropertyChanged("planTitle"); }
        }
    }
}
