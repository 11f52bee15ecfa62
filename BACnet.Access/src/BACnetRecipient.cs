/*
 * Wraps a native recipient record that is a tagged union of three forms: an address, a device
 * object identifier, or null. Constructors either allocate StructSize bytes or wrap a caller's
 * pointer, then fill the record through one of the InitAddress, InitDevice or InitNull exports.
 * When converting from a LannonexRecipient, they choose among those exports by its tag.
 * ToLannonexRecipient goes the other way: it branches on the native Tag and reads the matching
 * Address or Device wrapper. Those two getters reuse cached wrappers and throw unless Tag matches,
 * and Equals compares tags before contents.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access
{
    public sealed class BACnetRecipient : BACnetData, IEquatable<BACnetRecipient>
    {
        public const int StructSize = 28; // sizeof(BACnetRecipient)

        /// <summary>
        /// Cached wrappers for the device and address parts; only the one matching the current Tag
        /// can be fetched, and each is repointed on every access.
        /// </summary>
        BACnetObjectID device = null;
        BACnetAddress address = null;

        public BACnetRecipient() : base(StructSize, BACnetData.Flags.Nothing)
        {
        }

        public BACnetRecipient(IntPtr recipientPtr) : base(recipientPtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Allocates its own record and fills it by a native copy of the source record.
        /// </summary>
        public BACnetRecipient(BACnetRecipient srcRecipient) : base(StructSize, BACnetData.Flags.Nothing)
        {
            CopyFrom(srcRecipient);
        }

        /// <summary>
        /// Picks the init export from the managed tag. For address and device, a temporary native
        /// wrapper is built from the managed value, its pointer is passed to the init call, and it
        /// is disposed when the using block ends. A tag outside the three cases throws
        /// ArgumentOutOfRangeException whose parameter name is the tag's text.
        /// </summary>
        public BACnetRecipient(LannonexRecipient recipient) : base(StructSize, BACnetData.Flags.Nothing)
        {
            if (recipient.Tag == BACnetRecipientType.Address)
            {
                using (var a = new BACnetAddress(recipient.Address))
                {
                    InitAddress(a);
                }
            }
            else if (recipient.Tag == BACnetRecipientType.Device)
            {
                using (var d = new BACnetObjectID(recipient.Device))
                {
                    InitDevice(d);
                }
            }
            else if (recipient.Tag == BACnetRecipientType.Null)
            {
                InitNull();
            }
            else
            {
                throw new ArgumentOutOfRangeException(recipient.Tag.ToString());
            }
        }

        /// <summary>
        /// Fills a newly allocated record from an existing native address wrapper.
        /// </summary>
        public BACnetRecipient(BACnetAddress addr) : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitAddress(addr);
        }

        /// <summary>
        /// Fills a newly allocated record from an existing native device identifier wrapper.
        /// </summary>
        public BACnetRecipient(BACnetObjectID device) : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitDevice(device);
        }

        /// <summary>
        /// Uses the same tag dispatch as the managed-conversion constructor, but writes into the
        /// memory at recipientPtr instead of allocating.
        /// </summary>
        public BACnetRecipient(IntPtr recipientPtr, LannonexRecipient recipient) : base(recipientPtr, BACnetData.Flags.Nothing)
        {
            if (recipient.Tag == BACnetRecipientType.Address)
            {
                using (var a = new BACnetAddress(recipient.Address))
                {
                    InitAddress(a);
                }
            }
            else if (recipient.Tag == BACnetRecipientType.Device)
            {
                using (var d = new BACnetObjectID(recipient.Device))
                {
                    InitDevice(d);
                }
            }
            else if (recipient.Tag == BACnetRecipientType.Null)
            {
                InitNull();
            }
            else
            {
                throw new ArgumentOutOfRangeException(recipient.Tag.ToString());
            }
        }

        /// <summary>
        /// For callers holding only a pointer: wraps it for the length of the conversion and
        /// disposes the wrapper before returning the managed copy.
        /// </summary>
        public static LannonexRecipient ToLannonexRecipient(IntPtr recipientPtr)
        {
            using (var r = new BACnetRecipient(recipientPtr))
            {
                return r.ToLannonexRecipient();
            }
        }

        /// <summary>
        /// Each branch reads only the part that matches Tag, so the tag checks in the Address and
        /// Device getters pass here. A tag outside the three known values throws
        /// BACnetAccessException.
        /// </summary>
        public LannonexRecipient ToLannonexRecipient()
        {
            if (Tag == BACnetRecipientType.Address)
            {
                return new LannonexRecipient(Address.ToLannonexAddress());
            }
            else if (Tag == BACnetRecipientType.Device)
            {
                return new LannonexRecipient(Device.ToLannonexObjectIdentifier());
            }
            else if (Tag == BACnetRecipientType.Null)
            {
                return new LannonexRecipient();
            }
            else
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Switches the record to the device form from the given identifier; a zero result from the
        /// export throws.
        /// </summary>
        public void InitDevice(BACnetObjectID device)
        {
            if (BACnetInitRecipientDevice(DataPtr, device.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Switches the record to the address form from the given address; a zero result from the
        /// export throws.
        /// </summary>
        public void InitAddress(BACnetAddress address)
        {
            if (BACnetInitRecipientAddress(DataPtr, address.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Switches the record to the null form, which carries no payload; Equals treats any two
        /// null-form recipients as equal.
        /// </summary>
        public void InitNull()
        {
            if (BACnetInitRecipientNull(DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Native copy of the whole record, whichever form it holds.
        /// </summary>
        public void CopyFrom(BACnetRecipient srcRecipient)
        {
            if (BACnetCopyRecipient(DataPtr, srcRecipient.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        public override BACnetDataType DataType { get { return BACnetDataType.BACNET_REC_TYPE; } }

        public override int DataSize { get { return StructSize; } }

        /// <summary>
        /// Read from the native record on each access, so it reflects any later Init or CopyFrom
        /// call.
        /// </summary>
        public BACnetRecipientType Tag { get { return BACnetGetRecipientTag(DataPtr); } }

        /// <summary>
        /// Guards the raw device pointer: asking for it while the record holds another form throws
        /// InvalidCastException before the native library is queried.
        /// </summary>
        IntPtr DevicePtr
        {
            get
            {
                if (Tag != BACnetRecipientType.Device)
                    throw new InvalidCastException();
                return BACnetGetRecipientDevicePtr(DataPtr);
            }
        }

        /// <summary>
        /// First access creates the wrapper, and later accesses repoint it through DevicePtr. The
        /// tag check therefore runs every time, and a recipient switched to another form makes this
        /// getter throw even though a wrapper is cached.
        /// </summary>
        public BACnetObjectID Device
        {
            get
            {
                if (device != null)
                    device.DataPtr = DevicePtr;
                else
                    device = new BACnetObjectID(DevicePtr);
                return device;
            }
        }

        /// <summary>
        /// Same guard as DevicePtr: any form other than address throws InvalidCastException before
        /// the native query.
        /// </summary>
        IntPtr AddressPtr
        {
            get
            {
                if (Tag != BACnetRecipientType.Address)
                    throw new InvalidCastException();
                return BACnetGetRecipientAddressPtr(DataPtr);
            }
        }

        /// <summary>
        /// Same caching as Device: one wrapper reused and repointed, with the tag check from
        /// AddressPtr applied on each access.
        /// </summary>
        public BACnetAddress Address
        {
            get
            {
                if (address != null)
                    address.DataPtr = AddressPtr;
                else
                    address = new BACnetAddress(AddressPtr);
                return address;
            }
        }

        /// <summary>
        /// Compares tags first, then only the payload both share. A null argument throws
        /// ArgumentNullException instead of returning false. For devices, the cast to object
        /// selects the Equals(object) overload of BACnetObjectID. A matching tag outside the three
        /// known forms throws InvalidCastException.
        /// </summary>
        public bool Equals(BACnetRecipient other)
        {
            if (other == null)
                throw new ArgumentNullException();

            if (Tag == other.Tag)
            {
                if (Tag == BACnetRecipientType.Address)
                    return Address.Equals(other.Address);
                if (Tag == BACnetRecipientType.Device)
                    return Device.Equals((object)other.Device);
                if (Tag == BACnetRecipientType.Null)
                    return true;

                throw new InvalidCastException();
            }

            // Differing tags, for example an address against a device, compare unequal without
            // reading either payload.
            return false;
        }


        //BOOLEAN __stdcall BACnetInitRecipientDevice(BACnetRecipient* pRecipient, const BACnetObjID* pDevice);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetInitRecipientDevice",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetInitRecipientDevice(
            IntPtr pRecipient,
            IntPtr pDevice);

        //BOOLEAN __stdcall BACnetInitRecipientAddress(BACnetRecipient* pRecipient, BACnetAddress* pAddress);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetInitRecipientAddress",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetInitRecipientAddress(
            IntPtr pRecipient,
            IntPtr pAddress);

        //BOOLEAN __stdcall BACnetInitRecipientNull(BACnetRecipient* pRecipient);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetInitRecipientNull",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetInitRecipientNull(IntPtr pRecipient);

        //BOOLEAN __stdcall BACnetCopyRecipient(BACnetRecipient* pDestRecipient, const BACnetRecipient* pSrcRecipient);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetCopyRecipient",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetCopyRecipient(
            IntPtr pDestRecipient,
            IntPtr pSrcRecipient);

        //BACnetRecipientType __stdcall BACnetGetRecipientTag(const BACnetRecipient* pRecipient);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetRecipientTag",
            CallingConvention = CallingConvention.StdCall)]
        static private extern BACnetRecipientType BACnetGetRecipientTag(
            IntPtr pRecipient);

        //BACnetObjID* __stdcall BACnetGetRecipientDevicePtr(BACnetRecipient* pRecipient);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetRecipientDevicePtr",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static private extern IntPtr BACnetGetRecipientDevicePtr(
            IntPtr pRecipient);

        //BACnetAddress* __stdcall BACnetGetRecipientAddressPtr(BACnetRecipient* pRecipient);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetRecipientAddressPtr",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static private extern IntPtr BACnetGetRecipientAddressPtr(
            IntPtr pRecipient);
    }
}
