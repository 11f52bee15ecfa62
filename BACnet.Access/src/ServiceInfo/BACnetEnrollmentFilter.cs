using System;
using System.Runtime.InteropServices;

using Lannonex;
using BACnet;
using BACnet.Access;
using BACnet.Types;

using BACnet.Access.Event;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Represents a BACnet enrollment filter.
    /// <para/> This class wraps the native enrollment filter structure.
    /// </summary>
    public sealed class BACnetEnrollmentFilter : BACnetData
    {
        /// <summary>
        /// Size of the native struct for marshalling.
        /// </summary>
        public const int StructSize = 54;
        /// <summary>
        /// FilterMask specifies which parts of the filter are present.
        /// </summary>
        [Flags]
        private enum FilterMask
        {
            /// <summary>
            /// Enrollment present.
            /// </summary>
            Enrollment = 1,
            /// <summary>
            /// Event state present.
            /// </summary>
            EventState = 2,
            /// <summary>
            /// Event type present.
            /// </summary>
            EventType = 4,
            /// <summary>
            /// Priority present.
            /// </summary>
            Priority = 8,
            /// <summary>
            /// Notification class present.
            /// </summary>
            NotifClass = 16
        }

        /// <summary>
        /// Cached wrapper over the recipient inside the native filter; it is created once and never
        /// re-pointed, so it follows the address the native filter reported on first access.
        /// </summary>
        private BACnetRecipientProcess recipProcess;

        #region DllImports

        /// <summary>
        /// Initializes a enrollment filter structure.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to initialize.</param>
        /// <param name="acknowledgement">
        /// Acknowledgement filter to set.
        /// </param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitEnrlFilter(
            IntPtr pEnrlFilter,
            BACnetAckFilter acknowledgement);

        /// <summary>
        /// Gets the filter mask set in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to get mask from.</param>
        /// <returns>Filter mask in the filter.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern FilterMask BACnetGetEnrlFilterMask(
            IntPtr pEnrlFilter);

        /// <summary>
        /// Gets the acknowledgment filter set in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to get value from.</param>
        /// <returns>Acknowledgement filter.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetAckFilter BACnetGetEnrlFilterAck(
            IntPtr pEnrlFilter);

        /// <summary>
        /// Sets the acknowledgment filter in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to set value in.</param>
        /// <param name="acknowledgement">Acknowledgement filter to set.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlFilterAck(
            IntPtr pEnrlFilter,
            BACnetAckFilter acknowledgement);

        /// <summary>
        /// Gets a pointer to the recipient process in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to get pointer from.</param>
        /// <returns>A pointer to the recipient process.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetEnrlFilterRecipientPtr(
            IntPtr pEnrlFilter);

        /// <summary>
        /// Copies a recipient process structure into the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to copy recipient into.</param>
        /// <param name="recipient">Recipient to copy.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyEnrlFilterRecipient(
            IntPtr pEnrlFilter, IntPtr recipient);

        /// <summary>
        /// Gets the event state in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to get value from.</param>
        /// <returns>Event state filter.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetStateFilter BACnetGetEnrlFilterEventState(
            IntPtr pEnrlFilter);

        /// <summary>
        /// Sets the event state in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to set value in.</param>
        /// <param name="eventState">State to set.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlFilterEventState(
            IntPtr pEnrlFilter,
            BACnetStateFilter eventState);

        /// <summary>
        /// Gets the event type in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to get value from.</param>
        /// <returns>Event type for filter.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetEventType BACnetGetEnrlFilterEventType(
            IntPtr pEnrlFilter);

        /// <summary>
        /// Sets the event type in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to set value in.</param>
        /// <param name="eventType">Event type to set.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlFilterEventType(
            IntPtr pEnrlFilter,
            BACnetEventType eventType);

        /// <summary>
        /// Gets the minimum event priority filter
        /// in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to get value from.</param>
        /// <returns>Minimum event priority filter.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetGetEnrlFilterMinPriority(
            IntPtr pEnrlFilter);

        /// <summary>
        /// Gets the maximim event priority filter
        /// in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to get value from.</param>
        /// <returns>Maximum event priority filter.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetGetEnrlFilterMaxPriority(
            IntPtr pEnrlFilter);

        /// <summary>
        /// Sets the event priority range filter
        /// in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to set value in.</param>
        /// <param name="minPriority">Minimum priority to set.</param>
        /// <param name="maxPriority">Maximum priority to set.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlFilterPriority(
            IntPtr pEnrlFilter, byte minPriority, byte maxPriority);

        /// <summary>
        /// Gets notification class in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to get value from.</param>
        /// <returns>Notification class filter value.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetEnrlFilterNotClass(
            IntPtr pEnrlFilter);

        /// <summary>
        /// Sets the notification class in the enrollment filter.
        /// </summary>
        /// <param name="pEnrlFilter">Filter to set value in.</param>
        /// <param name="notClass">Notification class to set.</param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetEnrlFilterNotClass(
            IntPtr pEnrlFilter, int notClass);

        /// <summary>
        /// Copies a enrollment filter structure.
        /// </summary>
        /// <param name="pDestEnrlFilter">
        /// Destination enrollment filter.
        /// </param>
        /// <param name="pSrcEnrlFilter">
        /// Source enrollment filter.
        /// </param>
        /// <returns>true for success, false for failure.</returns>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyEnrlFilter(
            IntPtr pDestEnrlFilter, IntPtr pSrcEnrlFilter);

        #endregion

        /// <summary>
        /// Constructs a new enrollment filter object, based on a given instance.
        /// <para/> The given enrollment filter is copied.
        /// </summary>
        /// <param name="enrFilterSrc">
        /// Enrollment filter to copy.
        /// </param>
        public BACnetEnrollmentFilter(BACnetEnrollmentFilter enrFilterSrc)
            : base(StructSize, Flags.Nothing)
        {
            // The base constructor allocates StructSize bytes first, so the native copy writes
            // into memory this instance owns; a null source throws before any native call.
            Copy(enrFilterSrc);
        }

        /// <summary>
        /// Constructs a new instance, using an existing unmanaged memory block.
        /// <para/> The memory block will not be freed
        /// by the instance's destructor.
        /// </summary>
        /// <param name="pEnrlFilter">
        /// Pointer to existing enrollment filter.
        /// </param>
        public BACnetEnrollmentFilter(IntPtr pEnrlFilter)
            : base(pEnrlFilter, Flags.Nothing) { }

        /// <summary>
        /// Constructs a new uninitialized enrollment filter.
        /// </summary>
        public BACnetEnrollmentFilter() :
            base(StructSize, Flags.Nothing) { }

        /// <summary>
        /// Constructs a new enrollment filter object,
        /// calling init routine immediately.
        /// </summary>
        /// <param name="acknowledgment">
        /// Acknowledgment filter to set.
        /// </param> 
        public BACnetEnrollmentFilter(BACnetAckFilter acknowledgment)
            : base(StructSize, Flags.Nothing)
        {
            // Init runs right after allocation, so the native filter is set up before any getter
            // reads its mask.
            Init(acknowledgment);
        }

        /// <summary>
        /// Initializes the enrollment filter.
        /// </summary>
        /// <param name="acknowledgment">
        /// Acknowledgment filter to set.
        /// </param>
        public void Init(BACnetAckFilter acknowledgment)
        {
            // The native call returns zero on failure, which is turned into an exception rather
            // than a return value, unlike Init on the enrollment summary.
            if (BACnetInitEnrlFilter(this.DataPtr, acknowledgment) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Sets the priority limits filter in the enrollment filter.
        /// </summary>
        /// <param name="minPriority">Minimum priority to set.</param>
        /// <param name="maxPriority">Maximum priority to set.</param>
        public void SetPriority(byte minPriority, byte maxPriority)
        {
            // The native routine receives both bounds in one call, so there is no separate setter
            // for only the minimum or only the maximum.
            if (BACnetSetEnrlFilterPriority(
                this.DataPtr, minPriority, maxPriority) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies the given source enrollment filter.
        /// </summary>
        /// <param name="enrFilterSrc">
        /// Source enrollment filter to copy from.
        /// </param>
        public void Copy(BACnetEnrollmentFilter enrFilterSrc)
        {
            // Copies the whole native filter, including its mask, so the presence flags of the
            // source carry over to this instance.
            if (BACnetCopyEnrlFilter(
                this.DataPtr, enrFilterSrc.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies the given source recipient process instance.
        /// </summary>
        /// <param name="recipient">
        /// Source recipient process instance.
        /// </param>
        public void CopyRecipient(BACnetRecipientProcess recipient)
        {
            // The recipient is copied into the filter's own memory; the caller keeps ownership of
            // the source recipient.
            if (BACnetCopyEnrlFilterRecipient(
                this.DataPtr, recipient.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Gets the size of the underlying memory block.
        /// </summary>
        public override int DataSize
        {
            // Fixed at 54 bytes, the same value passed to the base constructor for owned
            // instances, so both must change together if the native layout changes.
            get { return StructSize; }
        }

        /// <summary>
        /// Gets the pointer to the recipient process.
        /// </summary>
        private IntPtr RecipientPtr
        {
            get
            {
                // Returns an address inside this filter's native block, so it is valid only while
                // that block is alive.
                return BACnetGetEnrlFilterRecipientPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the recipient process.
        /// </summary>
        public BACnetRecipientProcess Recipient
        {
            // Unlike the other optional parts, a missing recipient raises InvalidCastException
            // instead of InvalidOperationException.
            get
            {
                // Throw exception if filter not defined.
                if (!IsEnrollmentPresent)
                    throw new InvalidCastException();
                // The wrapper is built lazily on the first read and then reused; it points into
                // this filter's memory and does not own it.
                if (recipProcess == null)
                    recipProcess = new BACnetRecipientProcess(RecipientPtr);
                return recipProcess;
            }
        }

        /// <summary>
        /// Gets or sets the acknowledgment filter.
        /// </summary>
        public BACnetAckFilter Acknowledgment
        {
            get
            {
                // The acknowledgment filter has no mask bit, so it can always be read, even on a
                // filter that was never initialized.
                return BACnetGetEnrlFilterAck(this.DataPtr);
            }
            set
            {
                if (BACnetSetEnrlFilterAck(this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the filter mask for available enrollment params in this instance.
        /// </summary>
        private FilterMask Mask
        {
            // Read from native memory on each access, so the Is...Present properties always
            // reflect the current native state rather than a cached value.
            get { return BACnetGetEnrlFilterMask(this.DataPtr); }
        }

        /// <summary>
        /// Gets whether the enrollment part of the filter is present.
        /// </summary>
        public bool IsEnrollmentPresent
        {
            // Each presence check tests a single bit; for example, a mask of 10 (8 | 2) reports
            // Priority and EventState as present and the rest as absent.
            get { return ((Mask & FilterMask.Enrollment) != 0); }
        }

        /// <summary>
        /// Gets whether the event state part of the filter is present.
        /// </summary>
        public bool IsEventStatePresent
        {
            get { return ((Mask & FilterMask.EventState) != 0); }
        }

        /// <summary>
        /// Gets whether the event type part of the filter is present.
        /// </summary>
        public bool IsEventTypePresent
        {
            get { return ((Mask & FilterMask.EventType) != 0); }
        }

        /// <summary>
        /// Gets whether the priority range part of the filter is present.
        /// </summary>
        public bool IsPriorityPresent
        {
            get { return ((Mask & FilterMask.Priority) != 0); }
        }

        /// <summary>
        /// Gets whether the notification class part of the filter is present.
        /// </summary>
        public bool IsNotifClassPresent
        {
            get { return ((Mask & FilterMask.NotifClass) != 0); }
        }

        /// <summary>
        /// Gets or sets the event state.
        /// </summary>
        public BACnetStateFilter EventState
        {
            // Reading is guarded by the mask bit, but writing is not; a successful set is expected
            // to mark the part as present on the native side.
            get
            {
                // InvalidOp exception if filter not defined.
                if (!IsEventStatePresent)
                    throw new InvalidOperationException();
                return BACnetGetEnrlFilterEventState(this.DataPtr);
            }
            set
            {
                // Passes the value straight to the native setter, which reports failure by
                // returning zero.
                if (BACnetSetEnrlFilterEventState(this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets or sets the event type.
        /// </summary>
        public BACnetEventType EventType
        {
            // Throws if the event type part is absent, so callers should check IsEventTypePresent
            // first.
            get
            {
                // InvalidOp exception if filter not defined.
                if (!IsEventTypePresent)
                    throw new InvalidOperationException();
                return BACnetGetEnrlFilterEventType(this.DataPtr);
            }
            set
            {
                if (BACnetSetEnrlFilterEventType(this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the minimum event priority.
        /// </summary>
        public byte MinPriority
        {
            // Both priority bounds share the single Priority mask bit, so they are either both
            // readable or both not.
            get
            {
                // InvalidOp exception if filter not defined.
                if (!IsPriorityPresent)
                    throw new InvalidOperationException();
                // The minimum bound is returned as a raw byte with no range check on the managed
                // side.
                return BACnetGetEnrlFilterMinPriority(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the maximum event priority.
        /// </summary>
        public byte MaxPriority
        {
            get
            {
                // InvalidOp exception if filter not defined.
                if (!IsPriorityPresent)
                    throw new InvalidOperationException();
                return BACnetGetEnrlFilterMaxPriority(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets or sets the notification class.
        /// </summary>
        public int NotificationClass
        {
            // The notification class is signed here, while the enrollment summary exposes it as
            // uint.
            get
            {
                // InvalidOp exception if filter not defined.
                if (!IsNotifClassPresent)
                    throw new InvalidOperationException();
                return BACnetGetEnrlFilterNotClass(this.DataPtr);
            }
            set
            {
                if (BACnetSetEnrlFilterNotClass(this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }
    }
}
