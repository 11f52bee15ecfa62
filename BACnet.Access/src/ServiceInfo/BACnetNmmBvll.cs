using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// 
    /// <para>BACnet BVLL (BACnet Virtual Link Layer).</para>
    /// 
    /// <para>Works as a union between:
    /// <list type="bullet">
    /// <item><description><see cref="BACnetBvllReadWriteBdt"/></description></item>
    /// <item><description><see cref="BACnetBvllReadFdt"/></description></item>
    /// </list>
    /// </para>
    /// 
    /// </summary>
    public sealed class BACnetNmmBvll : BACnetData
    {
        #region STRUCTURE_SIZE..................................................

        /// <summary>
        /// The size of the struct in memory.
        /// <para>Value: 1038</para>
        /// </summary>
        public const int StructSize = 1038;

        #endregion

        #region FIELDS_&_PROPERTIES.............................................

        /// <summary>
        /// Backing field for <see cref="BACnetNmmBvll.ReadBdtAck"/>.
        /// </summary>
        private BACnetBvllReadWriteBdt readBdtAck = null;

        /// <summary>
        /// Backing field for <see cref="BACnetNmmBvll.ReadFdtAck"/>.
        /// </summary>
        private BACnetBvllReadFdt readFdtAck = null;

        /// <summary>
        /// Backing field for <see cref="BACnetNmmBvll.WriteBdt"/>.
        /// </summary>
        private BACnetBvllReadWriteBdt writeBdt;

        /// <summary>
        /// Backing field for <see cref="BACnetNmmBvll.ResultCode"/>.
        /// </summary>
        private BACnetBvllResultCode? resultCode = null;

        #endregion

        #region Methods (imports)

        /// <summary>
        /// Bulk copy used by the write-table constructor to move a native table into this buffer;
        /// the count is in bytes and is not checked against the space that remains after the
        /// four-byte type prefix.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "CopyMemory")]
        public static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);

        #endregion

        #region CONSTRUCTOR.....................................................

        /// <summary>
        /// Creates a new instance of <see cref="BACnetNmmBvll"/>.
        /// </summary>
        /// <param name="bvllType">
        /// The type of BVLL.
        /// </param>
        /// 
        /// <seealso cref="BACnetNmmBvll.StructSize"/>
        /// <seealso cref="BACnetData.DataPtr"/>
        /// <seealso cref="Marshal"/>
        /// <seealso cref="Array"/>
        /// <seealso cref="BitConverter"/>
        public BACnetNmmBvll(BACnetBvllType bvllType)
            : base(BACnetNmmBvll.StructSize, BACnetData.Flags.Nothing)
        {
            // Store the parameter.
            this.BvllType = bvllType;

            // Adjust the native's link buffer.
            var tempBuffer = new byte[BACnetNmmBvll.StructSize];

            // The whole buffer is zeroed so that every byte after the type prefix starts out
            // defined before it is handed to native code.
            for (int b = 0; b < tempBuffer.Length; b++)
            {
                tempBuffer[b] = 0;
            }

            // The type is stored as a four-byte integer at offset 0, and every accessor below
            // reads its payload from offset 4. BitConverter follows the machine's byte order, so
            // on the little-endian x86 and x64 targets of .NET Framework a type value of 3 becomes
            // the bytes 03 00 00 00.
            var bvllTypeBuffer = BitConverter.GetBytes((int)this.BvllType);

            // The bytes are copied one at a time into the front of the zeroed buffer so that bytes
            // 4 to 1037 stay zero.
            tempBuffer[0] = bvllTypeBuffer[0];
            tempBuffer[1] = bvllTypeBuffer[1];
            tempBuffer[2] = bvllTypeBuffer[2];
            tempBuffer[3] = bvllTypeBuffer[3];

            // This writes all 1038 bytes into the unmanaged block owned by the base class, and it
            // overwrites whatever the base constructor left there.
            Marshal.Copy(
                    tempBuffer,
                    0,
                    this.dataPtr,
                    tempBuffer.Length);
        }

        /// <summary>
        /// Creates a new instance of <see cref="BACnetNmmBvll"/>.
        /// </summary>
        /// <param name="nmmBvlPtr">
        /// The address of the native object to be copied.
        /// </param>
        /// 
        /// <seealso cref="BACnetData.DataPtr"/>
        /// <seealso cref="BACnetData.BACnetData(IntPtr, Flags)"/>
        public BACnetNmmBvll(IntPtr nmmBvlPtr)
            : base(nmmBvlPtr, BACnetData.Flags.Nothing)
        {
            // Only the leading four-byte type is read here. The payload stays in native memory and
            // is decoded lazily by the typed accessors.
            var buffer = new byte[4];

            // This reads from the caller's pointer and not from this.DataPtr, so the type reflects
            // the source exactly as it was passed in.
            Marshal.Copy(nmmBvlPtr, buffer, 0, buffer.Length);

            // An unknown integer still converts to the enum without error. Such a value simply
            // fails every accessor check below.
            this.BvllType = (BACnetBvllType)BitConverter.ToInt32(buffer, 0);
        }

        /// <summary>
        /// Creates a new instance of <see cref="BACnetNmmBvll"/>.
        /// </summary>
        /// <param name="writeBdt">The broadcast distribution table to be 
        /// written.</param>
        /// 
        /// <seealso cref="BACnetNmmBvll.DataPtr"/>
        /// <seealso cref="BACnetNmmBvll.CopyMemory(IntPtr, IntPtr, uint)"/>
        public BACnetNmmBvll(BACnetBvllReadWriteBdt writeBdt) : 
                this(BACnetBvllType.BVLC_WRITE_BROADCAST_TABLE)
        {
            // The table goes right after the four-byte type prefix, which is offset 4. It must fit
            // within the 1034 bytes that remain, or the copy writes past the 1038-byte buffer.
            BACnetNmmBvll.CopyMemory(
                    IntPtr.Add(this.DataPtr, 4),
                    writeBdt.DataPtr,
                    (uint)writeBdt.DataSize);

            // A reference to the caller's object is kept so WriteBdt can return it. The native
            // copy and this object are not kept in sync after construction.
            this.writeBdt = writeBdt;
        }

        #endregion

        #region PROPERTIES.....................................................

        /// <summary>
        /// The size of the native BACnet object.
        /// </summary>
        public override int DataSize => BACnetNmmBvll.StructSize;

        /// <summary>
        /// Gets the BVLL type.
        /// </summary>
        public BACnetBvllType BvllType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the <see cref="BACnetBvllReadWriteBdt"/> object.
        /// </summary>
        /// 
        /// <exception cref="ArgumentException">
        /// The <see cref="BACnetNmmBvll.BvllType"/> is different from 
        /// <see cref="BACnetBvllType.BVLC_READ_BROADCAST_TABLE_ACK"/>.
        /// </exception>
        /// 
        /// <seealso cref="BACnetBvllReadWriteBdt"/>
        /// <seealso cref="BACnetNmmBvll.BvllType"/>
        /// <seealso cref="ArgumentException"/>
        /// <seealso cref="Marshal"/>
        /// <seealso cref="BitConverter"/>
        public BACnetBvllReadWriteBdt ReadBdtAck
        {
            get
            {
                // The buffer acts as a union, so reading a payload under the wrong type would
                // decode unrelated bytes. Every accessor therefore checks the type first.
                if (this.BvllType != BACnetBvllType.BVLC_READ_BROADCAST_TABLE_ACK)
                {
                    throw new ArgumentException(
                            string.Format(
                                    "invalid BACnetBvllType ({0})",
                                    this.BvllType));
                }


                // The wrapper is built once and cached. It views this object's memory at offset 4,
                // so it is only valid while this object's buffer is alive.
                if (this.readBdtAck == null)
                {
                    var bdtPtr = IntPtr.Add(this.DataPtr, 4);

                    this.readBdtAck = new BACnetBvllReadWriteBdt(bdtPtr);
                }

                return this.readBdtAck;
            }
        }

        /// <summary>
        /// Gets the <see cref="BACnetBvllReadFdt"/> object.
        /// </summary>
        ///
        /// <exception cref="ArgumentException">
        /// The <see cref="BACnetNmmBvll.BvllType"/> is different from
        /// <see cref="BACnetBvllType.BVLC_READ_FOREIGN_DEVICE_TABLE_ACK"/>.
        /// </exception>
        /// 
        /// <seealso cref="BACnetBvllReadFdt"/>
        /// <seealso cref="BACnetNmmBvll.BvllType"/>
        /// <seealso cref="ArgumentException"/>
        /// <seealso cref="Marshal"/>
        /// <seealso cref="BitConverter"/>
        public BACnetBvllReadFdt ReadFdtAck
        {
            get
            {
                // This is the same union guard as ReadBdtAck, but for the foreign-device table
                // acknowledgement.
                if (this.BvllType != BACnetBvllType.BVLC_READ_FOREIGN_DEVICE_TABLE_ACK)
                {
                    throw new ArgumentException(
                            string.Format(
                                    "invalid BACnetBvllType ({0})",
                                    this.BvllType));
                }

                // The wrapper is cached and points into this buffer at offset 4. It is not a
                // separate copy.
                if (this.readFdtAck == null)
                {
                    var fdtPtr = IntPtr.Add(this.DataPtr, 4);

                    this.readFdtAck = new BACnetBvllReadFdt(fdtPtr);
                }

                return this.readFdtAck;
            }
        }

        /// <summary>
        /// Gets the <see cref="BACnetBvllReadWriteBdt"/> object.
        /// </summary>
        ///
        /// <exception cref="ArgumentException">
        /// The <see cref="BACnetNmmBvll.BvllType"/> is different from
        /// <see cref="BACnetBvllType.BVLC_WRITE_BROADCAST_TABLE"/>.
        /// </exception>
        /// 
        /// <seealso cref="BACnetBvllReadWriteBdt"/>
        /// <seealso cref="BACnetNmmBvll.BvllType"/>
        /// <seealso cref="ArgumentException"/>
        public BACnetBvllReadWriteBdt WriteBdt
        {
            get
            {
                // This returns only the instance supplied to the write-table constructor. For an
                // object created from a pointer with this type, the field stays null and null is
                // returned.
                if (this.BvllType != BACnetBvllType.BVLC_WRITE_BROADCAST_TABLE)
                {
                    throw new ArgumentException(
                            string.Format(
                                    "invalid BACnetBvllType ({0})",
                                    this.BvllType));
                }

                return this.writeBdt;
            }
        }

        /// <summary>
        /// Gets the <see cref="BACnetBvllResultCode"/> of the BVLL 
        /// transmission.
        /// </summary>
        ///
        /// <exception cref="ArgumentException">
        /// The <see cref="BACnetNmmBvll.BvllType"/> is different from
        /// <see cref="BACnetBvllType.BVLC_RESULT"/>.
        /// </exception>
        /// 
        /// <seealso cref="BACnetBvllReadWriteBdt"/>
        /// <seealso cref="BACnetNmmBvll.BvllType"/>
        /// <seealso cref="ArgumentException"/>
        /// <seealso cref="Marshal"/>
        /// <seealso cref="BitConverter"/>
        public BACnetBvllResultCode ResultCode
        {
            get
            {
                if (this.BvllType != BACnetBvllType.BVLC_RESULT)
                {
                    throw new ArgumentException(
                            string.Format(
                                    "invalid BACnetBvllType ({0})",
                                    this.BvllType));
                }

                // The code is decoded once and then cached. A later native change to the buffer
                // will not show here.
                if (this.resultCode == null)
                {
                    // The result code is a four-byte integer at offset 4, immediately after the
                    // type. It is decoded with the machine's byte order, like the type itself.
                    var resultPtr = IntPtr.Add(this.DataPtr, 4);
                    var buffer = new byte[4];

                    Marshal.Copy(resultPtr, buffer, 0, buffer.Length);

                    this.resultCode = (BACnetBvllResultCode)BitConverter.ToInt32(
                                                                        buffer,
                                                                        0);
                }

                return this.resultCode.Value;
            }
        }

        #endregion
    }
}
