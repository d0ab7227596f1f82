using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using FentaZa.Taobao.p4pCrowd.Helpers;

namespace FentaZa.Taobao.p4pCrowd
{
    /// <summary>
    /// Compares two objects by one property for SortableBindingList. The order type of the
    /// property comes from DbEntitiesHelper.GetOrderType for T or the nearest base class that the
    /// map names: "long" and "decimal" compare as numbers, "DateTime" as dates, "string" as text.
    /// Properties the map does not name compare by their own values. Null sorts first.
    /// </summary>
    class ObjectPropertyComparer<T> : IComparer<T>
    {
        private PropertyDescriptor _property;
        private ListSortDirection _direction;
        private string _orderType;

        public ObjectPropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            _property = property;
            _direction = direction;
            for (Type type = typeof(T); type != null && _orderType == null; type = type.BaseType)
            {
                _orderType = DbEntitiesHelper.GetOrderType(type.Name, property.Name);
            }
        }

        public int Compare(T x, T y)
        {
            int result = CompareValues(_property.GetValue(x), _property.GetValue(y));
            return _direction == ListSortDirection.Ascending ? result : -result;
        }

        private int CompareValues(object x, object y)
        {
            if (x == null || y == null)
            {
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            }
            switch (_orderType)
            {
                case "long":
                case "decimal":
                    return Convert.ToDecimal(x, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(y, CultureInfo.InvariantCulture));
                case "DateTime":
                    return Convert.ToDateTime(x).CompareTo(Convert.ToDateTime(y));
                case "string":
                    return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
                default:
                    if (x is IComparable && x.GetType() == y.GetType())
                    {
                        return ((IComparable)x).CompareTo(y);
                    }
                    return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }
    }
}
