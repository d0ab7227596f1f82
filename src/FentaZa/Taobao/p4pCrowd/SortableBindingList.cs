/*
 * A BindingList that bound controls can sort through the standard binding interfaces, plus linear
 * Find and FindAll helpers. Sorting rearranges the backing list in place with
 * ObjectPropertyComparer and records the property and direction for the binding framework. It then
 * raises a Reset so every bound view reloads. RemoveSortCore only clears the sorted flag; the
 * items keep their sorted order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FentaZa.Taobao.p4pCrowd
{
    public class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// isSorted is true only after a sort actually reordered Items, while sortProperty and
        /// sortDirection are recorded on every sort request.
        /// </summary>
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        //允许进行查找
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override bool SupportsSortingCore { get { return true; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }
        protected override bool SupportsSearchingCore { get { return true; } }

        #region 排序功能
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="property"></param>
        /// <param name="direction"></param>
        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // Sorting the backing List<T> directly raises no per-item change events, which is why
            // a single Reset follows.
            List<T> itemsList = this.Items as List<T>;
            if (itemsList != null)
            {
                ObjectPropertyComparer<T> comparer = new ObjectPropertyComparer<T>(property, direction);
                itemsList.Sort(comparer);
                isSorted = true;
            }
            else
            {
                isSorted = false;
            }

            sortProperty = property;
            sortDirection = direction;

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        /// <summary>
        /// 移除排序
        /// </summary>
        protected override void RemoveSortCore()
        {
            isSorted = false;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        /// <summary>
        /// 对列进行排序
        /// </summary>
        public void Sort(PropertyDescriptor property, ListSortDirection direction)
        {
            this.ApplySortCore(property, direction);
        }
        #endregion

        #region 查询功能

        /// <summary>
        /// Returns the first match in current order, or default(T), which is null for class types,
        /// when nothing matches.
        /// </summary>
        public T Find(Predicate<T> match)
        {
            if (match == null)
            {
                throw new ArgumentNullException("match");
            }

            for (int i = 0; i < this.Count; i++)
            {
                if (match(this.Items[i])) return this.Items[i];
            }

            return default(T);
        }

        public SortableBindingList<T> FindAll(Predicate<T> match)
        {
            if (match == null)
            {
                throw new ArgumentNullException("match");
            }

            // The result is a new, unsorted list holding the matching items themselves, in this
            // list's current order.
            SortableBindingList<T> results = new SortableBindingList<T>();

            for (int i = 0; i < this.Count; i++)
            {
                if (match(this.Items[i]))
                {
                    results.Add(this.Items[i]);
                }
            }
            return results;
        }
        #endregion
    }
}
