/*
 * Wraps a 59-byte native log record that holds a timestamp and one of three payloads: log-status
 * bits, a time-change value, or a block of log data entries. Constructors either allocate a fresh
 * buffer or wrap an existing native pointer, and the Init methods then pick the payload and fill
 * it through native calls. A native call that returns false becomes a BACnetAccessException.
 * Properties read the payload type from native memory on every access and return cached wrapper
 * objects whose pointers are refreshed on each read. ToLannonexLogRecordMultiple branches on that
 * type to build a managed copy.
 */
namespace BACnet.Access
{
    using BACnet.Access.DateTime;
    using BACnet.Types;
    using Lannonex.Data;
    using System;
    using System.Runtime.InteropServices;

    public sealed class BACnetLogRecordMultiple : BACnetData
    {
        /// <summary>
        /// Byte size of the native record. It is passed to the base constructor to allocate owned
        /// buffers and is reported again by DataSize.
        /// </summary>
        public const int StructSize = 59;

        /// <summary>
        /// Wrappers over sub-structures inside this record's buffer. Each one is created on first
        /// property read and then re-pointed rather than rebuilt, so callers holding a returned
        /// wrapper see it follow the current native address.
        /// </summary>
        private BACnetDateTime timeStamp;
        private BACnetBitString logStatus;
        private BACnetLogRecordMultipleData logData;

        #region Constructors

        public BACnetLogRecordMultiple()
            : base(StructSize)
        {
        }

        /// <summary>
        /// Wraps memory supplied by the caller instead of allocating it. The static converter uses
        /// this constructor to read records that already exist in native memory.
        /// </summary>
        public BACnetLogRecordMultiple(IntPtr logRecordMultiplePtr)
            : base(logRecordMultiplePtr, Flags.Nothing)
        {
        }

        /// <summary>
        /// Allocates a new buffer first, because the native clone writes into this record's DataPtr
        /// and needs somewhere to write.
        /// </summary>
        public BACnetLogRecordMultiple(BACnetLogRecordMultiple cloneLogRecordMultiple)
            : base(StructSize)
        {
            this.CloneFrom(cloneLogRecordMultiple);
        }

        /// <summary>
        /// The double is narrowed to float in InitTimeChange, so digits beyond float precision are
        /// dropped before they reach native code.
        /// </summary>
        public BACnetLogRecordMultiple(BACnetDateTime timeStamp, double timeChange)
            : base(StructSize)
        {
            this.InitTimeChange(timeStamp, timeChange);
        }

        public BACnetLogRecordMultiple(BACnetDateTime timeStamp, BACnetBitString logStatus)
            : base(StructSize)
        {
            this.InitLogStatus(timeStamp, logStatus);
        }

        public BACnetLogRecordMultiple(BACnetDateTime timeStamp, BACnetLogRecordMultipleData logData)
            : base(StructSize)
        {
            this.InitLogData(timeStamp, logData);
        }

        #endregion

        #region DLL Imports

