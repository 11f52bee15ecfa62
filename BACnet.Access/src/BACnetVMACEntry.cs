/*
 * Wraps a 42-byte native virtual-MAC-address list entry, which holds a virtual and a native MAC
 * address, each stored with its own length byte. Init and the byte-array setters copy managed
 * arrays into temporary unmanaged buffers from AllocHGlobal, pass them to bacaccess.dll and then
 * free them. Reads work the other way: the length getter sizes a managed array, which is then
 * filled byte by byte from the address the library returns. Conversion to and from
 * LannonexVMACEntry is built on Init and these byte properties. A zero result from the native
 * library in Init or CloneFrom raises BACnetAccessException.
 */
namespace BACnet.Access
{
    using Lannonex.Data;
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Wrapper class for BACnet Virtual MAC Address List Entry Property.
    /// </summary>
    public sealed class BACnetVMACEntry : BACnetData
    {
        /// <summary>
        /// Passed to the base by the size-taking constructors and returned by DataSize.
        /// </summary>
        public const int StructSize = 42;

        #region Win API functions

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetInitVMACEntry(
            IntPtr vmacEntryPtr,
            Byte lenVirtualMacAddress,
            IntPtr virtualMacAddressPtr,
            Byte lenNativeMacAddress,
            IntPtr nativeMacAddressPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetVMACEntryLenVirtualMacAddress(
            IntPtr vmacEntryPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetVMACEntryLenVirtualMacAddress(
            IntPtr vmacEntryPtr, byte len);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetVMACEntryVirtualMacAddressPtr(
            IntPtr vmacEntryPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetVMACEntryVirtualMacAddress(
            IntPtr vmacEntryPtr,
            IntPtr macAddressPtr,
            byte len);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetVMACEntryLenNativeMacAddress(
            IntPtr vmacEntryPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetVMACEntryLenNativeMacAddress(
            IntPtr vmacEntryPtr, byte len);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetVMACEntryNativeMacAddressPtr(
            IntPtr vmacEntryPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetVMACEntryNativeMacAddress(
            IntPtr vmacEntryPtr,
            IntPtr macPtr,
            byte len);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCloneVMACEntry(
            IntPtr vmacEntryPtr,
            IntPtr srcVMACEntryPtr);

        #endregion

        #region Constructors

        public BACnetVMACEntry()
            : base(StructSize, BACnetData.Flags.Nothing)
        {
        }

        public BACnetVMACEntry(IntPtr vmacEntryPtr)
            : base(vmacEntryPtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Fills an existing struct at the pointer. The length values are cast to byte, so in an
        /// unchecked context a length of 300 would arrive as 44.
        /// </summary>
        public BACnetVMACEntry(IntPtr vmacEntryPtr, LannonexVMACEntry lannonexVMACEntry)
            : base(vmacEntryPtr, BACnetData.Flags.Nothing)
        {
            Init((byte)lannonexVMACEntry.LenVirtualMacAddress.Value,
                lannonexVMACEntry.VirtualMacAddress.OctetString,
                (byte)lannonexVMACEntry.LenNativeMacAddress.Value,
                lannonexVMACEntry.NativeMacAddress.OctetString);
        }

        /// <summary>
        /// Same conversion as above, but into a struct sized by StructSize through the base
        /// constructor.
        /// </summary>
        public BACnetVMACEntry(LannonexVMACEntry lannonexVMACEntry)
            : base(BACnetVMACEntry.StructSize, BACnetData.Flags.Nothing)
        {
            Init((byte)lannonexVMACEntry.LenVirtualMacAddress.Value,
                lannonexVMACEntry.VirtualMacAddress.OctetString,
                (byte)lannonexVMACEntry.LenNativeMacAddress.Value,
                lannonexVMACEntry.NativeMacAddress.OctetString);
        }

        public BACnetVMACEntry(
            byte lenVirtualMacAddress,
            byte[] virtualMacAddress,
            byte lenNativeMacAddress,
            byte[] nativeMacAddress) : base(BACnetVMACEntry.StructSize, BACnetData.Flags.Nothing)
        {
            this.Init(
                lenVirtualMacAddress,
                virtualMacAddress,
                lenNativeMacAddress,
                nativeMacAddress);
        }

        #endregion

        /// <summary>
        /// Each length byte decides both how much unmanaged memory is allocated and how many bytes
        /// are copied from the array. An array shorter than its length makes Marshal.Copy throw
        /// before the native call.
        /// </summary>
        public void Init(
            byte lenVirtualMacAddress,
            byte[] virtualMacAddress,
            byte lenNativeMacAddress,
            byte[] nativeMacAddress)
        {
            IntPtr virtualMacAddressPtr = Marshal.AllocHGlobal(lenVirtualMacAddress);
            Marshal.Copy(virtualMacAddress, 0, virtualMacAddressPtr, lenVirtualMacAddress);

            IntPtr nativeMacAddressPtr = Marshal.AllocHGlobal(lenNativeMacAddress);
            Marshal.Copy(nativeMacAddress, 0, nativeMacAddressPtr, lenNativeMacAddress);

            // A zero native result throws BACnetAccessException; the temporary buffers are freed
            // only after the native call has returned successfully.
            if (BACnetInitVMACEntry(
                this.DataPtr,
                lenVirtualMacAddress,
                virtualMacAddressPtr,
                lenNativeMacAddress,
                nativeMacAddressPtr) == 0)
            {
                throw new BACnetAccessException();
            }

            Marshal.FreeHGlobal(virtualMacAddressPtr);
            Marshal.FreeHGlobal(nativeMacAddressPtr);
        }

        /// <summary>
        /// The temporary wrapper around the pointer is disposed by the using block once the managed
        /// entry has been built.
        /// </summary>
        public static LannonexVMACEntry ToLannonexVMACEntry(IntPtr destinationPtr)
        {
            using (BACnetVMACEntry vmacEntry = new BACnetVMACEntry(destinationPtr))
            {
                return vmacEntry.ToLannonexVMACEntry();
            }
        }

        public LannonexVMACEntry ToLannonexVMACEntry()
        {
            return new LannonexVMACEntry(this.LenVirtualMacAddress,
                this.VirtualMacAddressBytes,
                this.LenNativeMacAddress,
                this.NativeMacAddressBytes);
        }

        /// <summary>
        /// Copies the source entry into this struct and throws BACnetAccessException when the
        /// native clone reports failure.
        /// </summary>
        public void CloneFrom(BACnetVMACEntry srcVMACEntry)
        {
            if (BACnetCloneVMACEntry(this.DataPtr, srcVMACEntry.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        #region Overrides

        public override BACnet.Types.BACnetDataType DataType
        {
            get
            {
                return BACnet.Types.BACnetDataType.BACNET_VMAC_ENTRY;
            }
        }

        public override int DataSize
        {
            get
            {
                return BACnetVMACEntry.StructSize;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The length is stored apart from the address bytes, so setting it alone changes how many
        /// bytes VirtualMacAddressBytes reads, not the bytes themselves.
        /// </summary>
        public byte LenVirtualMacAddress
        {
            get
            {
                return BACnetGetVMACEntryLenVirtualMacAddress(this.DataPtr);
            }
            set
            {
                BACnetSetVMACEntryLenVirtualMacAddress(this.DataPtr, value);
            }
        }

        public IntPtr VirtualMacAddressPtr
        {
            get
            {
                return BACnetGetVMACEntryVirtualMacAddressPtr(this.DataPtr);
            }
        }

        public byte[] VirtualMacAddressBytes
        {
            get
            {
                // The length and pointer are fetched again on each loop step, so a 6-byte address
                // makes 8 length calls and 6 pointer calls.
                byte[] buffer = new byte[this.LenVirtualMacAddress];

                for (int i = 0; i < this.LenVirtualMacAddress; i++)
                {
                    buffer[i] = Marshal.ReadByte(this.VirtualMacAddressPtr, i);
                }

                return buffer;
            }
            set
            {
                // The array length is cast to byte for the native call, so an array longer than
                // 255 bytes would pass a wrapped length.
                IntPtr valuePtr = Marshal.AllocHGlobal(value.Length);
                Marshal.Copy(value, 0, valuePtr, value.Length);

                BACnetSetVMACEntryVirtualMacAddress(this.DataPtr, valuePtr, (byte)value.Length);
                Marshal.FreeHGlobal(valuePtr);
            }
        }

        /// <summary>
        /// Holds the native address length, stored apart from its bytes just like
        /// LenVirtualMacAddress.
        /// </summary>
        public byte LenNativeMacAddress
        {
            get
            {
                return BACnetGetVMACEntryLenNativeMacAddress(this.DataPtr);
            }
            set
            {
                BACnetSetVMACEntryLenNativeMacAddress(this.DataPtr, value);
            }
        }

        public IntPtr NativeMacAddressPtr
        {
            get
            {
                return BACnetGetVMACEntryNativeMacAddressPtr(this.DataPtr);
            }
        }

        public byte[] NativeMacAddressBytes
        {
            get
            {
                // Same per-byte read as VirtualMacAddressBytes, sized by LenNativeMacAddress.
                byte[] buffer = new byte[this.LenNativeMacAddress];

                for (int i = 0; i < this.LenNativeMacAddress; i++)
                {
                    buffer[i] = Marshal.ReadByte(this.NativeMacAddressPtr, i);
                }

                return buffer;
            }
            set
            {
                // The native setter gets both the bytes and the array length as a byte, and the
                // temporary buffer is freed after the call.
                IntPtr valuePtr = Marshal.AllocHGlobal(value.Length);
                Marshal.Copy(value, 0, valuePtr, value.Length);

                BACnetSetVMACEntryNativeMacAddress(this.DataPtr, valuePtr, (byte)value.Length);
                Marshal.FreeHGlobal(valuePtr);
            }
        }

        #endregion
    }
}
