/*
 * Wraps a native read-file result struct in bacaccess.dll so managed code can fill it and read it
 * back. It holds either stream data (a start position plus one octet string) or record data (a
 * start record, a record buffer and a count). Each Init and Set wrapper passes DataPtr to an
 * exported function and turns a zero return into a BACnetAccessException. The access type reported
 * by the native struct decides which readers work: stream readers need Stream, record readers need
 * Record, and otherwise they throw. Byte contents are read by wrapping a native pointer in a
 * BACnetOctetString.
 */
using BACnet.Types;
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetReadFileResult : BACnetData
    {
        /// <summary>
        /// Size of the native struct in bytes. The allocating constructors pass it to the base
        /// constructor and DataSize returns it, so it must match the layout bacaccess.dll writes
        /// into.
        /// </summary>
        public const int StructSize = 21;

        #region dll import

        /// <summary>
        /// The Init and Set imports return a byte where zero means the native call failed. The
        /// public wrappers below turn that zero into BACnetAccessException.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitRFResultStream(IntPtr resultPtr, int startPosition, IntPtr streamDataPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitRFResultStreamBuf(IntPtr resultPtr, IntPtr bufferPtr, int bufferSize);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitRFResultRecords(IntPtr resultPtr, int startRecord, IntPtr recordsPtr, int retRecordCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitRFResultRecBuf(IntPtr resultPtr, IntPtr bufferPtr, int bufferSize);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetRFResultEOF(IntPtr resultPtr, byte fOEF);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetGetRFResultEOF(IntPtr resultPtr);

        /// <summary>
        /// Reports whether the native result currently holds stream or record data. GetStreamData,
        /// GetRecordData and StreamData branch on this value.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetFileAccessType BACnetGetRFResultAccessType(IntPtr resultPtr);


        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetRFResultStreamData(IntPtr resultPtr, int startPosition, IntPtr streamDataPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int BACnetGetRFResultStartPos(IntPtr resultPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetRFResultStreamDataPtr(IntPtr resultPtr);


        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetRFResultRecordsData(IntPtr resultPtr, int startRecord, IntPtr recordsPtr, int retRecordCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int BACnetGetRFResultStartRecord(IntPtr resultPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int BACnetGetRFResultRecordCount(IntPtr resultPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetRFResultRecordPtr(IntPtr resultPtr, int recordIndex);


        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCloneRFResult(IntPtr destResultPtr, IntPtr srcResultPtr);

        #endregion

        /// <summary>
        /// Wrapper handed out by StreamData. It is created on first access and only repointed after
        /// that, so callers keep getting the same object.
        /// </summary>
        private BACnetOctetString streamData;  // the object that represents the stream portion of result


        /// <summary>
        /// Runs no native Init. One of InitStream, InitStreamBuf, InitRecords or InitRecordsBuffer
        /// has to set the contents before the readers return meaningful values.
        /// </summary>
        public BACnetReadFileResult() : base(StructSize, Flags.Nothing)
        {
        }

        /// <summary>
        /// Wraps an existing native result at the given address instead of a new StructSize struct.
        /// </summary>
        public BACnetReadFileResult(IntPtr readFileResultPtr) : base(readFileResultPtr, Flags.Nothing)
        {

        }

        /// <summary>
        /// constructor that constructs a BACnetReadFileResult with given stream data
        /// </summary>
        /// <param name="startPosition"></param>
        /// <param name="streamData"></param>
        public BACnetReadFileResult(int startPosition, BACnetOctetString streamData) : base(StructSize, Flags.Nothing)
        {
            InitStream(startPosition, streamData);
        }

        /// <summary>
        /// constructor that constructs a BACnetReadFileResult with given start record, and record buffer
        /// </summary>
        /// <param name="startRecord"></param>
        /// <param name="records"></param>
        /// <param name="recordCount"></param>
        public BACnetReadFileResult(int startRecord, BACnetOctetString records, int recordCount) : base(StructSize, Flags.Nothing)
        {
            InitRecords(startRecord, records, recordCount);
        }

        public void InitStream(int startPosition, BACnetOctetString streamData)
        {
            // A null octet string is passed as a zero pointer, and the native init decides how to
            // treat it.
            var ptr = (streamData == null) ? IntPtr.Zero : streamData.DataPtr;
            if (0 == BACnetInitRFResultStream(this.DataPtr, startPosition, ptr))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Puts the result into stream mode over a raw caller-supplied buffer and its size, rather
        /// than over a BACnetOctetString.
        /// </summary>
        public void InitStreamBuf(IntPtr bufferPtr, int bufferSize)
        {
            if (0 == BACnetInitRFResultStreamBuf(this.DataPtr, bufferPtr, bufferSize))
                throw new BACnetAccessException();
        }

        public void InitRecords(int startRecord, BACnetOctetString records, int recordCount)
        {

            IntPtr dataPtr;

            // Null records is only accepted with a zero count. With records null and recordCount 3
            // this throws before any native call. With null and 0, the native init receives a zero
            // pointer and a count of 0.
            if (records == null)
            {
                dataPtr = IntPtr.Zero;
                if (recordCount > 0)
                    throw new BACnetAccessException("recordCount must be 0, if records equals to null");
            }
            else
                dataPtr = records.DataPtr;

            if (0 == BACnetInitRFResultRecords(this.DataPtr, startRecord, dataPtr, recordCount))
                throw new BACnetAccessException();
        }

        public void InitRecordsBuffer(IntPtr bufferPtr, int bufferSize)
        {
            if (0 == BACnetInitRFResultRecBuf(this.DataPtr, bufferPtr, bufferSize))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Goes through the native stream-data setter rather than the init call, with the same
        /// null-to-zero-pointer mapping as InitStream.
        /// </summary>
        public void SetStreamData(int startPosition, BACnetOctetString streamData)
        {
            var ptr = (streamData == null) ? IntPtr.Zero : streamData.DataPtr;
            if (0 == BACnetSetRFResultStreamData(this.DataPtr, startPosition, ptr))
                throw new BACnetAccessException();
        }

        public void SetRecordsData(int startRecord, BACnetOctetString records, int recordCount)
        {
            IntPtr dataPtr;

            // Same null/count rule as InitRecords, checked before the native records setter is
            // called.
            if (records == null)
            {
                dataPtr = IntPtr.Zero;
                if (recordCount > 0)
                    throw new BACnetAccessException("recordCount must be 0, if records equals to null");
            }
            else
                dataPtr = records.DataPtr;

            if (0 == BACnetSetRFResultRecordsData(this.DataPtr, startRecord, dataPtr, recordCount))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Throws InvalidOperationException unless the native access type is Stream. The temporary
        /// wrapper over StreamDataPtr is disposed once its bytes have been read into the returned
        /// array.
        /// </summary>
        public byte[] GetStreamData()
        {
            byte[] retVal;
            if (this.AccessType == BACnetFileAccessType.Stream)
            {
                using (BACnetOctetString octetString = new BACnetOctetString(this.StreamDataPtr))
                {
                    retVal = octetString.GetOctetStringData();
                }
            }
            else
                throw new InvalidOperationException();

            return retVal;

        }

        /// <summary>
        /// Requires the Record access type. recordIndex goes through GetRecordPtr with no managed
        /// range check against RecordCount.
        /// </summary>
        public byte[] GetRecordData(int recordIndex)
        {

            byte[] retVal;
            if (this.AccessType == BACnetFileAccessType.Record)
            {
                using (BACnetOctetString octetString = new BACnetOctetString(this.GetRecordPtr(recordIndex)))
                {
                    retVal = octetString.GetOctetStringData();
                }
            }
            else
                throw new InvalidOperationException();

            return retVal;
        }

        /// <summary>
        /// Native address of one record's octet string, which GetRecordData wraps to read the
        /// bytes.
        /// </summary>
        public IntPtr GetRecordPtr(int recordIndex)
        {
            return BACnetGetRFResultRecordPtr(this.DataPtr, recordIndex);
        }

        #region BACnetData
        public override int DataSize
        {
            get
            {
                return StructSize;
            }

        }
        #endregion

        /// <summary>
        /// A nonzero native flag reads as true. The setter writes 1 for true and 0 for false, and
        /// throws when the native call returns zero.
        /// </summary>
        public bool IsEOF
        {
            get => BACnetGetRFResultEOF(DataPtr) != 0;
            set
            {
                if (0 == BACnetSetRFResultEOF(this.dataPtr, value ? (byte)1 : (byte)0))
                    throw new BACnetAccessException();
            }
        }

        public BACnetFileAccessType AccessType { get => BACnetGetRFResultAccessType(DataPtr); }

        public int StartRecord
        {
            get
            {
                return BACnetGetRFResultStartRecord(DataPtr);
            }

        }

        public int RecordCount
        {
            get
            {
                return BACnetGetRFResultRecordCount(DataPtr);
            }

        }

        public int StartPosition
        {
            get
            {
                return BACnetGetRFResultStartPos(DataPtr);
            }

        }

        /// <summary>
        /// Read from the native struct on every access, so it reflects the latest InitStream or
        /// SetStreamData.
        /// </summary>
        public IntPtr StreamDataPtr {
            get
            {
                return BACnetGetRFResultStreamDataPtr(DataPtr);
            }
        }

        /// <summary>
        /// StreamData of this readFileresult. This is a <code>BACnetOctetString</code> object, and it points to internal ptr,
        /// to be more precise to the pointer (inside the C++ object of this instance)
        /// that points to memory which contains the OctetString ... 
        /// </summary>
        public BACnetOctetString StreamData
        {
            // Throws InvalidCastException, not the InvalidOperationException used by
            // GetStreamData, when the result holds records. The cached wrapper is repointed to the
            // current StreamDataPtr on each access, so it follows changes made by SetStreamData.
            get
            {
                if (this.AccessType == BACnetFileAccessType.Stream)
                {
                    if (streamData == null)
                        streamData = new BACnetOctetString(this.StreamDataPtr);
                    else
                        streamData.DataPtr = StreamDataPtr;

                    return streamData;
                }
                else
                    throw new InvalidCastException();
            }
        }
    }
}
