/*
 * Exposes a native device-object reference, an object identifier with an optional device
 * identifier, through exported functions of bacaccess.dll that operate on the block behind
 * DataPtr. Constructors pass StructSize to the base or hand it a caller pointer, then fill the
 * block through Init or CopyFrom. Init translates a LannonexDevObjReference into native calls, and
 * ToLannonexDevObjReference reads one back. ObjectID and Device return cached wrappers that are
 * re-aimed at the native pointers on each read. Native failures become BACnetAccessException.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// Managed wrapper for BACNET_DEVOBJREFERENCE.
    /// </summary>
    public sealed class BACnetDevObjReference : BACnetData
    {
        /// <summary>
        /// Gets the byte size of BACNET_DEVOBJREFERENCE.
        /// </summary>
        public const int StructSize = 17; // sizeof(char) + 2 * sizeof(BACNET_OBJECT_ID)

        #region [ Unmanaged Methods ]

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitDevObjReference(IntPtr refPtr, IntPtr objIDPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyDevObjReferenceObjID(IntPtr refPtr, IntPtr objectIDPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDevObjReferenceObjIDPtr(IntPtr refPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetIsDevObjReferenceDevPresent(IntPtr refPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDevObjReferenceDevPtr(IntPtr refPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyDevObjReferenceDevice(IntPtr refPtr, IntPtr deviceIDPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyDevObjReference(IntPtr refPtr, IntPtr srcRefPtr);

        #endregion


        #region [ Instance Fields ]

        private BACnetObjectID objectID;
        private BACnetObjectID deviceID;

        #endregion


        #region [ Constructors ]

        public BACnetDevObjReference()
            : base(StructSize)
        {
        }

        public BACnetDevObjReference(IntPtr refPtr)
            : base(refPtr)
        {
        }

        public BACnetDevObjReference(BACnetObjectID objID)
            : base(StructSize)
        {
            Init(objID);
        }

        public BACnetDevObjReference(BACnetDevObjReference devObjRef)
            : base(StructSize)
        {
            CopyFrom(devObjRef);
        }

        /// <summary>
        /// Hands the caller's pointer to the base instead of StructSize, then runs the Lannonex
        /// Init, so the native writes go through this instance's DataPtr.
        /// </summary>
        public BACnetDevObjReference(IntPtr refPtr, LannonexDevObjReference devObjRef)
            : base(refPtr)
        {
            Init(devObjRef);
        }

        #endregion


        #region [ Initialization ]

        /// <summary>
        /// Runs the native init with the object identifier first, then copies the device only if
        /// the source has one. Each temporary BACnetObjectID is disposed right after its native
        /// call returns, so no managed wrapper of the Lannonex values outlives this method.
        /// </summary>
        public void Init(LannonexDevObjReference devObjRef)
        {
            using (BACnetObjectID objectID = new BACnetObjectID(devObjRef.ObjectID)) {
                Init(objectID);
            }

            if (devObjRef.HasDeviceID) {
                using (BACnetObjectID deviceID = new BACnetObjectID(devObjRef.DeviceID)) {
                    CopyDevice(deviceID);
                }
            }
        }

        public void Init(BACnetObjectID objectID)
        {
            if (!BACnetInitDevObjReference(DataPtr, objectID.DataPtr)) {
                throw new BACnetAccessException();
            }
        }

        public void CopyFrom(BACnetDevObjReference devObjRef)
        {
            if (!BACnetCopyDevObjReference(DataPtr, devObjRef.DataPtr)) {
                throw new BACnetAccessException();
            }
        }

        public void CopyDevice(IntPtr pDevice)
        {
            if (!BACnetCopyDevObjReferenceDevice(DataPtr, pDevice)) {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Forwards the wrapper's DataPtr; a null device throws NullReferenceException before the
        /// native copy is reached.
        /// </summary>
        public void CopyDevice(BACnetObjectID device)
        {
            CopyDevice(device.DataPtr);
        }

        #endregion


        #region [ Conversions ]

        /// <summary>
        /// Produces a LannonexDevObjReference whose deviceID is null when IsDevicePresent is false.
        /// The check comes first because the Device getter would otherwise throw
        /// InvalidOperationException.
        /// </summary>
        public LannonexDevObjReference ToLannonexDevObjReference()
        {
            LannonexObjectIdentifier deviceID;
            if (IsDevicePresent) {
                deviceID = new LannonexObjectIdentifier(Device.Identifier);
            } else {
                deviceID = null;
            }
            return new LannonexDevObjReference(
                objectID: new LannonexObjectIdentifier(ObjectID.Identifier),
                deviceID: deviceID);
        }

        #endregion


        #region [ Properties ]

        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_DEVOBJREFERENCE_TYPE; }
        }

        public override int DataSize
        {
            get { return StructSize; }
        }

        public IntPtr ObjectIDPtr
        {
            get { return BACnetGetDevObjReferenceObjIDPtr(DataPtr); }
        }

        /// <summary>
        /// Re-queries the native object-identifier pointer on every read and re-aims the single
        /// cached wrapper, so the result follows DataPtr and all callers share one instance.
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
            get { return BACnetGetDevObjReferenceDevPtr(DataPtr); }
        }

        public bool IsDevicePresent
        {
            get { return BACnetIsDevObjReferenceDevPresent(DataPtr); }
        }

        /// <summary>
        /// Throws InvalidOperationException when no device is present, before any device pointer is
        /// fetched. Otherwise it behaves like ObjectID, with its own cached wrapper.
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

        #endregion
    }
}
