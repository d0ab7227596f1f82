/*
 * Holds one dimension of a crowd template; frmAdGroupCrowdAdd2 lists its tag options as check
 * boxes and limits how many may be ticked with singleSelect and maxSelectSize.
 */
using System;
using System.Collections.Generic;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 人群模板的维度：名称、可选标签，以及是否只能单选、最多选几个。
    /// The tag list has no setter and is created on first read, like AdGroupCrowdTemplate.dimDTOs.
    /// </summary>
    public class AdGroupCrowdDim
    {
        string _id;
        string _name;
        /// <summary>
        /// Kept as text; frmAdGroupCrowdAdd2 reads it with int.TryParse and sets no limit when that
        /// fails, as on null or empty.
        /// </summary>
        string _maxSelectSize;
        string _orderWeight;
        /// <summary>
        /// Wins over maxSelectSize: when true, ticking one tag unticks the others of the same
        /// dimension.
        /// </summary>
        bool _singleSelect;
        List<AdGroupCrowdTag> _tagOptions;
        public System.String id
        {
            get { return _id; }
            set { _id = value; }
        }
        public System.String name
        {
            get { return _name; }
            set { _name = value; }
        }
        public System.String maxSelectSize
        {
            get { return _maxSelectSize; }
            set { _maxSelectSize = value; }
        }
        public System.String orderWeight
        {
            get { return _orderWeight; }
            set { _orderWeight = value; }
        }
        public bool singleSelect
        {
            get { return _singleSelect; }
            set { _singleSelect = value; }
        }
        public List<AdGroupCrowdTag> tagOptions
        {
            get { if (_tagOptions == null) _tagOptions = new List<AdGroupCrowdTag>(); return _tagOptions; }
        }
    }
}
