/*
 * Exposes a native log-record structure, reached through the inherited DataPtr, as a managed
 * object: reads and writes go through P/Invoke calls into bacaccess.dll, and the only managed
 * fields are reusable wrapper objects for the record's parts. A record is usually filled by a
 * constructor or Init method that stores a timestamp and one typed value in a single native call.
 * After that, Type tells which typed accessor may be read, and reading any other throws
 * InvalidCastException. Native calls report success as a nonzero byte, which most wrappers here
 * turn into BACnetAccessException when it is zero. ToLannonexLogRecord converts the record, its
 * timestamp and its optional status flags into the Lannonex data model.
 */
using System;
using System.Linq;
using BACnet.Types;
using BACnet.Access.DateTime;
using System.Runtime.InteropServices;

namespace BACnet.Access
{
    /// <summary>
    /// Every constructor except the IntPtr one passes StructSize to the base constructor. The
    /// IntPtr constructor wraps a structure that already exists at the given pointer.
    /// </summary>
    public sealed class BACnetLogRecord : BACnetData
    {
        /// <summary>
        /// Reported as DataSize and given to the base constructor by each sizing constructor, so it
        /// has to stay in step with the layout the native functions expect.
        /// </summary>
        public const int StructSize = 96;
        public override BACnetDataType DataType { get { return BACnetDataType.BACNET_DATATYPE_LOG_RECORD; } }
        public override int DataSize { get { return StructSize; } }

        /// <summary>
        /// Read from the native record on every access rather than cached, so it reflects any Init,
        /// setter or CloneFrom that ran before. The setter discards the native result byte, so
        /// unlike the other setters it never raises BACnetAccessException.
        /// </summary>
        public BACnetLogRecordType Type
        {
            get { return BACnetGetLogRecordType(DataPtr); }
            set { BACnetSetLogRecordType(DataPtr, value); }
        }

        /// <summary>
        /// Reused wrapper for the timestamp. It is created on the first get and only re-pointed on
        /// later gets.
        /// </summary>
        private BACnetDateTime timeStamp = null;
        private IntPtr TimeStampPtr { get { return BACnetGetLogRecordTimeStampPtr(DataPtr); } }
        public BACnetDateTime TimeStamp
        {
            get
            {
                // The native pointer is fetched again on every get and assigned to the cached
                // wrapper. The same object is returned each time, so a caller holding an earlier
                // result sees it re-pointed too.
                if (timeStamp == null)
                    timeStamp = new BACnetDateTime(TimeStampPtr);
                else
                    timeStamp.DataPtr = TimeStampPtr;
                return timeStamp;
            }
        }

        /// <summary>
        /// Each Init function stores the record's timestamp and value together in one call and
        /// returns a nonzero byte on success. The Init methods below throw BACnetAccessException
        /// when it returns zero.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordLogStatus(IntPtr recordPtr, IntPtr timeStampPtr, IntPtr logStatusPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordTimeChange(IntPtr recordPtr, IntPtr timeStampPtr, float timeChange);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordError(IntPtr recordPtr, IntPtr timeStampPtr, IntPtr errorPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordBoolValue(IntPtr recordPtr, IntPtr timeStampPtr, Byte boolValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordRealValue(IntPtr recordPtr, IntPtr timeStampPtr, float realValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordEnumValue(IntPtr recordPtr, IntPtr timeStampPtr, int enumValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordUnsignedValue(IntPtr recordPtr, IntPtr timeStampPtr, uint unsignedValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordSignedValue(IntPtr recordPtr, IntPtr timeStampPtr, int signedValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordBitStrValue(IntPtr recordPtr, IntPtr timeStampPtr, IntPtr bitStringValuePtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitLogRecordAnyValue(IntPtr recordPtr, IntPtr timeStampPtr, IntPtr anyValuePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordTimeStamp(IntPtr recordPtr, IntPtr timeStampPtr);

        /// <summary>
        /// The TimeStamp property re-points its cached wrapper to whatever this returns, on every
        /// get.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogRecordTimeStampPtr(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetLogRecordType BACnetGetLogRecordType(IntPtr recordPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordType(IntPtr recordPtr, BACnetLogRecordType type);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordLogStatus(IntPtr recordPtr, IntPtr logStatusPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogRecordLogStatusPtr(IntPtr recordPtr);

