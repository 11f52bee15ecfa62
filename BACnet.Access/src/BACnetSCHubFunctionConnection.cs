/*
 * Wraps a fixed-size native SC hub function connection record whose memory is managed through
 * BACnetData, and reads and writes its fields only through bacaccess.dll calls. A record is filled
 * from explicit wrapper values, from a LannonexSCHubFunctionConnection, or by native cloning, and
 * ToLannonexSCHubFunctionConnection converts it back into the managed form. Each field getter asks
 * the library for the field's address on every access and re-points one cached wrapper per field,
 * so repeated reads return the same object. The optional error and its details are always written
 * together through one native call, and Dispose releases the cached field wrappers before the base
 * class runs.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Access.DateTime;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
    /// <summary>
    ///     This class wraps the corresponding data structure of the BACnetAccess technology.
    /// </summary>
    public sealed class BACnetSCHubFunctionConnection : BACnetData
    {
        #region Imports

        /// <summary>
        /// Fills the record at the first pointer from the state and the data behind the other five
        /// pointers; a zero return means failure, and both Init overloads turn it into
        /// BACnetAccessException.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitSCHubFunctionConnection(nint scHubFunctionConnectionPtr,
                                                             BACnetSCHubConnectorState connectionState,
                                                             nint connectTimePtr,
                                                             nint disconnectTimePtr,
                                                             nint peerAddressPtr,
                                                             nint peerVMACPtr,
                                                             nint peerUUIDPtr);


        /// <summary>
        /// The state comes back as a 4-byte unsigned value that is marshalled straight into the
        /// enum.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U4)]
        static extern BACnetSCHubConnectorState BACnetGetSCHubFunctionConnectionConnectionState(
            nint scHubFunctionConnectionPtr);

        /// <summary>
        /// This and the following pointer getters return addresses that the cached field wrappers
        /// are pointed at, which is why the properties re-point a wrapper rather than building a
        /// new one each time.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSCHubFunctionConnectionConnectTimePtr(nint scHubFunctionConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSCHubFunctionConnectionDisconnectTimePtr(nint scHubFunctionConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSCHubFunctionConnectionPeerAddressPtr(nint scHubFunctionConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSCHubFunctionConnectionPeerVMACPtr(nint scHubFunctionConnectionPtr);
        
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSCHubFunctionConnectionPeerUUIDPtr(nint scHubFunctionConnectionPtr);
        /// <summary>
        /// Nonzero means the record carries an error; HasError and the Lannonex conversion both
        /// decide on this flag.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetSCHubFunctionConnectionErrorPresent(nint scHubFunctionConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSCHubFunctionConnectionErrorPtr(nint scHubFunctionConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSCHubFunctionConnectionErrorDetailsPtr(nint scHubFunctionConnectionPtr);
        
        /// <summary>
        /// Error and details are written in one call, so each of the two property setters has to
        /// supply both values; a zero result means failure.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetSetSCHubFunctionConnectionError(nint portHealthPtr, nint errorPtr, nint errorDetailsPtr);
        

        /// <summary>
        /// Clones the source record into the destination record; CloneFrom throws
        /// BACnetAccessException on a zero result.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetCloneSCHubFunctionConnection(nint destSCHubFunctionConnectionPtr,
                                                               nint srcSCHubFunctionConnectionPtr);


        #endregion

        #region Constructors

        /// <summary>
        /// Allocates a record of StructSize bytes through the base class without setting any field;
        /// an Init or CloneFrom call is needed before the fields mean anything.
        /// </summary>
        public BACnetSCHubFunctionConnection()
            : base(StructSize)
        {
        }

        /// <summary>
        /// Wraps a record that already exists at the given address instead of allocating one; the
        /// static conversion method relies on this.
        /// </summary>
        public BACnetSCHubFunctionConnection(nint scHubFunctionConnectionPtr)
            : base(scHubFunctionConnectionPtr)
        {
        }

        /// <summary>
        /// Allocates a record and fills it at once; every argument must be non-null because its
        /// DataPtr is read.
        /// </summary>
        public BACnetSCHubFunctionConnection(BACnetSCHubConnectorState connectionState,
                                             BACnetDateTime connectTime,
                                             BACnetDateTime disconnectTime,
                                             BACnetHostNPort peerAddress,
                                             BACnetOctetString peerVMAC,
                                             BACnetOctetString peerUUID)
            : base(StructSize)
        {
            Init(connectionState, connectTime, disconnectTime, peerAddress, peerVMAC, peerUUID);
        }

        /// <summary>
        /// Allocates a record and copies the managed Lannonex values into it, including the error
        /// part when the source flags one.
        /// </summary>
        public BACnetSCHubFunctionConnection(LannonexSCHubFunctionConnection lannonexSCHubFunctionConnection)
            : base(StructSize)
        {
            Init(lannonexSCHubFunctionConnection);
        }


        /// <summary>
        /// Allocates a separate record and clones the other record's native contents into it, so
        /// the two wrappers do not share a DataPtr.
        /// </summary>
        public BACnetSCHubFunctionConnection(BACnetSCHubFunctionConnection cloneSCHubFunctionConnection)
            : base(StructSize)
        {
            CloneFrom(cloneSCHubFunctionConnection);
        }

        #endregion

        #region Init methods

        /// <summary>
        /// Writes the state and the five field values into this record in a single native call.
        /// </summary>
        public void Init(BACnetSCHubConnectorState connectionState,
                         BACnetDateTime connectTime,
                         BACnetDateTime disconnectTime,
                         BACnetHostNPort peerAddress,
                         BACnetOctetString peerVMAC,
                         BACnetOctetString peerUUID)
        {
            if (BACnetInitSCHubFunctionConnection(DataPtr, 
                                                  connectionState, 
                                                  connectTime.DataPtr,
                                                  disconnectTime.DataPtr,
                                                  peerAddress.DataPtr,
                                                  peerVMAC.DataPtr,
                                                  peerUUID.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }


        /// <summary>
        /// Builds native wrappers from each Lannonex field because the init call takes only
        /// pointers, fills the record, and then adds the error part.
        /// </summary>
        public void Init(LannonexSCHubFunctionConnection lannonexSCHubFunctionConnection)
        {
            BACnetDateTime connectTime = new BACnetDateTime(lannonexSCHubFunctionConnection.ConnectTime);
            BACnetDateTime disconnectTime = new BACnetDateTime(lannonexSCHubFunctionConnection.DisconnectTime);
            BACnetHostNPort peerAddress = new BACnetHostNPort(lannonexSCHubFunctionConnection.PeerAddress);
            BACnetOctetString peerVMAC = new BACnetOctetString(lannonexSCHubFunctionConnection.PeerVMAC);
            BACnetOctetString peerUUID = new BACnetOctetString(lannonexSCHubFunctionConnection.PeerUUID);

            if (BACnetInitSCHubFunctionConnection(DataPtr, 
                                                  lannonexSCHubFunctionConnection.ConnectionState,  
                                                  connectTime.DataPtr,
                                                  disconnectTime.DataPtr,
                                                  peerAddress.DataPtr,
                                                  peerVMAC.DataPtr,
                                                  peerUUID.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }

            // Error and details are written only when the source says an error is present, and
            // each one is skipped on its own when it is null.
            if (lannonexSCHubFunctionConnection.HasError)
            {
                if (lannonexSCHubFunctionConnection.Error != null)
                {
                    // Assigning Error runs the setter, which caches the new wrapper and passes it,
                    // with the current details, to the native set call. The getter used on the
                    // next line then re-points that same wrapper at the record's error field, so
                    // Init writes class and code into the record itself.
                    this.Error = new BACnetErrorType();
                    Error.Init(lannonexSCHubFunctionConnection.Error.ErrorClass, lannonexSCHubFunctionConnection.Error.ErrorCode);
                }
                if (lannonexSCHubFunctionConnection.ErrorDetails != null)
                {
                    // The ErrorDetails setter pairs these details with the error wrapper already
                    // cached above, so the error just written is passed again unchanged.
                    ErrorDetails = new BACnetString(lannonexSCHubFunctionConnection.ErrorDetails.Value);
                }
            }

        }
        #endregion

        /// <summary>
        /// Converts a record owned elsewhere: the wrapper only borrows the pointer and is disposed,
        /// together with its cached field wrappers, when the using block returns.
        /// </summary>
        public static LannonexSCHubFunctionConnection ToLannonexSCHubFunctionConnection(nint destinationPtr)
        {
            using (BACnetSCHubFunctionConnection scHubFunctionConnection = new BACnetSCHubFunctionConnection(destinationPtr))
            {
                return scHubFunctionConnection.ToLannonexSCHubFunctionConnection();
            }
        }

        public LannonexSCHubFunctionConnection ToLannonexSCHubFunctionConnection()
        {
            // Each getter re-reads its field address, so the result reflects the record as it is
            // at the moment of the call.
            LannonexSCHubFunctionConnection lannonexSCHubFunctionConnection = new LannonexSCHubFunctionConnection(ConnectionState,
                                                                                                   ConnectTime.ToLannonexDateTime(),
                                                                                                   DisconnectTime.ToLannonexDateTime(),
                                                                                                   PeerAddress.ToLannonexHostNPort(),
                                                                                                   PeerVMAC.ToLannonexOctetString(),
                                                                                                   PeerUUID.ToLannonexOctetString());
            // Error and ErrorDetails are only set on the result when the native record flags an
            // error.
            if (HasError)
            {
                lannonexSCHubFunctionConnection.Error = Error.ToLannonexErrorType();
                lannonexSCHubFunctionConnection.ErrorDetails = ErrorDetails.ToLannonexCharString();
            }
            return lannonexSCHubFunctionConnection;
        }
        #region Methods

        /// <summary>
        /// Overwrites this record with the one at the given address; a zero result throws
        /// BACnetAccessException.
        /// </summary>
        public void CloneFrom(nint scHubFunctionConnectionPtr)
        {
            if (BACnetCloneSCHubFunctionConnection(DataPtr, scHubFunctionConnectionPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Passes the other wrapper's DataPtr, so the argument must not be null.
        /// </summary>
        public void CloneFrom(BACnetSCHubFunctionConnection scHubFunctionConnection)
        {
            CloneFrom(scHubFunctionConnection.DataPtr);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reports the application tag used for this data type.
        /// </summary>
        public override BACnetDataType DataType => BACnetDataType.BACNET_APPLICATION_TAG_BACNET_SCHUB_FUNCTION_CONNECTION;


        /// <summary>
        /// Size in bytes of the native record, the same value that the allocating constructors pass
        /// to the base class.
        /// </summary>
        public override int DataSize => StructSize;

        #endregion


        #region IDispose

        /// <summary>
        /// The whole body is skipped when Disposed is already set; cached field wrappers are
        /// disposed only on explicit disposal, and the base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // A wrapper exists only if its property was read or set before, hence the null
                    // check on each one.
                    if (connectTime != null)
                    {
                        connectTime.Dispose();
                    }
                    if (disconnectTime != null)
                    {
                        disconnectTime.Dispose();
                    }
                    if (peerAddress != null)
                    {
                        peerAddress.Dispose();
                    }
                    if (peerVMAC != null)
                    {
                        peerVMAC.Dispose();
                    }

                    if (peerUUID != null)
                    {
                        peerUUID.Dispose();
                    }

                    if (error != null)
                    {
                        error.Dispose();
                    }

                    if (errorDetails != null)
                    {
                        errorDetails.Dispose();
                    }

                }
                base.Dispose(disposing);
            }
        }


        #endregion

        /// <summary>
        /// Byte lengths of the peer VMAC and peer UUID octet strings.
        /// </summary>
        public const int PeerVMACSize = 6;
        public const int PeerUUIDSize = 16;
        /// <summary>
        /// Byte size of the native record; it sizes the allocation, so it has to match the layout
        /// bacaccess.dll expects.
        /// </summary>
        public const int StructSize = 106;

        /// <summary>
        /// Cached field wrappers, created on first access and only re-pointed on later ones;
        /// Dispose releases them.
        /// </summary>
        BACnetDateTime connectTime;
        BACnetDateTime disconnectTime;
        BACnetHostNPort peerAddress;
        BACnetOctetString peerVMAC;
        BACnetOctetString peerUUID;

        /// <summary>
        /// The setters also assign these directly, so they can hold a wrapper supplied by the
        /// caller.
        /// </summary>
        BACnetErrorType error;
        BACnetString errorDetails;

        /// <summary>
        /// Read from the record on every access; it is private and used only by the Lannonex
        /// conversion.
        /// </summary>
        private BACnetSCHubConnectorState ConnectionState => BACnetGetSCHubFunctionConnectionConnectionState(DataPtr);

        private nint ConnectTimePtr => BACnetGetSCHubFunctionConnectionConnectTimePtr(DataPtr);
        /// <summary>
        /// Returns the same wrapper on every call, re-pointed at the current field address, so a
        /// reference kept from an earlier call follows the change too.
        /// </summary>
        public BACnetDateTime ConnectTime
        {
            get
            {
                if (connectTime == null)
                {
                    connectTime = new BACnetDateTime(ConnectTimePtr);
                }
                else
                {
                    connectTime.DataPtr = ConnectTimePtr;
                }
                return connectTime;
            }
        }

        private nint DisconnectTimePtr => BACnetGetSCHubFunctionConnectionDisconnectTimePtr(DataPtr);
        /// <summary>
        /// Same lazy pattern as ConnectTime, applied to the disconnect time field.
        /// </summary>
        public BACnetDateTime DisconnectTime
        {
            get
            {
                if (disconnectTime == null)
                {
                    disconnectTime = new BACnetDateTime(DisconnectTimePtr);
                }
                else
                {
                    disconnectTime.DataPtr = DisconnectTimePtr;
                }
                return disconnectTime;
            }
        }

        private nint PeerAddressPtr => BACnetGetSCHubFunctionConnectionPeerAddressPtr(DataPtr);
        /// <summary>
        /// Same lazy pattern, over the peer address field.
        /// </summary>
        public BACnetHostNPort PeerAddress
        {
            get
            {
                if (peerAddress == null)
                {
                    peerAddress = new BACnetHostNPort(PeerAddressPtr);
                }
                else
                {
                    peerAddress.DataPtr = PeerAddressPtr;
                }
                return peerAddress;
            }
        }


        private nint PeerVMACPtr => BACnetGetSCHubFunctionConnectionPeerVMACPtr(DataPtr);
        /// <summary>
        /// Same lazy pattern, over the peer VMAC octet string.
        /// </summary>
        public BACnetOctetString PeerVMAC
        {
            get
            {
                if (peerVMAC == null)
                {
                    peerVMAC = new BACnetOctetString(PeerVMACPtr);
                }
                else
                {
                    peerVMAC.DataPtr= PeerVMACPtr;
                }
                return peerVMAC;
            }
        }

        private nint PeerUUIDPtr => BACnetGetSCHubFunctionConnectionPeerUUIDPtr(DataPtr);

        /// <summary>
        /// Same lazy pattern, over the peer UUID octet string.
        /// </summary>
        public BACnetOctetString PeerUUID
        {
            get
            {
                if (peerUUID == null)
                {
                    peerUUID = new BACnetOctetString(PeerUUIDPtr);
                }
                else
                {
                    peerUUID.DataPtr = PeerUUIDPtr;
                }
                return peerUUID;
            }
        }

        /// <summary>
        /// Asked from the native record on every read rather than cached.
        /// </summary>
        public bool HasError => BACnetSCHubFunctionConnectionErrorPresent(DataPtr) != 0;

        private nint ErrorPtr => BACnetGetSCHubFunctionConnectionErrorPtr(DataPtr);

        /// <summary>
        /// The getter follows the lazy pattern; the setter makes the caller's wrapper the cached
        /// one and writes it together with the current details.
        /// </summary>
        public BACnetErrorType Error
        {
            get
            {
                if (error == null)
                {
                    error = new BACnetErrorType(ErrorPtr);
                }
                else
                {
                    error.DataPtr = ErrorPtr;
                }
                return error;
            }
            set
            {
                this.error = value;
                // When no details wrapper is cached yet, the ErrorDetails getter creates one over
                // the record's own details field, so the record's existing details are passed back
                // into the set call.
                if (BACnetSetSCHubFunctionConnectionError(DataPtr, error.DataPtr, (errorDetails ?? ErrorDetails).DataPtr) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        private nint ErrorDetailsPtr => BACnetGetSCHubFunctionConnectionErrorDetailsPtr(DataPtr);

        /// <summary>
        /// Mirrors Error: the setter caches the given wrapper and writes it together with the
        /// cached error, or with the error read fresh from the record when none is cached.
        /// </summary>
        public BACnetString ErrorDetails
        {
            get
            {
                if (errorDetails == null)
                {
                    errorDetails = new BACnetString(ErrorDetailsPtr);
                }
                else
                {
                    errorDetails.DataPtr = ErrorDetailsPtr;
                }
                return errorDetails;
            }
            set
            {
                this.errorDetails = value;
                if (BACnetSetSCHubFunctionConnectionError(DataPtr, (error ?? Error).DataPtr, errorDetails.DataPtr) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }
    }
}
