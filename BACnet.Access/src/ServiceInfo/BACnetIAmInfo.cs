/*
 * Wraps a native I-Am info record of StructSize bytes, which is reached only through DataPtr and
 * the bacaccess.dll entry points. An instance either sits over a block passed in as a pointer or
 * is built by handing StructSize to the base constructor. The four-argument constructor then fills
 * every field through Init. Each property reads or writes one field by calling the matching native
 * getter or setter on every access, so no field value is cached on the managed side. Copy moves a
 * whole record from another wrapper into this one.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo {
    /// <summary>
    /// BACnet Access Interface wrapper class for BACNET_I_AM_INFO.
    ///		Manages an instance of BACNET_I_AM_INFO plus its exterior memory (BACNET_STRING in this case).
    /// </summary>
    public sealed class BACnetIAmInfo : BACnetData {
        // ------------------------------------- internal constants ------------------------------------
        public const int StructSize = 14;   // size in bytes of the BACNET_I_AM_INFO data structure

        #region DLL imports
        /// <summary>
        /// Fills all four fields in one native call. The bool result reports whether the native
        /// side accepted them, and Init hands it back unchanged.
        /// </summary>
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetInitIAmInfo( IntPtr infoPtr, int deviceNumber, int maxAPDULengthAccepted,
                                               BACnetSegmentation segmentationSupported, short vendorID );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetIAmInfoDeviceNumber( IntPtr infoPtr, int deviceNumber );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        static extern int BACnetGetIAmInfoDeviceNumber( IntPtr infoPtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetIAmInfoMaxAPDU( IntPtr infoPtr, int maxAPDULengthAccepted );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        static extern int BACnetGetIAmInfoMaxAPDU( IntPtr infoPtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetIAmInfoSegmentation( IntPtr infoPtr, BACnetSegmentation segmentationSupported );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        static extern BACnetSegmentation BACnetGetIAmInfoSegmentation( IntPtr infoPtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetIAmInfoVendorID( IntPtr infoPtr, short vendorID );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        static extern short BACnetGetIAmInfoVendorID( IntPtr infoPtr );
        /// <summary>
        /// The destination comes first: Copy passes this instance's DataPtr as destInfoPtr and the
        /// argument's DataPtr as srcInfoPtr.
        /// </summary>
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetCopyIAmInfo( IntPtr destInfoPtr, IntPtr srcInfoPtr );
        #endregion DLL imports

        #region constructors
        // ------------------------------------- constructors ------------------------------------------

        public BACnetIAmInfo( IntPtr infoPtr )
            : base( infoPtr, Flags.Nothing ) {
        }
        public BACnetIAmInfo()
            : base( StructSize, Flags.Nothing ) {
        }
        /// <summary>
        /// StructSize goes to the base before Init runs, so DataPtr addresses a block of that size
        /// when the native init writes all four fields into it.
        /// </summary>
        public BACnetIAmInfo( int deviceNumber, int maxAPDULengthAccepted, BACnetSegmentation segmentationSupported,
                              short vendorID ) : base( StructSize, Flags.Nothing ) {
            // A false result from the native init becomes an ArgumentException with no message, so
            // a caller cannot tell which of the four values was refused.
            if( !Init( deviceNumber, maxAPDULengthAccepted, segmentationSupported, vendorID ) )
                throw new ArgumentException();
        }
        #endregion constructors

        #region public methods
        // ------------------------------------- public methods ----------------------------------------

        /// <summary>
        /// Initializes all fields.
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <param name="maxAPDULengthAccepted"></param>
        /// <param name="segmentationSupported"></param>
        /// <param name="vendorID"></param>
        /// <returns></returns>
        public bool Init( int deviceNumber, int maxAPDULengthAccepted, BACnetSegmentation segmentationSupported, short vendorID ) {
            // Returns the native result rather than throwing, unlike the four-argument
            // constructor, which turns false into an exception.
            return BACnetInitIAmInfo( DataPtr, deviceNumber, maxAPDULengthAccepted, segmentationSupported, vendorID );
        }
        // --- Init

        public bool Copy( BACnetIAmInfo info ) {
            // Copies from info into this instance. Info must be non-null, because its DataPtr is
            // read without a check.
            return BACnetCopyIAmInfo( DataPtr, info.DataPtr );
        }
        #endregion public methods

        #region public properties
        /// <summary>
        /// Returns the size in bytes of the exterior BACNET_I_AM_INFO data structure (used internally).
        /// </summary>
        public override int DataSize => StructSize;

        /// <summary>
        /// Gets/Sets the DeviceNumber field of this info instance.
        /// </summary>
        public int DeviceNumber {
            get {
                // Read straight from the native record each time, so a change made by Init, Copy
                // or another wrapper over the same pointer shows up at once.
                return BACnetGetIAmInfoDeviceNumber( DataPtr );
            }
            set {
                BACnetSetIAmInfoDeviceNumber( DataPtr, value );
            }
        }   // --- DeviceNumber

        /// <summary>
        /// Gets/Sets the MaxAPDULengthAccepted field of this info instance.
        /// </summary>
        public int MaxAPDULengthAccepted {
            get {
                return BACnetGetIAmInfoMaxAPDU( DataPtr );
            }
            set {
                BACnetSetIAmInfoMaxAPDU( DataPtr, value );
            }
        }   // --- MaxAPDULengthAccepted

        /// <summary>
        /// Gets/Sets the Segmentation field of this info instance.
        /// </summary>
        public BACnetSegmentation SegmentationSupported {
            get {
                return BACnetGetIAmInfoSegmentation( DataPtr );
            }
            set {
                BACnetSetIAmInfoSegmentation( DataPtr, value );
            }
        }   // --- SegmentationSupported

        /// <summary>
        /// Gets/Sets the VendorID field of this info instance.
        /// </summary>
        public int VendorID {
            get {
                // The native short widens to int with its sign kept, so a stored -25536 is
                // returned as -25536, not 40000.
                return BACnetGetIAmInfoVendorID( DataPtr );
            }
            set {
                // The cast keeps only the low 16 bits in the default unchecked context: 70000 is
                // passed as 4464, and 40000 as -25536.
                BACnetSetIAmInfoVendorID( DataPtr, (short)value );
            }
        }
        #endregion public properties

    }   // --- class BACnetIAmInfo
}   // --- namespace BACnet.Access.ServiceInfo
