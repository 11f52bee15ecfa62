/*
 * Wraps a native list struct in bacaccess.dll that holds one object identifier plus an array of
 * property references, each a property ID and an array index. It converts in both directions with
 * the Lannonex data model. One constructor fills a native BACnetArray from a LannonexReadList and
 * hands it to Init. ToLannonexReadList reads the identifier and each item back through per-index
 * native getters. Mutators turn a zero native return into BACnetAccessException, while getters
 * call through unchecked.
 */
using Lannonex.Data;
using BACnet.Types;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetReadList : BACnetData
    {
        public const int StructSize = 16;

        #region dll import

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetInitReadList(IntPtr pList, IntPtr pObjectID, IntPtr pItems, int nListCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetReadListObjectIDPtr(IntPtr pList);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyReadListObjectID(IntPtr pList, IntPtr pObjectID);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetReadListItems(IntPtr pList, IntPtr pItems, int nItemCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetReadListItemPtr(IntPtr pList, int nIndex);

        
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetPropertyID BACnetGetReadListItemID(IntPtr pList, int nIndex);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetReadListItemIndex(IntPtr pList, int nIndex);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCloneReadList(IntPtr pDestList, IntPtr pSrcList);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetReadListItemCount(IntPtr pList);

        #endregion

        /// <summary>
        /// Wrapper for the object ID, which the ObjectID getter repoints on every access.
        /// </summary>
        private BACnetObjectID objectID;

        public BACnetReadList() : base(StructSize, Flags.Nothing)
        {
        }

        public BACnetReadList(IntPtr readHookListPtr) : base(readHookListPtr, Flags.Nothing)
        {
        }

        /// <summary>
        /// Allocates a new struct and clones srcList into it through the native clone call,
        /// throwing if that call fails.
        /// </summary>
        public BACnetReadList(BACnetReadList srcList) : base(StructSize, Flags.Nothing)
        {
            CloneFrom(srcList);
        }

        /// <summary>
        /// Builds the native list inside memory at readListPtr from a Lannonex read list. Property
        /// references are first written into a native array, then handed to Init together with
        /// their count.
        /// </summary>
        public BACnetReadList(IntPtr readListPtr, LannonexReadList srcList) : base(readListPtr, Flags.Nothing)
        {
            // Example: with two source references the array gets two slots, and the loop writes
            // PropID and Index into slots 0 and 1. Init then receives items.DataPtr with a count
            // of 2.
            var objectId = new BACnetObjectID(srcList.ObjId);
            var items = new BACnetArray<BACnetPropertyReference>(BACnetDataType.PropertyReference, srcList.ListOfPropertyReferences.Items.Count, false);
            
            for (var i=0; i<srcList.ListOfPropertyReferences.Items.Count; i++)
            {
                var srcPropRef = srcList.ListOfPropertyReferences.Items[i];
                // The wrapper is built on the slot's own address, so setting PropID and Index
                // writes into that array slot.
                var propRef = new BACnetPropertyReference(items.GetDataPtrForItem(i));
                propRef.PropID = srcPropRef.PropertyID;
                propRef.Index = srcPropRef.ArrayIndex;
            }

            this.Init(objectId, items.DataPtr, srcList.ListOfPropertyReferences.Items.Count);            
        }

        /// <summary>
        /// Rejects an index at or past ItemCount with InvalidOperationException. It then reads the
        /// item through a temporary BACnetPropertyReference that is disposed once the Lannonex copy
        /// is built.
        /// </summary>
        private LannonexPropReference toLannonexPropReference(int index)
        {
           
            if (index >= ItemCount)
            {
                throw new InvalidOperationException();
            }

            GetItemPtr(index);
            using (var bPropRef = new BACnetPropertyReference(GetItemPtr(index)))
                return new LannonexPropReference(bPropRef.PropID, bPropRef.Index);
        }

        private List<LannonexPropReference> toLannonexPropReferenceList()
        {
            var retVal = new List<LannonexPropReference>();
            // ItemCount is read once into i, so the native count is queried a single time per
            // conversion.
            for (int i = this.ItemCount, j = 0; j < i; j++)
            {
                retVal.Add(this.toLannonexPropReference(j));
            }
            return retVal;
        }

        /// <summary>
        /// converts this BACnetReadList-Object to LannonexReadList object
        /// </summary>
        /// <returns></returns>
        public LannonexReadList ToLannonexReadList()
        {
            // Starts from the converted object ID. It then appends one reference per item using
            // the native ID and index getters rather than property reference wrappers.
            var retVal = new LannonexReadList(this.ObjectID.ToLannonexObjectIdentifier());

            for (int i = this.ItemCount, j = 0; j < i; j++)
            {
                retVal.ListOfPropertyReferences.Items.Add(
                    new LannonexPropReference(
                        this.GetItemID(j), 
                        this.GetItemIndex(j))
                        );
            }
            return retVal;
        }

        /// <summary>
        /// Wraps ptr only for the length of the conversion; the wrapper is disposed before the
        /// result is returned.
        /// </summary>
        public static LannonexReadList ToLannonexReadList(IntPtr ptr)
        {
            using (var brl = new BACnetReadList(ptr))
                return brl.ToLannonexReadList();
        }

        /// <summary>
        /// objectID must be non-null. pItems should address nListCount property references, as the
        /// Lannonex constructor prepares them.
        /// </summary>
        public void Init(BACnetObjectID objectID, IntPtr pItems, int nListCount)
        {
            if (0 == BACnetInitReadList(DataPtr, objectID.DataPtr, pItems, nListCount))
                throw new BACnetAccessException();
        }

        public void CopyObjectIDFrom(BACnetObjectID objectID)
        {
            if (0 == BACnetCopyReadListObjectID(DataPtr, objectID.DataPtr))
                throw new BACnetAccessException();

        }

        public void SetItems(IntPtr pItems, int nItemCount)
        {
            if (0 == BACnetSetReadListItems(DataPtr, pItems, nItemCount))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// There is no managed bounds check; nIndex goes straight to the native getter.
        /// </summary>
        public IntPtr GetItemPtr(int nIndex)
        {
            return BACnetGetReadListItemPtr(DataPtr, nIndex);
        }

        public BACnetPropertyID GetItemID(int nIndex)
        {
            return BACnetGetReadListItemID(DataPtr, nIndex);
        }

        public int GetItemIndex(int nIndex)
        {
            return BACnetGetReadListItemIndex(DataPtr, nIndex);
        }

        public void CloneFrom(BACnetReadList srcList)
        {
            if (0 == BACnetCloneReadList(DataPtr, srcList.DataPtr))
                throw new BACnetAccessException();
        }

        #region BACnetData

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }
        
        #endregion
    
        public IntPtr ObjectIDPtr
        {
            get
            {
                return BACnetGetReadListObjectIDPtr(DataPtr);
            }

        }

        /// <summary>
        /// Repointed to the current ObjectIDPtr on every access, so it follows changes made by
        /// Init, CloneFrom or CopyObjectIDFrom.
        /// </summary>
        public BACnetObjectID ObjectID
        {
            get
            {
                if (objectID == null)
                    objectID = new BACnetObjectID(this.ObjectIDPtr);
                else
                    objectID.DataPtr = this.ObjectIDPtr;

                return objectID;
            }
        }

        /// <summary>
        /// Queried from the native struct each time it is read. The conversion loops use it as
        /// their upper bound.
        /// </summary>
        public int ItemCount
        {
            get
            {
                return BACnetGetReadListItemCount(DataPtr);
            }

        }
    }
}
