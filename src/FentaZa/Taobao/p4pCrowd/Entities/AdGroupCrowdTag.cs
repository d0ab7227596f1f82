/*
 * Holds one tag entry as four string properties, each a plain get/set over its own field with no
 * checks, so any value never assigned reads as null.
 */
using System;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    public class AdGroupCrowdTag
    {
        string _dimId;
        string _tagId;
        string _tagName;
        string _optionGroupId;
        public System.String dimId
        {
            get { return _dimId; }
            set { _dimId = value; }
        }
        public System.String tagId
        {
            get { return _tagId; }
            set { _tagId = value; }
        }
        public System.String tagName
        {
            get { return _tagName; }
            set { _tagName = value; }
        }
        public System.String optionGroupId
        {
            get { return _optionGroupId; }
            set { _optionGroupId = value; }
        }
    }
}