        /// <summary>
        /// Every boolean import is marshalled as a one-byte value. The callers treat false as
        /// failure and throw BACnetAccessException.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogMultiRecordLogStatus(
            IntPtr recordPtr,
            IntPtr timeStampPtr,
            IntPtr logStatusPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogMultiRecordTimeChange(
            IntPtr recordPtr,
            IntPtr timeStampPtr,
            float timeChange);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogMultiRecordLogData(
            IntPtr recordPtr,
            IntPtr timeStampPtr,
            IntPtr logDataPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetLogMultiRecordTimeStamp(
            IntPtr recordPtr,
            IntPtr timeStampPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogMultiRecordTimeStampPtr(
            IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetLogRecordMultipleType BACnetGetLogMultiRecordDataType(
            IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetLogMultiRecordLogStatus(
            IntPtr recordPtr,
            IntPtr logStatusPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogMultiRecordLogStatusPtr(
            IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetLogMultiRecordTimeChange(
            IntPtr recordPtr,
            float timeChange);

        /// <summary>
        /// The getter returns a double, but every setter and initializer passes a float. A value
        /// written and then read back therefore carries only float precision.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.R8)]
        private static extern double BACnetGetLogMultiRecordTimeChange(
            IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetLogMultiRecordLogData(
            IntPtr recordPtr,
            IntPtr logDataPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogMultiRecordLogDataPtr(
            IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCloneLogMultiRecord(
            IntPtr destRecordPtr,
            IntPtr srcRecordPtr);

        #endregion

        #region Initializers

        /// <summary>
        /// Sets the timestamp and the status payload in one native call. Only the arguments'
        /// DataPtr values are passed, so both wrappers must still be undisposed when this runs.
        /// </summary>
        public void InitLogStatus(
            BACnetDateTime timeStamp,
            BACnetBitString logStatus)
        {
            if (!BACnetInitLogMultiRecordLogStatus(
                this.DataPtr,
                timeStamp.DataPtr,
                logStatus.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitTimeChange(
            BACnetDateTime timeStamp,
            double timeChange)
        {
            // The narrowing cast happens here, for example 0.1 is sent as the nearest float rather
            // than the exact double.
            if (!BACnetInitLogMultiRecordTimeChange(
                this.DataPtr,
                timeStamp.DataPtr,
                (float)timeChange))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitLogData(
            BACnetDateTime timeStamp,
            BACnetLogRecordMultipleData logData)
        {
            if (!BACnetInitLogMultiRecordLogData(
                this.DataPtr,
                timeStamp.DataPtr,
                logData.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Converts the record to a Lannonex object according to the active payload type. Any type
        /// outside the three known payloads raises ArgumentException.
        /// </summary>
        public LannonexLogRecordMultiple ToLannonexLogRecordMultiple()
        {
            LannonexLogRecordMultiple result;

            switch (this.Type)
            {
                case BACnetLogRecordMultipleType.Status:
                    result = new LannonexLogRecordMultiple(
                        this.TimeStamp.ToLannonexDateTime(),
                        this.LogStatus.ToLannonexBitString(typeof(BACnetLogStatusBits)));
                    break;

                case BACnetLogRecordMultipleType.LogData:
                    result = new LannonexLogRecordMultiple(
                        this.TimeStamp.ToLannonexDateTime(),
                        this.LogData.ToLannonexLogRecordMultipleEntries());
                    break;

                case BACnetLogRecordMultipleType.TimeChange:
                    result = new LannonexLogRecordMultiple(
                        this.TimeStamp.ToLannonexDateTime(),
                        this.TimeChange);
                    break;

                default:
                    throw new ArgumentException("invalid BACnetLogRecordMultipleType");
            }

            return result;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Converts a record that lives in native memory without taking ownership of it. The
        /// temporary wrapper is disposed once the Lannonex copy has been built.
        /// </summary>
        public static LannonexLogRecordMultiple ToLannonexLogRecordMultiple(
            IntPtr logRecordMultiplePtr)
        {
            using (var logRecordMultiple = new BACnetLogRecordMultiple(logRecordMultiplePtr))
            {
                return logRecordMultiple.ToLannonexLogRecordMultiple();
            }
        }

        /// <summary>
        /// Copies the source record into this record's existing buffer. The cached sub-wrappers are
        /// not touched here; they pick up the new addresses the next time their properties are
        /// read.
        /// </summary>
        public void CloneFrom(IntPtr logRecordPtr)
        {
            if (!BACnetCloneLogMultiRecord(this.DataPtr, logRecordPtr))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Delegates to the pointer overload with the source's DataPtr, so the source keeps
        /// ownership of its own buffer.
        /// </summary>
        public void CloneFrom(BACnetLogRecordMultiple cloneLogRecordMultiple)
        {
            this.CloneFrom(cloneLogRecordMultiple.DataPtr);
        }

        #endregion

        #region BACnetData Overrides

        public override BACnetDataType DataType
        {
            get
            {
                return BACnetDataType.LOGGING_RECORD;
            }
        }

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Queried from native memory on every access rather than cached. After a later Init call
        /// switches the payload kind, the next read already reports the new kind.
        /// </summary>
        public BACnetLogRecordMultipleType Type
        {
            get
            {
                return BACnetGetLogMultiRecordDataType(this.DataPtr);
            }
        }

        private IntPtr TimeStampPtr
        {
            get
            {
                return BACnetGetLogMultiRecordTimeStampPtr(this.DataPtr);
            }
        }

        public BACnetDateTime TimeStamp
        {
            get
            {
                // The native sub-structure address is fetched again on each read, so a wrapper
                // created before a re-init or clone is re-pointed at the current location instead
                // of a stale one.
                if (this.timeStamp == null)
                {
                    this.timeStamp = new BACnetDateTime(this.TimeStampPtr);
                }
                else
                {
                    this.timeStamp.DataPtr = this.TimeStampPtr;
                }

                return this.timeStamp;
            }
        }

        private IntPtr LogStatusPtr
        {
            get
            {
                // Guards the payload accessor so that status bits are never read from a record
                // holding another payload kind. Through LogStatus, a mismatch surfaces as
                // InvalidCastException.
                if (this.Type != BACnetLogRecordMultipleType.Status)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogMultiRecordLogStatusPtr(this.DataPtr);
            }
        }

        public BACnetBitString LogStatus
        {
            get
            {
                if (this.logStatus == null)
                {
                    this.logStatus = new BACnetBitString(this.LogStatusPtr);
                }
                else
                {
                    this.logStatus.DataPtr = this.LogStatusPtr;
                }

                return this.logStatus;
            }
        }

        public double TimeChange
        {
            get
            {
                // Only the getter checks the payload kind. The setter below leaves any validation
                // to the native call's return value.
                if (this.Type != BACnetLogRecordMultipleType.TimeChange)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogMultiRecordTimeChange(this.DataPtr);
            }

            set
            {
                if (!BACnetSetLogMultiRecordTimeChange(this.DataPtr, (float)value))
                {
                    throw new BACnetAccessException();
                }
            }
        }

        private IntPtr LogDataPtr
        {
            get
            {
                // Same guard as LogStatusPtr, so LogData throws InvalidCastException unless the
                // record holds log data entries.
                if (this.Type != BACnetLogRecordMultipleType.LogData)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogMultiRecordLogDataPtr(this.DataPtr);
            }
        }

        public BACnetLogRecordMultipleData LogData
        {
            get
            {
                if (this.logData == null)
                {
                    // The wrapper's constructor builds its entry array from this pointer. Later
                    // reads assign DataPtr, which triggers that class's OnChangedDataPtr rebuild.
                    this.logData = new BACnetLogRecordMultipleData(this.LogDataPtr);
                }
                else
                {
                    this.logData.DataPtr = this.LogDataPtr;
                }

                return this.logData;
            }
        }
        #endregion
    }
}
