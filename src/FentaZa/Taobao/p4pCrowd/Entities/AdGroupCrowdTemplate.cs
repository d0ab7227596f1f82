/*
 * Describes a crowd template as a set of string settings plus a list of AdGroupCrowdDim entries.
 * The scalar properties are plain get/set wrappers. dimDTOs has no setter and is created on first
 * use, so callers add dimensions to the returned list instead of assigning a list.
 */
using System;
using System.Collections.Generic;

namespace FentaZa.Taobao.p4pCrowd.Entities
{
    /// <summary>
    /// 用户群模板实体
    /// </summary>
    public class AdGroupCrowdTemplate
    {
        string _id;
        string _name;
        string _description;
        string _filterType;
        string _sourceType;
        string _sourceStr;
        string _type;
        string _priceMode;
        /// <summary>
        /// This field stays null until dimDTOs is first read. Code inside the class should go
        /// through the property rather than the field, or it may meet a null list.
        /// </summary>
        List<AdGroupCrowdDim> _dimDTOs;
        public System.String id
        {
            get{ return _id;}
            set{ _id = value;}
        }
        public System.String name
        {
            get{ return _name;}
            set{ _name = value;}
        }
        public System.String description
        {
            get{ return _description;}
            set{ _description = value;}
        }
        public System.String filterType
        {
            get{ return _filterType;}
            set{ _filterType = value;}
        }
        public System.String sourceType
        {
            get{ return _sourceType;}
            set{ _sourceType = value;}
        }
        public System.String sourceStr
        {
            get{ return _sourceStr;}
            set{ _sourceStr = value;}
        }
        public System.String type
        {
            get{ return _type;}
            set{ _type = value;}
        }
        public System.String priceMode
        {
            get{ return _priceMode;}
            set{ _priceMode = value;}
        }
        public List<AdGroupCrowdDim> dimDTOs
        {
            // The first read creates an empty list and stores it, and later reads return that same
            // instance. For example, adding two dims through one read and reading again gives a
            // Count of 2.
            get { if (_dimDTOs == null) _dimDTOs = new List<AdGroupCrowdDim>();return _dimDTOs; }
        }

    }
}
