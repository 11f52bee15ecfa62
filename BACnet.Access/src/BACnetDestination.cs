/*
 * Wraps a 113-byte native destination struct, reached through the DataPtr of the BACnetData base,
 * and reads and writes its fields through P/Invoke calls into bacaccess.dll. Constructors either
 * wrap an existing pointer or pass the struct size to the base, then fill fields through Init and
 * the Copy* calls. The time, recipient and bit-string fields are exposed as cached wrapper objects
 * aimed at the field pointers the native getters return. Process ID and the confirmation flag go
 * straight through native get and set calls. Conversion to and from LannonexDestination and the
 * Equals comparison are built on those same accessors.
 */
namespace BACnet.Access
{
    using Lannonex.Data;
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using BACnet.Access.DateTime;

    /// <summary>
    /// Wrapper class for BACNetDestination struct.
    /// Used by Notification Class object.
    /// </summary>
    public sealed class BACnetDestination : BACnetData, IEquatable<BACnetDestination>
    {
        /// <summary>
        /// The same 113 is handed to the base by the size-taking constructors and returned by
        /// DataSize, so both report one struct size.
        /// </summary>
        public const int StructSize = 113;

        #region Win API functions

        /// <summary>
        /// Init and the Copy* imports return a byte that the wrappers below treat as success when
        /// nonzero.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetInitDestination(
            IntPtr pDestination,
            IntPtr pFromTime,
            IntPtr pToTime,
            IntPtr pRecipient,
            uint processID,
            Byte issueConfNotification);

