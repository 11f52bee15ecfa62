/*
 * Wraps one native log data item as a tagged union. One of the Init methods writes a typed value
 * into the item, and Type reads the native tag back on every access. Each typed accessor checks
 * that tag before calling its native getter and throws InvalidCastException on a mismatch. The
 * error, bit string and any-value payloads are exposed through wrapper fields that are built on
 * first read and re-pointed at the native address on later reads. ToLannonexLogRecordMultipleEntry
 * switches on the tag to build a Lannonex value paired with that tag. Native failures from the
 * Init and clone calls surface as BACnetAccessException.
 */
using Lannonex.Data;
namespace BACnet.Access
{
    using System;
    using System.Runtime.InteropServices;

    using BACnet.Types;

    /// <summary>
    /// Wraps one logged value in the native list. It is a tagged union whose Type selects which
    /// typed accessor may be read; every other accessor throws InvalidCastException.
    /// </summary>
    public sealed class BACnetLogRecordMultipleEntry : BACnetData
    {
        /// <summary>
        /// Native item size in bytes; it must match the native layout because owned buffers are
        /// allocated with it.
        /// </summary>
        public const int StructSize = 28;

        /// <summary>
        /// Lazily created wrappers for the three sub-object payloads. Each is null until its
        /// accessor is first read, and later reads only swap its DataPtr, so callers holding the
        /// same instance see the item's current contents.
        /// </summary>
        private BACnetErrorType error;
        private BACnetBitString bitStringValue;
        private BACnetPropContents anyValue;

        #region Constructors

        /// <summary>
        /// Passes StructSize to the base constructor so a buffer of the native item size backs this
        /// wrapper; nothing is initialized until an Init or CloneFrom call.
        /// </summary>
        public BACnetLogRecordMultipleEntry()
            : base(StructSize)
        {
        }

        /// <summary>
        /// Non-owning view of an existing native item; disposing it leaves the item in place.
        /// </summary>
        public BACnetLogRecordMultipleEntry(IntPtr logRecordMultipleEntryPtr)
            : base(logRecordMultipleEntryPtr, Flags.Nothing)
        {
        }

        /// <summary>
        /// Allocates a StructSize buffer and then deep-copies the source item into it through the
        /// native clone call. If cloning fails, the constructor throws BACnetAccessException and no
        /// wrapper is returned.
        /// </summary>
        public BACnetLogRecordMultipleEntry(BACnetLogRecordMultipleEntry cloneLogRecordMultipleEntry)
            : base(StructSize)
        {
            this.CloneFrom(cloneLogRecordMultipleEntry);
        }

        #endregion

        #region DLL Imports

