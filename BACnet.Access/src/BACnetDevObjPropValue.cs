/*
 * Exposes a native device-object-property value, a StructSize-byte block behind DataPtr, through
 * exported functions of bacaccess.dll. A block is either sized by the base from StructSize and
 * then filled by Init or CloneFrom, or taken from a caller-supplied pointer. Device, ObjectID and
 * Value each return one cached wrapper that is re-aimed at the native pointer on every read, so
 * repeated reads share an instance. Native calls that report failure become BACnetAccessException.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// Managed wrapper for BACNET_DEVOBJPROPVALUE.
    /// </summary>
    public sealed class BACnetDevObjPropValue : BACnetData
    {
        /// <summary>
        /// Gets the byte size of BACNET_DEVOBJPROPVALUE.
        /// </summary>
        public const int StructSize = 48;

        #region [ Unmanaged Methods ]

        /// <summary>
        /// Takes four native pointers plus the property ID. The managed Init supplies the DataPtr
        /// of each wrapper argument.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitDevObjPropValue(IntPtr pDOPValue,
            IntPtr pDevID,
            IntPtr pObjID,
            BACnetPropertyID propID,
            IntPtr pValue);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCloneDevObjPropValue(IntPtr pDestValue, IntPtr pSrcValue);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCloneDevObjPropValueValue(IntPtr pDOPValue, IntPtr pValue);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyDevObjPropValueDevID(IntPtr pDOPValue, IntPtr pDevID);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyDevObjPropValueObjID(IntPtr pDOPValue, IntPtr pObjID);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDevObjPropValueDevPtr(IntPtr pDOPValue);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDevObjPropValueObjPtr(IntPtr pDOPValue);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDevObjPropValueValuePtr(IntPtr pDOPValue);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetDevObjPropValuePropID(IntPtr pDOPValue, BACnetPropertyID propID);

        [DllImport("bacaccess.dll")]
        private static extern BACnetPropertyID BACnetGetDevObjPropValuePropID(IntPtr pDOPValue);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetDevObjPropValueIndex(IntPtr pDOPValue, int index);

        [DllImport("bacaccess.dll")]
        private static extern int BACnetGetDevObjPropValueIndex(IntPtr pDOPValue);

        #endregion


        #region [ Instance Fields ]

        /// <summary>
        /// These are lazily created wrappers shared by all readers of Device, ObjectID and Value.
        /// Each one is re-pointed, not replaced, on later reads.
        /// </summary>
        private BACnetObjectID deviceID;
        private BACnetObjectID objectID;
        private BACnetPropContents value;

        #endregion


        #region [ Constructors ]

        public BACnetDevObjPropValue()
            : base(StructSize)
        {
        }

        public BACnetDevObjPropValue(IntPtr devObjPropValue)
            : base(devObjPropValue)
        {
        }

        /// <summary>
        /// Sizes a new block from StructSize, then fills it from srcValue through the native clone
        /// rather than the copy routine the reference types use.
        /// </summary>
        public BACnetDevObjPropValue(BACnetDevObjPropValue srcValue)
            : base(StructSize)
        {
            CloneFrom(srcValue);
        }

        public BACnetDevObjPropValue(BACnetObjectID devID, BACnetObjectID objID, BACnetPropertyID propID, BACnetPropContents value)
            : base(StructSize)
        {
            Init(devID, objID, propID, value);
        }

        #endregion


        #region [ Initialization ]

        /// <summary>
        /// Writes device, object, property and value in one native call. Every argument's DataPtr
        /// is read first, so a null wrapper throws NullReferenceException before the native side is
        /// reached, and a false native result throws BACnetAccessException.
        /// </summary>
        public void Init(BACnetObjectID devID, BACnetObjectID objID, BACnetPropertyID propID, BACnetPropContents value)
        {
            if (!BACnetInitDevObjPropValue(DataPtr, devID.DataPtr, objID.DataPtr, propID, value.DataPtr)) {
                throw new BACnetAccessException();
            }
        }

        #endregion


        #region [ Property Methods ]

        public void CloneFrom(BACnetDevObjPropValue srcValue)
        {
            if (!BACnetCloneDevObjPropValue(DataPtr, srcValue.DataPtr)) {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sends the given property contents to the native value clone. Device, object and property
        /// each have their own method or setter in this class.
        /// </summary>
        public void CloneValueFrom(BACnetPropContents value)
        {
            if (!BACnetCloneDevObjPropValueValue(DataPtr, value.DataPtr)) {
                throw new BACnetAccessException();
            }
        }

        public void CopyDeviceID(BACnetObjectID devID)
        {
            if (!BACnetCopyDevObjPropValueDevID(DataPtr, devID.DataPtr)) {
                throw new BACnetAccessException();
            }
        }

        public void CopyObjectID(BACnetObjectID objID)
        {
            if (!BACnetCopyDevObjPropValueObjID(DataPtr, objID.DataPtr)) {
                throw new BACnetAccessException();
            }
        }

        #endregion


        #region [ Properties ]

        public override int DataSize
        {
            get { return StructSize; }
        }

        public IntPtr DevicePtr
        {
            get { return BACnetGetDevObjPropValueDevPtr(DataPtr); }
        }

        /// <summary>
        /// Wraps whatever pointer the native device getter returns, with no presence test in this
        /// class. The cached wrapper is created on the first read and re-aimed afterwards.
        /// </summary>
        public BACnetObjectID Device
        {
            get
            {
                if (deviceID == null) {
                    deviceID = new BACnetObjectID(DevicePtr);
                }
                else {
                    deviceID.DataPtr = DevicePtr;
                }
                return deviceID;
            }
        }

        public IntPtr ObjectIDPtr
        {
            get { return BACnetGetDevObjPropValueObjPtr(DataPtr); }
        }

        public BACnetObjectID ObjectID
        {
            get
            {
                if (objectID == null) {
                    objectID = new BACnetObjectID(ObjectIDPtr);
                }
                else {
                    objectID.DataPtr = ObjectIDPtr;
                }
                return objectID;
            }
        }

        public IntPtr ValuePtr
        {
            get { return BACnetGetDevObjPropValueValuePtr(DataPtr); }
        }

        /// <summary>
        /// Works like Device and ObjectID but caches a BACnetPropContents. Because the same
        /// instance is re-aimed on each read, a caller holding an earlier result sees the current
        /// value pointer.
        /// </summary>
        public BACnetPropContents Value
        {
            get
            {
                if (value == null) {
                    value = new BACnetPropContents(ValuePtr);
                }
                else {
                    value.DataPtr = ValuePtr;
                }
                return value;
            }
        }

        public BACnetPropertyID PropertyID
        {
            get { return BACnetGetDevObjPropValuePropID(DataPtr); }
            set {
                if (!BACnetSetDevObjPropValuePropID(DataPtr, value)) {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// The getter returns the raw native int, and the setter throws BACnetAccessException when
        /// the native side rejects the index.
        /// </summary>
        public int Index
        {
            get { return BACnetGetDevObjPropValueIndex(DataPtr); }
            set {
                if (!BACnetSetDevObjPropValueIndex(DataPtr, value)) {
                    throw new BACnetAccessException();
                }
            }
        }

        #endregion
    }
}
