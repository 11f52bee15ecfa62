using System;
using System.Runtime.InteropServices;
using BACnet.Access.DateTime;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Managed view of a whole multi-value change-of-value notification: process id, initiating
    /// device, time remaining, optional time stamp and a native list of BACnetCOVNotifMul records.
    /// </summary>
    public sealed class BACnetCOVNotifMulInfo : BACnetData
    {
        /// <summary>
        /// Byte size of the native record, used when this wrapper allocates its own memory.
        /// </summary>
        public const int StructSize = 40;

        public BACnetCOVNotifMulInfo()
            : base(BACnetCOVNotifMulInfo.StructSize, BACnetData.Flags.Nothing){}

        public BACnetCOVNotifMulInfo(IntPtr covNotifMulInfoPtr)
            : base(covNotifMulInfoPtr, BACnetData.Flags.Nothing){}

        /// <summary>
        /// Allocates separate native memory and fills it by native copy, so later changes to either
        /// object do not reach the other.
        /// </summary>
        public BACnetCOVNotifMulInfo(BACnetCOVNotifMulInfo covNotifMulInfo)
            : base(BACnetCOVNotifMulInfo.StructSize, BACnetData.Flags.Nothing)
        {
            Copy(covNotifMulInfo);
        }

        /// <summary>
        /// The list pointer and count are stored as given; the caller keeps the array alive and
        /// makes sure the count matches its length.
        /// </summary>
        public BACnetCOVNotifMulInfo(uint processID, BACnetObjectID initDeviceID, 
            uint timeRemaining, uint numberOfCOVNotifications, IntPtr listOfCOVMulNotifications)
            : base(BACnetCOVNotifMulInfo.StructSize, BACnetData.Flags.Nothing)
        {
            Init(processID, initDeviceID, timeRemaining, 
                numberOfCOVNotifications, listOfCOVMulNotifications);
        }


        #region Private fields

        /// <summary>
        /// Cached wrapper for the initiating device id, re-pointed into this record on each access.
        /// </summary>
        BACnetObjectID initDeviceID;
        /// <summary>
        /// Cached wrapper for the optional time stamp; only valid while HasTimeStamp is true.
        /// </summary>
        BACnetDateTime timeStamp;
        
        #endregion


        #region Destructor

        /// <summary>
        /// Child wrappers point into this record's native memory, so they are released before base
        /// disposal frees it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    InitDeviceID.Dispose();
                    // TimeStamp throws when there is no stamp, so it is disposed only after this
                    // presence check.
                    if (HasTimeStamp)
                        TimeStamp.Dispose();
                }

                base.Dispose(disposing);
            }
        }

        #endregion


        #region Native methods

        /// <summary>
        /// Initializes a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure that must be initialized.</param>
        /// <param name="processID">Identifier of the process for which the subscription was created.</param>
        /// <param name="initDeviceID">Pointer to the BACnetObjectID structure containing the identifier of the object that initiated the subscription.</param>
        /// <param name="timeRemaining">Lifetime of the subscription.</param>
        /// <param name="numberOfCOVNotifications">Size of the list of BACnetCOVNotifMul structures.</param>
        /// <param name="listOfCOVMulNotifications">Pointer to an array of BACnetCOVNotifMul structures.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitCOVNotifMulInfo(IntPtr covNotifMulInfo,
            uint processID, IntPtr initDeviceID, uint timeRemaining,
            uint numberOfCOVNotifications, IntPtr listOfCOVMulNotifications);

        /// <summary>
        /// Copies a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="destCOVNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure to be copied.</param>
        /// <param name="srcCOVNotifMulInfo">Pointer to the source BACnetCOVNotifMulInfo structure.</param>
        /// <returns><b>true</b> of operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCopyCOVNotifMulInfo(IntPtr destCOVNotifMulInfo,
            IntPtr srcCOVNotifMulInfo);

        /// <summary>
        /// Gets the identifier of the process for which the subscription was created.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <returns>Identifier of the process for which the subscription was created.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern uint BACnetGetCOVNotifMulInfoProcessID(IntPtr covNotifMulInfo);

        /// <summary>
        /// Sets the identifier of the process for which the subscription was created.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <param name="processID">Identifier of the process for which the subscription was created.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetCOVNotifMulInfoProcessID(IntPtr covNotifMulInfo,
            uint processID);

        /// <summary>
        /// Gets a pointer to the BACnetObjectID structure containing the identifier
        /// of the object that initiated the subscription from a BACnetCOVNotifMul structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <returns>Pointer to the BACnetObjectID structure containing the identifier of the object that initiated the subscription.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifMulInfoDeviceIDPtr(IntPtr covNotifMulInfo);

        /// <summary>
        /// Gets the subscription lifetime from a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <returns>Subscription lifetime.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern uint BACnetGetCOVNotifMulInfoTimeRemaining(IntPtr covNotifMulInfo);

        /// <summary>
        /// Sets the subscription lifetime of a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <param name="timeRemaining">Subscription lifetime.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetCOVNotifMulTimeRemaining(IntPtr covNotifMulInfo,
            uint timeRemaining);

        /// <summary>
        /// Tells whether a time stamp is present in a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <returns><b>true</b> if there is a time stamp, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetIsCOVNotifMulInfoTimeStampPresent(IntPtr covNotifMulInfo);

        /// <summary>
        /// Gets a pointer to the time stamp from a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <returns>Pointer to the BACnetDateTime structure containing the notification time.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifMulInfoTimeStampPtr(IntPtr covNotifMulInfo);

        /// <summary>
        /// Sets the time stamp of a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <param name="timeStamp">Pointer to the BACnetDateTime structure containing the new notification time.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetCOVNotifMulInfoTimeStamp(IntPtr covNotifMulInfo,
            IntPtr timeStamp);

        /// <summary>
        /// Gets the number of COV notifications (number of items of the list of COV notifications)
        /// from a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <returns>Number of COV notifications,.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern uint BACnetGetCOVNotifMulInfoNumberOfCOVNotifications(IntPtr covNotifMulInfo);

        /// <summary>
        /// Gets a pointer to the list of COV notifications from a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="covNotifMulInfo">Pointer to the BACnetCOVNotifMulInfo structure.</param>
        /// <returns>Pointer to the array of BACnetCOVNotifMul structures containing the list of COV notifications.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifMulInfoListOfCOVNotificationsPtr(IntPtr covNotifMulInfo);

        #endregion

        
        #region Public members

        /// <summary>
        /// Initializes a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="processID">Identifier of the process for which the subscription was created.</param>
        /// <param name="initDeviceID">BACnet Object identifier of the object that initiated the subscription.</param>
        /// <param name="timeRemaining">Lifetime of the subscription.</param>
        /// <param name="numberOfCOVNotifications">Size of the list of BACnetCOVNotifMul structures.</param>
        /// <param name="listOfCOVMulNotifications">Pointer to an array of BACnetCOVNotifMul structures.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Init(uint processID, BACnetObjectID initDeviceID, 
            uint timeRemaining, uint numberOfCOVNotifications, IntPtr listOfCOVMulNotifications)
        {
            // The device id is passed by pointer and is used during the call; zero from the native
            // side becomes BACnetAccessException.
            if (BACnetInitCOVNotifMulInfo(DataPtr, processID, initDeviceID.DataPtr,
                timeRemaining, numberOfCOVNotifications, listOfCOVMulNotifications) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies a BACnetCOVNotifMulInfo structure.
        /// </summary>
        /// <param name="srcCOVNotifMulInfo">Source BACnet COVNotifMulInfo structure.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Copy(BACnetCOVNotifMulInfo srcCOVNotifMulInfo)
        {
            // Copies native to native; the source must still be undisposed when this is called.
            if (BACnetCopyCOVNotifMulInfo(DataPtr, srcCOVNotifMulInfo.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        #endregion


        #region BACnetData Members

        public override int DataSize
        {
            get { return BACnetCOVNotifMulInfo.StructSize; }
        }

        public uint ProcessID
        {
            get { return BACnetGetCOVNotifMulInfoProcessID(DataPtr); }
            set
            {
                if (BACnetSetCOVNotifMulInfoProcessID(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }


        public IntPtr DeviceIDPtr
        {
            get { return BACnetGetCOVNotifMulInfoDeviceIDPtr(DataPtr); }
        }

        /// <summary>
        /// One wrapper instance is kept and re-pointed, so repeated reads return the same object.
        /// </summary>
        public BACnetObjectID InitDeviceID
        {
            get
            {
                if (initDeviceID == null)
                {
                    initDeviceID = new BACnetObjectID(DeviceIDPtr);
                }
                else
                {
                    initDeviceID.DataPtr = DeviceIDPtr;
                }

                return initDeviceID;
            }
        }

        public uint TimeRemaining
        {
            get { return BACnetGetCOVNotifMulInfoTimeRemaining(DataPtr); }
            set
            {
                // The setter has a different native name pattern from the getter; both act on the
                // same time remaining field.
                if (BACnetSetCOVNotifMulTimeRemaining(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }


        /// <summary>
        /// The time stamp is optional in the native record; test this before reading TimeStamp.
        /// </summary>
        public bool HasTimeStamp
        {
            get { return BACnetIsCOVNotifMulInfoTimeStampPresent(DataPtr) != 0; }
        }

        public IntPtr TimeStampPtr
        {
            get { return BACnetGetCOVNotifMulInfoTimeStampPtr(DataPtr); }
        }

        public BACnetDateTime TimeStamp
        {
            get
            {
                // Reading an absent time stamp throws InvalidOperationException instead of
                // wrapping an undefined pointer.
                if (!HasTimeStamp)
                    throw new InvalidOperationException();
                if (timeStamp == null)
                {
                    timeStamp = new BACnetDateTime(TimeStampPtr);
                }
                else
                {
                    timeStamp.DataPtr = TimeStampPtr;
                }

                return timeStamp;
            }
            set
            {
                // The native setter copies from the given date-time's memory; success also makes
                // HasTimeStamp report true afterwards.
                if (BACnetSetCOVNotifMulInfoTimeStamp(DataPtr, value.DataPtr) == 0)
                    throw new BACnetAccessException();
            }
        }

        public uint NumberOfCOVNotifications
        {
            get { return BACnetGetCOVNotifMulInfoNumberOfCOVNotifications(DataPtr); }
        }

        /// <summary>
        /// Raw pointer to NumberOfCOVNotifications consecutive records, each
        /// BACnetCOVNotifMul.StructSize bytes long.
        /// </summary>
        public IntPtr ListOfCOVNotificationsPtr
        {
            get { return BACnetGetCOVNotifMulInfoListOfCOVNotificationsPtr(DataPtr); }
        }

        #endregion
    }
}
