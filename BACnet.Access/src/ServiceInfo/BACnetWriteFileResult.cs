/*
 * Wraps the native result of an AtomicWriteFile, which holds an access type and either a start
 * position for stream access or a start record for record access. InitStream or InitRecords
 * chooses the form. StartPosition and StartRecord read the matching value only when AccessType
 * agrees, and throw InvalidCastException otherwise.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Managed wrapper per la struttura BACnetWriteFileResult
    /// </summary>
    public sealed class BACnetWriteFileResult : BACnetData
    {
        /// <summary>
        /// Size passed to the base and reported by DataSize.
        /// </summary>
        public const int StructSize = 12;

        /// <summary>
        /// These imports are public, so code outside this class can call the library on a result
        /// pointer directly.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern byte BACnetInitWFResultStream(IntPtr resultPtr, int startPos);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern byte BACnetInitWFResultRecords(IntPtr resultPtr, int startRecord);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int BACnetGetWFResultStartPos(IntPtr resultPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int BACnetGetWFResultStartRecord(IntPtr resultPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCopyWFResult(IntPtr destResultPtr, IntPtr srcResultPtr);

        /// <summary>
        /// Crea un descrittore per il risultato di uno WriteFile
        /// </summary>
        public BACnetWriteFileResult() : base(StructSize, Flags.Nothing) {}

        #region "Methods"
        /// <summary>
        /// Puts the result in stream form with the given start position; a 0 return raises
        /// BACnetAccessException.
        /// </summary>
        public void InitStream(int startPosition)
        {
            if (BACnetWriteFileResult.BACnetInitWFResultStream(DataPtr, startPosition) == 0) {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Puts the result in record form with the given start record; a 0 return raises
        /// BACnetAccessException.
        /// </summary>
        public void InitRecords(int startRecord)
        {
            if (BACnetWriteFileResult.BACnetInitWFResultRecords(DataPtr, startRecord) == 0) {
                throw new BACnetAccessException();
            }
        }

        #endregion

        #region "Properties"
        /// <summary>
        /// Restituisce la dimensione della struttura
        /// </summary>
        public override Int32 DataSize
        {
            get {
                return StructSize;
            }
        }

        public BACnetFileAccessType AccessType
        {
            get {
                // Reads the structure's first 4 bytes directly instead of calling the library, so
                // this depends on the access type being stored at offset 0.
                return (BACnetFileAccessType)Marshal.ReadInt32(DataPtr);
            }
        }

        public int StartPosition
        {
            get {
                // After InitStream this returns the stored start position; after InitRecords it
                // throws instead.
                if (AccessType == BACnetFileAccessType.Stream) {
                    return BACnetWriteFileResult.BACnetGetWFResultStartPos(DataPtr);
                }
                throw new InvalidCastException();
            }
        }

        public int StartRecord
        {
            get {
                // The record-side counterpart of StartPosition: valid only after InitRecords, and
                // InvalidCastException in stream form.
                if (AccessType == BACnetFileAccessType.Record) {
                    return BACnetWriteFileResult.BACnetGetWFResultStartRecord(DataPtr);
                }
                throw new InvalidCastException();
            }
        }
        #endregion
    }
}
