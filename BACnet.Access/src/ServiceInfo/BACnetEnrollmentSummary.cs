using System;
using System.Runtime.InteropServices;

using Lannonex;
using BACnet;
using BACnet.Access;
using BACnet.Types;
using Lannonex.Data.ServiceInfo;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Represents a BACnet enrollment summary
    /// with enrollment priviliges for an event generating object.
    /// </summary>
    public sealed class BACnetEnrollmentSummary : BACnetData
    {
        /// <summary>
        /// Size of the native struct for marshalling.
        /// </summary>
        public const int StructSize = 22;
        /// <summary>
        /// Cached object ID wrapper, re-pointed on each read so it follows the summary's current
        /// native block.
        /// </summary>
        private BACnetObjectID objectID;

        #region DllImports

        /// <summary>
        /// Initializes an enrollment summary structure.
        /// </summary>
        /// <param name="pSummary">Summary to initialize.</param>
        /// <param name="pObjectID">Object ID to set in the summary.</param>
        /// <param name="eventType">Event type to set in the summary.</param>
        /// <param name="eventState">Event state to set in the summary.</param>
        /// <param name="priority">Event priority to set in the summary.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitEnrlSummary(
            IntPtr pSummary,
            IntPtr pObjectID,
            BACnetEventType eventType,
            BACnetEventState eventState,
            byte priority);

        /// <summary>
        /// Tests whether an enrollment summary contains a notification class.
        /// </summary>
        /// <param name="pSummary">Summary instance to test.</param>
        /// <returns>
        /// true if summary contains notification class, false otherwise.
        /// </returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetEnrlSummaryContainsNotClass(
            IntPtr pSummary);

        /// <summary>
        /// Gets a pointer to the object ID in the enrollment summary.
        /// </summary>
        /// <param name="pSummary">Summary to get pointer from.</param>
        /// <returns>Pointer to object ID.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetEnrlSummaryObjectIDPtr(
            IntPtr pSummary);

        /// <summary>
        /// Copies an object ID structure into the enrollment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to copy into.</param>
        /// <param name="objectID">Object ID to copy.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyEnrlSummaryObjectID(
            IntPtr pSummary, IntPtr objectID);

        /// <summary>
        /// Gets the event type in the enrollment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to get value from.</param>
        /// <returns>Event type value.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetEventType BACnetGetEnrlSummaryEventType(
            IntPtr pSummary);

        /// <summary>
        /// Sets the event type in the enrollment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to set value in.</param>
        /// <param name="eventType">Event type to set.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlSummaryEventType(
            IntPtr pSummary, BACnetEventType eventType);

        /// <summary>
        /// Gets the event state in the enrollment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to get value from.</param>
        /// <returns>Event state value.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetEventState BACnetGetEnrlSummaryEventState(
            IntPtr pSummary);

        /// <summary>
        /// Sets the event state in the enrollment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to set value in.</param>
        /// <param name="eventState">Event state to set.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlSummaryEventState(
            IntPtr pSummary,
            BACnetEventState eventState);

        /// <summary>
        /// Gets the event priority in the enrollment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to get value from.</param>
        /// <returns>Priority value.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetGetEnrlSummaryPriority(
            IntPtr pSummary);

        /// <summary>
        /// Sets the event priority in the enrillment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to set into.</param>
        /// <param name="priority">Priority to set in summary.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlSummaryPriority(
            IntPtr pSummary, byte priority);

        /// <summary>
        /// Gets the notification class in the enrollment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to get value from.</param>
        /// <returns>Notification class value.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetEnrlSummaryNotClass(
            IntPtr pSummary);

        /// <summary>
        /// Sets the notification class in the enrollment summary instance.
        /// </summary>
        /// <param name="pSummary">Summary to set into.</param>
        /// <param name="notifClass">
        /// Notification class to set in summary.
        /// </param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlSummaryNotClass(
            IntPtr pSummary, uint notifClass);

        /// <summary>
        /// Copies an enrollment summary structure.
        /// </summary>
        /// <param name="pSummary">Destination enrollment summary.</param>
        /// <param name="pSourceSummary">Source enrollment summary.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyEnrlSummary(
            IntPtr pSummary,
            IntPtr pSourceSummary);

        #endregion // DllImports

        /// <summary>
        /// Constructs a new uninitialized enrollment summary instance.
        /// </summary>
        public BACnetEnrollmentSummary() :
            base(StructSize, Flags.Nothing) { }

        /// <summary>
        /// Constructs a new instance, using an existing unmanaged memory block.
        /// <para/> The memory block will not be freed
        /// by the instance's destructor.
        /// </summary>
        /// <param name="pSummary">
        /// Enrollment summary structure to be used as base.
        /// </param>
        public BACnetEnrollmentSummary(IntPtr pSummary)
            : base(pSummary, Flags.Nothing) { }

        /// <summary>
        /// Constructs a new instance,
        /// and calls Init method with given parameters.
        /// </summary>
        /// <param name="objectID">
        /// Object ID of the initiating device.
        /// </param>
        /// <param name="eventType">Event type.</param>
        /// <param name="eventState">Event state.</param>
        /// <param name="priority">Priority.</param>
        /// <exception cref="System.ArgumentException">
        /// Thrown on Init failure.
        /// </exception>
        public BACnetEnrollmentSummary(
            BACnetObjectID objectID, BACnetEventType eventType,
            BACnetEventState eventState, byte priority)
            : base(StructSize, Flags.Nothing)
        {
            // Init reports failure through its return value, and this constructor turns that into
            // ArgumentException instead of BACnetAccessException.
            if (!Init(objectID, eventType, eventState, priority))
                throw new ArgumentException();
        }

        /// <summary>
        /// Constructs a new enrollment summary object,
        /// based on a given enrollment summary.
        /// <para/> The given summary is copied.
        /// </summary>
        /// <param name="summary">Event summary to copy.</param>
        public BACnetEnrollmentSummary(BACnetEnrollmentSummary summary)
            : base(StructSize, Flags.Nothing)
        {
            // Copy's boolean result is ignored here, so a failed native copy still leaves a
            // constructed instance.
            Copy(summary);
        }

        /// <summary>
        /// Creates a Lannonex enrollment summary instance
        /// for use in the higher level Lannonex framework.
        /// </summary>
        /// <returns>
        /// A <see cref="LannonexEnrollmentSummary"/> instance.
        /// </returns>
        public LannonexEnrollmentSummary ToLannonexEnrollmentSummary()
        {
            // The notification class is left out of the constructor arguments because it is
            // optional in the summary.
            var lannonexInst = new LannonexEnrollmentSummary(ObjectID.ToLannonexObjectIdentifier(), EventType, EventState, Priority);
            // The native presence test decides whether to copy the value, since NotifClass itself
            // reads the field whether or not it is set.
            if (ContainsNotifClass)
            {
                // Set only when present, so the Lannonex instance keeps its own default when the
                // summary carries no notification class.
                lannonexInst.NotificationClass = NotifClass;
            }

            return lannonexInst;
        }

        /// <summary>
        /// Initializes this instance of an enrollment summary structure.
        /// </summary>
        /// <param name="objectID">
        /// Object identifier of the initiating device.
        /// </param>
        /// <param name="eventType">Event type.</param>
        /// <param name="eventState">Event state.</param>
        /// <param name="priority">Priority.</param>
        /// <returns>true for success, false for failure.</returns>
        public bool Init(BACnetObjectID objectID, BACnetEventType eventType,
            BACnetEventState eventState, byte priority)
        {
            // Nonzero means success; the object ID is passed by address, and the native side is
            // handed the caller's memory for the call.
            return BACnetInitEnrlSummary(
                this.DataPtr, objectID.DataPtr,
                eventType, eventState, priority) != 0;
        }

        /// <summary>
        /// Copies the source enrollment summary into this instance.
        /// </summary>
        /// <param name="summary">
        /// Source enrollment summary to copy from.
        /// </param>
        /// <returns>true for success, false for failure.</returns>
        public bool Copy(BACnetEnrollmentSummary summary)
        {
            // Returns false on native failure instead of throwing, unlike Copy on the enrollment
            // filter.
            return BACnetCopyEnrlSummary(this.DataPtr, summary.DataPtr) != 0;
        }

        /// <summary>
        /// Gets the size of the underlying memory block.
        /// </summary>
        public override int DataSize
        {
            // Fixed at 22 bytes, matching the allocation made by the owning constructors.
            get { return StructSize; }
        }

        /// <summary>
        /// Gets a pointer to the object ID.
        /// </summary>
        private IntPtr ObjectIDPtr
        {
            get
            {
                return BACnetGetEnrlSummaryObjectIDPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Tests whether this instance contains a notification class.
        /// </summary>
        public bool ContainsNotifClass
        {
            get
            {
                // This is the only guard for the optional notification class; the NotifClass
                // getter does not check it.
                return BACnetEnrlSummaryContainsNotClass(this.DataPtr) != 0;
            }
        }

        /// <summary>
        /// Gets or sets the notification class.
        /// </summary>
        public uint NotifClass
        {
            get
            {
                // Has no presence check, so on a summary without a notification class it returns
                // whatever the native getter yields.
                return BACnetGetEnrlSummaryNotClass(this.DataPtr);
            }
            set
            {
                if (BACnetSetEnrlSummaryNotClass(this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the object ID.
        /// </summary>
        public BACnetObjectID ObjectID
        {
            get
            {
                // The wrapper is reused, but its pointer is refreshed on every read, so it stays
                // valid if DataPtr is moved.
                if (objectID == null)
                    objectID = new BACnetObjectID(ObjectIDPtr);
                else
                    objectID.DataPtr = ObjectIDPtr;
                return objectID;
            }
        }

        /// <summary>
        /// Gets or sets the event type.
        /// </summary>
        public BACnetEventType EventType
        {
            get
            {
                return BACnetGetEnrlSummaryEventType(this.DataPtr);
            }
            set
            {
                if (BACnetSetEnrlSummaryEventType(
                    this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets or sets the event state.
        /// </summary>
        public BACnetEventState EventState
        {
            get
            {
                return BACnetGetEnrlSummaryEventState(this.DataPtr);
            }
            set
            {
                if (BACnetSetEnrlSummaryEventState(
                    this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets or sets the event priority.
        /// </summary>
        public byte Priority
        {
            get
            {
                // The priority is returned as a raw byte; the setter passes it to native code
                // without any range check.
                return BACnetGetEnrlSummaryPriority(this.DataPtr);
            }
            set
            {
                if (BACnetSetEnrlSummaryPriority(this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }
    }
}