        /// <summary>
        /// Each Init import returns a one-byte native boolean marshalled through I1. A false result
        /// means the native call failed, and the matching Init method turns it into
        /// BACnetAccessException.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogDataItemBool(
            IntPtr logDataItemPtr,
            byte boolValue);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogDataItemReal(
            IntPtr logDataItemPtr,
            float realValue);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogDataItemEnum(
            IntPtr logDataItemPtr,
            int enumValue);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogDataItemUnsigned(
            IntPtr logDataItemPtr,
            uint unsignedValue);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogDataItemInteger(
            IntPtr logDataItemPtr,
            int signedValue);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogDataItemBitString(
            IntPtr logDataItemPtr,
            IntPtr bitStringValuePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogDataItemError(
            IntPtr logDataItemPtr,
            IntPtr errorPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogDataItemAnyValue(
            IntPtr logDataItemPtr,
            IntPtr anyValuePtr);

        /// <summary>
        /// Returns the native tag directly as the managed enum, so any tag value without a named
        /// member still arrives and falls to the default branch of getLannonexLogValue.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetLogRecordMultipleDataType BACnetGetLogDataItemType(
            IntPtr logDataItemPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetGetLogDataItemBool(
            IntPtr logDataItemPtr);

        /// <summary>
        /// The native getter returns a double even though the Init call stores a float, so
        /// RealValue widens a single-precision value.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.R8)]
        private static extern double BACnetGetLogDataItemReal(
            IntPtr logDataItemPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetLogDataItemEnum(
            IntPtr logDataItemPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetLogDataItemUnsigned(
            IntPtr logDataItemPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetLogDataItemInteger(
            IntPtr logDataItemPtr);

        /// <summary>
        /// These pointer getters return addresses inside the native item. The managed accessors
        /// call them only after the tag check, so they never read a union member that is not
        /// active.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogDataItemBitStringPtr(
            IntPtr logDataItemPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogDataItemErrorPtr(
            IntPtr logDataItemPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogDataItemAnyValuePtr(
            IntPtr logDataItemPtr);

        /// <summary>
        /// Copies the whole item, including its payload, from the source address into the
        /// destination buffer; both pointers must refer to valid native items.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCloneLogDataItem(
            IntPtr destLogDataItemPtr,
            IntPtr srcLogDataItemPtr);

        #endregion

        #region Initializers

        /// <summary>
        /// Only the error wrapper's native address is passed; the error object must stay valid for
        /// the duration of this call.
        /// </summary>
        public void InitError(BACnetErrorType error)
        {
            if (!BACnetInitLogDataItemError(
                this.DataPtr,
                error.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitBoolValue(bool boolValue)
        {
            // Native code takes a single byte, so true is sent as 1 and false as 0.
            Byte boolValue_Byte = boolValue ? (Byte)1 : (Byte)0;
            if (!BACnetInitLogDataItemBool(
                this.DataPtr,
                boolValue_Byte))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Narrowed to float for the native call, so a value such as 1e40 becomes infinity and fine
        /// fractions are rounded.
        /// </summary>
        public void InitRealValue(double realValue)
        {
            if (!BACnetInitLogDataItemReal(
                this.DataPtr,
                (float)realValue))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// The enumeration value is passed as a raw int, and EnumValue returns it the same way
        /// without mapping it to any managed enum.
        /// </summary>
        public void InitEnumValue(int enumValue)
        {
            if (!BACnetInitLogDataItemEnum(
                this.DataPtr,
                enumValue))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// The whole 32-bit unsigned range passes through unchanged, from 0 to 4294967295.
        /// </summary>
        public void InitUnsignedValue(uint unsignedValue)
        {
            if (!BACnetInitLogDataItemUnsigned(
                this.DataPtr,
                unsignedValue))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Stored through the native Integer initializer; SignedValue reads it back through the
        /// matching Integer getter.
        /// </summary>
        public void InitSignedValue(int signedValue)
        {
            if (!BACnetInitLogDataItemInteger(
                this.DataPtr,
                signedValue))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Passes the bit string's native address. Reading it back later through BitStringValue
        /// goes through a separate wrapper that points into this item.
        /// </summary>
        public void InitBitStrValue(BACnetBitString bitStringValue)
        {
            if (!BACnetInitLogDataItemBitString(
                this.DataPtr,
                bitStringValue.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitAnyValue(BACnetPropContents anyValue)
        {
            if (!BACnetInitLogDataItemAnyValue(
                this.DataPtr,
                anyValue.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Converts a native item without taking ownership; the temporary wrapper is disposed after
        /// the Lannonex copy is made.
        /// </summary>
        public static LannonexLogRecordMultipleEntry ToLannonexLogRecordMultipleEntry(
            IntPtr logRecordMultipleEntryPtr)
        {
            // The temporary wrapper does not own the item, so disposing it at the end of the using
            // block leaves the native memory at the pointer untouched.
            using (var logRecordMultipleEntry = new BACnetLogRecordMultipleEntry(logRecordMultipleEntryPtr))
            {
                return logRecordMultipleEntry.ToLannonexLogRecordMultipleEntry();
            }
        }

        #endregion

        /// <summary>
        /// Maps the active union member to its Lannonex type. Any unlisted type raises
        /// NotImplementedException.
        /// </summary>
        private LannonexType getLannonexLogValue()
        {
            // Each case calls an accessor that reads Type again and checks it. For example, a
            // RealValue tag reaches RealValue, whose own check passes, and yields a LannonexReal.
            switch (this.Type)
            {
                case BACnetLogRecordMultipleDataType.AnyValue:
                    LannonexType result;

                    // An any-value entry is read as a present value with index -1. If that
                    // conversion fails, LannonexNull is used instead of throwing, so an unreadable
                    // value still yields an entry.
                    if (!this.AnyValue.TryGetLannonexValue(BACnetPropertyID.PRESENT_VALUE,
                        -1,
                        out result))
                    {
                        result = new LannonexNull();
                    }

                    return result;

                // Converted without a bit-names type, unlike the record's log status, which passes
                // one.
                case BACnetLogRecordMultipleDataType.BitStringValue:
                    return this.BitStringValue.ToLannonexBitString();

                case BACnetLogRecordMultipleDataType.BoolValue:
                    return new LannonexBoolean(this.BoolValue);

                case BACnetLogRecordMultipleDataType.EnumValue:
                    return new LannonexEnumerated(this.EnumValue);

                // A Failure entry carries no logged value; its error payload is converted so
                // consumers receive an error object instead.
                case BACnetLogRecordMultipleDataType.Failure:
                    return new LannonexError(this.ErrorType.ToLannonexErrorType());

                // NullValue has no payload, so no native getter is called for it.
                case BACnetLogRecordMultipleDataType.NullValue:
                    return new LannonexNull();

                case BACnetLogRecordMultipleDataType.RealValue:
                    return new LannonexReal(this.RealValue);

                case BACnetLogRecordMultipleDataType.SignedValue:
                    return new LannonexInteger(this.SignedValue);

                case BACnetLogRecordMultipleDataType.UnsignedValue:
                    return new LannonexUnsigned(this.UnsignedValue);

                default:
                    // Any tag not listed above, including a tag value with no named enum member,
                    // throws here, and its text goes into the message.
                    throw new NotImplementedException(this.Type.ToString());
            }
        }

        /// <summary>
        /// Two native tag reads happen here, one inside getLannonexLogValue and one for the second
        /// argument; both see the same tag unless the item changes between them.
        /// </summary>
        public LannonexLogRecordMultipleEntry ToLannonexLogRecordMultipleEntry()
        {
            // The native type is kept next to the value so consumers can tell an error or null
            // entry from a logged value.
            return new LannonexLogRecordMultipleEntry(this.getLannonexLogValue(), this.Type);
        }

        #region Public Methods

        /// <summary>
        /// Overwrites this item's buffer with the source's contents. Cached sub-object wrappers are
        /// not touched here but are re-pointed the next time their accessor is read.
        /// </summary>
        public void CloneFrom(BACnetLogRecordMultipleEntry srcLogRecordMultipleEntry)
        {
            if (!BACnetCloneLogDataItem(this.DataPtr, srcLogRecordMultipleEntry.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reports the same fixed native item size that the allocating constructors passed to the
        /// base constructor.
        /// </summary>
        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        /// <summary>
        /// Read from native memory on every access, so accessor checks always use the current tag.
        /// </summary>
        public BACnetLogRecordMultipleDataType Type
        {
            get
            {
                return BACnetGetLogDataItemType(this.DataPtr);
            }
        }

        /// <summary>
        /// Public, unlike the other payload pointer properties, and it performs the same tag check
        /// before fetching the address, throwing InvalidCastException unless Type is Failure.
        /// </summary>
        public IntPtr ErrorPtr
        {
            get
            {
                if (this.Type != BACnetLogRecordMultipleDataType.Failure)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogDataItemErrorPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Cached wrapper, re-pointed on each read like the other sub-object accessors; throws
        /// InvalidCastException unless Type is ERROR.
        /// </summary>
        public BACnetErrorType ErrorType
        {
            get
            {
                // The first read builds the wrapper from ErrorPtr, so the tag check runs before
                // any wrapper exists and a mismatched tag leaves the field null.
                if (this.error == null)
                {
                    this.error = new BACnetErrorType(this.ErrorPtr);
                }
                else
                {
                    // Re-pointing instead of caching the address keeps the wrapper valid after the
                    // item is re-initialized.
                    this.error.DataPtr = this.ErrorPtr;
                }

                return this.error;
            }
        }

        /// <summary>
        /// Guards the bit string address with the tag so BitStringValue can never wrap memory that
        /// belongs to another union member.
        /// </summary>
        private IntPtr BitStrValuePtr
        {
            get
            {
                if (this.Type != BACnetLogRecordMultipleDataType.BitStringValue)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogDataItemBitStringPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Cached wrapper, re-pointed on each read; throws InvalidCastException unless Type is
        /// BITSTRING.
        /// </summary>
        public BACnetBitString BitStringValue
        {
            get
            {
                // Same lazy pattern as ErrorType: the wrapper is created once, and on later reads
                // BitStrValuePtr rechecks the tag before re-pointing it.
                if (this.bitStringValue == null)
                {
                    this.bitStringValue = new BACnetBitString(this.BitStrValuePtr);
                }
                else
                {
                    this.bitStringValue.DataPtr = this.BitStrValuePtr;
                }

                return this.bitStringValue;
            }
        }

        /// <summary>
        /// Tag-checked address of the embedded property contents, which getLannonexLogValue reads
        /// for AnyValue entries.
        /// </summary>
        private IntPtr AnyValuePtr
        {
            get
            {
                if (this.Type != BACnetLogRecordMultipleDataType.AnyValue)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogDataItemAnyValuePtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Cached wrapper, re-pointed on each read; throws InvalidCastException unless Type is
        /// ANY_VALUE.
        /// </summary>
        public BACnetPropContents AnyValue
        {
            get
            {
                // Created on first read and re-pointed afterward, so the instance returned here is
                // shared across calls on the same entry.
                if (this.anyValue == null)
                {
                    this.anyValue = new BACnetPropContents(this.AnyValuePtr);
                }
                else
                {
                    this.anyValue.DataPtr = this.AnyValuePtr;
                }

                return this.anyValue;
            }
        }

        /// <summary>
        /// The native getter returns one byte marshalled through I1, and .NET treats any nonzero
        /// byte as true.
        /// </summary>
        public bool BoolValue
        {
            get
            {
                if (this.Type != BACnetLogRecordMultipleDataType.BoolValue)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogDataItemBool(this.DataPtr);
            }
        }

        /// <summary>
        /// The native getter returns a double, but the stored value was written as a float, so it
        /// carries only single precision.
        /// </summary>
        public double RealValue
        {
            get
            {
                if (this.Type != BACnetLogRecordMultipleDataType.RealValue)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogDataItemReal(this.DataPtr);
            }
        }

        /// <summary>
        /// Throws InvalidCastException unless Type is EnumValue; otherwise it returns the stored
        /// int unchanged.
        /// </summary>
        public int EnumValue
        {
            get
            {
                if (this.Type != BACnetLogRecordMultipleDataType.EnumValue)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogDataItemEnum(this.DataPtr);
            }
        }

        /// <summary>
        /// Throws InvalidCastException unless Type is UnsignedValue; otherwise it returns the full
        /// unsigned 32-bit value.
        /// </summary>
        public uint UnsignedValue
        {
            get
            {
                if (this.Type != BACnetLogRecordMultipleDataType.UnsignedValue)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogDataItemUnsigned(this.DataPtr);
            }
        }

        /// <summary>
        /// Throws InvalidCastException unless Type is SignedValue; otherwise it reads through the
        /// native Integer getter.
        /// </summary>
        public int SignedValue
        {
            get
            {
                if (this.Type != BACnetLogRecordMultipleDataType.SignedValue)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetLogDataItemInteger(this.DataPtr);
            }
        }

        #endregion
    }
}