        /// <summary>
        /// Copies a whole destination struct from the source pointer into the target pointer;
        /// CopyFrom and the copy constructor use it.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDestination(
            IntPtr pDestDestination,
            IntPtr pSrcDestination);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDestinationDays(
            IntPtr pDestination,
            IntPtr pValidDays);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDestinationFromTime(
            IntPtr pDestination,
            IntPtr pFromTime);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDestinationToTime(
            IntPtr pDestination,
            IntPtr pToTime);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDestinationRecipient(
            IntPtr pDestination,
            IntPtr pRecipient);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDestinationTransBits(
            IntPtr pDestination,
            IntPtr pTransionBits);

        /// <summary>
        /// The Get*Ptr imports return the address of one field inside the destination struct; the
        /// wrapper properties below are built on these addresses.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDestinationDaysPtr(
            IntPtr pDestination);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDestinationFromTimePtr(
            IntPtr pDestination);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDestinationToTimePtr(
            IntPtr pDestination);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDestinationRecipientPtr(
            IntPtr pDestination);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDestinationTransBitsPtr(
            IntPtr pDestination);

        /// <summary>
        /// The setter takes an int, while BACnetInitDestination takes the process ID as a uint.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetDestinationProcessID(
            IntPtr pDestination,
            int processID);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I4)]
        private static extern int BACnetGetDestinationProcessID(
            IntPtr pDestination);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetDestinationConfFlag(
            IntPtr pDestination,
            Byte issueConfNotification);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetDestinationConfFlag(
            IntPtr pDestination);

        #endregion

        #region Constructors

        /// <summary>
        /// Only the size goes to the base; no Init call follows, so the fields stay as the base
        /// leaves them.
        /// </summary>
        public BACnetDestination() : base(BACnetDestination.StructSize, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Wraps a struct that already exists at the given pointer without writing to it; the
        /// static ToLannonexDestination relies on this to read one.
        /// </summary>
        public BACnetDestination(IntPtr destinationPtr)
            : base(destinationPtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Init sets times, recipient, process ID and flag; it has no parameters for the two bit
        /// strings, so they are copied in afterwards.
        /// </summary>
        public BACnetDestination(
            BACnetTime fromTime,
            BACnetTime toTime,
            BACnetRecipient recipient,
            BACnetBitString transitions,
            BACnetBitString validDays,
            uint processID,
            bool issueConfNotification) : base(BACnetDestination.StructSize, BACnetData.Flags.Nothing)
        {
            this.Init(fromTime, toTime, recipient, processID, issueConfNotification);
            BACnetCopyDestinationTransBits(this.DataPtr, transitions.DataPtr);
            BACnetCopyDestinationDays(this.DataPtr, validDays.DataPtr);
        }

        /// <summary>
        /// The transitions and valid-days bit strings are not written here and keep whatever Init
        /// leaves in them.
        /// </summary>
        public BACnetDestination(
            BACnetTime fromTime,
            BACnetTime toTime,
            BACnetRecipient recipient,
            uint processID,
            bool issueConfNotification) : base(BACnetDestination.StructSize, BACnetData.Flags.Nothing)
        {
            this.Init(fromTime, toTime, recipient, processID, issueConfNotification);
        }

        /// <summary>
        /// Gets its own struct from the size-taking base constructor, then fills it with one native
        /// copy of the whole source struct.
        /// </summary>
        public BACnetDestination(BACnetDestination srcDestination)
            : base(BACnetDestination.StructSize, BACnetData.Flags.Nothing)
        {
            this.CopyFrom(srcDestination);
        }

        /// <summary>
        /// Each converted field becomes a new wrapper object, and everything chains to the full
        /// constructor; ProcessId is cast to uint to match that constructor's parameter.
        /// </summary>
        public BACnetDestination(LannonexDestination lannonexDestination) : this(
            new BACnetTime(lannonexDestination.FromTime),
            new BACnetTime(lannonexDestination.ToTime),
            new BACnetRecipient(lannonexDestination.Recipient),
            new BACnetBitString(lannonexDestination.EventTransitions),
            new BACnetBitString(lannonexDestination.ValidDays),
            (uint)lannonexDestination.ProcessId,
            lannonexDestination.ConfFlag)
        {
        }

        /// <summary>
        /// Unlike the constructor above, this writes into an existing struct at the pointer, one
        /// field at a time through the Copy* methods and the two property setters, without calling
        /// Init.
        /// </summary>
        public BACnetDestination(IntPtr destinationPtr, LannonexDestination lannonexDestination) : base(destinationPtr, BACnetData.Flags.Nothing)
        {
            this.CopyFromTime(new BACnetTime(lannonexDestination.FromTime));
            this.CopyToTime(new BACnetTime(lannonexDestination.ToTime));
            this.CopyRecipient(new BACnetRecipient(lannonexDestination.Recipient));
            this.CopyTransBits(new BACnetBitString(lannonexDestination.EventTransitions));
            this.CopyDays(new BACnetBitString(lannonexDestination.ValidDays));
            this.ProcessID = lannonexDestination.ProcessId;
            this.ConfFlag = lannonexDestination.ConfFlag;
        }

        #endregion

        /// <summary>
        /// The temporary wrapper is disposed by the using block once the managed copy has been
        /// built.
        /// </summary>
        public static LannonexDestination ToLannonexDestination(IntPtr destinationPtr)
        {
            using (BACnetDestination destination = new BACnetDestination(destinationPtr))
            {
                return destination.ToLannonexDestination();
            }
        }

        /// <summary>
        /// Every field is read through the property getters, so each value comes from a fresh
        /// native call.
        /// </summary>
        public LannonexDestination ToLannonexDestination()
        {
            // The argument order follows the LannonexDestination constructor: valid days first and
            // transitions last, which differs from this class's own constructor order.
            return new LannonexDestination(
                this.ValidDays.ToLannonexBitString(),
                this.FromTime.ToLannonexTime(),
                this.ToTime.ToLannonexTime(),
                this.Recipient.ToLannonexRecipient(),
                this.ProcessID,
                this.ConfFlag,
                this.Transitions.ToLannonexBitString());
        }

        #region Methods

        /// <summary>
        /// The bool becomes 1 or 0 for the native byte parameter, and a nonzero native result gives
        /// true.
        /// </summary>
        public bool Init(
            BACnetTime fromTime,
            BACnetTime toTime,
            BACnetRecipient recipient,
            uint processID,
            bool issueConfNotification)
        {
            return BACnetInitDestination(
                this.DataPtr,
                fromTime.DataPtr,
                toTime.DataPtr,
                recipient.DataPtr,
                processID,
                issueConfNotification ? (byte)1 : (byte)0) != 0;
        }

        /// <summary>
        /// Overwrites every field of this struct with the source's fields in a single native call.
        /// </summary>
        public bool CopyFrom(BACnetDestination srcDestination)
        {
            return BACnetCopyDestination(this.DataPtr, srcDestination.DataPtr) != 0;
        }

        /// <summary>
        /// Each Copy* method copies one sub-structure from the argument's DataPtr into the matching
        /// field of this struct and returns true when the native call reports success.
        /// </summary>
        public bool CopyDays(BACnetBitString validDays)
        {
            return BACnetCopyDestinationDays(this.DataPtr, validDays.DataPtr) != 0;
        }

        public bool CopyFromTime(BACnetTime fromTime)
        {
            return BACnetCopyDestinationFromTime(this.DataPtr, fromTime.DataPtr) != 0;
        }

        public bool CopyToTime(BACnetTime toTime)
        {
            return BACnetCopyDestinationToTime(this.DataPtr, toTime.DataPtr) != 0;
        }

        public bool CopyRecipient(BACnetRecipient recipient)
        {
            return BACnetCopyDestinationRecipient(this.DataPtr, recipient.DataPtr) != 0;
        }

        public bool CopyTransBits(BACnetBitString transionBits)
        {
            return BACnetCopyDestinationTransBits(this.DataPtr, transionBits.DataPtr) != 0;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Type tag the BACnetData base hierarchy uses to identify this wrapper.
        /// </summary>
        public override BACnet.Types.BACnetDataType DataType
        {
            get
            {
                return BACnet.Types.BACnetDataType.BACNET_DESTINATION;
            }
        }

        public override int DataSize
        {
            get
            {
                return BACnetDestination.StructSize;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Cached wrapper for the valid-days field, created on the first ValidDays read and reused
        /// afterwards.
        /// </summary>
        private BACnetBitString validDays;

        /// <summary>
        /// Gets the pointer to valid days.
        /// </summary>
        public IntPtr ValidDaysPtr
        {
            get
            {
                return BACnetGetDestinationDaysPtr(this.DataPtr);
            }
        }

        public BACnetBitString ValidDays
        {
            get
            {
                // The first read creates the wrapper from the field address; later reads only
                // re-aim the same object, so every caller gets one shared instance that follows
                // the latest address the native getter returns.
                if (this.validDays == null)
                {
                    this.validDays = new BACnetBitString(this.ValidDaysPtr);
                }
                else
                {
                    this.validDays.DataPtr = this.ValidDaysPtr;
                }

                return this.validDays;
            }
        }

        /// <summary>
        /// Cached wrapper for the from-time field, following the same create-then-re-aim pattern as
        /// validDays.
        /// </summary>
        private BACnetTime fromTime;

        /// <summary>
        /// Gets the pointer to from time.
        /// </summary>
        public IntPtr FromTimePtr
        {
            get
            {
                return BACnetGetDestinationFromTimePtr(this.DataPtr);
            }
        }

        public BACnetTime FromTime
        {
            get
            {
                if (this.fromTime == null)
                {
                    this.fromTime = new BACnetTime(this.FromTimePtr);
                }
                else
                {
                    this.fromTime.DataPtr = this.FromTimePtr;
                }

                return this.fromTime;
            }
        }

        /// <summary>
        /// Cached wrapper for the to-time field, following the same pattern.
        /// </summary>
        private BACnetTime toTime;

        /// <summary>
        /// Gets the pointer to to time.
        /// </summary>
        public IntPtr ToTimePtr
        {
            get
            {
                return BACnetGetDestinationToTimePtr(this.DataPtr);
            }
        }

        public BACnetTime ToTime
        {
            get
            {
                if (this.toTime == null)
                {
                    this.toTime = new BACnetTime(this.ToTimePtr);
                }
                else
                {
                    this.toTime.DataPtr = this.ToTimePtr;
                }

                return this.toTime;
            }
        }

        /// <summary>
        /// Cached wrapper for the recipient field, following the same pattern.
        /// </summary>
        private BACnetRecipient recipient;

        /// <summary>
        /// Gets the pointer to recipient.
        /// </summary>
        public IntPtr RecipientPtr
        {
            get
            {
                return BACnetGetDestinationRecipientPtr(this.DataPtr);
            }
        }

        public BACnetRecipient Recipient
        {
            get
            {
                if (this.recipient == null)
                {
                    this.recipient = new BACnetRecipient(this.RecipientPtr);
                }
                else
                {
                    this.recipient.DataPtr = this.RecipientPtr;
                }

                return this.recipient;
            }
        }

        /// <summary>
        /// Cached wrapper for the event-transitions field, following the same pattern.
        /// </summary>
        private BACnetBitString transitions;

        /// <summary>
        /// Gets the pinter to event transitions.
        /// </summary>
        public IntPtr TransitionBitsPtr
        {
            get
            {
                return BACnetGetDestinationTransBitsPtr(this.DataPtr);
            }
        }

        public BACnetBitString Transitions
        {
            get
            {
                if (this.transitions == null)
                {
                    this.transitions = new BACnetBitString(this.TransitionBitsPtr);
                }
                else
                {
                    this.transitions.DataPtr = this.TransitionBitsPtr;
                }

                return this.transitions;
            }
        }

        /// <summary>
        /// Gets or sets the process ID.
        /// </summary>
        public int ProcessID
        {
            // Not cached: every read is a native call on the current struct.
            get
            {
                return BACnetGetDestinationProcessID(this.DataPtr);
            }
            set
            {
                BACnetSetDestinationProcessID(this.DataPtr, value);
            }
        }

        /// <summary>
        /// Gets or sets the confirmation flag.
        /// </summary>
        public bool ConfFlag
        {
            get
            {
                // Any nonzero byte from the native getter reads as true.
                return BACnetGetDestinationConfFlag(this.DataPtr) != 0;
            }
            set
            {
                BACnetSetDestinationConfFlag(this.DataPtr, value ? (byte)1 : (byte)0);
            }
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// The confirmation flag, the from and to times, the valid days, the recipient, the process ID
        /// and the event transitions take part in this comparison. A null argument raises ArgumentNullException rather than
        /// returning false.
        /// </summary>
        public bool Equals(BACnetDestination other)
        {
            if (other == null)
            {
                throw new ArgumentNullException();
            }

            // The && chain stops at the first field that differs, so once the cheap flag
            // comparison fails, none of the wrapper getters run.
            return this.ConfFlag == other.ConfFlag &&
                this.FromTime.Equals(other.FromTime) &&
                this.ToTime.Equals(other.ToTime) &&
                this.ValidDays.Equals(other.ValidDays) &&
                this.Recipient.Equals(other.Recipient) &&
                this.ProcessID == other.ProcessID &&
                this.Transitions.Equals(other.Transitions);
        }
        #endregion
    }
}
