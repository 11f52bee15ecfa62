/*
 * Exposes a native device-object-property reference, held in a StructSize-byte block behind
 * DataPtr, as a managed object whose reads and writes all go through exported functions of
 * bacaccess.dll rather than managed fields. Constructors either pass StructSize to the base or
 * hand it a caller-supplied pointer, and then optionally fill the block through Init or CopyFrom.
 * The Lannonex-typed constructors and Init translate a LannonexDevObjPropReference into native
 * calls, while ToLannonexDevObjPropReference reads the block back into that type. ObjectID and
 * Device each hand out one cached BACnetObjectID that is re-aimed at the current native pointer on
 * every access. Native calls that report failure surface as BACnetAccessException.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// Managed wrapper for BACNET_DEVOBJPROPREFERENCE.
    /// </summary>
    public sealed class BACnetDevObjPropReference : BACnetData
    {
        /// <summary>
        /// Gets the byte size of BACNET_DEVOBJPROPREFERENCE.
        /// </summary>
        public const int StructSize = 25;

        #region [ Unmanaged Methods ]

        /// <summary>
        /// Each import with a bool result marshals it as a one-byte value (I1), so a native
        /// single-byte boolean is read correctly rather than as a four-byte Win32 BOOL. Each
        /// managed caller turns a false result into BACnetAccessException.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitDevObjPropReference(IntPtr refPtr,
            IntPtr pObjID,
            BACnetPropertyID propID);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyDevObjPropReferenceObjID(IntPtr refPtr, IntPtr pObjID);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyDevObjPropReferenceDevice(IntPtr refPtr, IntPtr pDevice);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyDevObjPropReference(IntPtr destRefPtr, IntPtr srcRefPtr);

        /// <summary>
        /// Returns the native pointer that the ObjectIDPtr property re-reads on every access and
        /// that ObjectID wraps.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDevObjPropReferenceObjIDPtr(IntPtr refPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDevObjPropReferenceDevPtr(IntPtr refPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetDevObjPropReferencePropID(IntPtr refPtr, BACnetPropertyID propID);

        [DllImport("bacaccess.dll")]
        private static extern BACnetPropertyID BACnetGetDevObjPropReferencePropID(IntPtr refPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetDevObjPropReferenceIndex(IntPtr refPtr, int index);

        [DllImport("bacaccess.dll")]
        private static extern int BACnetGetDevObjPropReferenceIndex(IntPtr refPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetIsDevObjPropReferenceDevPresent(IntPtr refPtr);

        #endregion


        #region [ Instance Fields ]

        /// <summary>
        /// These hold the cached wrappers returned by ObjectID and Device. They stay null until
        /// first read and are then reused, so every caller shares the same instance.
        /// </summary>
        private BACnetObjectID objectID;
        private BACnetObjectID deviceID;

        #endregion


        #region [ Constructors ]

        public BACnetDevObjPropReference() : base(StructSize)
        {
        }

        public BACnetDevObjPropReference(LannonexDevObjPropReference devObjPropRef)
            : base(StructSize)
        {
            Init(devObjPropRef);
        }

        /// <summary>
        /// Hands the caller's pointer to the base instead of StructSize, then runs the Lannonex
        /// Init, whose native writes go through DataPtr.
        /// </summary>
        public BACnetDevObjPropReference(IntPtr refPtr, LannonexDevObjPropReference devObjPropRef)
            : base(refPtr)
        {
            Init(devObjPropRef);
        }

        public BACnetDevObjPropReference(IntPtr refPtr)
            : base(refPtr)
        {
        }

        public BACnetDevObjPropReference(BACnetObjectID objID, BACnetPropertyID propID)
            : base(StructSize)
        {
            Init(objID, propID);
        }

        /// <summary>
        /// Passes StructSize to the base, then fills the new block from the source through the
        /// native copy. A null source throws NullReferenceException when its DataPtr is read.
        /// </summary>
        public BACnetDevObjPropReference(BACnetDevObjPropReference devObjPropRef)
            : base(StructSize)
        {
            CopyFrom(devObjPropRef);
        }

        #endregion


        #region [ Initialization ]

        /// <summary>
        /// Translates a LannonexDevObjPropReference in three steps: a native init with object and
        /// property, then the optional array index, then the optional device. Each temporary
        /// BACnetObjectID is disposed as soon as its native call returns.
        /// </summary>
        public void Init(LannonexDevObjPropReference devObjPropRef)
        {
            using (BACnetObjectID objID = new BACnetObjectID(devObjPropRef.ObjectID)) {
                Init(objID, devObjPropRef.PropertyID);
            }

            // The index is written only when a value is present and is not -1. For example,
            // ArrayIndex 3 calls the Index setter with 3, while null or -1 skips the setter and
            // leaves whatever the native init stored.
            if (devObjPropRef.ArrayIndex.HasValue) {
                if (devObjPropRef.ArrayIndex.Value != -1) {
                    Index = devObjPropRef.ArrayIndex.Value;
                }
            }

            // The device is copied only when the source has one; otherwise IsDevicePresent reports
            // whatever the native init left.
            if (devObjPropRef.HasDeviceID) {
                using (BACnetObjectID deviceID = new BACnetObjectID(devObjPropRef.DeviceID)) {
                    CopyDevice(deviceID);
                }
            }
        }

        public void Init(BACnetObjectID objID, BACnetPropertyID propID)
        {
            if (!BACnetInitDevObjPropReference(DataPtr, objID.DataPtr, propID)) {
                throw new BACnetAccessException();
            }
        }

        #endregion


        #region [ Conversions ]

        /// <summary>
        /// deviceID stays null when no device is present, because the Device getter throws
        /// InvalidOperationException in that case. Index is passed through exactly as the native
        /// getter returns it.
        /// </summary>
        public LannonexDevObjPropReference ToLannonexDevObjPropReference()
        {
            LannonexObjectIdentifier deviceID;
            if (IsDevicePresent) {
                deviceID = new LannonexObjectIdentifier(Device.Identifier);
            } else {
                deviceID = null;
            }

            return new LannonexDevObjPropReference(
                deviceID: deviceID,
                objectID: new LannonexObjectIdentifier(ObjectID.Identifier),
                propertyID: PropertyID,
                arrayIndex: Index);
        }

        #endregion


        #region [ Property Methods ]

        public void CopyObjectID(IntPtr pObjID)
        {
            if (!BACnetCopyDevObjPropReferenceObjID(DataPtr, pObjID)) {
                throw new BACnetAccessException();
            }
        }

        public void CopyObjectID(BACnetObjectID objID)
        {
            CopyObjectID(objID.DataPtr);
        }

        public void CopyDevice(IntPtr pDevice)
        {
            if (!BACnetCopyDevObjPropReferenceDevice(DataPtr, pDevice)) {
                throw new BACnetAccessException();
            }
        }

        public void CopyDevice(BACnetObjectID device)
        {
            CopyDevice(device.DataPtr);
        }

        public void CopyFrom(IntPtr pSrcReference)
        {
            if (!BACnetCopyDevObjPropReference(DataPtr, pSrcReference)) {
                throw new BACnetAccessException();
            }
        }

        public void CopyFrom(BACnetDevObjPropReference srcReference)
        {
            CopyFrom(srcReference.DataPtr);
        }

        #endregion


        #region [ Properties ]

        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_DEVOBJPROPREFERENCE_TYPE; }
        }

        public override int DataSize
        {
            get { return StructSize; }
        }

        public IntPtr ObjectIDPtr
        {
            get { return BACnetGetDevObjPropReferenceObjIDPtr(DataPtr); }
        }

        /// <summary>
        /// Each read asks the native side for the current object-identifier pointer and either
        /// creates the cached wrapper or re-aims it, so the wrapper follows DataPtr if it changes.
        /// A caller that kept an earlier result will see it re-aimed too.
        /// </summary>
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

        public IntPtr DevicePtr
        {
            get { return BACnetGetDevObjPropReferenceDevPtr(DataPtr); }
        }

        /// <summary>
        /// Checks IsDevicePresent before touching the device pointer and throws
        /// InvalidOperationException when no device is present. Otherwise it caches and re-aims its
        /// wrapper the same way ObjectID does.
        /// </summary>
        public BACnetObjectID Device
        {
            get
            {
                if (!IsDevicePresent) {
                    throw new InvalidOperationException();
                }

                if (deviceID == null) {
                    deviceID = new BACnetObjectID(DevicePtr);
                }
                else {
                    deviceID.DataPtr = DevicePtr;
                }
                return deviceID;
            }
        }

        public BACnetPropertyID PropertyID
        {
            get { return BACnetGetDevObjPropReferencePropID(DataPtr); }
            set {
                if (!BACnetSetDevObjPropReferencePropID(DataPtr, value)) {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// The index lives only in the native block. The setter throws BACnetAccessException when
        /// the native call rejects the value.
        /// </summary>
        public int Index
        {
            get { return BACnetGetDevObjPropReferenceIndex(DataPtr); }
            set {
                if (!BACnetSetDevObjPropReferenceIndex(DataPtr, value)) {
                    throw new BACnetAccessException();
                }
            }
        }

        public bool IsDevicePresent
        {
            get { return BACnetIsDevObjPropReferenceDevPresent(DataPtr); }
        }

        #endregion
    }
}
