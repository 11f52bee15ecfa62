/*
 * Wraps an 8-byte native log-data block that exposes a count and indexed entries, and mirrors
 * those entries as an array of entry wrappers. The array is rebuilt when a pointer is wrapped,
 * when DataPtr is replaced and after CloneFrom, so it follows the native count.
 * ToLannonexLogRecordMultipleEntries walks that array to build a managed list. Dispose disposes
 * the entry wrappers before handing off to the base class.
 */
using Lannonex.Data;
namespace BACnet.Access
{
    using System;
    using System.Runtime.InteropServices;

    public sealed class BACnetLogRecordMultipleData : BACnetData
    {
        public const int StructSize = 8;

        /// <summary>
        /// One wrapper per native item, indexed the same way as the native entries. It stays null
        /// when the parameterless constructor is used and nothing later rebuilds it.
        /// </summary>
        private BACnetLogRecordMultipleEntry[] dataEntries;

        #region Constructors

        public BACnetLogRecordMultipleData()
            : base(StructSize)
        {
        }

        public BACnetLogRecordMultipleData(IntPtr logRecordMultipleDataPtr)
            : base(logRecordMultipleDataPtr, Flags.Nothing)
        {
            this.allocDataArray();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Replaces the whole array rather than patching it, because the native count can differ
        /// after a pointer change or clone. A count of zero yields an empty array.
        /// </summary>
        private void allocDataArray()
        {
            int count = this.DataEntryCount;

            dataEntries = new BACnetLogRecordMultipleEntry[count];

            for (int i = 0; i < dataEntries.Length; i++)
            {
                dataEntries[i] =
                    new BACnetLogRecordMultipleEntry(this.GetDataEntryPtr(i));
            }
        }

        #endregion

        #region BACnetData Overrides

        /// <summary>
        /// Keeps the entry wrappers in step when a parent record re-points this object at a
        /// different native block.
        /// </summary>
        protected override void OnChangedDataPtr()
        {
            this.allocDataArray();
        }

        protected override void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
                if (this.OwnsBuffer)
                {
                    Marshal.FreeHGlobal(this.GetDataEntryPtr(0));
                }
                
                if (disposing)
                {
                    // The null-coalescing empty array lets disposal proceed when the entry array
                    // was never built.
                    foreach (BACnetLogRecordMultipleEntry dataEntry in 
                        this.dataEntries ?? new BACnetLogRecordMultipleEntry[0])
                    {
                        dataEntry.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
        }

        #endregion

        #region DLL Imports

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitLogData(
            IntPtr logDataPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetLogDataItems(
            IntPtr logDataPtr,
            IntPtr itemsPtr,
            uint itemCount);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetLogDataItemPtr(
            IntPtr logDataPtr,
            uint index);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U2)]
        private static extern short BACnetGetLogDataCount(
            IntPtr logDataPtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCloneLogData(
            IntPtr destLogDataPtr,
            IntPtr srcLogDataPtr);

        #endregion

        #region Private Methods

        private void init()
        {
            BACnetInitLogData(this.DataPtr);
        }

        #endregion

        #region Static Methods

        public static LannonexArray<LannonexLogRecordMultipleEntry>
            ToLannonexLogRecordMultipleEntries(IntPtr logRecordMultipleDataPtr)
        {
            using (var logRecordMultipleData = new BACnetLogRecordMultipleData(logRecordMultipleDataPtr))
            {
                return logRecordMultipleData.ToLannonexLogRecordMultipleEntries();
            }
        }

        #endregion

        public LannonexArray<LannonexLogRecordMultipleEntry> ToLannonexLogRecordMultipleEntries()
        {
            int count = this.DataEntryCount;

            LannonexArray<LannonexLogRecordMultipleEntry> result =
                new LannonexArray<LannonexLogRecordMultipleEntry>(count);

            // Indexes dataEntries with the freshly read count, so that array must have been
            // rebuilt since the native contents last changed.
            for (int i = 0; i < count; i++)
            {
                result.Items.Add(this.dataEntries[i].ToLannonexLogRecordMultipleEntry());
            }

            return result;
        }

        #region Public Methods

        public IntPtr GetDataEntryPtr(int index)
        {
            // The int index is reinterpreted as uint for the native call, so a negative index
            // arrives as a large unsigned value.
            return BACnetGetLogDataItemPtr(this.DataPtr, (uint)index);
        }

        public void CloneFrom(BACnetLogRecordMultipleData srcLogRecordMultipleData)
        {
            if (!BACnetCloneLogData(this.DataPtr, srcLogRecordMultipleData.DataPtr))
            {
                throw new BACnetAccessException();
            }

            // Rebuilt after copying because the source may hold a different number of entries than
            // before.
            this.allocDataArray();
        }

        #endregion

        #region Properties

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        public int DataEntryCount
        {
            get
            {
                // The native count is marshalled as an unsigned 16-bit value into a short, and the
                // ushort cast restores it. For example, 40000 arrives as short -25536 and the cast
                // returns 40000, so the count never goes negative.
                return (ushort)BACnetGetLogDataCount(this.DataPtr);
            }
        }

        #endregion
    }
}
