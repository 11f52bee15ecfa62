using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// Managed view of one broadcast-table entry: a BBMD address and an optional 4-byte broadcast
    /// mask with a presence flag.
    /// </summary>
    public sealed class BACnetBdtEntry : BACnetData
    {
        /// <summary>
        /// Only 4-byte masks are accepted; the setter rejects any other non-empty length.
        /// </summary>
        public const int BroadcastMaskSize = 4;
        public const int StructSize = 32;

        /// <summary>
        /// Initializes BDT Entry to default (empty) values
        /// </summary>
        /// <param name="bdtEntryPtr">Pointer to the BDT Entry to initialize</param>
        /// <param name="bbmdAddressPtr">Pointer to the BBMD Address contents which should be copied into the BDT Entry</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetInitBdtEntryBbmdAddress(IntPtr bdtEntryPtr, IntPtr bbmdAddressPtr);

        /// <summary>
        /// Indicates whether or not the Broadcast Mask is present
        /// </summary>
        /// <param name="bdtEntryPtr">Pointer to the BDT Entry to query</param>
        /// <returns>True if it's present False otherwise</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetBdtEntryBroadcastMaskPresent(IntPtr bdtEntryPtr);

        /// <summary>
        /// Sets the Broadcast Mask present flag
        /// </summary>
        /// <param name="bdtEntryPtr">Pointer to the BDT Entry to set</param>
        /// <param name="broadcastMaskPresent">Indicates whether or not the Broadcast Mask is present</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetBdtEntryBroadcastMaskPresent(IntPtr bdtEntryPtr, byte broadcastMaskPresent);

        /// <summary>
        /// Returns a pointer to the address of the BBMD
        /// </summary>
        /// <param name="bdtEntryPtr">Pointer to the BDT Entry</param>
        /// <returns>Pointer to the address of the BBMD</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetBdtEntryBbmdAddressPtr(IntPtr bdtEntryPtr);

        /// <summary>
        /// Sets the BBMD Address in the BDT Entry
        /// </summary>
        /// <param name="bdtEntryPtr">Pointer to the BDT Entry to set</param>
        /// <param name="bbmdAddressPtr">Pointer to the BBMD Address contents which should be copied into the BDT Entry</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetBdtEntryBbmdAddress(IntPtr bdtEntryPtr, IntPtr bbmdAddressPtr);

        /// <summary>
        /// Returns a pointer to the broadcast mask
        /// </summary>
        /// <param name="bdtEntryPtr">Pointer to the BDT Entry</param>
        /// <returns>Pointer to the broadcast mask</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetBdtEntryBroadcastMaskPtr(IntPtr bdtEntryPtr);

        /// <summary>
        /// Sets the contents of the Broadcast Mask in the BDT Entry
        /// </summary>
        /// <param name="bdtEntryPtr">Pointer to the BDT Entry</param>
        /// <param name="broadcastMaskPtr">Pointer to the broadcast mask contents</param>
        /// <param name="len">The length of the broadcast mask (Should be 4)</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetBdtEntryBroadcastMask(IntPtr bdtEntryPtr, IntPtr broadcastMaskPtr, int len);

        /// <summary >
        /// Clones an entry from a source BDT
        /// </summary>
        /// <param name="bdtEntryPtr">Pointer to the BDT Entry to fill</param>
        /// <param name="srcBdtEntryPtr">Pointer to the source BDT</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCloneBdtEntry(IntPtr bdtEntryPtr, IntPtr srcBdtEntryPtr);

        /// <summary>
        /// Cached wrapper for the address stored inside this entry; it is repointed on every read
        /// so it follows the current native block.
        /// </summary>
        private BACnetHostNPort bbmdAddress;

        #region Constructors/-Initializers...

        /// <summary>
        /// Allocates the entry without initializing it; Init or CloneFrom is expected to fill it
        /// before use.
        /// </summary>
        public BACnetBdtEntry() : base(StructSize) { }

        public BACnetBdtEntry(IntPtr bdtEntryPtr) : base(bdtEntryPtr) { }

        public BACnetBdtEntry(BACnetHostNPort bbmdAddress) : base(StructSize)
        {
            Init(bbmdAddress);
        }

        public BACnetBdtEntry(BACnetHostNPort bbmdAddress, byte[] broadcastMask) : base(StructSize)
        {
            Init(bbmdAddress, broadcastMask);
        }

        /// <summary>
        /// Fills a native entry supplied by the caller, for example a slot in a table buffer.
        /// </summary>
        public BACnetBdtEntry(IntPtr bdtEntryPtr, Lannonex.Data.LannonexBdtEntry lannonexBdtEntry) : base(bdtEntryPtr)
        {
            Init(lannonexBdtEntry);
        }

        public BACnetBdtEntry(Lannonex.Data.LannonexBdtEntry lannonexBdtEntry) : base(StructSize)
        {
            Init(lannonexBdtEntry);
        }

        public void Init(BACnetHostNPort bbmdAddress)
        {
            if (BACnetInitBdtEntryBbmdAddress(DataPtr, bbmdAddress.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }

            // The mask flag is cleared explicitly after the native init, so an entry built without
            // a mask never reports one.
            BroadcastMaskPresent = false;
        }

        public void Init(BACnetHostNPort bbmdAddress, byte[] broadcastMask)
        {
            if (BACnetInitBdtEntryBbmdAddress(DataPtr, bbmdAddress.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }

            // A null or empty mask means no mask; a non-empty mask of any length other than 4
            // throws in the BroadcastMask setter.
            if ((broadcastMask != null) && (broadcastMask.Length > 0))
            {
                // Redundant with the setter, which also raises the flag, but it keeps the flag
                // order clear.
                BroadcastMaskPresent = true;
                BroadcastMask = broadcastMask;
            }
            else
            {
                BroadcastMaskPresent = false;
            }
        }

        public void Init(Lannonex.Data.LannonexBdtEntry lannonexBdtEntry)
        {
            // LannonexBdtEntry.BroadcastMask is dereferenced here, so it must not be null even when
            // there is no mask; its OctetString may be null or empty.
            Init(new BACnetHostNPort(lannonexBdtEntry.BbmdAddress), lannonexBdtEntry.BroadcastMask.OctetString);
        }

        #endregion

        public static Lannonex.Data.LannonexBdtEntry ToLannonexBdtEntry(IntPtr destinationPtr)
        {
            using (var bacBdtEntry = new BACnetBdtEntry(destinationPtr))
            {
                return bacBdtEntry.ToLannonexBdtEntry();
            }
        }

        public Lannonex.Data.LannonexBdtEntry ToLannonexBdtEntry()
        {
            // BroadcastMask is null when no mask is present, so the result carries a null mask in
            // that case.
            return new Lannonex.Data.LannonexBdtEntry(BbmdAddress.ToLannonexHostNPort(), BroadcastMask);
        }

        public void CloneFrom(BACnetBdtEntry srcBdtEntry)
        {
            if (BACnetCloneBdtEntry(DataPtr, srcBdtEntry.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        #region Properties...

        public override BACnetDataType DataType => BACnetDataType.BDT_ENTRY;

        public override int DataSize => StructSize;

        public IntPtr BbmdAddressPtr
        {
            // Points inside the native entry, so it is valid only while this entry's memory is
            // alive.
            get => BACnetGetBdtEntryBbmdAddressPtr(DataPtr);

            // Copies the address contents from the given pointer into the entry; the caller keeps
            // ownership of its own buffer.
            set
            {
                if (BACnetSetBdtEntryBbmdAddress(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        public BACnetHostNPort BbmdAddress
        {
            get
            {
                if (bbmdAddress == null)
                {
                    bbmdAddress = new BACnetHostNPort(BbmdAddressPtr);
                }
                else
                {
                    bbmdAddress.DataPtr = BbmdAddressPtr;
                }

                return bbmdAddress;
            }
        }

        public bool BroadcastMaskPresent
        {
            // Compares against 1 exactly, so any other nonzero native value reads as not present.
            get => (BACnetGetBdtEntryBroadcastMaskPresent(DataPtr) == 1);

            // The native result is discarded, so a failure to set the flag goes unnoticed.
            set => BACnetSetBdtEntryBroadcastMaskPresent(DataPtr, (value ? (byte)1 : (byte)0));
        }

        public byte[] BroadcastMask
        {
            get
            {
                if (!BroadcastMaskPresent)
                {
                    return null;
                }

                // Always exactly 4 bytes are read from the native mask buffer.
                var result = new Byte[BroadcastMaskSize];
                var ptr = BACnetGetBdtEntryBroadcastMaskPtr(DataPtr);

                for (int i = 0; i < BroadcastMaskSize; i++)
                {
                    result[i] = Marshal.ReadByte(ptr, i);
                }

                return result;
            }

            set
            {
                if ((value == null) || (value.Length == 0))
                {
                    // Assigning null or an empty array clears the mask instead of throwing.
                    BroadcastMaskPresent = false;
                    return;
                }

                if (value.Length != BroadcastMaskSize)
                {
                    throw new InvalidOperationException("invalid BroadcastMask-Length");
                }

                // The flag is raised before the bytes are copied, and the native result of the
                // copy is not checked.
                BroadcastMaskPresent = true;

                // The unmanaged buffer only carries the bytes across the call, so it is freed
                // right after the native copy.
                var managedStrPtr = Marshal.AllocHGlobal(BroadcastMaskSize);
                Marshal.Copy(value, 0, managedStrPtr, BroadcastMaskSize);

                BACnetSetBdtEntryBroadcastMask(DataPtr, managedStrPtr, BroadcastMaskSize);

                Marshal.FreeHGlobal(managedStrPtr);
            }
        }

        #endregion
    }
}
