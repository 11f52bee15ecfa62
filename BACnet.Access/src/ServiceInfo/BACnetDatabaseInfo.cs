/*
 * Reads a native database-info block at fixed byte offsets, once, in the constructor, and exposes
 * the fields as read-only properties. Dump state and property id are copied values that do not
 * follow later changes to the native memory, while the object id and contents wrappers point into
 * that same memory.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetDatabaseInfo : BACnetData
    {
        public const int StructSize = 85;

        public BACnetDatabaseInfo(IntPtr databaseInfoPtr) 
            : base(databaseInfoPtr, BACnetData.Flags.Nothing)
        {
            byte[] dumpStateBytes = new byte[4];
            // The first four bytes hold the dump state, decoded by BitConverter in the machine's
            // byte order.
            Marshal.Copy(databaseInfoPtr, dumpStateBytes, 0, dumpStateBytes.Length);
            DumpState = (BACnetDumpState)BitConverter.ToInt32(dumpStateBytes, 0);

            // The object id starts at byte 12.
            IntPtr objectIdPtr = new IntPtr(databaseInfoPtr.ToInt64() + 12);
            ObjectId = new BACnetObjectID(objectIdPtr);

            // The property id is read from offset 45 (12 + 33).
            IntPtr propIdPtr = new IntPtr(databaseInfoPtr.ToInt64() + 12 + 33);
            byte[] propIdBytes = new byte[4];
            Marshal.Copy(propIdPtr, propIdBytes, 0, propIdBytes.Length);
            PropertyId = (BACnetPropertyID)BitConverter.ToInt32(propIdBytes, 0);

            // The property contents start at offset 53 (45 + 8).
            IntPtr propContentsPtr = new IntPtr(databaseInfoPtr.ToInt64() + 12 + 33 + 8);
            PropContents = new BACnetPropContents(propContentsPtr);
        }

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        public BACnetDumpState DumpState { get; private set; }

        public BACnetObjectID ObjectId { get; private set; }

        public BACnetPropertyID PropertyId { get; private set; }

        public BACnetPropContents PropContents { get; private set; }
    }
}
