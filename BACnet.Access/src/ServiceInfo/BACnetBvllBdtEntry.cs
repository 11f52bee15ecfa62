using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// This represents one BDT entry within a Broadcast Distribution Table (BDT) of 10 bytes
    /// </summary>
    public sealed class BACnetBvllBdtEntry : BACnetData
    {
        /// <summary>
        /// Four address bytes, two port bytes and four mask bytes.
        /// </summary>
        public const int StructSize = 10;

        /// <summary>
        /// Copies all ten bytes from the pointer at once, so every later field is decoded from that
        /// snapshot.
        /// </summary>
        public BACnetBvllBdtEntry(IntPtr bdtEntryPtr)
            : base(bdtEntryPtr, Flags.Nothing)
        {
            var bdtEntry = new byte[StructSize];

            for (var i = 0; i < bdtEntry.Length; i++)
            {
                bdtEntry[i] = 0;
            }

            Marshal.Copy(bdtEntryPtr, bdtEntry, 0, bdtEntry.Length);

            var ipNumber = new byte[4];

            Array.Copy(bdtEntry, 0, ipNumber, 0, 4);

            IpAddr = new IPAddress(ipNumber);

            // BitConverter uses the machine's byte order, so the port is read exactly as the
            // native library stored it.
            UdpPort = BitConverter.ToUInt16(bdtEntry, 4);

            var mask = new byte[4];

            Array.Copy(bdtEntry, 6, mask, 0, 4);

            DistributionMask = new IPAddress(mask);

        }

        /// <param name="ipAddr"></param>
        /// <param name="udpPort"></param>
        /// <param name="distributionMask"></param>
        public BACnetBvllBdtEntry(IPAddress ipAddr, ushort udpPort, IPAddress distributionMask)
            : base(StructSize)
        {
            var bdtEntry = new byte[StructSize];

            for (var i = 0; i < bdtEntry.Length; i++)
            {
                bdtEntry[i] = 0;
            }

            // GetAddressBytes gives 4 bytes for IPv4; a 16-byte IPv6 address would not fit the
            // 10-byte layout and CopyTo would throw.
            ipAddr.GetAddressBytes().CopyTo(bdtEntry, 0);
            IpAddr = ipAddr;

            BitConverter.GetBytes(udpPort);
            // This uses host byte order, the same order the pointer constructor reads.
            BitConverter.GetBytes(udpPort).CopyTo(bdtEntry, 4);
            UdpPort = udpPort;

            distributionMask.GetAddressBytes().CopyTo(bdtEntry, 6);
            DistributionMask = distributionMask;

            // The encoded bytes are copied into the unmanaged block owned by this instance.
            Marshal.Copy(bdtEntry, 0, DataPtr, bdtEntry.Length);
        }


        /// <param name="srcEntry"></param>
        public BACnetBvllBdtEntry(BACnetBvllBdtEntry srcEntry)
            : this(srcEntry.IpAddr, srcEntry.UdpPort, srcEntry.DistributionMask)
        {
        }

        public override int DataSize
        {
            get { return StructSize; }
        }

        /// <summary>
        /// Builds the same 10-byte layout from the properties, for example when appending entries
        /// to a table being written.
        /// </summary>
        public List<byte> GetBytes()
        {
            // 6: The IP address and port number are as specified in clause 6.4.2.
            //   byte[0] - byte[3] is IP
            //   byte[4] - byte[5] is the UDP port
            // 4: The Broadcast Distribution Mask should be set to the 4-octet value all ones.
            //   byte[6] - byte[9] is the Broadcast Distribution Mask
            var buffer = new byte[StructSize];

            // Only the first four address bytes are copied, so the address is expected to be IPv4.
            Array.Copy(IpAddr.GetAddressBytes(), 0, buffer, 0, 4);
            Array.Copy(BitConverter.GetBytes(UdpPort), 0, buffer, 4, 2);
            Array.Copy(DistributionMask.GetAddressBytes(), 0, buffer, 6, 4);

            return buffer.ToList<byte>();
        }

        /// <summary>
        /// The IP address.
        /// </summary>
        public IPAddress IpAddr { get; private set; }
        /// <summary>
        /// The UDP port.
        /// </summary>
        public UInt16 UdpPort { get; private set; }
        /// <summary>
        /// The Broadcast Distribution Mask.
        /// </summary>
        public IPAddress DistributionMask { get; private set; }
    }
}
