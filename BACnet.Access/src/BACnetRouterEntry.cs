/*
 * Wraps a native router entry record holding a MAC of variable length, a performance index with
 * its presence flag, a status and a network number, and converts it to and from
 * LannonexRouterEntry. Each scalar property is a direct native getter or setter call on DataPtr
 * with no caching. The MAC crosses the boundary through a temporary unmanaged buffer. Init and the
 * MacBytes setter copy managed bytes into it, pass its pointer and a length to the native side,
 * and then free it. The MacBytes getter reads Len bytes back from MacPtr one at a time.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
    public sealed class BACnetRouterEntry : BACnetData
    {
        /// <summary>
        /// Passed to the base constructor for every self-created record and returned from DataSize.
        /// </summary>
        public const int StructSize = 29;

        /// <summary>
        /// len gives how many bytes macPtr points to, and the presence flag crosses as a byte of 1
        /// or 0.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitRouterEntry(IntPtr routerEntryPtr, byte len, IntPtr macPtr, byte performanceIndex, byte performanceIndexPresent, BACnetRouterStatus status, UInt16 network);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetRouterEntryLen(IntPtr routerEntryPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetRouterEntryLen(IntPtr routerEntryPtr, byte len);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetRouterEntryMacPtr(IntPtr routerEntryPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetRouterEntryMac(IntPtr routerEntryPtr, IntPtr macPtr, byte length);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetRouterEntryPerformanceIndex(IntPtr routerEntryPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetRouterEntryPerformanceIndex(IntPtr routerEntryPtr, byte performanceIndex);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetRouterEntryPerformanceIndexPresent(IntPtr routerEntryPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetRouterEntryPerformanceIndexPresent(IntPtr routerEntryPtr, byte performanceIndexPresent);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern BACnetRouterStatus BACnetGetRouterEntryStatus(IntPtr routerEntryPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetRouterEntryStatus(IntPtr routerEntryPtr, BACnetRouterStatus status);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U2)]
        private static extern UInt16 BACnetGetRouterEntryNetwork(IntPtr routerEntryPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetRouterEntryNetwork(IntPtr routerEntryPtr, UInt16 network);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneRouterEntry(IntPtr routerEntryPtr, IntPtr srcRouterEntryPtr);

        public BACnetRouterEntry() : base(BACnetRouterEntry.StructSize, BACnetData.Flags.Nothing)
        { }

        public BACnetRouterEntry(IntPtr routerEntryPtr) : base(routerEntryPtr, BACnetData.Flags.Nothing)
        { }

        /// <summary>
        /// Fills the record at a caller-supplied pointer. Len and PerformanceIndex are cast down to
        /// byte and Network to UInt16, and Status is cast from its enum value.
        /// </summary>
        public BACnetRouterEntry(IntPtr routerEntryPtr, LannonexRouterEntry lannonexRouterEntry) : base(routerEntryPtr, BACnetData.Flags.Nothing)
        {
            Init((byte) lannonexRouterEntry.Len.Value, lannonexRouterEntry.Mac.OctetString, (byte) lannonexRouterEntry.PerformanceIndex.Value, lannonexRouterEntry.PerformanceIndexPresent.Value, (BACnetRouterStatus) lannonexRouterEntry.Status.EnumValue, (UInt16) lannonexRouterEntry.Network.Value);
        }

        public BACnetRouterEntry(LannonexRouterEntry lannonexRouterEntry) : base(BACnetRouterEntry.StructSize, BACnetData.Flags.Nothing)
        {
            Init((byte) lannonexRouterEntry.Len.Value, lannonexRouterEntry.Mac.OctetString, (byte) lannonexRouterEntry.PerformanceIndex.Value, lannonexRouterEntry.PerformanceIndexPresent.Value, (BACnetRouterStatus) lannonexRouterEntry.Status.EnumValue, (UInt16) lannonexRouterEntry.Network.Value);
        }

        public BACnetRouterEntry(byte len, byte[] mac, byte performanceIndex, bool performanceIndexPresent, BACnetRouterStatus status, UInt16 network) : base(BACnetRouterEntry.StructSize, BACnetData.Flags.Nothing)
        {
            Init(len, mac, performanceIndex, performanceIndexPresent, status, network);
        }

        /// <summary>
        /// Every constructor that takes data ends up here, so this is the single place where an
        /// entry's fields are written together.
        /// </summary>
        public void Init(byte len, byte[] mac, byte performanceIndex, bool performanceIndexPresent, BACnetRouterStatus status, UInt16 network)
        {
            // The buffer is sized by len rather than mac.Length, and exactly len bytes are copied
            // from mac, so mac must hold at least len bytes. For example, len 6 with a six-byte
            // MAC copies all six.
            IntPtr macPtr = Marshal.AllocHGlobal(len);
            Marshal.Copy(mac, 0, macPtr, len);
            if (BACnetInitRouterEntry(DataPtr, len, macPtr, performanceIndex, performanceIndexPresent ? (byte) 1 : (byte) 0, status, network) == false)
            {
                throw new BACnetAccessException();
            }
            Marshal.FreeHGlobal(macPtr);
        }

        public static LannonexRouterEntry ToLannonexRouterEntry(IntPtr destinationPtr)
        {
            LannonexRouterEntry lannonexRouterEntry;

            using (BACnetRouterEntry bacnetRouterEntry = new BACnetRouterEntry(destinationPtr))
            {
                lannonexRouterEntry = bacnetRouterEntry.ToLannonexRouterEntry();
            }

            return lannonexRouterEntry;
        }

        public LannonexRouterEntry ToLannonexRouterEntry()
        {
            // Len and PerformanceIndex widen to uint. MacBytes uses the same stored Len, so the
            // MAC bytes and their length come from one value.
            return new LannonexRouterEntry((uint) Len, MacBytes, (uint) PerformanceIndex, PerformanceIndexPresent, Status, Network);
        }

        public void CloneFrom(BACnetRouterEntry srcRouterEntry)
        {
            if (BACnetCloneRouterEntry(DataPtr, srcRouterEntry.DataPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_DATA_TYPE_ROUTER_ENTRY; }
        }

        public override int DataSize
        {
            get { return BACnetRouterEntry.StructSize; }
        }

        public Byte Len
        {
            // The MacBytes getter uses this stored length as its byte count.
            get { return BACnetGetRouterEntryLen(DataPtr); }
            set { BACnetSetRouterEntryLen(DataPtr, value); }
        }

        public IntPtr MacPtr
        {
            get { return BACnetGetRouterEntryMacPtr(DataPtr); }
        }

        public byte[] MacBytes
        {
            get 
            {
                Byte[] bytes = new Byte[Len];
                // Len and MacPtr are native calls evaluated again on every pass. For Len 6 the
                // loop makes six ReadByte calls, at offsets 0 through 5.
                for (int i = 0; i < Len; i++)
                {
                    bytes[i] = Marshal.ReadByte(MacPtr, i);
                }

                return bytes;
            }
            set
            {
                // The array length goes to the native call as a byte, so the length range is 0 to
                // 255. The temporary buffer is freed right after the call.
                IntPtr macPtr = Marshal.AllocHGlobal(value.Length);
                Marshal.Copy(value, 0, macPtr, value.Length);
                BACnetSetRouterEntryMac(DataPtr, macPtr, (byte) value.Length);
                Marshal.FreeHGlobal(macPtr);
            }
        }

        public Byte PerformanceIndex
        {
            get { return BACnetGetRouterEntryPerformanceIndex(DataPtr); }
            set { BACnetSetRouterEntryPerformanceIndex(DataPtr, value); }
        }

        public bool PerformanceIndexPresent
        {
            // Only a stored flag of exactly 1 reads as true, and the setter writes 1 or 0.
            get { return BACnetGetRouterEntryPerformanceIndexPresent(DataPtr) == 1; }
            set { BACnetSetRouterEntryPerformanceIndexPresent(DataPtr, value ? (byte) 1 : (byte) 0); }
        }

        public BACnetRouterStatus Status
        {
            get { return BACnetGetRouterEntryStatus(DataPtr); }
            set { BACnetSetRouterEntryStatus(DataPtr, value); }
        }

        public UInt16 Network
        {
            // Network is carried as an unsigned 16-bit value in both directions.
            get { return BACnetGetRouterEntryNetwork(DataPtr); }
            set { BACnetSetRouterEntryNetwork(DataPtr, value); }
        }
    }
}
