using System;
using System.Collections.Generic;
using System.Reflection;

namespace ALROREN.Collections.Generic
{
  /// <summary>
  /// Represents a collection sorted according to the type T.
  /// </summary>
  /// <remarks>
  /// The operations on this collection are not thread-safe and the
  /// comparer (or the T objects itself) must be thread-safe.
  /// </remarks>
  [Serializable()]
  [global::System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
  [System.Xml.Serialization.XmlType(Namespace = "urn:ca:WebService")]
  public class SortedArrayList<T> : List<T>
  {
    private IComparer<T> comparer;
    private bool autoSort;
    private bool duplicatesAllowed;
    /// <summary>
    /// Constructor
    /// </summary>
    public SortedArrayList() : base() { }
    /// <summary>
    /// Constructor with autoSort parameter.
    /// </summary>
    /// <param name="autoSort"></param>
    public SortedArrayList(bool autoSort) : base()
    {
      this.AutoSort = autoSort;
    }
    /// <summary>
    /// Constructor with autoSort and comparer parameters.
    /// </summary>
    /// <param name="autoSort"></param>
    /// <param name="comparer"></param>
    public SortedArrayList(bool autoSort, IComparer<T> comparer) : this(autoSort)
    {
      this.Comparer = comparer;
    }
    /// <summary>
    /// Constructor with autoSort, comparer and duplicatesAllowed parameters.
    /// </summary>
    /// <param name="autoSort"></param>
    /// <param name="comparer"></param>
    /// <param name="duplicatesAllowed"></param>
    public SortedArrayList(bool autoSort, IComparer<T> comparer, bool duplicatesAllowed) : this(autoSort, comparer)
    {
      this.DuplicatesAllowed = duplicatesAllowed;
    }
    /// <summary>
    /// The list is sorted directly after each change, if it is true.
    /// </summary>
    public bool AutoSort
    {
      get { return autoSort; }
      set { autoSort = value; }
    }
    /// <summary>
    /// The comparer which orders the objects in the sorted arraylist.
    /// If this is null, the comparer of the object is used.
    /// </summary>
    public IComparer<T> Comparer
    {
      get { return comparer; }
      set { comparer = value; }
    }
    /// <summary>
    /// The comparer which is used for sorting. This is the one from the property
    /// Comparer or if it is null, the standard comparer for type T.
    /// </summary>
    public IComparer<T> CurrentComparer
    {
      get
      {
        if (this.Comparer == null)
          return Comparer<T>.Default;
        return Comparer;
      }
    }
    /// <summary>
    /// Defines if there are duplicates allowed in the arraylist.
    /// If it is false, an exception is thrown when you try to
    /// add duplicates.
    /// </summary>
    public bool DuplicatesAllowed
    {
      get { return duplicatesAllowed; }
      set { duplicatesAllowed = value; }
    }
    #region List-Overrides

    /// <summary>
    /// Adds an item to the list.
    /// </summary>
    /// <param name="item">item</param>
    /// <param name="position">returns the position of item if successful</param>
    /// <returns>true if successful otherwise false</returns>
    public bool Add(T item, out int position)
    {
      if (this.AutoSort && this.Count > 0)
      {
        int newPosition = -1;
        // The search relies on the list already being sorted by CurrentComparer. Items added while
        // AutoSort was false can break this until Sort is called.
        newPosition = base.BinarySearch(item, this.CurrentComparer);
        if (newPosition < 0)
        {
          // The complement of a negative BinarySearch result is the insertion point; a value equal
          // to Count means the item goes at the end.
          newPosition = ~newPosition;
          if (newPosition >= this.Count)
          {
            base.Add(item);
            position = this.Count - 1; ;
            return true;
          }
          else
          {
            base.Insert(newPosition, item);
            position = newPosition;
            return true;
          }
        }
        else if (this.DuplicatesAllowed == true)
        {
          // A duplicate is inserted at the matched index, ahead of that existing equal item, so
          // equal items stay next to each other.
          base.Insert(newPosition, item);
          position = newPosition;
          return true;
        }
        else
        {
          // When the item is rejected, position holds the index of the equal item that is already
          // there.
          position = newPosition;
          return false;
        }
      }
      // With AutoSort off, or when the list is empty, the item is simply appended.
      base.Add(item);
      position = this.Count - 1;
      return true;
    }

    /// <summary>
    /// Adds an Item to the arraylist.
    /// </summary>
    /// <param name="item">Item</param>
    /// <param name="throwException">
    /// True, if exception should be thrown when item
    /// exists already in arraylist.
    /// </param>
    /// <returns>
    /// Returns the position where the object was
    /// inserted or -1 if the object is not inserted.
    /// </returns>
    public int Add(T item, bool throwException)
    {
      int position;
      if (this.Add(item, out position) == true)
        return position;
      if (throwException == true)
        throw new System.InvalidOperationException("SortedArrayList: Item exists already in SortedArray.");
      return -1;
    }
    /// <see cref="System.Collections.ArrayList.Add"/>
    public new void Add(T item)
    {
      // The plain Add throws on a duplicate that was refused, instead of failing without notice.
      this.Add(item, true);
    }
    /// <see cref="System.Collections.ArrayList.AddRange"/>
    public new void AddRange(IEnumerable<T> collection)
    {
      this.AddRange(collection, true);
    }
    /// <summary>
    /// Adds a Collection of type T.
    /// </summary>
    /// <param name="collection">Collection with objects of type T.</param>
    /// <param name="throwException">
    /// True, if exceptions should be generated when items
    /// exist already.
    /// </param>
    /// <returns>
    /// Returns the number of actually added items.
    /// </returns>
    public int AddRange(IEnumerable<T> collection, bool throwException)
    {
      int nAdded = 0;
      if (this.AutoSort)
      {
        int nItems = 0;
        // The sequence is enumerated twice, once to count it and once to add, so it must give the
        // same items on each pass.
        foreach (T item in collection)
        {
          ++nItems;
        }
        if (this.Count + nItems > this.Capacity)
        {
          // Capacity at least doubles, and is raised to the exact need when doubling is not
          // enough, so the one-by-one inserts that follow do not regrow the list repeatedly.
          if (this.Capacity * 2 > this.Count + nItems)
            this.Capacity *= 2;
          else
            this.Capacity = this.Count + nItems;
        }
        foreach (T item in collection)
        {
          if (this.Add(item, throwException) >= 0)
            ++nAdded;
        }
      }
      else
      {
        int nOldCount = this.Count;
        base.AddRange(collection);
        nAdded = this.Count - nOldCount;
      }
      return nAdded;
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.AddRange"/>
    public void AddRange(ICollection<T> collection)
    {
      this.AddRange(collection, true);
    }
    /// <summary>
    /// Adds a Collection of type T.
    /// </summary>
    /// <param name="collection">Collection with objects of type T.</param>
    /// <param name="throwException">
    /// True, if exceptions should be generated when items
    /// exist already.
    /// </param>
    /// <returns>
    /// Returns the number of actually added items.
    /// </returns>
    public int AddRange(ICollection<T> collection, bool throwException)
    {
      int nAdded = 0;
      if (this.AutoSort)
      {
        if (this.Count + collection.Count > this.Capacity)
        {
          if (this.Capacity * 2 > this.Count + collection.Count)
            this.Capacity *= 2;
          else
            this.Capacity = this.Count + collection.Count;
        }
        foreach (T item in collection)
        {
          if (this.Add(item, throwException) >= 0)
            ++nAdded;
        }
      }
      else
      {
        base.AddRange(collection);
        nAdded = collection.Count;
      }
      return nAdded;
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.Contains"/>
    public new bool Contains(T item)
    {
      // When sorted, membership is decided by the comparer rather than by Equals.
      if (this.AutoSort)
        return (base.BinarySearch(item, this.CurrentComparer) >= 0);
      else
        return base.Contains(item);
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.BinarySearch(T)"/>
    public new int BinarySearch(T item)
    {
      return this.BinarySearch(0, this.Count, item, this.CurrentComparer);
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.BinarySearch(T, IComparer)"/>
    public new int BinarySearch(T item, IComparer<T> comparer)
    {
      return this.BinarySearch(0, this.Count, item, comparer);
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.BinarySearch(int, int, T, int)"/>
    public new int BinarySearch(int index, int count, T item, IComparer<T> comparer)
    {
      // The index and count arguments are ignored, and the whole list is searched.
      int actIndex = base.BinarySearch(item, comparer);
      if (actIndex < 0)
        return actIndex;
      // Walks back over equal items so the result is the first of a run of duplicates. For
      // example, [1,2,2,2,3] searched for 2 gives 1.
      for (int i = actIndex; i >= 0; --i)
      {
        if (comparer.Compare(base[i], item) != 0)
          break;
        actIndex = i;
      }
      return actIndex;
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.IndexOf"/>
    public new int IndexOf(T item)
    {
      return this.IndexOf(item, 0, this.Count);
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.IndexOf"/>
    public new int IndexOf(T item, int startIndex)
    {
      return this.IndexOf(item, startIndex, this.Count - startIndex);
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.IndexOf"/>
    public new int IndexOf(T item, int startIndex, int count)
    {
      if (this.AutoSort)
      {
        int nPos = base.BinarySearch(startIndex, count, item, this.CurrentComparer);
        if (nPos >= 0)
          return nPos;
        return -1;
      }
      return base.IndexOf(item, startIndex, count);
    }
    /// <see cref="System.Collections.ArrayList.Insert"/>
    public new void Insert(int index, T item)
    {
      // Inserting at a chosen index would break the sort order, so it is only allowed while
      // AutoSort is off.
      if (this.AutoSort)
        throw new System.InvalidOperationException("SortedArrayList: Cannot insert into a sorted SortedArrayList. Use the Add method instead.");
      base.Insert(index, item);
    }
    /// <see cref="System.Collections.ArrayList.InsertRange"/>
    public new void InsertRange(int index, IEnumerable<T> collection)
    {
      if (this.AutoSort)
        throw new System.InvalidOperationException("SortedArrayList: Cannot insert into a sorted SortedArrayList. Use the AddRange method instead.");
      base.InsertRange(index, collection);
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.Sort()"/>
    public new void Sort()
    {
      // With AutoSort on, the sort uses the configured comparer; otherwise the default ordering of
      // T is used.
      if (this.AutoSort)
        base.Sort(this.CurrentComparer);
      else
        base.Sort();
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.Reverse()"/>
    public new void Reverse()
    {
      this.Reverse(0, this.Count);
    }
    /// <see cref="System.Collections.Generic.List&lt;T&gt;.Reverse(int,int)"/>
    public new void Reverse(int index, int count)
    {
      // Reversing would leave the list out of order for the binary searches, so it is refused
      // while AutoSort is on.
      if (this.AutoSort)
        throw new System.InvalidOperationException("SortedArrayList: Cannot reverse into a sorted SortedArrayList. " +
            "Use an Comparer whose sort is reversed and call Sort().");
      base.Reverse(index, count);
    }
    #endregion
  }
}
