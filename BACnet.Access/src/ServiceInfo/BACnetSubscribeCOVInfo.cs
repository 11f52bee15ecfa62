/*
 * Wraps a native COV context that either sets up a subscription for a monitored object or cancels
 * one. The constructor overload chooses the mode. The four-argument form initialises a
 * subscription with a confirmation flag and a lifetime, and the two-argument form initialises a
 * cancellation. Both throw ArgumentException when native initialisation returns false. Unlike the
 * other wrappers here, the public methods return the native success flag instead of throwing, so
 * callers must check it. The object ID is exposed through a cached wrapper, while the process ID,
 * confirmation flag and lifetime are read from native memory on every access.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetSubscribeCOVInfo : BACnetData
    {
        #region Public Constants

        public const int StructSize = 22;

        #endregion

        #region Private Native Functions

        /// <summary>
        /// issueConfirmedNotifications crosses as a byte; InitSubscription passes 1 for true and 0
        /// for false.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitCOVSubscription(IntPtr pCOVContext, UInt32 processID, IntPtr pMonitoredObjectID, byte issueConfirmedNotifications, int lifetime);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitCOVCancellation(IntPtr pCOVContextPtr, UInt32 processID, IntPtr pMonitoredObjectIDPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyCOVContext(IntPtr pDestCOVContextPtr, IntPtr pSourceCOVContextPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetIsCOVContextSubscription(IntPtr pCOVContextPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyCOVContextObjectID(IntPtr pCOVContextPtr, IntPtr pMonitoredObjectIDPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetCOVContextObjectIDPtr(IntPtr pCOVContextPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern UInt32 BACnetGetCOVContextProcessID(IntPtr pCOVContextPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetCOVContextProcessID(IntPtr pCOVContextPtr, UInt32 processID);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetIsCOVContextConfNotif(IntPtr pCOVContextPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetCOVContextConfNotif(IntPtr pCOVContextPtr, byte issueConfirmedNotifications);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern UInt32 BACnetGetCOVContextLifetime(IntPtr pCOVContext);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetCOVContextLifetime(IntPtr pCOVContext, UInt32 lifetime);

        #endregion

        #region Private Data Members

        /// <summary>
        /// Holds the wrapper for the monitored object's identifier. It is created on the first read
        /// of ObjectID and pointed again on later reads.
        /// </summary>
        private BACnetObjectID monitoredObjectID;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Builds a block that has not been initialised, so InitSubscription, InitCancellation or
        /// Copy has to set it up.
        /// </summary>
        public BACnetSubscribeCOVInfo() :
            base(StructSize) {}

        /// <summary>
        /// Wraps an existing native context without initialising it.
        /// </summary>
        public BACnetSubscribeCOVInfo(IntPtr subscribeCOVInfoPtr) :
            base(subscribeCOVInfoPtr) {}

        public BACnetSubscribeCOVInfo(UInt32 processID, BACnetObjectID objectID, bool issueConfirmedNotifications, int lifetime) :
            base(StructSize)
        {
            // A failed initialisation is reported as ArgumentException here, not as
            // BACnetAccessException.
            if (!this.InitSubscription(processID, objectID, issueConfirmedNotifications, lifetime))
                throw new ArgumentException();
        }

        public BACnetSubscribeCOVInfo(UInt32 processID, BACnetObjectID objectID) :
            base(StructSize)
        {
            // Uses the same failure handling as the subscription constructor, but sets up a
            // cancellation.
            if (!InitCancellation(processID, objectID))
                throw new ArgumentException();
        }

        #endregion

        #region Public Methods

        public bool InitSubscription(UInt32 processID, BACnetObjectID objectID, bool issueConfirmedNotifications, int lifetime)
        {
            // The flag is turned into the byte 1 or 0. lifetime is passed as a signed int here,
            // while the Lifetime property reads and writes UInt32.
            return BACnetInitCOVSubscription(DataPtr, processID, objectID.DataPtr, (byte)(issueConfirmedNotifications ? 1 : 0), lifetime);
        }

        public bool InitCancellation(UInt32 processID, BACnetObjectID objectID)
        {
            // A cancellation takes neither a confirmation flag nor a lifetime, only the process ID
            // and the object.
            return BACnetInitCOVCancellation(DataPtr, processID, objectID.DataPtr);
        }

        public bool Copy(BACnetSubscribeCOVInfo covContext)
        {
            // Returns the native flag unchanged; covContext must not be null, because its DataPtr
            // is read.
            return BACnetCopyCOVContext(DataPtr, covContext.DataPtr);
        }

        public bool CopyObjectID(BACnetObjectID objectID)
        {
            // Copies the identifier into the context and returns the native flag to the caller
            // instead of throwing.
            return BACnetCopyCOVContextObjectID(DataPtr, objectID.DataPtr);
        }

        #endregion

        #region Public Properties

        public override int DataSize
        {
            get { return StructSize; }
        }

        public bool IsSubscription
        {
            // Asks the native side whether the context currently holds a subscription; the two
            // initialisers set up the two alternatives.
            get { return BACnetIsCOVContextSubscription(DataPtr); }
        }

        private IntPtr ObjectIDPtr
        {
            get { return BACnetGetCOVContextObjectIDPtr(DataPtr); }
        }

        public BACnetObjectID ObjectID
        {
            get
            {
                // The wrapper is pointed again on every read, so a reference kept by a caller
                // follows the context's current object ID address.
                if (monitoredObjectID == null)
                    monitoredObjectID = new BACnetObjectID(ObjectIDPtr);
                else
                    monitoredObjectID.DataPtr = ObjectIDPtr;

                return monitoredObjectID;
            }
        }

        public UInt32 ProcessID
        {
            get { return BACnetGetCOVContextProcessID(DataPtr); }
            // Reads and writes go directly to native memory, and nothing is stored in a managed
            // field.
            set { BACnetSetCOVContextProcessID(DataPtr, value); }
        }

        public bool IsConfirmedNotification
        {
            get { return BACnetIsCOVContextConfNotif(DataPtr); }
            // Stored natively as a byte, and true or false is turned into 1 or 0 on write.
            set { BACnetSetCOVContextConfNotif(DataPtr, (byte)(value ? 1 : 0)); }
        }

        public UInt32 Lifetime
        {
            // Typed UInt32 for reads and writes, unlike the signed int taken by InitSubscription
            // and the subscription constructor.
            get { return BACnetGetCOVContextLifetime(DataPtr); }
            set { BACnetSetCOVContextLifetime(DataPtr, value); }
        }
        #endregion
    }
}
