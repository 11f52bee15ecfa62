using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo {
    /// <summary>
    /// BACnet Access Interface wrapper class for BACNET_NETWORK_MANAGEMENT_MESSAGE.
    ///		Manages an instance of BACNET_NETWORK_MANAGEMENT_MESSAGE plus its exterior memory.
    /// </summary>
    public sealed class BACnetNetworkManagementMessage : BACnetData {
        // ------------------------------------- internal constants ------------------------------------

        /// <summary>
        /// Size in bytes of the BACNET_NETWORK_MANAGEMENT_MESSAGE data structure
        /// </summary>
        public const int StructSize = 1042;

        // ------------------------------------- member fields -----------------------------------------
        private BACnetNmmBvll bvll;

        // ------------------------------------- DLL import --------------------------------------------
        [DllImport( "kernel32.dll", EntryPoint = "CopyMemory" )]
        public static extern void CopyMemory( IntPtr dest, IntPtr src, uint count );

        /// <summary>
        /// Constructor from a BACnetNmmBvll using an internal buffer.
        /// </summary>
        public BACnetNetworkManagementMessage( BACnetNmmBvll bvll )
            : base( StructSize, Flags.Nothing ) {
            // The reference is kept so Bvll returns the same object instead of wrapping native
            // memory.
            this.bvll = bvll;

            // Only the Bvll message type is built here; the Bvll property relies on it.
            NmmType = BACnetNmmType.Bvll;
            // The whole 1042-byte block is zeroed first so fields not written below hold no
            // leftover bytes.
            byte[] nmm = new byte[StructSize];  // --- internal copy area
            for( int i = 0; i < nmm.Length; i++ )
                nmm[i] = 0;

            // Bytes 0-3 hold the message type as a 32-bit integer in the machine's byte order.
            byte[] bytes = BitConverter.GetBytes( (Int32)NmmType );

            // --- NmmType
            nmm[0] = bytes[0];
            nmm[1] = bytes[1];
            nmm[2] = bytes[2];
            nmm[3] = bytes[3];
            // Only the three BVLL types below are accepted; any other throws before anything is
            // written to native memory.
            if( bvll.BvllType != BACnetBvllType.BvlcTypeBacnetIp
                && bvll.BvllType != BACnetBvllType.BvlcTypeForeignDevice
                && bvll.BvllType != BACnetBvllType.BvlcTypeBroadcastManagementDevice )
                throw new ArgumentException( string.Format( "invalid BACnetBvllType ({0})", bvll.BvllType ) );
            // Bytes 4-7 hold the BVLL type; the union starts at offset 4.
            bytes = BitConverter.GetBytes( (Int32)bvll.BvllType );
            // --- BvllType
            nmm[4] = bytes[0];
            nmm[5] = bytes[1];
            nmm[6] = bytes[2];
            nmm[7] = bytes[3];
            // The zeroed block with both headers is written before the union copy, which then
            // overwrites from offset 4.
            Marshal.Copy( nmm, 0, dataPtr, nmm.Length );

            // --- Union with data struct
            if( bvll.BvllType == BACnetBvllType.BvlcTypeBacnetIp )
                CopyMemory( IntPtr.Add( DataPtr, 4 ), bvll.DataPtr, (uint)bvll.DataSize );
        }

        /// <summary>
        /// Wraps an existing native message and reads its type from the first four bytes.
        /// </summary>
        public BACnetNetworkManagementMessage( IntPtr networkManagementMessagePtr )
            : base( networkManagementMessagePtr, Flags.Nothing ) {
            // --- NmmType
            byte[] nmm = new byte[4];
            Marshal.Copy( networkManagementMessagePtr, nmm, 0, nmm.Length );
            // The type is read once here; later native changes to those bytes do not update
            // NmmType.
            NmmType = (BACnetNmmType)BitConverter.ToInt32( nmm, 0 );
        }
        // --- Constructor from IntPtr
        #region public properties
        /// <summary>
        /// Returns the size in bytes of the exterior BACNET_NETWORK_MANAGEMENT_MESSAGE data structure (used internally).
        /// </summary>
        public override int DataSize => StructSize;

        /// <summary>
        /// Set only by the constructors; Bvll requires it to be Bvll.
        /// </summary>
        public BACnetNmmType NmmType {
            get;
            private set;
        }
        /// <summary>
        /// Gets this BACnetNetworkManagementMessage instance's BACnetNmmBvll field.
        /// </summary>
        public BACnetNmmBvll Bvll {
            get {
                // The BVLL view is only valid for Bvll messages; any other type throws.
                if( NmmType != BACnetNmmType.Bvll ) {
                    throw new ArgumentException( string.Format( "invalid BACnetNmmType ({0})", NmmType ) );
                }
                if( bvll == null )
                {
                    // The BVLL data sits at offset 4, matching where the constructor copies it.
                    IntPtr bvllPtr = IntPtr.Add( DataPtr, 4 );
                    bvll = new BACnetNmmBvll( bvllPtr );
                }
                return bvll;
            }
        }
        #endregion public properties
    }

}
