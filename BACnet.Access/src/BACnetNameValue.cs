/*
 * Wraps a native name/value record at DataPtr and converts it to and from LannonexNameValue.
 * Constructors either wrap an existing pointer as is, or take the StructSize base constructor and
 * then fill the record through BACnetInitNameValue. A zero value pointer there marks a name-only
 * entry. Reading back goes through Name and Value, which ask the native side for the current
 * sub-object pointers on every access. ToLannonexNameValue combines those reads, and its static
 * form wraps a foreign pointer only for the length of one conversion.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
    public sealed class BACnetNameValue : BACnetData
    {
        /// <summary>
        /// Passed to the base constructor by every constructor that creates its own record, and
        /// also returned from DataSize, so the two always agree.
        /// </summary>
        public const int StructSize = 39;

        /// <summary>
        /// Name BACnetString subobject
        /// </summary>
        private BACnetString name;

        /// <summary>
        /// Value BACnetPropContents subobject
        /// </summary>
        private BACnetPropContents value;

        /// <summary>
        /// Fills the record at the first pointer from a name and an optional value. InitName passes
        /// IntPtr.Zero for the value to ask for a name-only entry, and every caller here turns a
        /// false return into BACnetAccessException.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitNameValue(IntPtr nameValuePtr, IntPtr namePtr, IntPtr valuePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyNameValueName(IntPtr nameValuePtr, IntPtr namePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetNameValueNamePtr(IntPtr nameValuePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneNameValueValue(IntPtr nameValuePtr, IntPtr valuePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetNameValueValuePtr(IntPtr nameValuePtr);

        /// <summary>
        /// Gives the presence flag as a raw byte. ValueIsPresent treats only 1 as present.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetNameValueValueIsPresent(IntPtr nameValuePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneNameValue(IntPtr nameValuePtr, IntPtr srcNameValuePtr);

        public BACnetNameValue() : base(BACnetNameValue.StructSize, BACnetData.Flags.Nothing)
        { }

        /// <summary>
        /// Wraps an existing record without writing to it, as the static ToLannonexNameValue does
        /// with a caller's pointer.
        /// </summary>
        public BACnetNameValue(IntPtr nameValuePtr) : base(nameValuePtr, BACnetData.Flags.Nothing)
        { }

        /// <summary>
        /// Writes into the record at the given pointer, so that pointer must already refer to
        /// writable storage for a name/value record.
        /// </summary>
        public BACnetNameValue(IntPtr nameValuePtr, LannonexNameValue lannonexNameValue) : base(nameValuePtr, BACnetData.Flags.Nothing)
        {
            Init(lannonexNameValue);
        }

        public BACnetNameValue(LannonexNameValue lannonexNameValue) : base(BACnetNameValue.StructSize, BACnetData.Flags.Nothing)
        {
            Init(lannonexNameValue);
        }

        public BACnetNameValue(BACnetString name) : base(BACnetNameValue.StructSize, BACnetData.Flags.Nothing)
        {
            InitName(name);
        }

        public BACnetNameValue(BACnetString name, BACnetPropContents value) : base(BACnetNameValue.StructSize, BACnetData.Flags.Nothing)
        {
            InitNameValue(name, value);
        }

        public void InitName(BACnetString name)
        {
            if (BACnetInitNameValue(DataPtr, name.DataPtr, IntPtr.Zero) == false)
            {
                throw new BACnetAccessException();
            }
        }

        public void InitNameValue(BACnetString name, BACnetPropContents value)
        {
            if (BACnetInitNameValue(DataPtr, name.DataPtr, value.DataPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        public void Init(LannonexNameValue lannonexNameValue)
        {
            // Chooses the native init by presence. An entry with ValueIsPresent false becomes
            // name-only. Otherwise the value is first turned into BACnetPropContents by
            // BACnetConvert.ToContents, with CharacterString as its string type argument, and the
            // name is always built as a CharacterString.
            if (lannonexNameValue.ValueIsPresent == false)
            {
                InitName(new BACnetString(lannonexNameValue.Name, BACnetStringType.CharacterString));
            }
            else
            {
                BACnetPropContents valueContents = BACnetConvert.ToContents(lannonexNameValue.Value, BACnetStringType.CharacterString);
                InitNameValue(new BACnetString(lannonexNameValue.Name, BACnetStringType.CharacterString), valueContents);
            }
        }

        public static LannonexNameValue ToLannonexNameValue(IntPtr destinationPtr, BACnetPropertyID propertyId)
        {
            LannonexNameValue lannonexNameValue;

            // The temporary wrapper, along with the Name and Value wrappers it cached during the
            // conversion, goes out of use once this call returns.
            using (BACnetNameValue bacnetNameValue = new BACnetNameValue(destinationPtr))
            {
                lannonexNameValue = bacnetNameValue.ToLannonexNameValue(propertyId);
            }

            return lannonexNameValue;
        }

        /// <summary>
        /// The property id guides how the value contents are read back. A value that is present but
        /// can't be read back becomes a LannonexNull, so the caller still gets an entry carrying a value
        /// rather than a name-only one.
        /// </summary>
        public LannonexNameValue ToLannonexNameValue(BACnetPropertyID propertyId)
        {
            LannonexNameValue lannonexNameValue = null;
            if (ValueIsPresent == false)
            {
                lannonexNameValue = new LannonexNameValue(Name.ToLannonexCharString().Value);
            }
            else if (Value.TryGetLannonexValue(propertyId, -1, out LannonexType value) == false)
            {
                value = new LannonexNull();
                lannonexNameValue = new LannonexNameValue(Name.ToLannonexCharString().Value, value);
            }
            else
            {
                lannonexNameValue = new LannonexNameValue(Name.ToLannonexCharString().Value, value);
            }

            return lannonexNameValue;
        }

        public void CloneFrom(BACnetNameValue srcNameValue)
        {
            // Copies the source's whole record into this one through the native clone call. A
            // failure throws BACnetAccessException and leaves it to the caller to handle.
            if (BACnetCloneNameValue(DataPtr, srcNameValue.DataPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_DATA_TYPE_NAME_VALUE; }
        }

        public override int DataSize
        {
            get { return BACnetNameValue.StructSize; }
        }

        public IntPtr NamePtr
        {
            get { return BACnetGetNameValueNamePtr(DataPtr); }
        }

        public BACnetString Name
        {
            get
            {
                // Keeps a single cached wrapper and re-points it at the native name pointer on
                // each get. A reference a caller kept from an earlier get therefore changes along
                // with later reads.
                if (name == null)
                {
                    name = new BACnetString(NamePtr);
                }
                else
                {
                    name.DataPtr = NamePtr;
                }

                return name;
            }
        }

        public bool ValueIsPresent
        {
            // Only a flag byte of exactly 1 counts as present.
            get { return BACnetGetNameValueValueIsPresent(DataPtr) == 1; }
        }

        public IntPtr ValuePtr
        {
            get { return BACnetGetNameValueValuePtr(DataPtr); }
        }

        public BACnetPropContents Value
        {
            get
            {
                // Uses the same re-pointing cache as Name. The pointer is fetched even when no
                // value is stored, so callers check ValueIsPresent first, as ToLannonexNameValue
                // does.
                if (value == null)
                {
                    value = new BACnetPropContents(ValuePtr);
                }
                else
                {
                    value.DataPtr = ValuePtr;
                }

                return value;
            }
        }
    }
}
