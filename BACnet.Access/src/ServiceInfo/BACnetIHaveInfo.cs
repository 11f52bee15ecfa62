using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo {
    /// <summary>
    /// BACnet Access Interface wrapper class for BACNET_I_HAVE_INFO.
    ///		Manages an instance of BACNET_I_HAVE_INFO plus its exterior memory.
    /// </summary>
    public sealed class BACnetIHaveInfo : BACnetData {
        #region internal member fields
        // ------------------------------------- internal constants ------------------------------------

        /// <summary>
        /// Size in bytes of the BACNET_I_HAVE_INFO data structure
        /// </summary>
        public const int StructSize = 26;
        #endregion internal member fields

        #region DLL imports
        // ------------------------------------- member fields -----------------------------------------
        private BACnetObjectID objectID;
        /// <summary>
        /// The cached object ID and name wrappers are disposed together with this info.
        /// </summary>
        private BACnetString objectName;
        // ------------------------------------- DLL import --------------------------------------------
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        public static extern bool BACnetInitIHaveInfo( IntPtr infoPtr, int deviceNumber, IntPtr objectIDPtr, IntPtr objNamePtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        public static extern bool BACnetSetIHaveInfoDeviceNumber( IntPtr infoPtr, int deviceNumber );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        public static extern int BACnetGetIHaveInfoDeviceNumber( IntPtr infoPtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        public static extern bool BACnetCopyIHaveInfoObjectID( IntPtr infoPtr, IntPtr objectIDPtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.SysInt )]
        public static extern IntPtr BACnetGetIHaveInfoObjectIDPtr( IntPtr infoPtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        public static extern bool BACnetCloneIHaveInfoObjectName( IntPtr infoPtr, IntPtr objectNamePtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.SysInt )]
        public static extern IntPtr BACnetGetIHaveInfoObjectNamePtr( IntPtr infoPtr );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        public static extern bool BACnetCloneIHaveInfo( IntPtr infoPtr, IntPtr srcInfoPtr );
        #endregion DLL imports

        #region constructors
        // ------------------------------------- constructors ------------------------------------------
        public BACnetIHaveInfo()
            : base( StructSize, Flags.Nothing ) {
        }
        /// <summary>
        /// Constructor from an IntPtr of an exterior block of BACNET_I_HAVE_INFO (used internally).
        /// </summary>
        /// <param name="infoPtr">points to an exterior block of BACNET_I_HAVE_INFO</param>
        public BACnetIHaveInfo( IntPtr infoPtr )
            : base( infoPtr, Flags.Nothing ) {
        }

        /// <summary>
        /// Constructor that initializes all fields of this info.
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <param name="objectID"></param>
        /// <param name="objName"></param>
        /// <param name="type"></param>
        public BACnetIHaveInfo( int deviceNumber, BACnetObjectID objectID,
                                 string objName, BACnetStringType type = BACnetStringType.CharacterANSIX34 )
            : base( StructSize, Flags.Nothing ) {
            // Init throws BACnetAccessException when the native init fails.
            Init( deviceNumber, objectID, objName, type );
        }
        #endregion constructors

        #region public methods
        // ------------------------------------- public methods ----------------------------------------

        protected override void Dispose( bool disposing ) {
            // The guard makes repeated Dispose calls harmless.
            if( !Disposed ) {
                if( disposing ) {
                    // --- dispose of managed resources
                    if( this.objectID != null )
                        this.objectID.Dispose();
                    if( objectName != null )
                        objectName.Dispose();
                }
                // The base class runs last, after the cached wrappers that point into its memory
                // are disposed.
                base.Dispose( disposing );
            }
        }
        // --- Dispose

        /// <summary>
        /// Initializes all fields of this info structure.
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <param name="objectID"></param>
        /// <param name="objName"></param>
        /// <param name="type"></param>
        public void Init( int deviceNumber, BACnetObjectID objectID,
                          string objName, BACnetStringType type = BACnetStringType.CharacterANSIX34 ) {
            // The name is set up empty by the native init and filled in afterwards through the
            // ObjectName wrapper, so that step needs a valid block first.
            if( !BACnetInitIHaveInfo( DataPtr, deviceNumber, objectID.DataPtr, BACnetString.Empty.DataPtr ) )
                throw new BACnetAccessException();
            // ObjectName re-points its wrapper at the name inside this info's native block before
            // initialising it.
            ObjectName.Init( objName, type );
        }

        /// <summary>
        /// Copies the BACNET_OBJECT_ID data at srcObjectIDPtr to within the BACnetObjectIDPtr data structure of this BACnetIHaveInfo instance.
        /// On error raises a BACnetAccessException.
        ///
        /// This method is used internally within the BACnet Access Interface Library.
        /// </summary>
        /// <param name="srcObjectIDPtr"></param>
        private void CopyObjectIDFrom( IntPtr srcObjectIDPtr ) {
            // The object ID is copied by value into this info's own block; the source does not
            // need to stay alive.
            if( !BACnetCopyIHaveInfoObjectID( DataPtr, srcObjectIDPtr ) )
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies the BACNET_OBJECT_ID data at the ObjectIDPtr of the srcObjectID to within the BACnetObjectIDPtr data structure
        /// of this BACnetIHaveInfo instance.
        /// On error raises a BACnetAccessException.
        /// </summary>
        /// <param name="srcObjectID"></param>
        public void CopyObjectIDFrom( BACnetObjectID srcObjectID ) {
            // Only the source's native pointer is used; the source wrapper is not retained.
            CopyObjectIDFrom( srcObjectID.DataPtr );
        }
        #endregion public methods

        #region public properties
        /// <summary>
        /// Returns the size in bytes of the exterior BACNET_I_HAVE_INFO data structure (used internally).
        /// </summary>
        public override int DataSize => StructSize;
        /// <summary>
        /// Gets/Sets the DeviceNumber field of this info structure.
        /// </summary>
        public int DeviceNumber {
            get {
                return BACnetGetIHaveInfoDeviceNumber( DataPtr );
            }
            set {
                BACnetSetIHaveInfoDeviceNumber( DataPtr, value );
            }
        }   // --- DeviceNumber


        /// <summary>
        /// The pointer points inside this info's native block and becomes invalid once it is freed.
        /// </summary>
        public IntPtr ObjectIDPtr => BACnetGetIHaveInfoObjectIDPtr( DataPtr );

        /// <summary>
        /// Gets this BACnetIHaveInfo's instance of BACNET_OBJECT_ID.
        /// This property value can be used while this BACnetIHaveInfo instance is alive.
        /// </summary>
        public BACnetObjectID ObjectID {
            // Re-pointed on each read so the cached wrapper follows the current data pointer.
            get {
                if( objectID == null ) {
                    objectID = new BACnetObjectID( ObjectIDPtr );
                }
                else {
                    objectID.DataPtr = ObjectIDPtr;
                }
                return objectID;
            }
        }   // --- ObjectID

        /// <summary>
        /// The name lives inside this info's native block; the wrapper below aliases it.
        /// </summary>
        private IntPtr ObjectNamePtr => BACnetGetIHaveInfoObjectNamePtr( DataPtr );
        /// <summary>
        /// Gets the ObjectName field of this info structure.
        /// </summary>
        public BACnetString ObjectName {
            // The wrapper is cached and disposed with this info; callers must not dispose it
            // themselves.
            get {
                if( objectName == null ) {
                    objectName = new BACnetString( ObjectNamePtr );
                }
                else {
                    objectName.DataPtr = ObjectNamePtr;
                }
                return objectName;
            }
        }   // --- ObjectName
        #endregion public properties

    }   // --- class BACnetIHaveInfo
}   // --- namespace BACnet.Access.ServiceInfo
