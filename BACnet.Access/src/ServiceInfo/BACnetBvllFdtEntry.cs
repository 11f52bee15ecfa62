using System;
using System.Net;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// One Foreign Device Table entry of 14 bytes: address, port, time-to-live and time remaining.
    /// </summary>
    public sealed class BACnetBvllFdtEntry : BACnetData
    {
        public const int StructSize = 14;

        /// <param name="fdtEntryPtr"></param>
        public BACnetBvllFdtEntry(IntPtr fdtEntryPtr)
            : base(fdtEntryPtr, Flags.Nothing)
        {
            // All four fields are decoded from a single copy of the native entry, so they are read
            // as one consistent snapshot.
            var fdtEntry = new byte[StructSize];

            for (var i = 0; i < fdtEntry.Length; i++)
            {
                fdtEntry[i] = 0;
            }

            Marshal.Copy(fdtEntryPtr, fdtEntry, 0, fdtEntry.Length);

            var ipNumber = new byte[4];

            Array.Copy(fdtEntry, 0, ipNumber, 0, 4);

            IpAddr = new IPAddress(ipNumber);

            // Bytes 4 to 5 hold the port; the conversion uses host byte order.
            UdpPort = BitConverter.ToUInt16(fdtEntry, 4);

            // Bytes 6 to 9 hold the time-to-live and bytes 10 to 13 hold the time remaining, both
            // as 32-bit values.
            TimeToLive = BitConverter.ToUInt32(fdtEntry, 6);

            TimeRemaining = BitConverter.ToUInt32(fdtEntry, 10);
        }

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        /// <summary>
        /// The IP address carried in an FDT entry is specified by the SourceAddress parameter
        /// of the read-forwarding-table-entry that was passed to the BBMD by the foreign 
        /// device when it registered itself.
        /// </summary>
        public IPAddress IpAddr { get; private set; }
        /// <summary>
        /// For reasons described in section “J.5.2.3 Foreign Device Table”, the address carried
        /// in the FDT entry may differ from the source address of the Foreign-Device-Registration 
        /// message used to create the table entry. Therefore, when forwarding broadcast messages
        /// as detailed in J.4.5, a listing of foreign devices in the FDT is used, and the IP 
        /// address carried in the FDT entry is used instead of the source address conveyed by
        /// the PDU transporting the registration. Clause J.5.2.3 also discusses this issue in 
        /// reference to the UDP port.
        /// </summary>
        public UInt16 UdpPort { get; private set; }
        /// <summary>
        /// In seconds, the number of seconds supplied in the Foreign-Device-Registration message 
        /// that was used to create the FDT entry.
        /// </summary>
        public UInt32 TimeToLive { get; private set; }
        /// <summary>
        /// In seconds, the remaining time-to-live. If the registration value is not refreshed or 
        /// deleted before this time expires, the foreign device table entry will be deleted by the
        /// BBMD, and the foreign device will no longer receive broadcast messages.If a new value 
        /// for Number of Seconds is conveyed by a subsequent registration, the remaining time-to-live
        /// value is recalculated at that time. If the foreign device did not supply a Number of Seconds
        /// at the time of registration, then the BBMD uses a default value of 120 seconds for the
        /// registration time. If the foreign device supplied a value less than 30 seconds, the BBMD 
        /// returns an NAK to the registration that included a status of 0x0010 (registration-denied).
        /// </summary>
        public UInt32 TimeRemaining { get; private set; }
    }
}
