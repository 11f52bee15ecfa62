using System;
using System.Linq;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// 
    /// <para>BACnet object that represents a BACnet read file request or 
    /// acknowledge.</para>
    /// 
    /// </summary>
    /// 
    /// <remarks>
    /// This object contains the information about a read record or read stream 
    /// request or response for a native BACnet file.
    /// </remarks>
    public sealed class BACnetReadFileInfo : BACnetData
    {
        #region STRUCTURE_SIZE..................................................

        /// <summary>
        /// The size in memory of the BACnet read file result (20 bytes).
        /// </summary>
        public const int StructSize = 20;

        #endregion

        #region FIELDS_&_PROPERTIES.............................................

        /// <summary>
        /// The BACnet object identifier containing the file's instance ID.
        /// </summary>
        public BACnetObjectID fileID;

        #endregion

        #region Methods (imports)

        /// <summary>
        /// Modifies a BACnet read file information to a stream read.
        /// </summary>
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// <param name="fileIDPtr">The file identifier's pointer.</param>
        /// <param name="startPosition">The file stream's start position.
        /// </param>
        /// <param name="octetCount">The read count.</param>
        /// 
        /// <returns>True if the operation was successful.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static
        byte BACnetInitRFInfoStream(IntPtr infoPtr,
                                    IntPtr fileIDPtr,
                                    int startPosition,
                                    int octetCount);

        /// <summary>
        /// Modifies a BACnet read file information to a records read.
        /// </summary>
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// <param name="fileIDPtr">The file identifier's pointer.</param>
        /// <param name="startRecord">
        /// The starting record read, not a zero based index.
        /// </param>
        /// <param name="recordCount">The record read count.</param>
        /// 
        /// <returns>True if the operation was successful.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static
        byte BACnetInitRFInfoRecords(IntPtr infoPtr,
                                     IntPtr fileIDPtr,
                                     int startRecord,
                                     int recordCount);

        /// <summary>
        /// Gets the native file identifier.
        /// </summary>
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// 
        /// <returns>The native file identifier.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public extern static
        IntPtr BACnetGetRFInfoFileIDPtr(IntPtr infoPtr);

        /// <summary>
        /// Sets the native file identidier of the <see cref="BACnetReadFileInfo"/>.
        /// </summary>
        /// 
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// <param name="fileIDPtr">
        /// The native file identifier <see cref="BACnetObjectID"/>.
        /// </param>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static
        byte BACnetSetRFInfoFileID(IntPtr infoPtr, IntPtr fileIDPtr);

        /// <summary>
        /// Gets the BACnet file access type, whether it is a stream or 
        /// records.
        /// </summary>
        /// 
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// 
        /// <returns>See <see cref="BACnetFileAccessType"/>.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public extern static
        BACnetFileAccessType BACnetGetRFInfoAccessType(IntPtr infoPtr);

        /// <summary>
        /// Sets a BACnet read file information as a stream read.
        /// </summary>
        /// 
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// <param name="startPosition">The start position.</param>
        /// <param name="octetCount">The number of bytes to read.</param>
        /// 
        /// <returns>True if the operation was successful.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static
        byte BACnetSetRFInfoStreamRange(IntPtr infoPtr,
                                        int startPosition,
                                        int octetCount);

        /// <summary>
        /// Gets the starting position of the file.
        /// </summary>
        /// 
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// 
        /// <returns>The stream start position (the method does not check 
        /// whether the read file structure is really a stream read).</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public extern static
        int BACnetGetRFInfoStartPos(IntPtr infoPtr);

        /// <summary>
        /// Gets the octet count to be read.
        /// </summary>
        /// 
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// 
        /// <returns>The octet count (the method does not check whether the
        /// read file structure is really a stream read).</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        public extern static
        uint BACnetGetRFInfoOctetCount(IntPtr infoPtr);

        /// <summary>
        /// Sets a BACnet read file information as a record read.
        /// </summary>
        /// 
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// <param name="startRecord">
        /// The record start position (not a zero based index).
        /// </param>
        /// <param name="recordCount">The number of records to read.</param>
        /// 
        /// <returns>True if the operation was successful.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static
        byte BACnetSetRFInfoRecordRange(IntPtr infoPtr,
                                        int startRecord,
                                        int recordCount);

        /// <summary>
        /// Gets the starting position of the file.
        /// </summary>
        /// 
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// 
        /// <returns>The record start position, not a zero based index (the 
        /// method does not check whether the read file structure is really 
        /// a record read).</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public extern static int BACnetGetRFInfoStartRecord(IntPtr infoPtr);

        /// <summary>
        /// Gets the record count to be read.
        /// </summary>
        /// <param name="infoPtr">
        /// The <see cref="BACnetReadFileInfo"/> pointer.
        /// </param>
        /// 
        /// <returns>The record count (the method does not check whether 
        /// the read file structure is really a record read).</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        public extern static uint BACnetGetRFInfoRecordCount(IntPtr infoPtr);

        /// <summary>
        /// Copies both parameters.
        /// </summary>
        /// 
        /// <param name="destInfoPtr">
        /// The <see cref="BACnetReadFileInfo"/> destination pointer.
        /// </param>
        /// <param name="srcInfoPtr">
        /// The <see cref="BACnetReadFileInfo"/> source pointer.
        /// </param>
        /// 
        /// <returns>True if the operation was successful.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static
        byte BACnetCopyRFInfo(IntPtr destInfoPtr, IntPtr srcInfoPtr);

        #endregion

        #region CONSTRUCTOR.....................................................

        /// <summary>
        /// Instantiates a new <see cref="BACnetReadFileInfo"/>.
        /// </summary>
        /// 
        /// <seealso cref="BACnetReadFileInfo.StructSize"/>
        /// <seealso cref="BACnetData.BACnetData(Int32, Flags)"/>
        public BACnetReadFileInfo() : 
                base(BACnetReadFileInfo.StructSize, BACnetData.Flags.Nothing)
        {
            // Do nothing.
        }

        /// <summary>
        /// Instantiates a new <see cref="BACnetReadFileInfo"/>.
        /// </summary>
        /// <param name="fileInfoPtr">The original native's read file 
        /// information address.</param>
        /// 
        /// <seealso cref="BACnetReadFileInfo.StructSize"/>
        /// <seealso cref="BACnetData.BACnetData(Int32, Flags)"/>
        public BACnetReadFileInfo(IntPtr fileInfoPtr)
            : base(fileInfoPtr, BACnetData.Flags.Nothing)
        {
            // Do nothing.
        }

        /// <summary>
        /// Instantiates a new <see cref="BACnetReadFileInfo"/>.
        /// </summary>
        /// <param name="fileID">The file's identifier.</param>
        /// <param name="start">The start position or the start record.</param>
        /// <param name="count">The octet count or the record count.</param>
        /// <param name="type">The type of file access.</param>
        /// 
        /// <exception cref="ArgumentOutOfRangeException">
        /// The <paramref name="type"/> is neither a stream nor a record access.
        /// </exception>
        /// 
        /// <see cref="BACnetReadFileInfo.StructSize"/>
        /// <see cref="BACnetData.BACnetData(Int32, Flags)"/>
        /// <see cref="BACnetReadFileInfo.InitStream(BACnetObjectID, Int32, Int32)"/>
        /// <seealso cref="BACnetReadFileInfo.InitRecords(BACnetObjectID, Int32, Int32)"/>
        public BACnetReadFileInfo(BACnetObjectID fileID,
                                  int start,
                                  int count,
                                  BACnetFileAccessType type) : 
                base(BACnetReadFileInfo.StructSize,
                     BACnetData.Flags.Nothing)
        {
            // The file access type selects which native initializer runs. The meaning of start and
            // count depends on this choice: a byte offset and octet count for a stream, or a
            // one-based record number and record count for records.
            switch (type)
            {
                case BACnetFileAccessType.BACNET_FILE_STREAM:
                    this.InitStream(fileID, start, count);
                    break;

                case BACnetFileAccessType.BACNET_FILE_RECORD:
                    this.InitRecords(fileID, start, count);
                    break;

                default:
                    // Any other access type is rejected so the object is never left
                    // half-initialized. The native buffer is still allocated by the base
                    // constructor when this throws.
                    throw new ArgumentOutOfRangeException(type.ToString());
            }
        }

        #endregion

        #region METHODS.........................................................

        /// <summary>
        /// Modifies a BACnet read file information to a stream read.
        /// </summary>
        /// 
        /// <param name="fileID">The file's identifier.</param>
        /// <param name="startPosition">The file stream's start position.
        /// </param>
        /// <param name="octetCount">The read count.</param>
        /// 
        /// <exception cref="BACnetAccessException">
        /// An error occurred while calling the imported method 
        /// <see cref="BACnetReadFileInfo.BACnetInitRFInfoStream(
        ///                                         IntPtr, IntPtr, Int32, Int32)"/>.
        /// </exception>
        /// 
        /// <seealso cref="BACnetObjectID"/>
        public void InitStream(BACnetObjectID fileID,
                               int startPosition,
                               int octetCount)
        {
            // This sets both the file identifier and the stream range in one native call. A return
            // of zero means the native side refused, and that is turned into an exception.
            if (BACnetInitRFInfoStream(this.DataPtr,
                                       fileID.DataPtr,
                                       startPosition,
                                       octetCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Modifies a BACnet read file information to a records read.
        /// </summary>
        /// 
        /// <param name="fileID">The file's identifier.</param>
        /// <param name="startRecord">
        /// The starting record read, not a zero based index.
        /// </param>
        /// <param name="recordCount">The record read count.</param>
        /// 
        /// <exception cref="BACnetAccessException">
        /// An error occurred while calling the imported method <see cref="BACnetReadFileInfo.BACnetInitRFInfoRecords(
        ///                                                     IntPtr, IntPtr, Int32, Int32)"/>.
        /// </exception>
        public void InitRecords(BACnetObjectID fileID,
                                int startRecord,
                                int recordCount)
        {
            // Record numbering is one-based, so the first record is 1 and not 0. A return of zero
            // from native code is reported as an exception.
            if (BACnetInitRFInfoRecords(this.DataPtr,
                                        fileID.DataPtr,
                                        startRecord,
                                        recordCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sets a BACnet read file information as a stream read.
        /// </summary>
        /// 
        /// <param name="startPosition">The start position.</param>
        /// <param name="octetCount">The number of bytes to read.</param>
        /// 
        /// <exception cref="BACnetAccessException">
        /// An error occurred while calling the imported method <see cref="BACnetReadFileInfo.BACnetSetRFInfoStreamRange(IntPtr, Int32, Int32)"/>.
        /// </exception>
        public void SetStreamRange(int startPosition, int octetCount)
        {
            // This changes the range and the access type to stream but keeps the existing file
            // identifier. It therefore expects the identifier to have been set first.
            if (BACnetSetRFInfoStreamRange(this.DataPtr,
                                           startPosition,
                                           octetCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sets a BACnet read file information as a record read.
        /// </summary>
        /// 
        /// <param name="startRecord">
        /// The record start position (not a zero based index).
        /// </param>
        /// <param name="recordCount">The number of records to read.</param>
        /// 
        /// <exception cref="BACnetAccessException">
        /// An error occurred while calling the imported method <see cref="BACnetReadFileInfo.BACnetSetRFInfoRecordRange(IntPtr, Int32, Int32)"/>.
        /// </exception>
        public void SetRecordRange(int startRecord, int recordCount)
        {
            // This changes the range and the access type to records while keeping the file
            // identifier. The start record is one-based.
            if (BACnetSetRFInfoRecordRange(this.DataPtr,
                                           startRecord,
                                           recordCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies both parameters.
        /// </summary>
        /// <param name="readFileInfo">The native <see cref="BACnetReadFileInfo"/>
        /// object to copy.</param>
        /// 
        /// <exception cref="BACnetAccessException">
        /// An error occurred while calling the imported method <see cref="BACnetReadFileInfo.BACnetCopyRFInfo(IntPtr, IntPtr)"/>.
        /// </exception>
        public void CopyFrom(BACnetReadFileInfo readFileInfo)
        {
            // The native copy returns zero on failure. The cached FileID wrapper keeps pointing to
            // this object's own member and is not replaced.
            if (BACnetCopyRFInfo(this.DataPtr, readFileInfo.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        #endregion

        #region PROPERTIES.....................................................

        /// <summary>
        /// The size of the object in memory.
        /// </summary>
        public override int DataSize
        {
            get
            {
                return BACnetReadFileInfo.StructSize;
            }
        }

        /// <summary>
        /// Returns the address of the member's file identifier address.
        /// </summary>
        private IntPtr FileIDPtr
        {
            get
            {
                return BACnetGetRFInfoFileIDPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the file's identifier containing the instance file number.
        /// </summary>
        public BACnetObjectID FileID
        {
            get
            {
                // The wrapper is created once and never re-pointed, unlike the property-result
                // accessors. It relies on the file identifier address within this buffer staying
                // fixed.
                if (this.fileID == null)
                {
                    this.fileID = new BACnetObjectID(this.FileIDPtr);
                }

                return this.fileID;
            }
        }

        /// <summary>
        /// Gets the type of file access.
        /// </summary>
        /// <returns>See <see cref="BACnetFileAccessType"/> enumeration.
        /// </returns>
        public BACnetFileAccessType AccessType
        {
            get
            {
                // This is read from native memory on every call, so it reflects the most recent
                // Init or Set call.
                return BACnetGetRFInfoAccessType(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the starting position of the file to start reading if 
        /// <see cref="BACnetReadFileInfo.AccessType"/> is equal to 
        /// <see cref="BACnetFileAccessType.BACNET_FILE_STREAM"/>.
        /// </summary>
        /// 
        /// <exception cref="InvalidCastException">
        /// <see cref="BACnetReadFileInfo.AccessType"/> is different from 
        /// <see cref="BACnetFileAccessType.BACNET_FILE_STREAM"/> (0).
        /// </exception>
        /// 
        /// <seealso cref="BACnetReadFileInfo.AccessType"/>
        /// <seealso cref="BACnetData.DataPtr"/>
        /// <seealso cref="BACnetReadFileInfo.BACnetGetRFInfoStartPos(IntPtr)"/>
        public int StartPosition
        {
            get
            {
                // The native getters do not check the access type, so this guard stops a record
                // read from being decoded as a stream offset.
                if (this.AccessType != BACnetFileAccessType.BACNET_FILE_STREAM)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetRFInfoStartPos(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the number of bytes to read from the file.
        /// </summary>
        /// 
        /// <exception cref="InvalidCastException">
        /// <see cref="BACnetReadFileInfo.AccessType"/> is different from 
        /// <see cref="BACnetFileAccessType.BACNET_FILE_STREAM"/>.
        /// </exception>
        /// 
        /// <seealso cref="BACnetReadFileInfo.AccessType"/>
        /// <seealso cref="BACnetData.DataPtr"/>
        /// <seealso cref="BACnetReadFileInfo.BACnetGetRFInfoOctetCount(IntPtr)"/>
        public uint OctetCount
        {
            get
            {
                // This applies the same guard as StartPosition. In a record read, these bytes
                // belong to a different field.
                if (this.AccessType != BACnetFileAccessType.BACNET_FILE_STREAM)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetRFInfoOctetCount(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the record read item start position (not a zero based index 
        /// like the BACnet array) if <see cref="BACnetReadFileInfo.AccessType"/> 
        /// is equal to <see cref="BACnetFileAccessType.BACNET_FILE_RECORD"/>.
        /// </summary>
        /// 
        /// <exception cref="InvalidCastException">
        /// <see cref="BACnetReadFileInfo.AccessType"/> is different from 
        /// <see cref="BACnetFileAccessType.BACNET_FILE_RECORD"/> (1).
        /// </exception>
        /// 
        /// <seealso cref="BACnetReadFileInfo.AccessType"/>
        /// <seealso cref="BACnetData.DataPtr"/>
        /// <seealso cref="BACnetReadFileInfo.BACnetGetRFInfoStartRecord(IntPtr)"/>
        public int StartRecord
        {
            get
            {
                // The record getters share the same unchecked native storage, so the access type
                // must be records before they are read.
                if (this.AccessType !=
                        BACnetFileAccessType.BACNET_FILE_RECORD)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetRFInfoStartRecord(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the record count to be read.
        /// </summary>
        /// 
        /// <exception cref="InvalidCastException">
        /// <see cref="BACnetReadFileInfo.AccessType"/> is different from 
        /// <see cref="BACnetFileAccessType.BACNET_FILE_RECORD"/>.
        /// </exception>
        /// 
        /// <seealso cref="BACnetReadFileInfo.AccessType"/>
        /// <seealso cref="BACnetData.DataPtr"/>
        /// <seealso cref="BACnetReadFileInfo.BACnetGetRFInfoRecordCount(IntPtr)"/>
        public uint RecordCount
        {
            get
            {
                // This is the same record-type guard as StartRecord. The count it returns is
                // unsigned, even though the setters accept a signed int.
                if (this.AccessType !=
                        BACnetFileAccessType.BACNET_FILE_RECORD)
                {
                    throw new InvalidCastException();
                }

                return BACnetGetRFInfoRecordCount(this.DataPtr);
            }
        }
        #endregion
    }
}
