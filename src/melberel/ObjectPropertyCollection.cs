/*
 * Keeps ObjectProperty items keyed by Name in a dictionary whose comparer is fixed at construction
 * by the ignoreCase flag. Outside code can look up, count and enumerate items, optionally filtered
 * by CanWrite and CanRead. Adding and removing stay internal to the assembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace melberel
{
    public class ObjectPropertyCollection : IEnumerable<ObjectProperty>
    {
        public ObjectPropertyCollection(bool ignoreCase)
        {
            IgnoreCase = ignoreCase;
            if (ignoreCase)
                Items = new Dictionary<string, ObjectProperty>(StringComparer.OrdinalIgnoreCase);
            else
                Items = new Dictionary<string, ObjectProperty>();
        }

        /// <summary>
        /// The comparer is OrdinalIgnoreCase in ignore-case mode and the default ordinal comparison
        /// otherwise, so ContainsKey, the indexer and Remove all follow the same case rule.
        /// </summary>
        Dictionary<string, ObjectProperty> Items;

        private bool _IgnoreCase;

        public bool IgnoreCase
        {
            get { return _IgnoreCase; }
            private set { _IgnoreCase = value; }
        }

        public bool ContainsKey(string name)
        {
            return Items.ContainsKey(name);
        }

        public System.Collections.Generic.ICollection<string> Names
        {
            // This is the dictionary's live key view, so it reflects later Add and Remove calls.
            get { return Items.Keys; }
        }

        /// <summary>
        /// A missing name yields null instead of throwing, though a null name still throws from the
        /// dictionary.
        /// </summary>
        public ObjectProperty this[String name]
        {
            get
            {
                ObjectProperty value;
                if (Items.TryGetValue(name, out value))
                    return value;
                else
                    return null;
            }
        }

        public int Count
        {
            get
            {
                return Items.Count;
            }
        }


        /// <summary>
        /// In ignore-case mode, a stored name that differs from value.Name only by case raises the
        /// custom exception. An exact duplicate passes that check, and Dictionary.Add then throws
        /// its own ArgumentException, as it does for any duplicate in case-sensitive mode.
        /// </summary>
        internal void Add(ObjectProperty value)
        {
            if (IgnoreCase)
            {
                if (Items.ContainsKey(value.Name))
                {
                    if (Items[value.Name].Name != value.Name)
                    {
                        throw new Exception("在忽略大小写模式下出现仅大小写不同的重复名称");
                    }
                }
            }
            Items.Add(value.Name, value);
        }

        internal bool Remove(String name)
        {
            return Items.Remove(name);
        }

        public IEnumerator<ObjectProperty> GetEnumerator()
        {
            foreach (var value in Items.Values)
            {
                yield return value;
            }
        }

        /// <summary>
        /// A null argument means no filter on that flag. For example, canwrite true with canread
        /// null yields every writable property whatever its CanRead, and both null yields all
        /// items.
        /// </summary>
        public IEnumerator<ObjectProperty> GetEnumerator(bool? canwrite, bool? canread)
        {
            if (canwrite == null && canread == null)
            {
                foreach (var value in Items.Values)
                {
                    yield return value;
                }
            }
            else if (canwrite == null)
            {
                var _canread = canread.Value;
                foreach (var value in Items.Values)
                {
                    if (value.CanRead == _canread)
                        yield return value;
                }
            }
            else if (canread == null)
            {
                var _canwrite = canwrite.Value;
                foreach (var value in Items.Values)
                {
                    if (value.CanWrite == _canwrite)
                        yield return value;
                }
            }
            else
            {
                var _canread = canread.Value;
                var _canwrite = canwrite.Value;
                foreach (var value in Items.Values)
                {
                    if (value.CanWrite == _canwrite && value.CanRead == _canread)
                        yield return value;
                }
            }
        }

        /// <summary>
        /// The non-generic path enumerates the values directly and ignores the filters.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return Items.Values.GetEnumerator();
        }
    }
}