        /// <summary>
        /// Real-valued setters take a float while the getters return a double marshalled as R8, so
        /// stored values pass through single precision. For example, writing 0.1 reads back as
        /// 0.100000001490116.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordTimeChange(IntPtr recordPtr, float timeChange);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.R8)]
        private static extern double BACnetGetLogRecordTimeChange(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordError(IntPtr recordPtr, IntPtr errorPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogRecordErrorPtr(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordBoolValue(IntPtr recordPtr, Byte boolValue);
        /// <summary>
        /// Returns a raw byte; BoolValue treats any nonzero byte as true.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetGetLogRecordBoolValue(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordRealValue(IntPtr recordPtr, float realValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.R8)]
        private static extern double BACnetGetLogRecordRealValue(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordEnumValue(IntPtr recordPtr, int enumValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetLogRecordEnumValue(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordUnsignedValue(IntPtr recordPtr, uint unsignedValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetLogRecordUnsignedValue(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordSignedValue(IntPtr recordPtr, int signedValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetLogRecordSignedValue(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordBitStrValue(IntPtr recordPtr, IntPtr bitStringValuePtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogRecordBitStrValuePtr(IntPtr recordPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordAnyValue(IntPtr recordPtr, IntPtr anyValuePtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogRecordAnyValuePtr(IntPtr recordPtr);

        /// <summary>
        /// Status flags are an optional part of a record. Their presence is queried separately, and
        /// the pointer getter is only reached after HasStatusFlags reports them present.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetLogRecordStatusFlags(IntPtr recordPtr, IntPtr statusFlagsPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetRemoveLogRecordStatusFlags(IntPtr recordPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetLogRecordStatusFlagsArePresent(IntPtr recordPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogRecordStatusFlagsPtr(IntPtr recordPtr);

        /// <summary>
        /// Copies the source record into the destination natively. The copy constructor and both
        /// CloneFrom overloads end in this call.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetCloneLogRecord(IntPtr destRecordPtr, IntPtr srcRecordPtr);

        /// <summary>
        /// Sizes the record through the base constructor without storing a timestamp or value; an
        /// Init method or CloneFrom fills it.
        /// </summary>
        public BACnetLogRecord() : base(BACnetLogRecord.StructSize) {}

        #region Constructors

        /// <summary>
        /// Wraps an existing native record instead of sizing a new one, so every accessor reads and
        /// writes the structure at logRecordPtr directly.
        /// </summary>
        public BACnetLogRecord(IntPtr logRecordPtr)
            : base(logRecordPtr) { }

        /// <summary>
        /// Sizes a new record and has the native clone copy the source into it. A null source
        /// throws NullReferenceException when its DataPtr is read.
        /// </summary>
        public BACnetLogRecord(BACnetLogRecord cloneLogRecord)
            : base(BACnetLogRecord.StructSize)
        {
            CloneFrom(cloneLogRecord);
        }

        /// <summary>
        /// Time-change and real-value records both hold a float, so the type argument picks which
        /// one the double becomes. Only TimeChange and RealValue are accepted; any other type
        /// throws ArgumentOutOfRangeException before any native call. For example, (ts, 2.5,
        /// RealValue) goes to InitRealValue.
        /// </summary>
        public BACnetLogRecord(BACnetDateTime timeStamp, double doubleValue, BACnetLogRecordType type)
            : base(BACnetLogRecord.StructSize)
        {
            if (type == BACnetLogRecordType.TimeChange)
                InitTimeChange(timeStamp, doubleValue);
            else if (type == BACnetLogRecordType.RealValue)
                InitRealValue(timeStamp, doubleValue);
            else
                throw new ArgumentOutOfRangeException();
        }

        public BACnetLogRecord(BACnetDateTime timeStamp, BACnetErrorType error)
            : base(BACnetLogRecord.StructSize)
        {
            InitError(timeStamp, error);
        }

        public BACnetLogRecord(BACnetDateTime timeStamp, bool boolValue)
            : base(BACnetLogRecord.StructSize)
        {
            InitBoolValue(timeStamp, boolValue);
        }

        /// <summary>
        /// The int is stored as a signed or an enumerated value according to type. Any other type,
        /// UnsignedValue included, throws ArgumentOutOfRangeException, so unsigned records need the
        /// uint constructor.
        /// </summary>
        public BACnetLogRecord(BACnetDateTime timeStamp, int intValue, BACnetLogRecordType type)
            : base(BACnetLogRecord.StructSize)
        {
            if (type == BACnetLogRecordType.SignedValue)
                InitSignedValue(timeStamp, intValue);
            else if (type == BACnetLogRecordType.EnumValue)
                InitEnumValue(timeStamp, intValue);
            else
                throw new ArgumentOutOfRangeException();
        }

        public BACnetLogRecord(BACnetDateTime timeStamp, uint unsignedValue)
            : base(BACnetLogRecord.StructSize)
        {
            InitUnsignedValue(timeStamp, unsignedValue);
        }

        /// <summary>
        /// One bit-string wrapper serves two record kinds. With BitStringValue it becomes the
        /// logged value; with Status it becomes the log-status bits.
        /// </summary>
        public BACnetLogRecord(BACnetDateTime timeStamp, BACnetBitString bitStringValue, BACnetLogRecordType type)
            : base(BACnetLogRecord.StructSize)
        {
            if (type == BACnetLogRecordType.BitStringValue)
                InitBitStrValue(timeStamp, bitStringValue);
            else if (type == BACnetLogRecordType.Status)
                InitLogStatus(timeStamp, bitStringValue);
            else
                throw new ArgumentOutOfRangeException();
        }

        public BACnetLogRecord(BACnetDateTime timeStamp, BACnetPropContents anyValue)
            : base(BACnetLogRecord.StructSize)
        {
            InitAnyValue(timeStamp, anyValue);
        }

        #endregion

        #region Init Methods

        /// <summary>
        /// Every Init method reads timeStamp.DataPtr and the value's DataPtr before the native
        /// call. A null argument therefore throws NullReferenceException rather than
        /// BACnetAccessException.
        /// </summary>
        public void InitLogStatus(BACnetDateTime timeStamp, BACnetBitString logStatus)
        {
            if (BACnetInitLogRecordLogStatus(DataPtr, timeStamp.DataPtr, logStatus.DataPtr) == 0)
                throw new BACnetAccessException();
        }
        public void InitTimeChange(BACnetDateTime timeStamp, double timeChange)
        {
            // The double is narrowed to float here, so precision beyond single precision is lost
            // before the native call.
            if (BACnetInitLogRecordTimeChange(DataPtr, timeStamp.DataPtr, (float)timeChange) == 0)
                throw new BACnetAccessException();
        }
        public void InitError(BACnetDateTime timeStamp, BACnetErrorType error)
        {
            if (BACnetInitLogRecordError(DataPtr, timeStamp.DataPtr, error.DataPtr) == 0)
                throw new BACnetAccessException();
        }
        public void InitBoolValue(BACnetDateTime timeStamp, bool boolValue)
        {
            // Normalised to exactly 0 or 1 for the native byte parameter.
            Byte nboolValue = (boolValue == true) ? (Byte)1 : (Byte)0;
            if (BACnetInitLogRecordBoolValue(DataPtr, timeStamp.DataPtr, nboolValue) == 0)
                throw new BACnetAccessException();
        }
        public void InitRealValue(BACnetDateTime timeStamp, double realValue)
        {
            // Same narrowing to float as InitTimeChange. A value beyond float range, such as 1e40,
            // becomes positive infinity under the C# conversion rules.
            if (BACnetInitLogRecordRealValue(DataPtr, timeStamp.DataPtr, (float)realValue) == 0)
                throw new BACnetAccessException();
        }
        public void InitEnumValue(BACnetDateTime timeStamp, int enumValue)
        {
            if (BACnetInitLogRecordEnumValue(DataPtr, timeStamp.DataPtr, enumValue) == 0)
                throw new BACnetAccessException();
        }
        public void InitUnsignedValue(BACnetDateTime timeStamp, uint unsignedValue)
        {
            if (BACnetInitLogRecordUnsignedValue(DataPtr, timeStamp.DataPtr, unsignedValue) == 0)
                throw new BACnetAccessException();
        }
        public void InitSignedValue(BACnetDateTime timeStamp, int signedValue)
        {
            if (BACnetInitLogRecordSignedValue(DataPtr, timeStamp.DataPtr, signedValue) == 0)
                throw new BACnetAccessException();
        }
        public void InitBitStrValue(BACnetDateTime timeStamp, BACnetBitString bitStringValue)
        {
            if (BACnetInitLogRecordBitStrValue(DataPtr, timeStamp.DataPtr, bitStringValue.DataPtr) == 0)
                throw new BACnetAccessException();
        }
        public void InitAnyValue(BACnetDateTime timeStamp, BACnetPropContents anyValue)
        {
            if (BACnetInitLogRecordAnyValue(DataPtr, timeStamp.DataPtr, anyValue.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        #endregion

        #region Value accessors

        /// <summary>
        /// Guards every use of the log-status pointer. On a record of any other type it throws
        /// InvalidCastException instead of calling the native getter.
        /// </summary>
        private IntPtr LogStatusPtr
        {
            get 
            {
                if (Type != BACnetLogRecordType.Status)
                    throw new InvalidCastException();
                return BACnetGetLogRecordLogStatusPtr(DataPtr); 
            }
        }

        private BACnetBitString logStatus = null;
        /// <summary>
        /// Follows the same reuse pattern as TimeStamp, but the pointer comes through LogStatusPtr,
        /// so the type check runs on every get. A failed check throws before the assignment and
        /// leaves the cached wrapper on its previous pointer.
        /// </summary>
        public BACnetBitString LogStatus
        {
            get 
            {
                if (logStatus == null)
                    logStatus = new BACnetBitString(LogStatusPtr);
                else
                    logStatus.DataPtr = LogStatusPtr;
                return logStatus; 
            }
        }

        /// <summary>
        /// Public, unlike the other value pointers, and it throws InvalidCastException unless Type
        /// is Failure.
        /// </summary>
        public IntPtr ErrorPtr
        {
            get
            {
                if (Type != BACnetLogRecordType.Failure)
                    throw new InvalidCastException();
                return BACnetGetLogRecordErrorPtr(DataPtr);
            }
        }

        private BACnetErrorType error = null;
        /// <summary>
        /// Cached error wrapper, re-pointed through the Failure-checked ErrorPtr on each get. On a
        /// non-failure record the get throws and the cache is left unchanged.
        /// </summary>
        public BACnetErrorType ErrorType
        {
            get
            {
                if (error == null)
                    error = new BACnetErrorType(ErrorPtr);
                else
                    error.DataPtr = ErrorPtr;
                return error;
            }
        }

        /// <summary>
        /// Only a BitStringValue record passes this guard. A Status record, which also holds a bit
        /// string, is read through LogStatus instead.
        /// </summary>
        private IntPtr BitStrValuePtr
        {
            get
            {
                if (Type != BACnetLogRecordType.BitStringValue)
                    throw new InvalidCastException();
                return BACnetGetLogRecordBitStrValuePtr(DataPtr);
            }
        }

        private BACnetBitString bitStringValue = null;
        public BACnetBitString BitStringValue
        {
            get
            {
                if (bitStringValue == null)
                    bitStringValue = new BACnetBitString(BitStrValuePtr);
                else
                    bitStringValue.DataPtr = BitStrValuePtr;
                return bitStringValue;
            }
        }

        private IntPtr AnyValuePtr
        {
            get
            {
                if (Type != BACnetLogRecordType.AnyValue)
                    throw new InvalidCastException();
                return BACnetGetLogRecordAnyValuePtr(DataPtr);
            }
        }

        private BACnetPropContents anyValue = null;
        /// <summary>
        /// Wrapper for the any-value contents, re-pointed through the AnyValue-checked pointer on
        /// each get.
        /// </summary>
        public BACnetPropContents AnyValue
        {
            get
            {
                if (anyValue == null)
                    anyValue = new BACnetPropContents(AnyValuePtr);
                else
                    anyValue.DataPtr = AnyValuePtr;
                return anyValue;
            }
        }

        /// <summary>
        /// The getter checks Type, but the setter does not: it narrows to float and calls the
        /// native setter whatever the current type. It throws BACnetAccessException only when that
        /// call returns zero.
        /// </summary>
        public double TimeChange
        {
            get
            {
                if (Type != BACnetLogRecordType.TimeChange)
                    throw new InvalidCastException();
                return BACnetGetLogRecordTimeChange(DataPtr);
            }
            set
            {
                if(BACnetSetLogRecordTimeChange(DataPtr, (float)value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Reads map any nonzero native byte to true; writes send 1 for true and 0 for false.
        /// </summary>
        public bool BoolValue
        {
            get
            {
                if (Type != BACnetLogRecordType.BoolValue)
                    throw new InvalidCastException();
                return (BACnetGetLogRecordBoolValue(DataPtr) == 0) ? false : true;
            }
            set
            {
                if (BACnetSetLogRecordBoolValue(DataPtr, (Byte)((value == false) ? 0 : 1)) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// The getter is checked against RealValue. The setter narrows to float, as in
        /// InitRealValue, and checks only the native result.
        /// </summary>
        public double RealValue
        {
            get
            {
                if (Type != BACnetLogRecordType.RealValue)
                    throw new InvalidCastException();
                return BACnetGetLogRecordRealValue(DataPtr);
            }
            set
            {
                if (BACnetSetLogRecordRealValue(DataPtr, (float)value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// The getter is checked against EnumValue. The int passes unchanged to the native setter
        /// in both directions.
        /// </summary>
        public int EnumValue
        {
            get
            {
                if (Type != BACnetLogRecordType.EnumValue)
                    throw new InvalidCastException();
                return BACnetGetLogRecordEnumValue(DataPtr);
            }
            set
            {
                if (BACnetSetLogRecordEnumValue(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// The getter is checked against UnsignedValue. The uint crosses the native boundary
        /// without conversion.
        /// </summary>
        public uint UnsignedValue
        {
            get
            {
                if (Type != BACnetLogRecordType.UnsignedValue)
                    throw new InvalidCastException();
                return BACnetGetLogRecordUnsignedValue(DataPtr);
            }
            set
            {
                if (BACnetSetLogRecordUnsignedValue(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// The getter is checked against SignedValue. The setter, like the other value setters,
        /// does no Type check of its own.
        /// </summary>
        public int SignedValue
        {
            get
            {
                if (Type != BACnetLogRecordType.SignedValue)
                    throw new InvalidCastException();
                return BACnetGetLogRecordSignedValue(DataPtr);
            }
            set
            {
                if (BACnetSetLogRecordSignedValue(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        #endregion

        #region Lannonex

        /// <summary>
        /// Dispatches on Type and reads through the matching typed accessor, so each case passes
        /// that accessor's type guard. Each accessor fetches Type from the native record again. A
        /// type with no case falls out of the switch and throws NotImplementedException carrying
        /// the type name.
        /// </summary>
        private Lannonex.Data.LannonexType getLannonexLogValue()
        {
            switch (Type)
            {
                case BACnetLogRecordType.AnyValue:
                    Lannonex.Data.LannonexType anyValue;
                    // An any-value that cannot be converted becomes LannonexNull instead of throwing,
                    // so conversion of a whole log buffer is not aborted by one odd entry.
                    if (AnyValue.TryGetLannonexValue(BACnetPropertyID.PROP_LOG_BUFFER, -1, out anyValue))
                        return anyValue;
                    else
                        return new Lannonex.Data.LannonexNull();

                // Plain bit-string values convert without a bit-type argument. The Status case
                // below passes BACnetLogStatusBits so its bits are typed as log-status bits.
                case BACnetLogRecordType.BitStringValue: 
                    return BitStringValue.ToLannonexBitString();

                case BACnetLogRecordType.BoolValue: 
                    return new Lannonex.Data.LannonexBoolean(BoolValue);

                case BACnetLogRecordType.EnumValue:
                    return new Lannonex.Data.LannonexEnumerated(EnumValue);

                // Failure records hold an error structure, converted through ErrorType and wrapped
                // as a LannonexError.
                case BACnetLogRecordType.Failure: 
                    return new Lannonex.Data.LannonexError(ErrorType.ToLannonexErrorType());

                // A null entry has no value to read, so no accessor is called and no type guard is
                // involved.
                case BACnetLogRecordType.NullValue: 
                    return new Lannonex.Data.LannonexNull();

                case BACnetLogRecordType.RealValue: 
                    return new Lannonex.Data.LannonexReal(RealValue);

                case BACnetLogRecordType.SignedValue: 
                    return new Lannonex.Data.LannonexInteger(SignedValue);

                case BACnetLogRecordType.Status:
                    return LogStatus.ToLannonexBitString(typeof(BACnetLogStatusBits));

                case BACnetLogRecordType.TimeChange:
                    // A time-change entry is exposed as a real number in the data model, the same
                    // as a real value. The record type passed to LannonexLogDatum keeps the two
                    // distinguishable.
                    return new Lannonex.Data.LannonexReal(TimeChange);

                case BACnetLogRecordType.UnsignedValue:
                    return new Lannonex.Data.LannonexUnsigned(UnsignedValue);
            }

            throw new NotImplementedException(Type.ToString());
        }

        /// <summary>
        /// Combines the converted timestamp, the converted value and the native record type into
        /// one LannonexLogRecord. Keeping the type lets TimeChange and RealValue, which both
        /// convert to LannonexReal, stay distinct.
        /// </summary>
        public Lannonex.Data.LannonexLogRecord ToLannonexLogRecord()
        {
            Lannonex.Data.LannonexLogRecord result = new Lannonex.Data.LannonexLogRecord(TimeStamp.ToLannonexDateTime(), new Lannonex.Data.LannonexLogDatum(getLannonexLogValue(), Type));

            // Checked first because StatusFlagsPtr throws InvalidOperationException when no flags
            // are present. For a record without flags, StatusFlags on the result is not assigned
            // here.
            if (HasStatusFlags)
            {
                result.StatusFlags = StatusFlags.ToLannonexBitString();
                // Tags the converted bits with the status-flags bit enumeration, the counterpart
                // of the log-status tagging in getLannonexLogValue.
                result.StatusFlags.BitStringType = typeof(BACnetStatusFlagsBits);
            }

            return result;
        }

        /// <summary>
        /// Converts a record held elsewhere without keeping a wrapper: the pointer is wrapped in a
        /// temporary that is disposed once the conversion returns.
        /// </summary>
        public static Lannonex.Data.LannonexLogRecord ToLannonexLogRecord(IntPtr logRecordPtr)
        {
            using (BACnetLogRecord tmp = new BACnetLogRecord(logRecordPtr))
                return tmp.ToLannonexLogRecord();
        }

        #endregion

        #region StatusFlags

        /// <summary>
        /// Asks the native record each time; presence is not cached, so it follows SetStatusFlags
        /// and RemoveStatusFlags immediately.
        /// </summary>
        public bool HasStatusFlags
        { get { return BACnetLogRecordStatusFlagsArePresent(DataPtr) != 0; } }

        /// <summary>
        /// After a successful removal, HasStatusFlags decides whether StatusFlags can still be
        /// read, and ToLannonexLogRecord skips the flags when it reports none.
        /// </summary>
        public void RemoveStatusFlags()
        {
            if (BACnetRemoveLogRecordStatusFlags(DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Reads statusFlags.DataPtr before the native call, so a null argument throws
        /// NullReferenceException. A zero result throws BACnetAccessException.
        /// </summary>
        public void SetStatusFlags(BACnetBitString statusFlags)
        {
            if (BACnetSetLogRecordStatusFlags(DataPtr, statusFlags.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Unlike the value pointers, the guard here is presence rather than Type, and failing it
        /// throws InvalidOperationException.
        /// </summary>
        private IntPtr StatusFlagsPtr
        {
            get
            {
                if (!HasStatusFlags)
                    throw new InvalidOperationException();
                return BACnetGetLogRecordStatusFlagsPtr(DataPtr);
            }
        }

        private BACnetBitString statusFlags = null;
        /// <summary>
        /// Same reuse pattern as TimeStamp. If the flags have been removed, a get throws and the
        /// cached wrapper keeps its previous pointer.
        /// </summary>
        public BACnetBitString StatusFlags
        {
            get
            {
                if (statusFlags == null)
                    statusFlags = new BACnetBitString(StatusFlagsPtr);
                else
                    statusFlags.DataPtr = StatusFlagsPtr;
                return statusFlags;
            }
        }

        #endregion

        /// <summary>
        /// Clone from another native data structure
        /// </summary>
        /// <param name="logRecordPtr">Pointer to the native element to clone</param>
        public void CloneFrom(IntPtr logRecordPtr)
        { if (BACnetCloneLogRecord(DataPtr, logRecordPtr) == 0) throw new BACnetAccessException(); }

        /// <summary>
        /// Clone from another managed data structure
        /// </summary>
        /// <param name="logRecord">The managed element to clone</param>
        public void CloneFrom(BACnetLogRecord logRecord)
        { CloneFrom(logRecord.DataPtr); }
    }
}
