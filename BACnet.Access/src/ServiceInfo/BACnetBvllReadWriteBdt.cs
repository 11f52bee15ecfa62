/*
 * Maps a broadcast distribution table onto an 8-byte native block holding an Int32 entry count at
 * offset 0 and, at offset 4, a pointer to consecutive 10-byte BDT entries. Wrapping an existing
 * pointer reads only the count; Entries then decodes the entries on first use and caches them.
 * Building from managed entries writes the count, packs every entry's GetBytes output into one
 * unmanaged buffer owned by this object, stores its pointer at offset 4, and primes the cache with
 * the given array. Dispose frees that buffer before the base disposal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Represents a Broadcast Distribution Table (BDT) that a BBMD maintains
    /// </summary>
    public sealed class BACnetBvllReadWriteBdt : BACnetData
    {
        public const int StructSize = 8;

        /// <param name="readBdtPtr"></param>
        public BACnetBvllReadWriteBdt(IntPtr readBdtPtr)
            : base(readBdtPtr, Flags.Nothing)
        {
            var buffer = new byte[4];

            Marshal.Copy(readBdtPtr, buffer, 0, buffer.Length);
            // Read once here; the count is not refreshed if the native block changes later.
            EntryCount = BitConverter.ToInt32(buffer, 0);
        }

        public BACnetBvllReadWriteBdt(BACnetBvllBdtEntry[] bdtEntries)
            : base(StructSize)
        {
            Marshal.WriteInt32(DataPtr, bdtEntries.Length);

            EntryCount = bdtEntries.Length;

            // Entries are concatenated in order, 10 bytes each, so two entries give a 20-byte
            // buffer with entry i at offset 10*i.
            var dataAsHex = new List<byte>();

            for (var i = 0; i < bdtEntries.Length; i++)
            {
                var entry = bdtEntries[i];
                dataAsHex.AddRange(entry.GetBytes());
            }

            var pBdtPtr = IntPtr.Add(DataPtr, 4);

            pWriteData = Marshal.AllocHGlobal(dataAsHex.Count);

            Marshal.Copy(dataAsHex.ToArray(), 0, pWriteData, dataAsHex.Count);
            Marshal.WriteIntPtr(pBdtPtr, pWriteData);
            // Entries returns this same array rather than objects decoded from the buffer.
            this.bdtEntries = bdtEntries;
        }

        /// <summary>
        /// Stays zero for wrapped blocks, so Dispose frees only the buffer the array constructor
        /// allocated; it is reset to zero after freeing.
        /// </summary>
        private IntPtr pWriteData = IntPtr.Zero;

        [DllImport("kernel32.dll")]
        public static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (pWriteData != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pWriteData);
                }
                pWriteData = IntPtr.Zero;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The Broadcast Distribution Table length.
        /// </summary>
        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }
        /// <summary>
        /// The number of entries in the Broadcast Distribution Table.
        /// </summary>
        public int EntryCount { get; private set; }

        private BACnetBvllBdtEntry[] bdtEntries = null;
        /// <summary>
        /// The list of entries in the Broadcast distribution Table.
        /// </summary>
        public BACnetBvllBdtEntry[] Entries
        {
            get
            {
                if (bdtEntries == null)
                {
                    var pBdtPtr = IntPtr.Add(DataPtr, 4);
                    var pBdtPtrBuffer = new byte[4];

                    Marshal.Copy(pBdtPtr, pBdtPtrBuffer, 0, pBdtPtrBuffer.Length);

                    var pValue = (IntPtr)BitConverter.ToInt32(pBdtPtrBuffer, 0);

                    var bdtEntries = new List<BACnetBvllBdtEntry>();

                    // A zero table pointer leaves the list empty whatever EntryCount says.
                    for (var i = 0; i < EntryCount; i++)
                    {
                        if (pValue != IntPtr.Zero)
                        {
                            var bdt = new BACnetBvllBdtEntry(pValue);
                            bdtEntries.Add(bdt);

                            pValue = IntPtr.Add(pValue, BACnetBvllBdtEntry.StructSize);
                        }
                    }
                    this.bdtEntries = bdtEntries.ToArray();
                }
                return bdtEntries;
            }
        }
    }
}
