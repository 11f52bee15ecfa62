/*
 * Reads a foreign device table from a native 8-byte block: an Int32 entry count at offset 0 and,
 * at offset 4, a pointer to consecutive 14-byte entries. The count is taken once in the
 * constructor, and the entries are decoded into BACnetBvllFdtEntry objects on first access to
 * Entries and then cached.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetBvllReadFdt : BACnetData
    {
        public const int StructSize = 8;

        /// <param name="readFdtPtr"></param>
        public BACnetBvllReadFdt(IntPtr readFdtPtr)
            : base(readFdtPtr, Flags.Nothing)
        {
            var buffer = new byte[4];

            Marshal.Copy(readFdtPtr, buffer, 0, buffer.Length);
            EntryCount = BitConverter.ToInt32(buffer, 0);
        }

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        public int EntryCount { get; private set; }

        private BACnetBvllFdtEntry[] fdtEntries = null;
        public BACnetBvllFdtEntry[] Entries
        {
            get
            {
                if (fdtEntries == null)
                {
                    var pBdtPtr = IntPtr.Add(DataPtr, 4);
                    var pBdtPtrBuffer = new byte[4];

                    Marshal.Copy(pBdtPtr, pBdtPtrBuffer, 0, pBdtPtrBuffer.Length);

                    var pValue = (IntPtr)BitConverter.ToInt32(pBdtPtrBuffer, 0);

                    var fdtEntries = new System.Collections.Generic.List<BACnetBvllFdtEntry>();

                    // Entries sit back to back: with pointer P and EntryCount 3 they are read at
                    // P, P+14 and P+28; a zero pointer yields an empty array.
                    for (var i = 0; i < EntryCount; i++)
                    {
                        if (pValue != IntPtr.Zero)
                        {
                            var bdt = new BACnetBvllFdtEntry(pValue);

                            fdtEntries.Add(bdt);

                            pValue = IntPtr.Add(pValue, BACnetBvllFdtEntry.StructSize);
                        }
                    }

                    // Later calls return this cached array without rereading native memory.
                    this.fdtEntries = fdtEntries.ToArray();
                }
                return fdtEntries;
            }
        }
    }
}
