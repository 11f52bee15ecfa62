/*
 * Wraps a native AtomicWriteFile request carrying either one octet stream at a start position or a
 * run of records from a start record. The stream form keeps a reference to the caller's
 * BACnetOctetString. The record form points either at a caller-supplied records buffer or, through
 * the record constructor, at a block allocated here with a fixed number of slots that AddRecord
 * fills one by one. OwnsBuffer marks that block for freeing: SetRecordsData frees it when
 * switching to a caller's array, and Dispose frees it otherwise. Access type, counts and positions
 * are always read back from native memory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Managed wrapper per la struttura BACnetAtomicWriteFileInfo 
    /// </summary>
    public sealed class BACnetWriteFileInfo : BACnetData
    {
        /// <summary>
        /// Bytes reserved per record slot when the record constructor allocates its buffer.
        /// </summary>
        private const int SizeRecordAccess = 12;
        private const int SizeStreamAccess = 16;
        /// <summary>
        /// Size passed to the base and reported by DataSize.
        /// </summary>
        public const int StructSize = 1024;

        /// <summary>
        /// Each byte-returning import reports failure as 0, which the managed wrappers turn into
        /// BACnetAccessException.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitWFInfoStream(IntPtr infoPtr, IntPtr fileIDPtr, int startPos, IntPtr dataPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitWFInfoRecords(IntPtr infoPtr, IntPtr fileIDPtr, int startRecord, IntPtr dataPtr,
            int recordCount);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetWFInfoFileID(IntPtr infoPtr, IntPtr fileIDPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetWFInfoFileIDPtr(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetFileAccessType BACnetGetWFInfoAccessType(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetWFInfoStreamData(IntPtr infoPtr,
            int startPos, IntPtr dataPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetWFInfoStartPos(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetWFInfoStreamDataPtr(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetWFInfoRecordsData(IntPtr infoPtr,
            int startRecord, IntPtr dataPtr, int recordCount);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetWFInfoStartRecord(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetWFInfoRecordCount(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetWFInfoRecordPtr(IntPtr infoPtr,
            int index);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCloneWFInfo(IntPtr destInfoPtr, IntPtr srcInfoPtr);

        /// <summary>
        /// Address of the records buffer last passed to the library through InitRecords or
        /// SetRecordsData.
        /// </summary>
        private IntPtr recordsPtr = IntPtr.Zero;

        /// <summary>
        /// Crea un descrittore per una operazione che possa supportare un accesso
        /// a record o a stream, usando un oggetto di tipo WriteFile
        /// </summary>
        public BACnetWriteFileInfo() : base(StructSize, BACnetData.Flags.Nothing) { }

        /// <summary>
        /// Hands the base an existing pointer without initializing the structure.
        /// </summary>
        public BACnetWriteFileInfo(IntPtr infoPtr) : base(infoPtr, Flags.Nothing) { }

        public BACnetWriteFileInfo(BACnetObjectID fileID,
            int startPos, BACnetOctetString streamData) : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitStream(fileID, startPos, streamData);
        }

        /// <summary>
        /// Crea un descrittore per un accesso di tipo record
        /// </summary>
        public BACnetWriteFileInfo(BACnetObjectID fileID, int startRecord, int maxRecordCount) 
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            // Capacity checked by AddRecord; only this constructor sets it, so it stays 0 for
            // every other instance.
            this.maxRecordCount = maxRecordCount;
            // Allocates maxRecordCount * SizeRecordAccess bytes (4 records give 48 bytes) and
            // starts with a record count of 0, so AddRecord can fill the slots in order.
            InitRecords(fileID, startRecord, 
                Marshal.AllocHGlobal(maxRecordCount * SizeRecordAccess), 0);
            // Set only after InitRecords succeeds; it marks the allocated block as this instance's
            // to free in Dispose or SetRecordsData.
            OwnsBuffer = true;
        }

        /// <summary>
        /// The record buffer is located through GetRecordPtr(0), the first slot's address as the
        /// library reports it. It is freed before base.Dispose because that lookup reads through
        /// DataPtr. Stream data is not freed here, since its buffer is held by a BACnetOctetString.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed) {
                if (OwnsBuffer && AccessType == BACnetFileAccessType.Record) {
                    Marshal.FreeHGlobal(GetRecordPtr(0));
                }
                base.Dispose(disposing);
            }
        }

        #region "Methods"
        public void InitStream(BACnetObjectID fileID, int startPos, 
            BACnetOctetString streamData)
        {
            if (BACnetInitWFInfoStream(DataPtr, fileID.DataPtr, startPos, streamData.DataPtr) == 0) {
                throw new BACnetAccessException();
            }
            // Kept so that StreamData returns this same wrapper, repointed, instead of creating a
            // new one.
            this.streamData = streamData;
        }

        public void InitRecords(BACnetObjectID fileID, int startRecord, 
            IntPtr recordsPtr, int recordCount)
        {
            if (BACnetInitWFInfoRecords(DataPtr, fileID.DataPtr, 
                startRecord, recordsPtr, recordCount) == 0)
            {
                throw new BACnetAccessException();
            }
            // Remembered so that AddRecord and SetRecordsData know which buffer the structure
            // currently uses.
            this.recordsPtr = recordsPtr;
        }

        public void SetRecordsData(int startRecord, BACnetArray<BACnetOctetString> records)
        {
            // The library is updated first; the owned block is freed only on success, so a failure
            // leaves the old buffer in place and still owned.
            if (BACnetSetWFInfoRecordsData(DataPtr, startRecord, 
                records.DataPtr, records.Items.Length) == 0)
            {
                throw new BACnetAccessException();
            }
            if (OwnsBuffer) {
                Marshal.FreeHGlobal(recordsPtr);
                // Cleared so that Dispose does not free the caller's array buffer.
                OwnsBuffer = false;
            }
            recordsPtr = records.DataPtr;
        }

        public void SetStreamData(int startPosition, BACnetOctetString streamData)
        {
            if (BACnetSetWFInfoStreamData(DataPtr, startPosition, streamData.DataPtr) == 0) {
                throw new BACnetAccessException();
            }
            this.streamData = streamData;
        }

        /// <summary>
        /// Index 0 gives the start of the records buffer, which Dispose relies on; AddRecord uses
        /// it to reach the slot it has just counted in.
        /// </summary>
        private IntPtr GetRecordPtr(int index)
        {
            return BACnetGetWFInfoRecordPtr(DataPtr, index);
        }

        /// <summary>
        /// Appends one record to the current records buffer: the count goes from n to n+1 before
        /// slot n is filled. For example, with capacity 3 and 2 records, slot 2 is written and the
        /// count becomes 3; the next call finds 3 == 3 and throws InvalidOperationException.
        /// </summary>
        public void AddRecord(BACnetOctetString record)
        {
            verifyRecordAccess();
            int currentCount = RecordCount;
            if (currentCount == maxRecordCount) {
                throw new InvalidOperationException();
            }
            // Extends the count on the same buffer and start record, so slot currentCount is part
            // of the structure when GetRecordPtr is asked for it.
            if (BACnetSetWFInfoRecordsData(DataPtr, StartRecord, 
                recordsPtr, currentCount + 1) == 0)
            {
                throw new BACnetAccessException();
            }
            // The temporary wrapper over slot currentCount is disposed right after CopyTo; the
            // record passed in is kept in records below.
            using (BACnetOctetString curRecord = new BACnetOctetString(GetRecordPtr(currentCount))) {
                curRecord.CopyTo(record);
            }
            if (records == null) {
                records = new List<BACnetOctetString>();
            }
            // Keeps a managed reference to each added record alongside the slot written above.
            records.Add(record);
        }

        private void verifyRecordAccess()
        {
            // Guards record-only operations; a structure in stream form throws
            // InvalidOperationException.
            if (AccessType != BACnetFileAccessType.Record) {
                throw new InvalidOperationException();
            }
        }
        #endregion

        #region "Properties"
        private BACnetOctetString streamData;
        private List<BACnetOctetString> records;
        private int maxRecordCount;

        /// <summary>
        /// Restituisce la dimensione della struttura
        /// </summary>
        public override Int32 DataSize
        {
            get {
                return StructSize;
            }
        }

        /// <summary>
        /// Restituisce il tipo di accesso (record, stream) 
        /// configurato su questa struttura
        /// </summary>
        public BACnetFileAccessType AccessType
        {
            get {
                return BACnetGetWFInfoAccessType(DataPtr);
            }
        }

        /// <summary>
        /// Restituisce la quantità di record trasferiti
        /// </summary>
        public int RecordCount
        {
            get {
                return BACnetGetWFInfoRecordCount(DataPtr);
            }
        }

        /// <summary>
        /// Restituisce la posizione iniziale del primo record
        /// trasferito
        /// </summary>
        public int StartRecord
        {
            get {
                return BACnetGetWFInfoStartRecord(DataPtr);
            }
        }

        /// <summary>
        /// Restituisce la posizione iniziale del flusso di dati
        /// trasferito
        /// </summary>
        public int StartPosition
        {
            get {
                return BACnetGetWFInfoStartPos(DataPtr);
            }
        }

        private IntPtr StreamDataPtr
        {
            get {
                // The stream address is only requested in stream form; otherwise
                // InvalidCastException.
                if (AccessType != BACnetFileAccessType.Stream) {
                    throw new InvalidCastException();
                }
                return BACnetGetWFInfoStreamDataPtr(DataPtr);
            }
        }

        public BACnetOctetString StreamData
        {
            get {
                // Reuses the wrapper stored by InitStream or SetStreamData, repointing it to the
                // current native address.
                if (streamData == null) {
                    streamData = new BACnetOctetString(StreamDataPtr);
                } else {
                    streamData.DataPtr = StreamDataPtr;
                }
                return streamData;
            }
        }
        #endregion
    }
}
