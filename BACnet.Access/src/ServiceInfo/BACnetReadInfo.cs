/*
 * Wraps a native read request struct in bacaccess.dll that holds an object identifier, a property
 * ID and an array index. Constructors either allocate a fresh struct and run the native Init, or
 * wrap an existing struct by its address. Init, CopyObjectID and CopyFrom turn a zero native
 * return into BACnetAccessException. The PropertyID and Index setters call the native functions
 * directly without checking their result.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetReadInfo : BACnetData
    {
        public const int StructSize = 16;

        #region dll import

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitReadInfo(IntPtr readInfoPtr, IntPtr objectIDPtr, BACnetPropertyID propertyID);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyReadInfoObjectID(IntPtr readInfoPtr, IntPtr objectIDPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetReadInfoObjectIDPtr(IntPtr readInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetReadInfoPropID(IntPtr readInfoPtr, BACnetPropertyID propertyID);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetPropertyID BACnetGetReadInfoPropID(IntPtr readInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetReadInfoIndex(IntPtr readInfoPtr, int index);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetReadInfoIndex(IntPtr readInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyReadInfo(IntPtr destReadInfoPtr, IntPtr srcReadInfoPtr);

        #endregion

        /// <summary>
        /// Wrapper over the object ID inside the native struct, built lazily by the ObjectID
        /// getter.
        /// </summary>
        private BACnetObjectID objectID;  
        
        public BACnetReadInfo() : base(StructSize, BACnetData.Flags.Nothing)
        {          
        }

        public BACnetReadInfo(IntPtr readInfoPtr) : base(readInfoPtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// The native init takes no index, so the index is written afterwards through the Index
        /// setter.
        /// </summary>
        public BACnetReadInfo(BACnetObjectID objectID, BACnetPropertyID propertyID, int index) : base(StructSize, BACnetData.Flags.Nothing)
        {
            Init(objectID, propertyID);
            this.Index = index;
        }

        public BACnetReadInfo(BACnetObjectID objectID, BACnetPropertyID propertyID) : base(StructSize, BACnetData.Flags.Nothing)
        {
            Init(objectID, propertyID);            
        }

        /// <summary>
        /// objectID must not be null, because its DataPtr is read before the native call.
        /// </summary>
        public void Init(BACnetObjectID objectID, BACnetPropertyID propertyID)
        {
            if (0 == BACnetInitReadInfo(DataPtr, objectID.DataPtr, propertyID))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies the given identifier into the object ID held by this struct.
        /// </summary>
        public void CopyObjectID(BACnetObjectID objectID)
        {
            if (0 == BACnetCopyReadInfoObjectID(DataPtr, objectID.DataPtr))
                throw new BACnetAccessException();
        }


        /// <summary>
        /// Copies the whole struct including the objectIDPtr
        /// </summary>
        /// <param name="readInfoPtr"></param>
        public void CopyFrom(IntPtr readInfoPtr)
        {
            if (0 == BACnetCopyReadInfo(DataPtr, readInfoPtr))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Delegates to the pointer overload using the source's native address.
        /// </summary>
        public void CopyFrom(BACnetReadInfo srcReadInfo)
        {
            CopyFrom(srcReadInfo.DataPtr);
        }

        #region BACnetData

        public override int DataSize
        {
            get { return StructSize; }
        }

        #endregion

        public IntPtr ObjectIDPtr
        {
            get
            {
                return BACnetGetReadInfoObjectIDPtr(DataPtr);
            }
        }

        /// <summary>
        /// Created from ObjectIDPtr on the first access and returned unchanged afterwards, so it
        /// keeps the address that was current at that first call.
        /// </summary>
        public BACnetObjectID ObjectID
        {
            get
            {
                if (objectID == null)
                    objectID = new BACnetObjectID(this.ObjectIDPtr);
                return objectID;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the native struct; nothing is cached in managed code.
        /// </summary>
        public BACnetPropertyID PropertyID
        {
            get
            {
                return BACnetGetReadInfoPropID(DataPtr);
            }
            set
            {
                BACnetSetReadInfoPropID(DataPtr, value);
            }
        }

        public int Index
        {
            get
            {
                return BACnetGetReadInfoIndex(DataPtr);
            }
            set
            {
                BACnetSetReadInfoIndex(DataPtr, value);
            }
        }
    }
}
