/*
 * Extends List<T> so that, while AutoSort is on, items are kept in order under CurrentComparer by
 * binary-searching each new item's place; while it is off, the list behaves like a plain list.
 * Every add path ends in Add(item, out position), and the AddRange overloads call it item by item
 * after growing capacity once. In sorted mode Contains, IndexOf and BinarySearch use binary
 * search, so they rely on the list already being ordered by the same comparer. Insert, InsertRange
 * and Reverse throw in that mode. These members hide List<T> members with new rather than override
 * them, so code holding the object as List<T> or through its interfaces reaches the base versions.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ALROREN.Collections.Generic
{
    [Serializable]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [XmlType(Namespace = "urn:ca:WebService")]
    class SortedArrayList<T> : List<T>
    {
        #region Member variables

        private IComparer<T> comparer = null;
        private bool autoSort = false;
        /// <summary>
        /// When false, a sorted-mode Add rejects an item that the comparer rates equal to one
        /// already present.
        /// </summary>
        private bool duplicatesAllowed = false;

        #endregion

        #region Constructors

        public SortedArrayList()
        {
        }

        public SortedArrayList(bool autoSort)
        {
            this.AutoSort = autoSort;
        }

        public SortedArrayList(bool autoSort, IComparer<T> comparer)
            : this(autoSort)
        {
            this.Comparer = comparer;
        }

        public SortedArrayList(bool autoSort, IComparer<T> comparer, bool duplicatesAllowed)
            : this(autoSort, comparer)
        {
            this.DuplicatesAllowed = duplicatesAllowed;
        }

        #endregion

        #region Properties

        public bool AutoSort
        {
            get { return this.autoSort; }
            // Turning this on does not reorder items already present; call Sort afterwards so the
            // binary-search members see an ordered list.
            set { this.autoSort = value; }
        }

        public IComparer<T> Comparer
        {
            get { return this.comparer; }
            set { this.comparer = value; }
        }

        /// <summary>
        /// Falls back to Comparer&lt;T&gt;.Default whenever no comparer has been set, so sorted
        /// mode works for types with a default ordering.
        /// </summary>
        public IComparer<T> CurrentComparer
        {
            get
            {
                if (this.Comparer != null)
                    return this.Comparer;
                else
                    return System.Collections.Generic.Comparer<T>.Default;
            }
        }

        public bool DuplicatesAllowed
        {
            get { return duplicatesAllowed; }
            set { duplicatesAllowed = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true when the item was stored and gives its index in position; returns false,
        /// leaving the list unchanged, when a duplicate is refused.
        /// </summary>
        public bool Add(T item, out int position)
        {
            if (this.AutoSort && this.Count > 0)
            {
                int pos = -1;

                pos = base.BinarySearch(item, this.CurrentComparer); // get the match or bitwise complement of the next larger element

                if(pos < 0) // range not found 
                {
                    // The complement gives the insertion point: for [1,3,5], adding 4 yields ~2,
                    // so 4 goes in at index 2; adding 6 yields ~3, which equals Count, so it is
                    // appended.
                    pos = ~pos; // get next bigger element

                    if(pos < this.Count) // insert some where in the middle
                    {
                        base.Insert(pos, item);
                        position = pos;
                        return true;
                    }
                    else // append to end
                    {
                        base.Add(item);
                        position = this.Count - 1;
                        return true;
                    }
                }
                else // exact match
                {
                    if (this.DuplicatesAllowed)
                    {
                        // The duplicate goes in front of the matched element, so equal items stay
                        // next to each other.
                        base.Insert(pos, item);
                        position = pos;
                        return true;
                    }
                    else
                    {
                        // Reports where the existing equal item sits, so callers can locate it.
                        position = pos;
                        return false;
                    }
                }
            }
            else
            {
                // Unsorted mode, or an empty list, which is trivially ordered, so appending keeps
                // any order intact.
                base.Add(item);
                
                position = this.Count - 1;
                return true;
            }
        }

        /// <summary>
        /// Maps the boolean result to an index, or to -1 or an exception when a duplicate is
        /// refused.
        /// </summary>
        public int Add(T item, bool throwException)
        {
            int position = 0;

            bool result = this.Add(item, out position);

            if(result)
                return position;
            else
            {
                if (throwException)
                    throw new InvalidOperationException("SortedArrayList: Item exists already in SortedArray.");

                return -1;
            }
        }

        /// <summary>
        /// Because throwException is true, adding a refused duplicate through this overload throws.
        /// </summary>
        public new void Add(T item)
        {
            this.Add(item, true);
        }

        public void AddRange(System.Collections.Generic.IEnumerable<T> collection)
        {
            this.AddRange(collection, true);
        }

        public int AddRange(System.Collections.Generic.IEnumerable<T> collection, bool throwException)
        {

            int added = 0;

            // Capacity is grown once up front: with Count 3, Capacity 4 and 5 new items, the need
            // is 8; doubling gives 8, which is not more than 8, so Capacity is set to exactly 8.
            // With 2 new items, the need is 5 and doubling to 8 suffices.
            if (this.AutoSort)
            {
                // first determine the amound of items to add
                int tempCount = 0;
                // The sequence is enumerated twice, once to count and once to add, so it must
                // yield the same items both times.
                foreach (T item in collection)
                {
                    object temp = item;
                    ++tempCount;
                }
                // we may want to extend the capacity of the list now to avoid resizing it several times
                if (this.Count + tempCount > this.Capacity)
                    if (this.Capacity * 2 > this.Count + tempCount)
                        this.Capacity *= 2;
                    else
                        this.Capacity = this.Count + tempCount;

                // now add the items
                foreach (T item in collection)
                {
                    // With throwException true, a refused duplicate throws after the earlier items
                    // were already added; with false it is skipped and not counted.
                    int ret = this.Add(item, throwException);
                    if (ret >= 0)
                        ++added;
                }
            }
            else
            {
                int preCount = this.Count;
                base.AddRange(collection);
                added = this.Count - preCount;
            }

            return added;
        }

        public void AddRange(System.Collections.Generic.ICollection<T> collection)
        {
            this.AddRange(collection, true);
        }

        /// <summary>
        /// Same flow as the IEnumerable overload, but it reads Count instead of enumerating an
        /// extra time.
        /// </summary>
        public int AddRange(System.Collections.Generic.ICollection<T> collection, bool throwException)
        {
            int added = 0;

            if (this.AutoSort)
            {
                // we may want to extend the capacity of the list now to avoid resizing it several times
                if (this.Count + collection.Count > this.Capacity)
                    if (this.Capacity * 2 > this.Count + collection.Count)
                        this.Capacity *= 2;
                    else
                        this.Capacity = Count + collection.Count;

                // now add the items
                foreach (T item in collection)
                {
                    int ret = this.Add(item, throwException);
                    if (ret >= 0)
                        ++added;
                }
            }
            else
            {
                base.AddRange(collection);
                added = collection.Count;
            }

            return added;
        }

        public new bool Contains(T item)
        {
            // In sorted mode equality means the comparer returns zero, not Equals.
            if(this.AutoSort)
                return (base.BinarySearch(item, this.CurrentComparer) < 0) ? false : true;
            else
                return base.Contains(item);
        }

        public new int BinarySearch(T item)
        {
            return BinarySearch(0, this.Count, item, this.CurrentComparer);
        }

        public new int BinarySearch(T item, IComparer<T> comparer)
        {
            return BinarySearch(0, this.Count, item, comparer);
        }

        /// <summary>
        /// The base search may land on any of several equal items, so this walks back to the first
        /// one: in [1,3,3,3,5], a hit at 2 for 3 moves back to index 1.
        /// </summary>
        public new int BinarySearch(int index, int count, T item, IComparer<T> comparer)
        {
            // note: although MSDN says the return value for an element not found is the complement to the next
            // bigger element, this aint is always correct, it may be the complement of the last equal element
            int pos = base.BinarySearch(index, count, item, comparer);

            int tempPos = pos;

            // A negative miss result fails the bound check at once, so the base's complement is
            // returned unchanged.
            while (tempPos >= index && comparer.Compare(base[tempPos], item) == 0)
            {
                pos = tempPos;
                --tempPos;
            }

            return pos;
        }

        public new int IndexOf(T item)
        {
            return this.IndexOf(item, 0, this.Count);
        }

        public new int IndexOf(T item, int startIndex)
        {
            // Searches from startIndex to the end of the list.
            return this.IndexOf(item, startIndex, this.Count - startIndex);
        }

        public new int IndexOf(T item, int startIndex, int count)
        {
            if (this.AutoSort)
            {
                // Returns whichever equal item the base search finds, not necessarily the first
                // one, and returns -1 instead of a complement on a miss.
                int pos = base.BinarySearch(startIndex, count, item, this.CurrentComparer);

                if (pos >= 0)
                    return pos;

                return -1;
            }
            else
                return base.IndexOf(item, startIndex, count);
        }

        public new void Insert(int index, T item)
        {
            // An arbitrary position could break the order, so sorted mode allows only Add.
            if (this.AutoSort)
                throw new InvalidOperationException("SortedArrayList: Cannot insert into a sorted SortedArrayList. Use the Add method instead.");
            
            base.Insert(index, item);
        }

        public new void InsertRange(int index, IEnumerable<T> collection)
        {
            if (this.AutoSort)
                throw new InvalidOperationException("SortedArrayList: Cannot insert into a sorted SortedArrayList. Use the AddRange method instead.");
            
            base.InsertRange(index, collection);
        }

        public new void Sort()
        {
            // Without AutoSort the Comparer property is ignored and the default ordering is used.
            if (this.AutoSort)
                base.Sort(this.CurrentComparer);
            else
                base.Sort();
        }

        public new void Reverse()
        {
            this.Reverse(0, this.Count);
        }

        public new void Reverse(int index, int count)
        {
            if (this.AutoSort)
                throw new InvalidOperationException("SortedArrayList: Cannot reverse into a sorted SortedArrayList. Use an Comparer whose sort is reversed and call Sort().");

            base.Reverse(index, count);
        }        
        #endregion
    }
}
