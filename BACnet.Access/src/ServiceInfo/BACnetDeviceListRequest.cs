/*
 * Builds or wraps a 24-byte native device-list request. The parameterised constructor lays the
 * fields out by hand: network number in bytes 0-1, first and last instance in bytes 2-5 and 6-9,
 * eight reserved zero bytes at 10-17, maxActions at 18, and five read flags at 19-23 as 1 or 0.
 * Multi-byte values come from BitConverter and so follow the host byte order.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetDeviceListRequest : BACnetData
    {
        public const int StructSize = 24;

        [DllImport("kernel32.dll")]
        public static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);

        public BACnetDeviceListRequest(IntPtr srcPtr)
            : base(srcPtr, Flags.Nothing)
        {
        }

        /// <summary>
        /// Allocates the block through the base class without writing any field here.
        /// </summary>
        public BACnetDeviceListRequest()
            : base(StructSize)
        {
        }

        public BACnetDeviceListRequest(UInt16 networkNumber, UInt32 instanceStart, UInt32 instanceEnd,
            byte maxActions, bool readObjectList, bool readObjectName, bool readObjectDescription,
            bool readObjectTagInfo, bool readObjectProfileInfo)
            : base(StructSize)
        {
            var structData = new Byte[24];

            for (var i = 0; i < structData.Length; i++)
            {
                structData[i] = 0;
            }

            // On a little-endian host, network number 0x1234 lands as 0x34 in byte 0 and 0x12 in
            // byte 1; the instance numbers follow the same pattern over four bytes.
            var nwNum = BitConverter.GetBytes(networkNumber);
            structData[0] = nwNum[0];
            structData[1] = nwNum[1];

            var start = BitConverter.GetBytes(instanceStart);
            structData[2] = start[0];
            structData[3] = start[1];
            structData[4] = start[2];
            structData[5] = start[3];

            var end = BitConverter.GetBytes(instanceEnd);
            structData[6] = end[0];
            structData[7] = end[1];
            structData[8] = end[2];
            structData[9] = end[3];

            // skip the reserved 8 bytes
            structData[10] = 0;
            structData[11] = 0;
            structData[12] = 0;
            structData[13] = 0;
            structData[14] = 0;
            structData[15] = 0;
            structData[16] = 0;
            structData[17] = 0;
            

            structData[18] = maxActions;

            structData[19] = (byte)(readObjectList ? 1 : 0);
            structData[20] = (byte)(readObjectName ? 1 : 0);
            structData[21] = (byte)(readObjectDescription ? 1 : 0);
            structData[22] = (byte)(readObjectTagInfo ? 1 : 0);
            structData[23] = (byte)(readObjectProfileInfo ? 1 : 0);

            // All 24 bytes are written in one copy, overwriting whatever the base allocation held.
            Marshal.Copy(structData, 0, dataPtr, structData.Length);
        }

        public override int DataSize
        {
            get { return StructSize; }
        }
    }
}
