/*
 * Wraps a native result list that holds an object identifier and a sequence of read-result items,
 * and converts it into managed result objects. Each conversion asks the native side for the actual
 * count. For each index it wraps the item pointer in a BACnetReadResultItem and maps it to either
 * a value or an error, depending on the item's Status. Counts, item addresses and the object ID
 * are asked from native memory each time instead of being stored. Native calls that return false
 * throw BACnetAccessException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetReadResultList : BACnetData
    {
        #region Public Constants

        /// <summary>
        /// This byte size is passed to the base constructor when the list builds its own block, and
        /// DataSize reports it.
        /// </summary>
        public const int StructSize = 20;

        #endregion

        #region Private Native Functions

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitReadResultList(IntPtr pList);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetReadResultListItems(IntPtr listPtr, IntPtr resultBufferPtr, int resultCount);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyReadResultListObjectID(IntPtr pList, IntPtr hObject);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyReadResultList(IntPtr pDestList, IntPtr pSrcList);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetReadResultListItemPtr(IntPtr pList, int nIndex);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetReadResultListCount(IntPtr pList, BACnetRPMResultCount eCount);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetReadResultListObjectIDPtr(IntPtr pList);

        #endregion

        #region Private Data Members

        /// <summary>
        /// Holds the wrapper for the list's object identifier. It is created on the first read of
        /// ObjectID and pointed again on each later read.
        /// </summary>
        private BACnetObjectID objectID;

        #endregion

        #region Public Constructor

        public BACnetReadResultList() :
            base(StructSize)
        {
            // A list created this way is initialised at once, unlike the pointer constructor,
            // which calls Init only when init is true.
            Init();
        }

        public BACnetReadResultList(IntPtr readRawResultListPtr, bool init = false) :
            base(readRawResultListPtr)
        {
            // init defaults to false, so a list that is already filled is wrapped unchanged;
            // passing true runs Init on that memory.
            if (init)
                Init();
        }

        public BACnetReadResultList(IntPtr listItemsPtr, int itemCount) :
            this()
        {
            // Chaining to this() makes Init run before the native side attaches itemCount items
            // starting at listItemsPtr.
            SetListItems(listItemsPtr, itemCount);
        }

        #endregion

        #region Public Methods

        public LannonexPropValue ToLannonexPropValue(int index)
        {
            // Only the upper bound is checked against ActualCount. For example, with 3 actual
            // items, index 3 throws InvalidOperationException, while indexes 0 to 2 convert.
            if (index >= ActualCount)
                throw new InvalidOperationException();

            IntPtr itemPtr = GetItemPtr(index);
            // The item wrapper exists only for this one conversion and is disposed when the using
            // block ends.
            using (BACnetReadResultItem item = new BACnetReadResultItem(GetItemPtr(index)))
            {
                // The property ID and index are copied in before the branch, so both the success
                // result and the error result carry them.
                LannonexPropValue result = new LannonexPropValue(item.PropertyID, item.Index);
                if (item.Status)
                {
                    LannonexType lannonexValue;
                    // The object's type from ObjectID goes into the value conversion. If that
                    // conversion fails, Value is set to null rather than an exception being
                    // thrown.
                    if (item.Value.TryGetLannonexValue(item.PropertyID, item.Index, out lannonexValue, ObjectID.Type))
                        result.Value = lannonexValue;
                    else
                        result.Value = null;
                }
                else
                    result.Value = new LannonexErrorType(item.ErrClass, item.ErrCode);

                return result;
            }
        }

        public List<LannonexPropValue> ToLannonexPropValueList()
        {
            List<LannonexPropValue> result = new List<LannonexPropValue>();

            // The count is read once before the loop, and results are added in native item order.
            // A count of 0 returns an empty list.
            int count = ActualCount;
            for (int i = 0; i < count; i++)
                result.Add(ToLannonexPropValue(i));

            return result;
        }

        public LannonexReadResultList ToLannonexReadResultList()
        {
            // This runs the same loop as ToLannonexPropValueList, but the results go into a
            // container keyed by the converted object identifier.
            LannonexReadResultList result = new LannonexReadResultList(ObjectID.ToLannonexObjectIdentifier());
            int count = ActualCount;

            for (int i = 0; i < count; i++)
                result.ListOfResults.Items.Add(ToLannonexPropValue(i));

            return result;
        }

        public static LannonexReadResultList ToLannonexReadResultList(IntPtr ptr)
        {
            // Wraps ptr without initialising it, converts it, and disposes the wrapper before the
            // managed result is returned.
            using (BACnetReadResultList readResultListInfo = new BACnetReadResultList(ptr))
            {
                return readResultListInfo.ToLannonexReadResultList();
            }
        }

        public void Init()
        {
            if (!BACnetInitReadResultList(DataPtr))
                throw new BACnetAccessException();
        }

        public void SetListItems(IntPtr listItemsPtr, int itemCount)
        {
            if (!BACnetSetReadResultListItems(DataPtr, listItemsPtr, itemCount))
                throw new BACnetAccessException();
        }

        public void CopyObjectID(BACnetObjectID objectID)
        {
            // Copies the given identifier into the list through the native export. objectID must
            // not be null, because its DataPtr is read.
            if (!BACnetCopyReadResultListObjectID(DataPtr, objectID.DataPtr))
                throw new BACnetAccessException();
        }

        public void Copy(BACnetReadResultList srcList)
        {
            if (!BACnetCopyReadResultList(DataPtr, srcList.DataPtr))
                throw new BACnetAccessException();
        }

        public IntPtr GetItemPtr(int nIndex)
        {
            // Returns whatever address the native side gives for nIndex, with no bounds check on
            // the managed side.
            return BACnetGetReadResultListItemPtr(DataPtr, nIndex);
        }

        public int GetCount(BACnetRPMResultCount eCount)
        {
            return BACnetGetReadResultListCount(DataPtr, eCount);
        }

        #endregion

        #region Public Properties

        public override int DataSize
        {
            get { return StructSize; }
        }

        private IntPtr ObjectIDPtr
        {
            get { return BACnetGetReadResultListObjectIDPtr(DataPtr); }
        }

        public BACnetObjectID ObjectID
        {
            get
            {
                // The wrapper is pointed again on every read, so a reference kept by a caller
                // follows the list's current object ID address.
                if (objectID == null)
                    objectID = new BACnetObjectID(ObjectIDPtr);
                else
                    objectID.DataPtr = ObjectIDPtr;

                return objectID;
            }
        }

        public int ActualCount
        {
            // Every conversion loop uses ActualCount. BufferCount and ReturnedCount ask the same
            // export for its other counters.
            get { return GetCount(BACnetRPMResultCount.COUNT_ACTUAL); }
        }

        public int BufferCount
        {
            get { return GetCount(BACnetRPMResultCount.COUNT_BUFFER); }
        }

        public int ReturnedCount
        {
            get { return GetCount(BACnetRPMResultCount.COUNT_RETURNED); }
        }

        #endregion
    }
}
