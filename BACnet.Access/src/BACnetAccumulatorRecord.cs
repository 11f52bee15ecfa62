/*
 * Wraps a 27-byte native accumulator record held in unmanaged memory, and reads or writes each
 * field through a bacaccess call on DataPtr, so no field value is cached on the managed side.
 * Constructors either allocate a StructSize buffer through the base class or wrap a caller's
 * pointer, and they may fill it from a LannonexAccumulatorRecord; ToLannonexAccumulatorRecord
 * converts back. The timestamp is exposed as a BACnetDateTime wrapper that points into the record
 * and is re-pointed on each read. Initialisation failure throws BACnetAccessException, whereas
 * Copy reports failure as false.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Access.DateTime;
using BACnet.Types;

using Lannonex.Data;

namespace BACnet.Access
{
    public sealed class BACnetAccumulatorRecord : BACnetData, IEquatable<BACnetAccumulatorRecord>
    {
        /// <summary>
        /// Bytes per native record: the owning constructors allocate this much and DataSize reports
        /// it.
        /// </summary>
        public const int StructSize = 27;

        #region Private Variables

        /// <summary>
        /// Reused across Timestamp reads instead of creating a new wrapper each time.
        /// </summary>
        private BACnetDateTime timestamp;

        #endregion Private Variables

        #region DLL Imports

        /// <summary>
        /// Returns 0 when initialisation fails, which Init turns into an exception; the status enum
        /// is passed as its int value.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetInitAccumulatorRecord",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetInitAccumulatorRecord(IntPtr accRecordPtr, IntPtr timestampPtr,
                                                               UInt32 presentValue, UInt32 accumulatedValue,
                                                               int accumulatorStatus);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetCopyAccRecTimestamp",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetCopyAccRecTimestamp(IntPtr accRecordPtr, IntPtr timestampPtr);

        /// <summary>
        /// Gives the address the Timestamp wrapper points at; nothing is copied on the managed
        /// side.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetAccRecTimestampPtr",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern IntPtr BACnetGetAccRecTimestampPtr(IntPtr accRecordPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetAccRecPresentValue",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetSetAccRecPresentValue(IntPtr accRecordPtr, UInt32 presentValue);

        /// <summary>
        /// The present-value and accumulated-value getters return the field itself rather than a
        /// status byte.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetAccRecPresentValue",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern UInt32 BACnetGetAccRecPresentValue(IntPtr accRecordPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetAccRecAccumulatedValue",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetSetAccRecAccumulatedValue(IntPtr accRecordPtr, UInt32 accumulatedValue);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetAccRecAccumulatedValue",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern UInt32 BACnetGetAccRecAccumulatedValue(IntPtr accRecordPtr);

        /// <summary>
        /// Status is passed and returned as int, matching the casts in AccumulatorStatus.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetAccRecAccumulatorStatus",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetSetAccRecAccumulatorStatus(IntPtr accRecordPtr, int accumulatorStatus);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetAccRecAccumulatorStatus",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern int BACnetGetAccRecAccumulatorStatus(IntPtr accRecordPtr);

        /// <summary>
        /// Returns 0 on failure; Copy maps that to false instead of throwing.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetCopyAccumulatorRecord",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetCopyAccumulatorRecord(IntPtr destAaccRecordPtr, IntPtr srcAaccRecordPtr);

        #endregion DLL Imports

        #region Constructors

        // creates and owns a new data buffer large enough for a new instance of BACnetAccumulatorRecord,
        // uninitialised

        public BACnetAccumulatorRecord()
            : base(StructSize, Flags.Nothing)
        {
        }

        // creates and owns a new data buffer large enough for a new instance of BACnetAccumulatorRecord,
        // initialised

        public BACnetAccumulatorRecord(BACnetDateTime timestamp, UInt32 presentValue, UInt32 accumulatedValue,
                                       BACnetAccumulatorStatus accumulatorStatus)
            : base(StructSize, Flags.Nothing)
        {
            // Native init runs at once, so a rejected set of values throws from the constructor.
            this.Init(timestamp, presentValue, accumulatedValue, accumulatorStatus);
        }

        // creates and owns a new data buffer large enough for a new instance of BACnetAccumulatorRecord,
        // initialised from a LannonexAccumulatorRecord

        public BACnetAccumulatorRecord(LannonexAccumulatorRecord lannonexAccumulatorRecord)
            : base(StructSize, Flags.Nothing)
        {
            // Reuses InitFrom, so owning and pointer-based construction share the same conversion.
            this.InitFrom(lannonexAccumulatorRecord);
        }

        // does NOT create nor own the data buffer pointed to by ptr, does not initialise it, copies contents
        // from a LannonexAccumulatorRecord

        public BACnetAccumulatorRecord(IntPtr ptr, LannonexAccumulatorRecord lannonexAccumulatorRecord)
            : base(ptr, Flags.Nothing)
        {
            // Overwrites whatever the caller's buffer held with the converted Lannonex values.
            this.InitFrom(lannonexAccumulatorRecord);
        }

        // does NOT create nor own the data buffer pointed to by ptr, does not initialise it

        public BACnetAccumulatorRecord(IntPtr ptr)
            : base(ptr, Flags.Nothing)
        {
        }

        #endregion Constructors

        #region Methods

        // returns a LannonexAccumulatorRecord populated from this BACnetAccumulatorRecord

        public LannonexAccumulatorRecord ToLannonexAccumulatorRecord()
        {
            // Each argument is a separate native read; the timestamp goes through the shared
            // BACnetDateTime wrapper.
            return new LannonexAccumulatorRecord(this.Timestamp.ToLannonexDateTime(), this.PresentValue, this.AccumulatedValue,
                                            this.AccumulatorStatus);
        }

        // returns a LannonexAccumulatorRecord populated from a BACnetAccumulatorRecord pointed to by ptr

        public static LannonexAccumulatorRecord ToLannonexAccumulatorRecord(IntPtr ptr)
        {
            // Built with the non-owning pointer constructor and disposed once the values have been
            // read into the returned Lannonex record.
            using (BACnetAccumulatorRecord accumulatorRecord = new BACnetAccumulatorRecord(ptr))
            {
                return accumulatorRecord.ToLannonexAccumulatorRecord();
            }
        }

        // initialises this BACnetAccumulatorRecord from a LannonexAccumulatorRecord

        public void InitFrom(LannonexAccumulatorRecord lannonexAccumulatorRecord)
        {
            // A new BACnetDateTime is built from the Lannonex timestamp so that native init can
            // read it through its DataPtr; the present and accumulated values are taken from their
            // Value members.
            this.Init(new BACnetDateTime(lannonexAccumulatorRecord.Timestamp), lannonexAccumulatorRecord.PresentValue.Value,
                      lannonexAccumulatorRecord.AccumulatedValue.Value, lannonexAccumulatorRecord.AccumulatorStatus);
        }

        // initialises this BACnetAccumulatorRecord

        public void Init(BACnetDateTime timestamp, UInt32 presentValue, UInt32 accumulatedValue,
                         BACnetAccumulatorStatus accumulatorStatus)
        {
            // Any nonzero result counts as success; 0 means the library rejected the record and
            // surfaces as the generic exception message.
            if (BACnetInitAccumulatorRecord(this.DataPtr, timestamp.DataPtr, presentValue, accumulatedValue,
                                            (int)accumulatorStatus) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        // copies contents of source BACnetAccumulatorRecord into this

        public bool Copy(IntPtr srcPtr)
        {
            // Copies from srcPtr into this buffer; the caller must check the result, because no
            // exception is raised.
            return (BACnetCopyAccumulatorRecord(this.DataPtr, srcPtr) == 0 ? false : true);
        }

        #endregion Methods

        #region IBACnetData Members

        public override BACnetDataType DataType
        {
            get
            {
                // Identifies this record's kind to code that handles it through the BACnetData
                // base.
                return BACnetDataType.AccumulatorRecord;
            }
        }

        public override Int32 DataSize
        {
            get
            {
                // Fixed at StructSize for every instance, whether it owns its buffer or not.
                return StructSize;
            }
        }

        #endregion IBACnetData Members

        #region Properties

        /// <summary>
        /// Asked for on every use, so the address follows the current DataPtr.
        /// </summary>
        private IntPtr TimestampPtr
        {
            get
            {
                return BACnetGetAccRecTimestampPtr(this.DataPtr);
            }
        }

        public BACnetDateTime Timestamp
        {
            get
            {
                // The first read creates the wrapper and later reads re-point it, so a Timestamp
                // reference held by a caller tracks this record's current buffer rather than
                // staying fixed.
                if (this.timestamp == null)
                {
                    this.timestamp = new BACnetDateTime(this.TimestampPtr);
                }
                else
                {
                    this.timestamp.DataPtr = this.TimestampPtr;
                }
                return this.timestamp;
            }
        }

        // BACnet present-value property

        public UInt32 PresentValue
        {
            get
            {
                // Read from native memory on every access, with no managed copy.
                return BACnetGetAccRecPresentValue(this.DataPtr);
            }
            set
            {
                BACnetSetAccRecPresentValue(this.DataPtr, value);
            }
        }

        // BACnet accumulated-value property

        public UInt32 AccumulatedValue
        {
            get
            {
                return BACnetGetAccRecAccumulatedValue(this.DataPtr);
            }
            set
            {
                BACnetSetAccRecAccumulatedValue(this.DataPtr, value);
            }
        }

        // BACnet accumulator-status property

        public BACnetAccumulatorStatus AccumulatorStatus
        {
            get
            {
                // The native int is cast straight to the enum, so any value it holds comes through
                // unchanged.
                return (BACnetAccumulatorStatus)BACnetGetAccRecAccumulatorStatus(this.DataPtr);
            }
            set
            {
                BACnetSetAccRecAccumulatorStatus(this.DataPtr, (int)value);
            }
        }

        #endregion Properties

        #region IEquatable<BACnetAccumulatorRecord> Members

        /// <summary>
        /// A null argument throws ArgumentNullException rather than returning false. Otherwise all
        /// four fields must match, with timestamps compared by BACnetDateTime.Equals and the rest
        /// as plain values.
        /// </summary>
        public bool Equals(BACnetAccumulatorRecord other)
        {
            if (other == null)
            {
                throw new ArgumentNullException();
            }
            return (this.Timestamp.Equals(other.Timestamp)
                    && this.PresentValue == other.PresentValue
                    && this.AccumulatedValue == other.AccumulatedValue
                    && this.AccumulatorStatus == other.AccumulatorStatus);
        }

        #endregion IEquatable<BACnetAccumulatorRecord> Members
    }
}
