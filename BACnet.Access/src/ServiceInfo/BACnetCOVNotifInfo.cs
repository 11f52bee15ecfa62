using System;
using System.Collections.Generic;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Represents a COV notification that has been received in a monitored
    /// object
    /// </summary>
    public sealed class BACnetCOVNotifInfo : BACnetData
    {
        /// <summary>
        /// The size of the underlying BACnetCOVNotifInfo struct
        /// </summary>
        public const int StructSize = 32;
        /// <summary>
        /// Cached wrapper for the initiating device ID. The DeviceID getter creates it once, then
        /// re-points it at the native field on every read.
        /// </summary>
        private BACnetObjectID initDeviceID;
        /// <summary>
        /// Cached wrapper for the monitored object ID. The ObjectID getter creates it once, then
        /// re-points it at the native field on every read.
        /// </summary>
        private BACnetObjectID monitoredObjectID;

        /// <summary>
        /// Initializes the memory state of the COV notif info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetInitCOVNotification")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static extern byte BACnetInitCOVNotification(IntPtr pCOVNotif, uint processID, IntPtr pInitDeviceID, IntPtr pMonitoredObjectID, uint timeRemaining, IntPtr listOfValues, uint nValueCount);

        /// <summary>
        /// Copies the initiating device ID of the COV notif info
        /// </summary>        
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCopyCOVNotifDeviceID")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static extern byte BACnetCopyCOVNotifDeviceID(IntPtr pCOVNotif, IntPtr pInitDeviceID);

        /// <summary>
        /// Copies the monitored object ID of the COV notif info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCopyCOVNotifObjectID")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static extern byte BACnetCopyCOVNotifObjectID(IntPtr pCOVNotif, IntPtr pMonitoredObjectID);

        /// <summary>
        /// Copies a COV notification into another notification
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCopyCOVNotif")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static extern byte BACnetCopyCOVNotif(IntPtr pDestCOVNotif, IntPtr pSourceCOVNotif);

        /// <summary>
        /// Clone values into a COV notif info's list of values
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCloneCOVNotifValues")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static extern byte BACnetCloneCOVNotifValues(IntPtr pCOVNotif, IntPtr listOfValues, uint nValueCount);

        /// <summary>
        /// Gets the process ID in the COV info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCOVNotifProcessID")]
        public static extern uint BACnetGetCOVNotifProcessID(IntPtr pCOVNotif);

        /// <summary>
        /// Sets the process ID in the COV info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetSetCOVNotifProcessID")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static extern byte BACnetSetCOVNotifProcessID(IntPtr pCOVNotif, uint processID);

        /// <summary>
        /// Gets the time remaining as a uint inside the COV Notif
        /// Returns 0xffff if time remaining = 65535 or indefinite subscription
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCOVNotifTime")]
        public static extern uint BACnetGetCOVNotifTime(IntPtr pCOVNotif);

        /// <summary>
        /// Sets the time remaining uint inside the COV Notif
        /// uses 0xffff for indefinite subscription
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetSetCOVNotifTime")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static extern byte BACnetSetCOVNotifTime(IntPtr pCOVNotif, uint timeRemaining);

        /// <summary>
        /// Gets the pointer of the device ID in a COV notif info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCOVNotifDeviceIDPtr")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifDeviceIDPtr(IntPtr pCOVNotif);

        /// <summary>
        /// Gets the pointer of the monitored object ID in a COV notif info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCOVNotifObjectIDPtr")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifObjectIDPtr(IntPtr pCOVNotif);

        /// <summary>
        /// Gets the list of values pointer in a COV notif info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCOVNotifValuesPtr")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifValuesPtr(IntPtr pCOVNotif);

        /// <summary>
        /// Gets the number of linked BACnetValue structs in the COV info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCOVNotifValuesCount")]
        public static extern uint BACnetGetCOVNotifValuesCount(IntPtr pCOVNotif);

        /// <summary>
        /// Creates a new instance of the <see cref="BACnetCOVNotifInfo"/> class
        /// </summary>
        public BACnetCOVNotifInfo()
            : base(StructSize, Flags.Nothing)
        {

        }

        /// <summary>
        /// Creates a new instance of BACnetCOVNotifInfo from a pointer to an
        /// existing BACnetCOVNotifInfo struct
        /// </summary>
        /// <param name="covNotifInfoPtr">The pointer to a BACnetCOVNotifInfo
        /// struct</param>
        public BACnetCOVNotifInfo(IntPtr covNotifInfoPtr)
            : base(covNotifInfoPtr, Flags.Nothing)
        {

        }

        /// <summary>
        /// Creates a new instance of the <see cref="BACnetCOVNotifInfo"/> class
        /// by copying values from another instance
        /// </summary>
        /// <param name="covNotifInfo">The COV info to copy from</param>
        public BACnetCOVNotifInfo(BACnetCOVNotifInfo covNotifInfo)
            : base(StructSize, Flags.Nothing)
        {
            // The base constructor has already allocated StructSize bytes, so the native copy
            // writes into this instance's own buffer, not the source's.
            Copy(covNotifInfo);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="BACnetCOVNotifInfo"/> class
        /// </summary>
        /// <param name="processID">The process ID for the associated subscription</param>
        /// <param name="initDeviceID">The device that initiated the notification</param>
        /// <param name="monitoredObjectID">The object ID that triggered the notification</param>
        /// <param name="timeRemaining">The time remaining in the subscription</param>
        /// <param name="listOfValues">Pointer to a linked list of BACnetValue structs</param>
        /// <param name="nValueCount">The number of linked BACnetValue structs</param>
        public BACnetCOVNotifInfo(uint processID, BACnetObjectID initDeviceID, BACnetObjectID 
            monitoredObjectID, uint timeRemaining, IntPtr listOfValues, uint nValueCount)
            : base(StructSize, Flags.Nothing)
        {
            // Runs after the base constructor has allocated the buffer. An exception here leaves
            // the caller with no instance.
            Init(processID, initDeviceID, monitoredObjectID, timeRemaining, listOfValues, nValueCount);
        }

        /// <summary>
        /// Initializes the memory state of the COV info
        /// </summary>
        /// <param name="processID">The process ID for the associated subscription</param>
        /// <param name="initDeviceID">The device that initiated the notification</param>
        /// <param name="monitoredObjectID">The object ID that triggered the notification</param>
        /// <param name="timeRemaining">The time remaining in the subscription</param>
        /// <param name="listOfValues">Pointer to a linked list of BACnetValue structs</param>
        /// <param name="nValueCount">The number of linked BACnetValue structs</param>
        public void Init(uint processID, BACnetObjectID initDeviceID, BACnetObjectID 
            monitoredObjectID, uint timeRemaining, IntPtr listOfValues, uint nValueCount)
        {
            // The native call returns 0 on failure and nonzero on success. The ID wrappers are
            // passed by their DataPtr, so they must still be live during the call.
            if (BACnetInitCOVNotification(DataPtr, processID, initDeviceID.DataPtr, 
                monitoredObjectID.DataPtr, timeRemaining, listOfValues, nValueCount) == 0)
            {
                // Failure is turned into an exception rather than a return value, so callers never
                // see a half-initialized notification silently.
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the initiating deviceID into a new deviceID instance
        /// </summary>
        /// <param name="initDeviceID">The object ID of the initiating device</param>
        public void CopyDeviceID(BACnetObjectID initDeviceID)
        {
            // The caller supplies the destination wrapper, and its buffer receives the copy. A 0
            // result from the native side means nothing usable was written.
            if (BACnetCopyCOVNotifDeviceID(DataPtr, initDeviceID.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the monitored object ID into a new object ID instance
        /// </summary>
        /// <param name="monitoredObjectID">The object ID of the monitored object</param>
        public void CopyObjectID(BACnetObjectID monitoredObjectID)
        {
            // The caller supplies the destination wrapper, as in CopyDeviceID. A 0 result means
            // the copy failed.
            if (BACnetCopyCOVNotifObjectID(DataPtr, monitoredObjectID.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies COV info from another COV info instance
        /// </summary>
        /// <param name="srcCOVNotif">The COV info to copy from</param>
        public void Copy(BACnetCOVNotifInfo srcCOVNotif)
        {
            // Destination is this instance and source is the argument. Swapping the two pointers
            // would overwrite the source instead.
            if (BACnetCopyCOVNotif(DataPtr, srcCOVNotif.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Clones the values into the list of values in the COV notif info
        /// </summary>
        /// <param name="listOfValues">List of values pointer</param>
        /// <param name="nValueCount">Count of values</param>
        public void CloneValues(IntPtr listOfValues, uint nValueCount)
        {
            // The count tells the native side how many linked values to clone from listOfValues. A
            // mismatch with the real list length is not checked here.
            if (BACnetCloneCOVNotifValues(DataPtr, listOfValues, nValueCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the size of the underlying BACnetCOVNotifInfo struct
        /// </summary>
        public override int DataSize
        {
            get
            {
                // Must match the size the native library expects for this struct, because the base
                // class allocates this many bytes.
                return StructSize;
            }
        }

        /// <summary>
        /// Gets or sets the process ID associated with the notification
        /// </summary>
        public uint ProcessID
        {
            get
            {
                // Read directly from native memory on every access. No managed copy is kept, so
                // the value always reflects the latest native state.
                return BACnetGetCOVNotifProcessID(DataPtr);
            }
            set
            {
                // The native setter returns 0 on failure, which is raised as an exception.
                if (BACnetSetCOVNotifProcessID(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Gets or sets the time remaining in the subscription
        /// </summary>
        public uint Time
        {
            get
            {
                // Read directly from native memory on every access.
                return BACnetGetCOVNotifTime(DataPtr);
            }
            set
            {
                // The native setter returns 0 on failure, which is raised as an exception.
                if (BACnetSetCOVNotifTime(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Gets the pointer to the initiating device ID object
        /// </summary>
        public IntPtr DeviceIDPtr
        {
            get
            {
                // The pointer points into this notification's native memory. It is only meaningful
                // while this instance is alive.
                return BACnetGetCOVNotifDeviceIDPtr(DataPtr);
            }
        }

        /// <summary>
        /// Gets the initiating device ID object for the notification
        /// </summary>
        public BACnetObjectID DeviceID
        {
            get
            {
                // The wrapper is built lazily, on first access only.
                if (initDeviceID == null)
                {
                    initDeviceID = new BACnetObjectID(DeviceIDPtr);
                }
                else
                {
                    // The pointer is refreshed on each read because Init or Copy may change where
                    // the native field lives. Callers holding the returned wrapper see it move
                    // too.
                    initDeviceID.DataPtr = DeviceIDPtr;
                }
                // The same wrapper object is returned on every call, not a fresh copy.
                return initDeviceID;
            }
        }

        /// <summary>
        /// Gets the pointer to the monitored object ID
        /// </summary>
        public IntPtr ObjectIDPtr
        {
            get
            {
                // The pointer points into this notification's native memory.
                return BACnetGetCOVNotifObjectIDPtr(DataPtr);
            }
        }

        /// <summary>
        /// Gets the object ID of the monitored object that caused the notification
        /// </summary>
        public BACnetObjectID ObjectID
        {
            get
            {
                // The wrapper is built lazily, on first access only.
                if (monitoredObjectID == null)
                {
                    monitoredObjectID = new BACnetObjectID(ObjectIDPtr);
                }
                else
                {
                    // The pointer is refreshed on each read, so the wrapper follows the current
                    // native field.
                    monitoredObjectID.DataPtr = ObjectIDPtr;
                }
                // The same wrapper object is returned on every call.
                return monitoredObjectID;
            }
        }

        /// <summary>
        /// Gets the the start pointer of the list of values COV notifications
        /// from the monitored object
        /// </summary>
        public IntPtr ValuesPtr
        {
            get
            {
                // This is the head of a linked list of BACnetValue structs. Walk it together with
                // ValuesCount.
                return BACnetGetCOVNotifValuesPtr(DataPtr);
            }
        }

        /// <summary>
        /// Gets the number of linked BACnetValue structures in the list of 
        /// values
        /// </summary>
        public uint ValuesCount
        {
            get
            {
                // Read from the native struct, so it changes after Init or CloneValues.
                return BACnetGetCOVNotifValuesCount(DataPtr);
            }
        }
    }
}
