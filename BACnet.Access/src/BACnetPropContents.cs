/*
 * Wraps a native BACnet property-contents structure that lives in unmanaged memory and is reached
 * through DataPtr, and works on it only through P/Invoke calls into bacaccess.dll. The
 * constructors either wrap an existing structure or set up a new one. A new one gets a value
 * buffer, allocated with AllocHGlobal when the caller passes a zero pointer, and is then set to a
 * single variable, an array or a raw buffer. Typed properties read and write scalar values, and
 * the getters check the stored data type first. TryGetLannonexValue reads the type, the element
 * count and the buffer pointer, and builds Lannonex objects from them, often through short-lived
 * BACnetArray wrappers. Dispose frees an owned buffer before the base class releases the
 * structure.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using BACnet.Types;
using BACnet.Access.DateTime;
using BACnet.Access.Schedule;
using BACnet.Access.Event;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using Lannonex.Data.ServiceInfo;
using BACnet.Access.ServiceInfo;

namespace BACnet.Access
{
    /// <summary>
    /// Managed handle for one native contents structure: a data type, an element count and a
    /// pointer to a value buffer. The structure itself is addressed by DataPtr, and the value lives
    /// in the buffer returned by BufferPtr.
    /// </summary>
    public class BACnetPropContents : BACnetData
    {
        /// <summary>
        /// Size in bytes of the native contents structure. It is passed to the base constructor,
        /// reported by DataSize, and used as the offset of the inline buffer in the size-based
        /// constructor.
        /// </summary>
        public const int StructSize = 24;

        /// <summary>
        /// Set only by the constructor that takes a BACnetData. Holding it here ties that object's
        /// lifetime to this one, because Dispose(true) disposes it as well.
        /// </summary>
        private BACnetData data;

        /// <summary>
        /// Starts with a zero buffer pointer, size zero and a null value. SetBuffer runs first, so
        /// the structure points at no buffer before SetNull marks it null. CreateClone relies on
        /// this empty starting state.
        /// </summary>
        public BACnetPropContents()
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            // A zero pointer and size are passed here. OwnsBuffer is never set on this path, so
            // Dispose has nothing to free through FreeHGlobal.
            SetBuffer(IntPtr.Zero, 0);
            SetNull();
        }

        /// <summary>
        /// Wraps contents that already exist at contentsPtr and does not initialise them. Type,
        /// element count and buffer are whatever the native structure already holds. No buffer
        /// ownership is recorded.
        /// </summary>
        public BACnetPropContents(IntPtr contentsPtr)
            : base(contentsPtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Chains to the pointer-and-size constructor with the date's own DataPtr. Because that
        /// pointer is non-zero, allocateBuffer returns it unchanged and sets no ownership, so this
        /// object never frees the date's memory. The date must therefore outlive these contents.
        /// </summary>
        public BACnetPropContents(BACnetDate date)
            : this(BACnetDataType.BACDT_DATE, date.DataPtr, 11)
        {
        }

        /// <summary>
        /// Chains to the size constructor with StructSize plus GetTaggedValueSize(dataType). That
        /// constructor adds StructSize again for the base allocation, so the unmanaged block is 2 *
        /// StructSize plus the tagged size. The buffer starts StructSize bytes in.
        /// </summary>
        public BACnetPropContents(BACnetDataType dataType, object primitiveValue)
            : this(StructSize + GetTaggedValueSize(dataType))
        {
            // Each case stores the value through the typed setter, and each setter writes both the
            // type and the value into the native structure. A type not listed throws only after
            // the structure and buffer have been set up.
            switch (dataType)
            {
                case BACnetDataType.BACDT_UNSIGNED_INTEGER:
                    // Convert.ToUInt32 throws OverflowException for negative input and rounds
                    // fractional input to the nearest even number, so 2.5 becomes 2 and 3.5
                    // becomes 4. Strings are parsed, so "7" gives 7.
                    UnsignedValue = Convert.ToUInt32(primitiveValue);
                    break;

                case BACnetDataType.BACDT_SIGNED_INTEGER:
                    SignedValue = Convert.ToInt32(primitiveValue);
                    break;

                case BACnetDataType.BACDT_REAL:
                    // RealValue narrows to float before the native call. For example, 0.1 is
                    // stored as 0.100000001490116.
                    RealValue = Convert.ToDouble(primitiveValue);
                    break;

                case BACnetDataType.BACDT_DOUBLE:
                    DoubleValue = Convert.ToDouble(primitiveValue);
                    break;

                case BACnetDataType.BACDT_BOOLEAN:
                    // Unlike the other setters, BoolValue ignores the native result, so a failure
                    // here raises no exception.
                    BoolValue = Convert.ToBoolean(primitiveValue);
                    break;

                case BACnetDataType.BACDT_ENUMERATED:
                    // Convert.ToInt32 applies the same rounding and overflow rules as for unsigned
                    // values. An enum instance passed as primitiveValue converts to its underlying
                    // integer.
                    EnumValue = Convert.ToInt32(primitiveValue);
                    break;

                default:
                    // Only the six primitive types above are supported. Every other
                    // BACnetDataType, including BACDT_NULL, throws NotSupportedException here.
                    throw new NotSupportedException("BACnetPropContents");
            }
        }

        /// <summary>
        /// Builds contents that point at another BACnetData's memory, using its type, pointer, size
        /// and element count. The source must report HasDataType, otherwise
        /// InvalidOperationException is thrown before anything is initialised.
        /// </summary>
        public BACnetPropContents(BACnetData data)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            if (!data.HasDataType)
            {
                throw new InvalidOperationException();
            }

            // Arrays keep their element count through InitToArray. Everything else is set up as a
            // single variable of DataSize bytes.
            if(data.IsArray)
            {
                InitToArray(data.DataType, data.DataPtr, data.DataSize, data.ElementCount);
            }
            else
            {
                InitToVar(data.DataType, data.DataPtr, data.DataSize);
            }

            // Stored only after initialisation succeeds. If InitToArray or InitToVar throws, the
            // source is not taken over and will not be disposed by this object.
            this.data = data;
        }

        /// <summary>
        /// Allocates the structure and its buffer as one block. The buffer begins right after the
        /// first StructSize bytes, so with dataSize 8 the base block is StructSize + 8 bytes and
        /// the buffer covers its last 8. The buffer is part of DataPtr's allocation, and OwnsBuffer
        /// stays unset, so Dispose does not call FreeHGlobal on this interior pointer.
        /// </summary>
        public BACnetPropContents(int dataSize)
            : base(StructSize + dataSize, BACnetData.Flags.Nothing)
        {
            InitToBuf(DataPtr + StructSize, dataSize);
        }

        public BACnetPropContents(BACnetDataType dataType, IntPtr dataPtr, int dataSize)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            // A zero pointer or a zero size both lead to a null value with a 4-byte buffer.
            if (dataPtr == IntPtr.Zero || dataSize == 0)
            {
                // allocateBuffer allocates 4 bytes only when dataPtr is zero. When dataPtr is
                // non-zero and dataSize is 0, the caller's pointer is used with size 4.
                InitToBuf(allocateBuffer(dataPtr, 4), 4);
                // Called directly on the API rather than through SetNull, so its result is not
                // checked and no exception follows a failure.
                API.BACnetSetContentsNull(DataPtr);
            }
            else
            {
                // With a zero dataPtr a fresh block of dataSize bytes is allocated and owned.
                // AllocHGlobal memory is not zeroed, so the variable's bytes are undefined until
                // written. A non-zero pointer is used as given and is not owned.
                InitToVar(dataType, allocateBuffer(dataPtr, dataSize), dataSize);
            }
        }

        /// <summary>
        /// Sets up an array over arraySize bytes holding nElements items. A zero arrayPtr makes
        /// allocateBuffer allocate and own a block. InitToArray narrows nElements to short, so in
        /// the default unchecked context a value above 32767 wraps: 40000 becomes -25536.
        /// </summary>
        public BACnetPropContents(BACnetDataType dataType, IntPtr arrayPtr, int arraySize, int nElements)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitToArray(dataType, allocateBuffer(arrayPtr, arraySize), arraySize, nElements);
        }

        /// <summary>
        /// Sets up raw, untyped buffer contents of bufferSize bytes. A zero bufferPtr with a
        /// positive size allocates an owned buffer. A zero bufferPtr with size 0 leaves the pointer
        /// at zero.
        /// </summary>
        public BACnetPropContents(IntPtr bufferPtr, int bufferSize)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitToBuf(allocateBuffer(bufferPtr, bufferSize), bufferSize);
        }

        /// <summary>
        /// Release order matters. BufferPtr is read from the native structure through DataPtr, so
        /// the owned buffer must be freed before base.Dispose releases the structure.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The Disposed check makes repeated Dispose calls do nothing after the first one
                // completes.
                if (!Disposed)
                {
                    // Only a buffer this object allocated is freed with FreeHGlobal. Pointers
                    // borrowed from callers, from a BACnetDate or from the inline part of DataPtr
                    // are left alone. The sign test on ToInt64 is part of the condition, so a
                    // pointer whose 64-bit value is negative is skipped.
                    if (OwnsBuffer && BufferPtr != IntPtr.Zero && BufferPtr.ToInt64() >= 0)
                    {
                        Marshal.FreeHGlobal(BufferPtr);
                    }
                    else if (BufferAllocatedWithinStack && BufferPtr != IntPtr.Zero && BufferPtr.ToInt64() >= 0)
                    {
                        // The stack-allocated path is checked only when OwnsBuffer is false. It is
                        // released through BACnetFreeStackAllocatedMemory instead of FreeHGlobal.
                        BACnetFreeStackAllocatedMemory(BufferPtr);
                    }

                    // The wrapped BACnetData is disposed only on the explicit Dispose path, not
                    // during finalisation, where other managed objects may already have been
                    // finalised.
                    if (disposing && data != null)
                    {
                        data.Dispose();
                    }

                    // base.Dispose runs inside the try. An exception thrown by the buffer release,
                    // by data.Dispose or by base.Dispose is caught and discarded, so Dispose never
                    // throws out of this method.
                    base.Dispose(disposing);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Passes no object type. The branches that depend on objType, such as life-safety present
        /// values and trend-log-multiple or global-group references, are never taken through this
        /// overload.
        /// </summary>
        public bool TryGetLannonexValue(BACnetPropertyID propertyID, int index, out LannonexType lannonexValue)
        {
            return TryGetLannonexValue(propertyID, index, out lannonexValue, null);
        }

        /// <summary>
        /// Converts the native contents into a Lannonex object, choosing the shape from the data type,
        /// the property and optionally the object type. A non-negative index means one element of
        /// an array was requested, so most types return a scalar. A negative index returns the
        /// whole property, which becomes a LannonexArray when there are several elements or when the
        /// property is list-valued by nature, even if it has one element or none. Types or branches
        /// that produce nothing fall through to LannonexNotImplemented.
        /// </summary>
        public bool TryGetLannonexValue(BACnetPropertyID propertyID, int index, out LannonexType lannonexValue, BACnetObjectType? objType)
        {

            // Exceptions from the typed getters, from Size or from the native wrappers are not
            // caught here. For example, a BACDT_ANY value that is null throws
            // InvalidOperationException from Size instead of returning false.
            lannonexValue = null;

            // Read once from the native structure. All the loops below iterate nValues times, even
            // where the LannonexArray capacity comes from a wrapper's Items.Length or from
            // ElementsNum.
            int nValues = ElementsNum;
            BACnetDataType dataType = this.Type;

            switch (dataType)
            {
                case BACnetDataType.BACDT_ADDRESS_BINDING:
                    // A scalar is returned for an indexed read, or for at most one element when
                    // the property is not one of the three binding-list properties. For example,
                    // PROP_DEVICE_ADDRESS_BINDING with one element and index -1 still produces a
                    // one-item array.
                    if (index >= 0 || (nValues <= 1 && propertyID != BACnetPropertyID.PROP_MANUAL_SLAVE_ADDRESS_BINDING && propertyID != BACnetPropertyID.PROP_SLAVE_ADDRESS_BINDING && propertyID != BACnetPropertyID.PROP_DEVICE_ADDRESS_BINDING))
                    {
                        lannonexValue = BACnetAddressBinding.ToLannonexAddressBinding(BufferPtr);
                    }
                    else
                    {
                        // The BACnetArray wrapper is built over this contents and disposed at the
                        // end of the using block. Each binding is converted from its item pointer
                        // inside the block, while the memory is still reachable.
                        using (BACnetArray<BACnetAddressBinding> array = new BACnetArray<BACnetAddressBinding>(this))
                        {
                            LannonexArray<LannonexAddressBinding> lannonexArray = new LannonexArray<LannonexAddressBinding>(array.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                lannonexArray.Items.Add(BACnetAddressBinding.ToLannonexAddressBinding(array.GetDataPtrForItem(i)));
                            }
                            lannonexValue = lannonexArray;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_DATE:
                    // Date, time and date-time are always converted as a single value from the
                    // start of the buffer, whatever the index or element count.
                    lannonexValue = BACnetDate.ToLannonexDate(BufferPtr);
                    break;

                case BACnetDataType.BACDT_TIME:
                    lannonexValue = BACnetTime.ToLannonexTime(BufferPtr);
                    break;

                case BACnetDataType.BACDT_DATETIME:
                    lannonexValue = BACnetDateTime.ToLannonexDateTime(BufferPtr);
                    break;

                case BACnetDataType.BACDT_ANY:
                    // The octet string is sized from Size, the native content size, and filled
                    // with a raw copy of that many bytes from the buffer start. If Size returns 0,
                    // the result is an empty octet string.
                    LannonexOctetString lannonexOctetString = new LannonexOctetString(Size);
                    Marshal.Copy(BufferPtr, lannonexOctetString.OctetString, 0, lannonexOctetString.OctetString.Length);
                    lannonexValue = lannonexOctetString;
                    break;

                case BACnetDataType.BACDT_BOOLEAN:
                    lannonexValue = new LannonexBoolean(BoolValue);
                    break;

                case BACnetDataType.BACDT_UNSIGNED_INTEGER:
                    // Lists of unsigned values are read as raw 4-byte words. PROP_FAULT_VALUES,
                    // PROP_ALARM_VALUES and PROP_PRIORITY are always returned as arrays on whole
                    // reads, even with one element or none.
                    if (index >= 0 || (nValues <= 1 && propertyID != BACnetPropertyID.PROP_FAULT_VALUES && propertyID != BACnetPropertyID.PROP_ALARM_VALUES && propertyID != BACnetPropertyID.PROP_PRIORITY))
                    {
                        lannonexValue = new LannonexUnsigned(this.UnsignedValue);
                    }
                    else
                    {
                        LannonexArray<LannonexUnsigned> lannonexArray = new LannonexArray<LannonexUnsigned>(nValues);
                        // Each word is read at BufferPtr + 4 * i, so with three values the offsets
                        // are 0, 4 and 8. The cast to uint reinterprets the bits, so a stored -1
                        // reads as 4294967295.
                        nint iOffset = BufferPtr;
                        for (int i = 0; i < nValues; i++)
                        {
                            uint unsignedValue = (uint)Marshal.ReadInt32((IntPtr)iOffset);
                            lannonexArray.Items.Add(new LannonexUnsigned(unsignedValue));
                            iOffset += sizeof(int);
                        }
                        lannonexValue = lannonexArray;
                    }
                    break;

                case BACnetDataType.BACDT_SIGNED_INTEGER:
                    // Signed integers are always returned as a scalar through SignedValue, even
                    // when several elements are present.
                    lannonexValue = new LannonexInteger(this.SignedValue);
                    break;

                case BACnetDataType.BACDT_REAL:
                    // PROP_LINK_SPEEDS is the only property forced into an array here. Other real
                    // properties become arrays only when more than one value is present and no
                    // index is given.
                    if (index >= 0 || (nValues <= 1 && propertyID != BACnetPropertyID.PROP_LINK_SPEEDS))
                    {
                        lannonexValue = new LannonexReal(RealValue);
                    }
                    else
                    {
                        LannonexArray<LannonexReal> lannonexArray = new LannonexArray<LannonexReal>(nValues);
                        nint iOffset = BufferPtr;
                        for (int i = 0; i < nValues; i++)
                        {
                            // Each 4-byte word is reinterpreted as an IEEE single through its
                            // bytes and then widened to double. The bits 0x3F800000 give 1.0.
                            // Indexing uses the same 4-byte stride as the unsigned case.
                            double realValue = BitConverter.ToSingle(BitConverter.GetBytes(Marshal.ReadInt32((IntPtr)iOffset)), 0);
                            lannonexArray.Items.Add(new LannonexReal(realValue));
                            iOffset += sizeof(int);
                        }
                        lannonexValue = lannonexArray;
                    }
                    break;

                case BACnetDataType.BACDT_DOUBLE:
                    // Double values are always returned as a scalar, through the type-checked
                    // DoubleValue getter.
                    lannonexValue = new LannonexDouble(this.DoubleValue);
                    break;

                case BACnetDataType.BACDT_ENUMERATED:
                    // The order matters. Properties with a known element enum are handled before
                    // the generic multi-value check, which would otherwise turn them into LannonexNull.
                    if (index < 0 && propertyID == BACnetPropertyID.PROP_ACCEPTED_MODES)
                    {
                        // Accepted modes are tagged with BACnetLifeSafetyMode. Each element is
                        // read as a 4-byte integer at offset 4 * i, and an element count of 0
                        // gives an empty array.
                        LannonexArray<LannonexEnumerated> lannonexArray = new LannonexArray<LannonexEnumerated>(nValues);
                        nint iOffset = BufferPtr;
                        for (int i = 0; i < nValues; i++)
                        {
                            int enumValue = Marshal.ReadInt32((IntPtr)iOffset);
                            lannonexArray.Items.Add(new LannonexEnumerated(enumValue, typeof(BACnetLifeSafetyMode)));
                            iOffset += sizeof(int);
                        }
                        lannonexValue = lannonexArray;
                    }
                    else if (index < 0 && (propertyID == BACnetPropertyID.PROP_LIFE_SAFETY_ALARM_VALUES || propertyID == BACnetPropertyID.PROP_ALARM_VALUES || propertyID == BACnetPropertyID.PROP_FAULT_VALUES))
                    {
                        // These three list properties share the BACnetLifeSafetyState tag. The
                        // unsigned and optional-character-string cases handle alarm and fault
                        // values in their own way.
                        LannonexArray<LannonexEnumerated> lannonexArray = new LannonexArray<LannonexEnumerated>(nValues);
                        nint iOffset = BufferPtr;
                        for (int i = 0; i < nValues; i++)
                        {
                            int enumValue = Marshal.ReadInt32((IntPtr)iOffset);
                            lannonexArray.Items.Add(new LannonexEnumerated(enumValue, typeof(BACnetLifeSafetyState)));
                            iOffset += sizeof(int);
                        }
                        lannonexValue = lannonexArray;
                    }
                    else if (index < 0 && propertyID == BACnetPropertyID.PROP_PROPERTY_LIST)
                    {
                        // Property lists keep each entry tagged as a BACnetPropertyID. An indexed
                        // read of this property falls through to the scalar branch and, because
                        // the inner switch has no case for it, gets an untagged value.
                        LannonexArray<LannonexEnumerated> lannonexArray = new LannonexArray<LannonexEnumerated>(nValues);
                        nint iOffset = BufferPtr;
                        for (int i = 0; i < nValues; i++)
                        {
                            int enumValue = Marshal.ReadInt32((IntPtr)iOffset);
                            lannonexArray.Items.Add(new LannonexEnumerated(enumValue, typeof(BACnetPropertyID)));
                            iOffset += sizeof(int);
                        }
                        lannonexValue = lannonexArray;
                    }
                    else if (index < 0 && nValues > 1)
                    {
                        // A whole read of any other enumerated property with several elements
                        // gives LannonexNull rather than an array. For example, an unknown list
                        // property with four entries yields LannonexNull.
                        lannonexValue = new LannonexNull();
                    }
                    else
                    {
                        // Reached for indexed reads and for whole reads with at most one element.
                        // EnumValue reads the single stored integer, so for an indexed read the
                        // caller must already have narrowed the contents to that one element.
                        int enumValue = this.EnumValue;
                        LannonexEnumerated lannonexEnumerated = new LannonexEnumerated();

                        switch (propertyID)
                        {
                            case BACnetPropertyID.PROP_ACTION:
                                lannonexEnumerated.SetEnumValue<BACnetAction>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_EVENT_STATE:
                                lannonexEnumerated.SetEnumValue<BACnetEventState>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_NOTIFY_TYPE:
                                lannonexEnumerated.SetEnumValue<BACnetNotifyType>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_OBJECT_TYPE:
                                lannonexEnumerated.SetEnumValue<BACnetObjectType>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_POLARITY:
                                lannonexEnumerated.SetEnumValue<BACnetPolarity>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_FEEDBACK_VALUE:
                            case BACnetPropertyID.PROP_RELINQUISH_DEFAULT:
                                lannonexEnumerated.SetEnumValue<BACnetBinaryPV>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_PRESENT_VALUE:
                                // Only life-safety point and zone objects read their present value
                                // as BACnetLifeSafetyState. Every other object type, including a
                                // missing objType, uses BACnetBinaryPV.
                                if (objType.HasValue && (objType == BACnetObjectType.OBJECT_LIFE_SAFETY_POINT || objType == BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE))
                                {
                                    lannonexEnumerated.SetEnumValue<BACnetLifeSafetyState>(enumValue);
                                }
                                else
                                {
                                    lannonexEnumerated.SetEnumValue<BACnetBinaryPV>(enumValue);
                                }
                                break;

                            case BACnetPropertyID.PROP_RELIABILITY:
                                lannonexEnumerated.SetEnumValue<BACnetReliability>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_SYSTEM_STATUS:
                                lannonexEnumerated.SetEnumValue<BACnetDeviceStatus>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_SEGMENTATION_SUPPORTED:
                                lannonexEnumerated.SetEnumValue<BACnetSegmentation>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_CONTROLLED_VARIABLE_UNITS:
                            case BACnetPropertyID.PROP_DERIVATIVE_CONSTANT_UNITS:
                            case BACnetPropertyID.PROP_INTEGRAL_CONSTANT_UNITS:
                            case BACnetPropertyID.PROP_OUTPUT_UNITS:
                            case BACnetPropertyID.PROP_PROPORTIONAL_CONSTANT_UNITS:
                            case BACnetPropertyID.PROP_UNITS:
                                lannonexEnumerated.SetEnumValue<BACnetUnits>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_EVENT_TYPE:
                                lannonexEnumerated.SetEnumValue<BACnetEventType>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_FAULT_TYPE:
                                lannonexEnumerated.SetEnumValue<BACnetFaultParamType>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_LOGGING_TYPE:
                                lannonexEnumerated.SetEnumValue<BACnetLoggingType>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_NODE_TYPE:
                                lannonexEnumerated.SetEnumValue<BACnetNodeType>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_FILE_ACCESS_METHOD:
                                lannonexEnumerated.SetEnumValue<BACnetFileAccessMethod>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_PROGRAM_STATE:
                                lannonexEnumerated.SetEnumValue<BACnetProgramState>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_PROGRAM_CHANGE:
                                lannonexEnumerated.SetEnumValue<BACnetProgramRequest>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_REASON_FOR_HALT:
                                lannonexEnumerated.SetEnumValue<BACnetProgramError>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_TRACKING_VALUE:
                                lannonexEnumerated.SetEnumValue<BACnetLifeSafetyState>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_MODE:
                                lannonexEnumerated.SetEnumValue<BACnetLifeSafetyMode>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_SILENCED:
                                lannonexEnumerated.SetEnumValue<BACnetSilenced>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_OPERATION_EXPECTED:
                                lannonexEnumerated.SetEnumValue<BACnetLifeSafetyOperation>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_MAINTENANCE_REQUIRED:
                                lannonexEnumerated.SetEnumValue<BACnetMaintenance>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_BACKUP_AND_RESTORE_STATE:
                                lannonexEnumerated.SetEnumValue<BACnetBackupState>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_LAST_RESTART_REASON:
                                lannonexEnumerated.SetEnumValue<BACnetRestartReason>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_IN_PROGRESS:
                                lannonexEnumerated.SetEnumValue<BACnetLightingInProgress>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_TRANSITION:
                                lannonexEnumerated.SetEnumValue<BACnetLightingTransition>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_NETWORK_TYPE:
                                lannonexEnumerated.SetEnumValue<BACnetNetworkType>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_PROTOCOL_LEVEL:
                                lannonexEnumerated.SetEnumValue<BACnetProtocolLevel>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_NETWORK_NUMBER_QUALITY:
                                lannonexEnumerated.SetEnumValue<BACnetNetworkNumberQuality>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_BACNET_IP_MODE:
                                lannonexEnumerated.SetEnumValue<BACnetIpMode>(enumValue);
                                break;

                            case BACnetPropertyID.PROP_COMMAND:
                                lannonexEnumerated.SetEnumValue<BACnetNetworkPortCommand>(enumValue);
                                break;

                            default:
                                // Properties with no known enum get the raw integer without an
                                // enum type. An indexed PROP_ACCEPTED_MODES read also lands here.
                                lannonexEnumerated.EnumValue = enumValue;
                                break;
                        }
                        lannonexValue = lannonexEnumerated;
                    }
                    break;

                case BACnetDataType.BACDT_CHARACTER_STRING:
                    // PROP_GROUP_MEMBER_NAMES sits outside the index test, so it becomes an array
                    // even for an indexed read. The state-text and action-text properties become
                    // arrays only on whole reads.
                    if ((index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_STATE_TEXT || propertyID == BACnetPropertyID.PROP_ACTION_TEXT)) || propertyID == BACnetPropertyID.PROP_GROUP_MEMBER_NAMES)
                    {
                        // This wrapper is not in a using block, unlike most array branches in this
                        // method.
                        BACnetArray<BACnetString> array = new BACnetArray<BACnetString>(this);
                        LannonexArray<LannonexCharString> lannonexArray = new LannonexArray<LannonexCharString>(array.Items.Length);
                        for (int i = 0; i < nValues; i++)
                        {
                            lannonexArray.Items.Add(BACnetString.ToLannonexCharString(array.GetDataPtrForItem(i)));
                        }
                        lannonexValue = lannonexArray;
                    }
                    else
                    {
                        lannonexValue = BACnetString.ToLannonexCharString(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_OPTIONAL_CHARACTER_STRING:
                    // Alarm and fault values use optional strings as lists here. A single element
                    // on a whole read of those properties still becomes a one-item array.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_ALARM_VALUES || propertyID == BACnetPropertyID.PROP_FAULT_VALUES))
                    {
                        BACnetArray<BACnetOptionalString> array = new BACnetArray<BACnetOptionalString>(this);
                        LannonexArray<LannonexOptionalCharString> lannonexArray = new LannonexArray<LannonexOptionalCharString>(array.Items.Length);
                        for (int i = 0; i < nValues; i++)
                        {
                            lannonexArray.Items.Add(BACnetOptionalString.ToLannonexOptionalCharString(array.GetDataPtrForItem(i)));
                        }
                        lannonexValue = lannonexArray;
                    }
                    else
                    {
                        lannonexValue = BACnetOptionalString.ToLannonexOptionalCharString(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_PROPERTY_ACCESS_RESULT:
                    // A whole read of PROP_PRESENT_VALUE with this type is always a list. Other
                    // properties become lists only when more than one element is present.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_PRESENT_VALUE))
                    {
                        BACnetArray<BACnetPropertyAccessResult> array = new BACnetArray<BACnetPropertyAccessResult>(this);
                        LannonexArray<LannonexPropertyAccessResult> lannonexArray = new LannonexArray<LannonexPropertyAccessResult>(array.Items.Length);
                        for (int i = 0; i < nValues; i++)
                        {
                            lannonexArray.Items.Add(BACnetPropertyAccessResult.ToLannonexPropertyAccessResult(array.GetDataPtrForItem(i)));
                        }
                        lannonexValue = lannonexArray;
                    }
                    else
                    {
                        lannonexValue = BACnetPropertyAccessResult.ToLannonexPropertyAccessResult(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_BIT_STRING:
                    // Whole reads of alarm values are always bit-string arrays. Other properties
                    // become arrays only when more than one element is present.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_ALARM_VALUES))
                    {
#pragma warning disable 618
                        // Warning 618 is disabled because this array constructor is marked
                        // obsolete. The wrapper is disposed right after conversion, so the Lannonex
                        // items must not depend on its memory.
                        using (BACnetArray<BACnetBitString> bnArray = new BACnetArray<BACnetBitString>(this, true))
                        {
                            LannonexArray<LannonexBitString> array = new LannonexArray<LannonexBitString>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexBitString());
                            }
                            lannonexValue = array;
                        }
#pragma warning restore 618
                    }
                    else
                    {
                        // The enum type passed to ToLannonexBitString decides how bit positions
                        // are named. The default case gives an untyped bit string.
                        BACnetBitString bitStr = new BACnetBitString(BufferPtr);
                        switch (propertyID)
                        {
                            case BACnetPropertyID.PROP_ACKED_TRANSITIONS:
                            case BACnetPropertyID.PROP_ACK_REQUIRED:
                            case BACnetPropertyID.PROP_EVENT_ENABLE:
                                lannonexValue = bitStr.ToLannonexBitString(typeof(BACnetEventTransitionBits));
                                break;

                            case BACnetPropertyID.PROP_LIMIT_ENABLE:
                                lannonexValue = bitStr.ToLannonexBitString(typeof(BACnetLimitEnableBits));
                                break;

                            case BACnetPropertyID.PROP_PROTOCOL_SERVICES_SUPPORTED:
                                lannonexValue = bitStr.ToLannonexBitString(typeof(BACnetServicesBits));
                                break;

                            case BACnetPropertyID.PROP_PROTOCOL_OBJECT_TYPES_SUPPORTED:
                                // Supported object types are named using BACnetObjectType itself,
                                // so each bit position corresponds to an object type value.
                                lannonexValue = bitStr.ToLannonexBitString(typeof(BACnetObjectType));
                                break;

                            case BACnetPropertyID.PROP_STATUS_FLAGS:
                            case BACnetPropertyID.PROP_MEMBER_STATUS_FLAGS:
                                lannonexValue = bitStr.ToLannonexBitString(typeof(BACnetStatusFlagsBits));
                                break;

                            default:
                                lannonexValue = bitStr.ToLannonexBitString();
                                break;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_OCTET_STRING:

                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_IP_DNS_SERVER || propertyID == BACnetPropertyID.PROP_IPV6_DNS_SERVER))
                    {
                        // Unlike most branches, the wrapper is built from the raw buffer pointer
                        // with a fixed 12-byte element stride and nValues elements, not from this
                        // contents object.
                        BACnetArray<BACnetOctetString> bnArray = new BACnetArray<BACnetOctetString>(BufferPtr, 12, nValues);
                        LannonexArray<LannonexOctetString> array = new LannonexArray<LannonexOctetString>(bnArray.Items.Length);
                        for (int i = 0; i < nValues; i++)
                        {
                            array.Items.Add(BACnetOctetString.ToLannonexOctetString(bnArray.GetDataPtrForItem(i)));
                        }
                        lannonexValue = array;
                    }
                    else
                    {
                        lannonexValue = BACnetOctetString.ToLannonexOctetString(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_CLIENT_COV:
                    lannonexValue = BACnetClientCOV.ToLannonexClientCOV(BufferPtr);
                    break;

                case BACnetDataType.BACDT_COV_SUBSCRIPTION:
                    // There is no index test here, so an indexed read of
                    // PROP_ACTIVE_COV_SUBSCRIPTIONS still returns an array. Elements are taken
                    // from the buffer with a fixed 58-byte stride.
                    if (nValues > 1 || propertyID == BACnetPropertyID.PROP_ACTIVE_COV_SUBSCRIPTIONS)
                    {
                        BACnetArray<BACnetCOVSubscription> array = new BACnetArray<BACnetCOVSubscription>(BufferPtr, 58, nValues);
                        LannonexArray<LannonexCOVSubscription> lannonexArray = new LannonexArray<LannonexCOVSubscription>(array.Items.Length);
                        for (int i = 0; i < nValues; i++)
                        {
                            lannonexArray.Items.Add(BACnetCOVSubscription.ToLannonexCOVSubscription(array.GetDataPtrForItem(i)));
                        }
                        lannonexValue = lannonexArray;
                    }
                    else
                    {
                        lannonexValue = BACnetCOVSubscription.ToLannonexCOVSubscription(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_OBJECT_ID:
                    // Object lists and configuration files are arrays on whole reads even with one
                    // element or none. An indexed read converts only the first object identifier
                    // at the buffer start.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_OBJECT_LIST || propertyID == BACnetPropertyID.PROP_CONFIGURATION_FILES))
                    {
                        using (BACnetArray<BACnetObjectID> bnArray = new BACnetArray<BACnetObjectID>(this, true))
                        {
                            LannonexArray<LannonexObjectIdentifier> array = new LannonexArray<LannonexObjectIdentifier>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexObjectIdentifier());
                            }
                            lannonexValue = array;
                        }
                    }
                    else
                    {
                        lannonexValue = BACnetObjectID.ToLannonexObjectIdentifier(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_PRIORITY_VALUE:
                    // Only whole-array reads are converted. A single priority value is left null
                    // here and so becomes LannonexNotImplemented.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_PRIORITY_ARRAY))
                    {
                        LannonexArray<LannonexPriorityValue> array = new LannonexArray<LannonexPriorityValue>((int)nValues);
                        // A single item wrapper is reused. Its DataPtr moves to each element
                        // before conversion, so every element must be fully converted before the
                        // pointer advances.
                        BACnetPriArrayItem item = new BACnetPriArrayItem(BufferPtr);
                        nint iOffset = BufferPtr;
                        for (uint i = 0; i < nValues; i++)
                        {
                            item.DataPtr = (IntPtr)iOffset;
                            array.Items.Add(item.ToLannonexPriorityValue());
                            // Elements use a fixed 40-byte stride, so element 2 is read at
                            // BufferPtr + 80.
                            iOffset += 40;
                        }
                        lannonexValue = array;
                    }
                    break;

                case BACnetDataType.BACDT_DATE_RANGE:
                    lannonexValue = BACnetDateRange.ToLannonexDateRange(BufferPtr);
                    break;

                case BACnetDataType.BACDT_LOG_RECORD:
                    // Log records are always returned as an array, whatever the index and element
                    // count. The array holds every item the wrapper exposes, not a count limited
                    // by nValues.
                    using (BACnetArray<BACnetLogRecord> bnArray = new BACnetArray<BACnetLogRecord>(this, true))
                    {
                        LannonexArray<LannonexLogRecord> array = new LannonexArray<LannonexLogRecord>(bnArray.Items.Length);
                        foreach (BACnetLogRecord logRecord in bnArray.Items)
                        {
                            array.Items.Add(logRecord.ToLannonexLogRecord());
                        }
                        lannonexValue = array;
                    }
                    break;

                case BACnetDataType.BACDT_LOG_MULTIPLE_RECORD:
                    // Same always-array rule as plain log records. Each multiple-record entry is
                    // converted on its own while the wrapper is still alive.
                    using (BACnetArray<BACnetLogRecordMultiple> bnArray = new BACnetArray<BACnetLogRecordMultiple>(this, true))
                    {
                        LannonexArray<LannonexLogRecordMultiple> array = new LannonexArray<LannonexLogRecordMultiple>(bnArray.Items.Length);
                        foreach (BACnetLogRecordMultiple logRecord in bnArray.Items)
                        {
                            LannonexLogRecordMultiple lannonexLogRecordMultiple = logRecord.ToLannonexLogRecordMultiple();
                            array.Items.Add(lannonexLogRecordMultiple);
                        }
                        lannonexValue = array;
                    }
                    break;

                case BACnetDataType.BACDT_EVENT_LOG_RECORD:
                    // Event log records follow the always-array rule too, with the array filled
                    // from the wrapper's items.
                    using (BACnetArray<BACnetEventLogRecord> bnArray = new BACnetArray<BACnetEventLogRecord>(this, true))
                    {
                        LannonexArray<LannonexEventLogRecord> array = new LannonexArray<LannonexEventLogRecord>(bnArray.Items.Length);
                        foreach (BACnetEventLogRecord logRecord in bnArray.Items)
                        {
                            array.Items.Add(logRecord.ToLannonexEventLogRecord());
                        }
                        lannonexValue = array;
                    }
                    break;

                case BACnetDataType.BACDT_DEVICE_OBJECT_PROPERTY_REFERENCE:
                    // References also become an array when objType is a trend-log-multiple or
                    // global-group object, even with one element. The objType condition applies
                    // only when objType has a value.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_LIST_OF_OBJECT_PROPERTY_REFERENCES || propertyID == BACnetPropertyID.PROP_GROUP_MEMBERS
                        || (objType.HasValue && (objType == BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE || objType == BACnetObjectType.OBJECT_GLOBAL_GROUP))))
                    {
                        using (BACnetArray<BACnetDevObjPropReference> bnArray = new BACnetArray<BACnetDevObjPropReference>(this, true))
                        {
                            LannonexArray<LannonexDevObjPropReference> array = new LannonexArray<LannonexDevObjPropReference>(bnArray.Items.Length);
                            foreach (BACnetDevObjPropReference objPropRef in bnArray.Items)
                            {
                                array.Items.Add(objPropRef.ToLannonexDevObjPropReference());
                            }
                            lannonexValue = array;
                        }
                    }
                    else
                    {
                        // A single reference is read from the buffer start. For an indexed read
                        // this assumes the contents already hold just that element.
                        BACnetDevObjPropReference objPropRef = new BACnetDevObjPropReference(BufferPtr);
                        lannonexValue = objPropRef.ToLannonexDevObjPropReference();
                    }
                    break;

                case BACnetDataType.BACDT_CALENDAR_ENTRY:
                    // The test is nValues != 1, so a whole read with zero entries gives an empty
                    // array here. Most other types fall to their scalar branch on zero.
                    // PROP_DATE_LIST is an array even with one entry.
                    if (index < 0 && (nValues != 1 || propertyID == BACnetPropertyID.PROP_DATE_LIST))
                    {
                        using (BACnetArray<BACnetCalendarEntry> bnArray = new BACnetArray<BACnetCalendarEntry>(this, true))
                        {
                            LannonexArray<LannonexCalendarEntry> array = new LannonexArray<LannonexCalendarEntry>(ElementsNum);
                            foreach (BACnetCalendarEntry entry in bnArray.Items)
                            {
                                array.Items.Add(entry.ToLannonexCalendarEntry());
                            }
                            lannonexValue = array;
                        }
                    }
                    else
                    {
                        lannonexValue = BACnetCalendarEntry.ToLannonexCalendarEntry(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_SPECIAL_EVENT:
                    // A single special event is not converted and ends as LannonexNotImplemented. The
                    // same holds below for recipient, destination, action list, table entries,
                    // name-value and connection types outside their array branch.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_EXCEPTION_SCHEDULE))
                    {
                        using (BACnetArray<BACnetSpecialEvent> bnArray = new BACnetArray<BACnetSpecialEvent>(this, true))
                        {
                            LannonexArray<LannonexSpecialEvent> array = new LannonexArray<LannonexSpecialEvent>(bnArray.Items.Length);
                            foreach (BACnetSpecialEvent evt in bnArray.Items)
                            {
                                array.Items.Add(evt.ToLannonexSpecialEvent());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_DAILY_SCHEDULE:
                    // Only a whole read of PROP_WEEKLY_SCHEDULE produces an array, whatever the
                    // element count. Every other case converts one daily schedule from the buffer
                    // start.
                    if (index < 0 && propertyID == BACnetPropertyID.PROP_WEEKLY_SCHEDULE)
                    {
                        using (BACnetArray<BACnetDailySchedule> bnArray = new BACnetArray<BACnetDailySchedule>(this, true))
                        {
                            LannonexArray<LannonexDailySchedule> array = new LannonexArray<LannonexDailySchedule>(ElementsNum);
                            foreach (BACnetDailySchedule sched in bnArray.Items)
                            {
                                array.Items.Add(sched.ToLannonexDailySchedule());
                            }
                            lannonexValue = array;
                        }
                    }
                    else
                    {
                        lannonexValue = BACnetDailySchedule.ToLannonexDailySchedule(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_TIMESTAMP:
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_EVENT_TIME_STAMPS))
                    {
                        using (BACnetArray<BACnetTimestamp> array = new BACnetArray<BACnetTimestamp>(this, true))
                        {
                            LannonexArray<LannonexTimestamp> lannonexArray = new LannonexArray<LannonexTimestamp>((int)nValues);
                            for (int i = 0; i < nValues; i++)
                            {
                                BACnetTimestamp timestamp = array.Items[i];
                                // Each timestamp is first tried as a service timestamp. When that
                                // gives null, the plain conversion is used. Otherwise the service
                                // value is rewrapped together with the original timestamp's tag.
                                LannonexEventTimestamp lannonexEvtTM = timestamp.ToLannonexSvcTimestamp();
                                if (lannonexEvtTM == null)
                                {
                                    lannonexArray.Items.Add(timestamp.ToLannonexTimestamp());
                                }
                                else
                                {
                                    lannonexArray.Items.Add(new LannonexTimestamp(lannonexEvtTM.Value, timestamp.Tag));
                                }
                            }
                            lannonexValue = lannonexArray;
                        }
                    }
                    else
                    {
                        lannonexValue = BACnetTimestamp.ToLannonexTimestamp(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_OBJECT_PROPERTY_REFERENCE:
                    // Object property references, setpoint references and event and fault
                    // parameters below are always converted as a single value from the buffer
                    // start.
                    lannonexValue = BACnetObjPropReference.ToLannonexObjPropReference(BufferPtr);
                    break;

                case BACnetDataType.BACDT_SETPOINT_REFERENCE:
                    lannonexValue = BACnetSetpointReference.ToLannonexSetpointReference(BufferPtr);
                    break;

                case BACnetDataType.BACDT_EVENT_PARAMETER:
                    lannonexValue = BACnetEventParameter.ToLannonexEventParameter(BufferPtr);
                    break;

                case BACnetDataType.BACDT_FAULT_PARAMTER:
                    lannonexValue = BACnetFaultParameter.ToLannonexFaultParameter(BufferPtr);
                    break;

                case BACnetDataType.BACDT_RECIPIENT:
                    // The four recipient-list properties are arrays on whole reads even with one
                    // element. With no index and one element of another property, lannonexValue
                    // stays null.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_RESTART_NOTIFICATION_RECIPIENTS || propertyID == BACnetPropertyID.PROP_TIME_SYNCHRONIZATION_RECIPIENTS || propertyID == BACnetPropertyID.PROP_UTC_TIME_SYNCHRONIZATION_RECIPIENTS || propertyID == BACnetPropertyID.PROP_COVU_RECIPIENTS))
                    {
                        using (BACnetArray<BACnetRecipient> bnArray = new BACnetArray<BACnetRecipient>(this, true))
                        {
                            LannonexArray<LannonexRecipient> array = new LannonexArray<LannonexRecipient>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexRecipient());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_DESTINATION:
                    // PROP_RECIPIENT_LIST is always a list on whole reads. The LannonexArray
                    // capacity comes from ElementsNum, read again from native, rather than from
                    // the wrapper.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_RECIPIENT_LIST))
                    {
                        using (BACnetArray<BACnetDestination> bnArray = new BACnetArray<BACnetDestination>(this, true))
                        {
                            LannonexArray<LannonexDestination> array = new LannonexArray<LannonexDestination>(ElementsNum);
                            foreach (BACnetDestination dest in bnArray.Items)
                            {
                                array.Items.Add(dest.ToLannonexDestination());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_ACTION_LIST:
                    // PROP_ACTION holds action lists when its type is BACDT_ACTION_LIST. The
                    // enumerated case handles the same property id when it holds a single
                    // enumerated value.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_ACTION))
                    {
                        using (BACnetArray<BACnetActionList> bnArray = new BACnetArray<BACnetActionList>(this, true))
                        {
                            LannonexArray<LannonexActionList> array = new LannonexArray<LannonexActionList>(ElementsNum);
                            foreach (BACnetActionList list in bnArray.Items)
                            {
                                array.Items.Add(list.ToLannonexActionList());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_DEVICE_OBJECT_REFERENCE:
                    // Subordinate lists, member-of and zone members are arrays on whole reads.
                    // Indexed reads convert one reference from the buffer start.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_SUBORDINATE_LIST || propertyID == BACnetPropertyID.PROP_MEMBER_OF || propertyID == BACnetPropertyID.PROP_ZONE_MEMBERS))
                    {
                        using (BACnetArray<BACnetDevObjReference> bnArray = new BACnetArray<BACnetDevObjReference>(this, true))
                        {
                            LannonexArray<LannonexDevObjReference> array = new LannonexArray<LannonexDevObjReference>(bnArray.Items.Length);
                            foreach (BACnetDevObjReference objRef in bnArray.Items)
                            {
                                array.Items.Add(objRef.ToLannonexDevObjReference());
                            }
                            lannonexValue = array;
                        }
                    }
                    else
                    {
                        BACnetDevObjReference objRef = new BACnetDevObjReference(BufferPtr);
                        lannonexValue = objRef.ToLannonexDevObjReference();
                    }
                    break;

                case BACnetDataType.BACDT_SCALE:
                    lannonexValue = BACnetScale.ToLannonexScale(BufferPtr);
                    break;

                case BACnetDataType.BACDT_PRESCALE:
                    lannonexValue = BACnetPrescale.ToLannonexPrescale(BufferPtr);
                    break;

                case BACnetDataType.BACDT_READ_ACCESS_SPECIFICATION:
                    // Whether an array is produced does not depend on the index. Elements use a
                    // 16-byte stride. A single specification is not converted and becomes
                    // LannonexNotImplemented.
                    if (nValues > 1 || propertyID == BACnetPropertyID.PROP_LIST_OF_GROUP_MEMBERS)
                    {
                        // Uses a fixed 16-byte stride over the raw buffer, as the comment above
                        // notes.
                        BACnetArray<BACnetReadList> array = new BACnetArray<BACnetReadList>(BufferPtr, 16, nValues);
                        LannonexArray<LannonexReadList> lannonexArray = new LannonexArray<LannonexReadList>(array.Items.Length);
                        for (int i = 0; i < nValues; i++)
                        {
                            lannonexArray.Items.Add(BACnetReadList.ToLannonexReadList(array.GetDataPtrForItem(i)));
                        }
                        lannonexValue = lannonexArray;
                    }
                    else
                    {
                        // Set explicitly so the single-specification case ends in the
                        // LannonexNotImplemented fallback.
                        lannonexValue = null;
                    }
                    break;

                case BACnetDataType.BACDT_READ_ACCESS_RESULT:
                    // There is no index test, so an indexed read can still return an array when
                    // several elements are present. The raw-buffer wrapper uses a 20-byte stride.
                    if (nValues > 1 || propertyID == BACnetPropertyID.PROP_PRESENT_VALUE)
                    {
                        BACnetArray<BACnetReadResultList> array = new BACnetArray<BACnetReadResultList>(BufferPtr, 20, nValues);
                        LannonexArray<LannonexReadResultList> lannonexArray = new LannonexArray<LannonexReadResultList>(array.Items.Length);
                        for (int i = 0; i < nValues; i++)
                        {
                            lannonexArray.Items.Add(BACnetReadResultList.ToLannonexReadResultList(array.GetDataPtrForItem(i)));
                        }
                        lannonexValue = lannonexArray;
                    }
                    else
                    {
                        lannonexValue = BACnetReadResultList.ToLannonexReadResultList(BufferPtr);
                    }
                    break;

                case BACnetDataType.BACDT_ACCUMULATOR_RECORD:
                    // Accumulator records, lighting commands and host-and-port values are always
                    // converted as a single value.
                    lannonexValue = BACnetAccumulatorRecord.ToLannonexAccumulatorRecord(BufferPtr);
                    break;

                case BACnetDataType.BACDT_LIGHTING_COMMAND:
                    lannonexValue = BACnetLightingCommand.ToLannonexLightingCommand(BufferPtr);
                    break;

                case BACnetDataType.BACDT_HOST_N_PORT:
                    lannonexValue = BACnetHostNPort.ToLannonexHostNPort(BufferPtr);
                    break;

                case BACnetDataType.BACDT_BDT_ENTRY:
                    // The broadcast distribution table, foreign device table, routing table and
                    // VMAC table below all follow one rule. On a whole read of their own property
                    // they are arrays of any length; otherwise they need more than one element,
                    // and single items are not converted.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_BBMD_BROADCAST_DISTRIBUTION_TABLE))
                    {
                        using (BACnetArray<BACnetBdtEntry> bnArray = new BACnetArray<BACnetBdtEntry>(this, true))
                        {
                            LannonexArray<LannonexBdtEntry> array = new LannonexArray<LannonexBdtEntry>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexBdtEntry());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_FDT_ENTRY:
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_BBMD_FOREIGN_DEVICE_TABLE))
                    {
                        using (BACnetArray<BACnetFdtEntry> bnArray = new BACnetArray<BACnetFdtEntry>(this, true))
                        {
                            LannonexArray<LannonexFdtEntry> array = new LannonexArray<LannonexFdtEntry>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexFdtEntry());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_ROUTER_ENTRY:
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_ROUTING_TABLE))
                    {
                        using (BACnetArray<BACnetRouterEntry> bnArray = new BACnetArray<BACnetRouterEntry>(this, true))
                        {
                            LannonexArray<LannonexRouterEntry> array = new LannonexArray<LannonexRouterEntry>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexRouterEntry());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_VMAC_ENTRY:
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_VIRTUAL_MAC_ADDRESS_TABLE))
                    {
                        using (BACnetArray<BACnetVMACEntry> bnArray = new BACnetArray<BACnetVMACEntry>(this, true))
                        {
                            LannonexArray<LannonexVMACEntry> array = new LannonexArray<LannonexVMACEntry>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexVMACEntry());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_NAME_VALUE:
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_TAGS))
                    {
                        using (BACnetArray<BACnetNameValue> bnArray = new BACnetArray<BACnetNameValue>(this, true))
                        {
                            LannonexArray<LannonexNameValue> array = new LannonexArray<LannonexNameValue>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                // Name-value conversion also receives the property id, so how each
                                // item is converted can depend on which property is being read.
                                array.Items.Add(bnArray.Items[i].ToLannonexNameValue(propertyID));
                            }
                            lannonexValue = array;
                        }
                    }

                    break;

                case BACnetDataType.BACDT_COV_MULTIPLE_SUBSCRIPTION:
                    // On a whole read the multiple-subscription property is always a list. Without
                    // an index and with one element of another property, nothing is produced.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_ACTIVE_COV_MULTIPLE_SUBSCRIPTIONS))
                    {
                        using (BACnetArray<BACnetCOVMultipleSubscription> bnArray = new BACnetArray<BACnetCOVMultipleSubscription>(this, true))
                        {
                            LannonexArray<LannonexCOVMultipleSubscription> array = new LannonexArray<LannonexCOVMultipleSubscription>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexCOVMultipleSubscription());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_PORT_HEALTH:
                    // Port health and hub connection values are converted as a single value from
                    // the buffer start.
                    lannonexValue = BACnetPortHealth.ToLannonexPortHealth(BufferPtr);
                    break;

                case BACnetDataType.BACDT_SC_HUB_CONNECTION:
                    lannonexValue = BACnetSCHubConnection.ToLannonexSCHubConnection(BufferPtr);
                    break;

                case BACnetDataType.BACDT_SC_DIRECT_CONNECTION:
                    // The three secure-connect connection tables here and below become arrays on
                    // whole reads of their own status or request properties. Single items outside
                    // that branch are not converted.
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_SC_DIRECT_CONNECT_CONNECTION_STATUS))
                    {
                        using (BACnetArray<BACnetSCDirectConnection> bnArray = new BACnetArray<BACnetSCDirectConnection>(this, true))
                        {
                            LannonexArray<LannonexSCDirectConnection> array = new LannonexArray<LannonexSCDirectConnection>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexSCDirectConnection());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_SC_FAILED_CONNECTION:
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_SC_FAILED_CONNECTION_REQUESTS))
                    {
                        using (BACnetArray<BACnetSCFailedConnectionRequest> bnArray = new BACnetArray<BACnetSCFailedConnectionRequest>(this, true))
                        {
                            LannonexArray<LannonexSCFailedConnectionRequest> array = new LannonexArray<LannonexSCFailedConnectionRequest>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexSCFailedConnectionRequest());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_SC_HUB_FUNCTION_CONNECTION:
                    if (index < 0 && (nValues > 1 || propertyID == BACnetPropertyID.PROP_SC_HUB_FUNCTION_CONNECTION_STATUS))
                    {
                        using (BACnetArray<BACnetSCHubFunctionConnection> bnArray = new BACnetArray<BACnetSCHubFunctionConnection>(this, true))
                        {
                            LannonexArray<LannonexSCHubFunctionConnection> array = new LannonexArray<LannonexSCHubFunctionConnection>(bnArray.Items.Length);
                            for (int i = 0; i < nValues; i++)
                            {
                                array.Items.Add(bnArray.Items[i].ToLannonexSCHubFunctionConnection());
                            }
                            lannonexValue = array;
                        }
                    }
                    break;

                case BACnetDataType.BACDT_NULL:
                    // An explicit BACnet null maps to LannonexNull, which is different from the
                    // LannonexNotImplemented fallback below.
                    lannonexValue = new LannonexNull();
                    break;
            }

            // Every data type not handled, and every branch that leaves the value unset, is
            // reported as LannonexNotImplemented. Callers therefore always receive a non-null object.
            if (lannonexValue == null)
            {
                lannonexValue = new LannonexNotImplemented();
            }


            // Because of the fallback just above, this always returns true. Failures show up as
            // LannonexNotImplemented or as exceptions, never as false.
            return (lannonexValue != null);
        }

        /// <summary>
        /// Allocates only when no pointer is supplied and the size is positive. In that case it
        /// marks the buffer as owned, so Dispose frees it. A supplied pointer is returned unchanged
        /// and never marked owned. With a zero pointer and size 0 it returns zero.
        /// </summary>
        protected IntPtr allocateBuffer(IntPtr bufferPtr, int bufferSize)
        {
            if (bufferPtr == IntPtr.Zero && bufferSize > 0)
            {
                // AllocHGlobal throws OutOfMemoryException on failure, and the memory it returns
                // is not zeroed.
                bufferPtr = Marshal.AllocHGlobal(bufferSize);
                this.OwnsBuffer = true;
            }
            return bufferPtr;
        }

        #region Native interface methods

        /// <summary>
        /// Points the contents at a single variable of the given type. The native functions return
        /// 0 on failure, and each wrapper in this region turns that into BACnetAccessException.
        /// </summary>
        public void InitToVar(BACnetDataType dataType, IntPtr varPtr, int varSize)
        {
            if (API.BACnetInitContentsToVar(DataPtr, dataType, varPtr, varSize) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        public void InitToArray(BACnetDataType dataType, IntPtr arrayPtr, int arraySize, int nElements)
        {
            // nElements is narrowed to short here, so counts above 32767 wrap in the default
            // unchecked context.
            if (API.BACnetInitContentsToArray(DataPtr, dataType, arrayPtr, arraySize, (short)nElements) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        public void InitToBuf(IntPtr bufferPtr, int bufferSize)
        {
            if (API.BACnetInitContentsToBuf(DataPtr, bufferPtr, bufferSize) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Replaces only the buffer pointer and size. The previous buffer is not freed here, and
        /// OwnsBuffer is not changed.
        /// </summary>
        public void SetBuffer(IntPtr bufferPtr, uint bufferSize)
        {
            if (API.BACnetSetContentsBuffer(DataPtr, bufferPtr, bufferSize) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Fills this structure from another native contents structure through BACnetCloneContents.
        /// CreateClone calls it on an empty instance that has no buffer.
        /// </summary>
        public void CloneFrom(IntPtr orgContentsPtr)
        {
            if (API.BACnetCloneContents(DataPtr, orgContentsPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        public void CloneFrom(BACnetPropContents contents)
        {
            CloneFrom(contents.DataPtr);
        }

        /// <summary>
        /// The new contents start with a zero buffer and a null value before cloning. The caller
        /// owns the result and must dispose it.
        /// </summary>
        public static BACnetPropContents CreateClone(IntPtr orgContentsPtr)
        {
            BACnetPropContents newContents = new BACnetPropContents();
            newContents.CloneFrom(orgContentsPtr);
            return newContents;
        }

        /// <summary>
        /// Kept private so outside callers go through the overload that takes a BACnetPropContents.
        /// </summary>
        private void CopyFrom(IntPtr orgContentsPtr)
        {
            if (API.BACnetCopyContents(DataPtr, orgContentsPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        public void CopyFrom(BACnetPropContents srcContents)
        {
            CopyFrom(srcContents.DataPtr);
        }

        /// <summary>
        /// A destination buffer of the source's reported BufferSize is allocated and owned before
        /// the copy, so BACnetCopyContents writes into memory that this new object frees on
        /// Dispose. If BufferSize is 0, no buffer is allocated.
        /// </summary>
        public static BACnetPropContents CreateCopy(IntPtr orgContentsPtr)
        {
            int bufferSize = API.BACnetGetContentsBufferSize(orgContentsPtr);
            BACnetPropContents newContents = new BACnetPropContents(IntPtr.Zero, bufferSize);
            newContents.CopyFrom(orgContentsPtr);
            return newContents;
        }

        public static BACnetPropContents CreateCopy(BACnetPropContents orgContents)
        {
            return CreateCopy(orgContents.DataPtr);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Get/set bool value
        /// </summary>
        public bool BoolValue
        {
            get
            {
                // Reading throws InvalidOperationException unless the stored type is boolean. The
                // setter does no such check and writes 1 or 0.
                if (Type != BACnetDataType.BACDT_BOOLEAN)
                {
                    throw new InvalidOperationException();
                }
                return (API.BACnetGetContentsBool(DataPtr) != 0);
            }
            set
            {
                API.BACnetSetContentsBool(DataPtr, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Get/set enum value
        /// </summary>
        /// <remarks>
        /// Contents holds enumerated so as to store integer value corresponding
        /// to that enumerated.
        /// </remarks>
        public int EnumValue
        {
            get
            {
                // The getter requires an enumerated type. The setter relies on the native call and
                // throws BACnetAccessException when it reports failure.
                if (Type != BACnetDataType.BACDT_ENUMERATED)
                {
                    throw new InvalidOperationException();
                }
                return API.BACnetGetContentsEnum(DataPtr);
            }
            set
            {
                if (API.BACnetSetContentsEnum(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Get/set unsigned value
        /// </summary>
        public uint UnsignedValue
        {
            get
            {
                // Reading is allowed only for unsigned-integer contents, so it cannot reinterpret
                // another type's bytes.
                if (Type != BACnetDataType.BACDT_UNSIGNED_INTEGER)
                {
                    throw new InvalidOperationException();
                }
                return API.BACnetGetContentsUnsigned(DataPtr);
            }
            set
            {
                if (API.BACnetSetContentsUnsigned(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Get/set signed value
        /// </summary>
        public int SignedValue
        {
            get
            {
                // Like the other getters, this checks the native type before reading and throws
                // InvalidOperationException on a mismatch.
                if (Type != BACnetDataType.BACDT_SIGNED_INTEGER)
                {
                    throw new InvalidOperationException();
                }
                return API.BACnetGetContentsSigned(DataPtr);
            }
            set
            {
                if (API.BACnetSetContentsSigned(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Get/set real value
        /// </summary>
        public double RealValue
        {
            get
            {
                // Values are stored as single precision and read back widened to double, so
                // writing 0.1 reads back as 0.100000001490116.
                if (Type != BACnetDataType.BACDT_REAL)
                {
                    throw new InvalidOperationException();
                }
                return API.BACnetGetContentsReal(DataPtr);
            }
            set
            {
                if (API.BACnetSetContentsReal(DataPtr, (float)value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Get/set double value
        /// </summary>
        public double DoubleValue
        {
            get
            {
                // Doubles keep full precision, unlike RealValue, which goes through float.
                if (Type != BACnetDataType.BACDT_DOUBLE)
                {
                    throw new InvalidOperationException();
                }
                return API.BACnetGetContentsDouble(DataPtr);
            }
            set
            {
                if (API.BACnetSetContentsDouble(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Set null value
        /// </summary>
        public void SetNull()
        {
            // The value is marked null through the native call, and a failure raises
            // BACnetAccessException.
            if (API.BACnetSetContentsNull(DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Check whether value is null
        /// </summary>
        public bool IsNullValue
        {
            get
            {
                // Any non-zero native result counts as null.
                return (API.BACnetIsContentsNull(DataPtr) != 0);
            }
        }

        /// <summary>
        /// Base BACnetData implementation
        /// </summary>
        public override BACnetDataType DataType
        {
            // Comes live from the native structure, so it reflects any later change to Type or any
            // init call.
            get { return Type; }
        }

        /// <summary>
        /// Base BACnetData implementation
        /// </summary>
        public override int DataSize
        {
            // Always StructSize, the size of the structure itself, never the size of the value
            // buffer. Use BufferSize or Size for the payload.
            get { return StructSize; }
        }

        /// <summary>
        /// Pointer to buffer
        /// </summary>
        public IntPtr BufferPtr
        {
            get
            {
                // Read from the native structure on every access. It changes after SetBuffer or
                // any init call, so a cached copy can go stale.
                return API.BACnetGetContentsBufferPtr(DataPtr);
            }
        }

        /// <summary>
        /// Size of buffer
        /// </summary>
        public int BufferSize
        {
            // The size recorded in the native structure for the current buffer. CreateCopy uses it
            // to size a new destination buffer.
            get { return API.BACnetGetContentsBufferSize(DataPtr); }
        }

        /// <summary>
        /// Indicates whether the object is empty
        /// </summary>
        public bool IsEmpty
        {
            get { return (API.BACnetIsContentsEmpty(DataPtr) != 0); }
        }

        /// <summary>
        /// BACnet data type
        /// </summary>
        public BACnetDataType Type
        {
            // The setter ignores the native result, so setting the type never throws.
            get { return API.BACnetGetContentsType(DataPtr); }
            set { API.BACnetSetContentsType(DataPtr, value); }
        }

        /// <summary>
        /// Number of elements in an array
        /// </summary>
        public int ElementsNum
        {
            // The setter narrows to short, and its native result is ignored. The getter widens the
            // native short back to int.
            set { API.BACnetSetContentsElementsNum(DataPtr, (short)value); }
            get { return API.BACnetGetContentsElementsNum(DataPtr); }
        }

        /// <summary>
        /// The native content size. It throws InvalidOperationException when the value is null,
        /// which also makes the BACDT_ANY conversion throw for null contents.
        /// </summary>
        public int Size
        {
            get
            {
                if (IsNullValue)
                {
                    throw new InvalidOperationException();
                }

                return API.BACnetGetContentsSize(DataPtr);
            }
        }
        #endregion

        #region API class
        /// <summary>
        /// P/Invoke declarations into bacaccess.dll using the stdcall convention. The byte results
        /// of the setters and init calls are treated as success flags, and 0 means failure,
        /// throughout the wrappers above.
        /// </summary>
        private class API
        {
            /// <summary>
            /// The contents structure pointer always comes first. The native side interprets varPtr
            /// according to the given tag and varSize.
            /// </summary>
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetInitContentsToVar(IntPtr contentsPtr, BACnetDataType tag, IntPtr varPtr, int varSize);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetInitContentsToArray(IntPtr contentsPtr, BACnetDataType dataType, IntPtr arrayPtr, int arraySize, short nElements);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetInitContentsToBuf(IntPtr contentsPtr, IntPtr bufferPtr, int bufferSize);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetIsContentsEmpty(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetSetContentsType(IntPtr contentsPtr, BACnetDataType dataType);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern BACnetDataType BACnetGetContentsType(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetSetContentsBuffer(IntPtr contentsPtr, IntPtr bufferPtr, uint bufferSize);
            /// <summary>
            /// Marshalled as a native-sized integer, so the pointer keeps its full width on both
            /// 32-bit and 64-bit processes.
            /// </summary>
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.SysInt)]
            public static extern IntPtr BACnetGetContentsBufferPtr(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int BACnetGetContentsBufferSize(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetSetContentsElementsNum(IntPtr contentsPtr, short nElements);
            /// <summary>
            /// Returned as a 16-bit value, which limits element counts to the short range used
            /// elsewhere in this class.
            /// </summary>
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.I2)]
            public static extern short BACnetGetContentsElementsNum(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int BACnetGetContentsSize(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetCloneContents(IntPtr contentsPtr, IntPtr orgContentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetCopyContents(IntPtr contentsPtr, IntPtr orgContentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetSetContentsNull(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetIsContentsNull(IntPtr contentsPtr);
            /// <summary>
            /// Takes a float while the matching getter returns double. RealValue's precision loss
            /// comes from this pair.
            /// </summary>
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetSetContentsReal(IntPtr contentsPtr, float realValue);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern double BACnetGetContentsReal(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetSetContentsDouble(IntPtr contentsPtr, double dblValue);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern double BACnetGetContentsDouble(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetSetContentsSigned(IntPtr contentsPtr, int signedValue);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int BACnetGetContentsSigned(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetSetContentsUnsigned(IntPtr contentsPtr, uint unsignedValue);
            /// <summary>
            /// Returned as an unmanaged 32-bit unsigned integer, matching the uint exposed by
            /// UnsignedValue.
            /// </summary>
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern UInt32 BACnetGetContentsUnsigned(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern byte BACnetSetContentsEnum(IntPtr contentsPtr, int enumValue);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int BACnetGetContentsEnum(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern byte BACnetSetContentsBool(IntPtr contentsPtr, byte boolValue);
            /// <summary>
            /// Returned as one byte, and BoolValue treats any non-zero value as true.
            /// </summary>
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetGetContentsBool(IntPtr contentsPtr);
            [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
            [return: MarshalAs(UnmanagedType.U1)]
            public static extern byte BACnetCopyContentsString(IntPtr contentsPtr, IntPtr srcStringPtr);
        }
        #endregion
    }
}
