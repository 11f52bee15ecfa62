/*
 * Wraps a BACnet secure-connect direct-connection record held in native memory and reaches its
 * members through calls into bacaccess.dll. An instance is either sized by StructSize or built
 * over an existing record pointer, and is filled by Init, by CloneFrom or by the property setters.
 * Each getter asks the native side for a pointer to the member inside the record and then creates
 * or repoints a cached wrapper field. Init and ToLannonexSCDirectConnection convert to and from
 * LannonexSCDirectConnection, copying the four required members and then the optional ones only
 * when their presence flag is set. Dispose releases the cached wrappers before the base object.
 */
using Lannonex.Data;
using BACnet.Access.DateTime;
using BACnet.Types;
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access
{
    public sealed class BACnetSCDirectConnection : BACnetData
    {
        #region Constants

        public const int PeerVMACSize = 6;

        public const int PeerUUIDSize = 16;

        /// <summary>
        /// Both StructSize constructors and the DataSize override use this value, so it sets the
        /// size of the record this class works on.
        /// </summary>
        public const int StructSize = 123;

        #endregion

        #region fields

        // Functional fields
        private BACnetString uri;
        /// <summary>
        /// Together with uri, these hold managed wrappers over members of the record. A getter
        /// fills each one on first use, a setter replaces it with the caller's object, and Dispose
        /// disposes whichever are non-null.
        /// </summary>
        private BACnetDateTime connectTime;
        private BACnetDateTime disconnectTime;
        private BACnetHostNPort peerAddress;
        private BACnetOctetString peerVMAC;
        private BACnetOctetString peerUUID;
        private BACnetErrorType error;
        private BACnetString errorDetails;

        #endregion functional fields

        #region Native FuNCTION declaration

        /// <summary>
        /// Every bool-returning import is marshalled as a single byte. Each caller turns a false
        /// result into BACnetAccessException, so a native failure never passes silently.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitSCDirectConnection(
            IntPtr scDirectConnectionPtr, IntPtr uriPtr, BACnetSCHubConnectorState connectionState,
            IntPtr connectTimePtr, IntPtr disconnectTimePtr);

        /// <summary>
        /// The pointer getters return the address of a member inside the record, not a copy. The
        /// property getters call them on every access.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSCDirectConnectionUriPtr(IntPtr scDirectConnectionPtr);

        /// <summary>
        /// The state is returned as a four-byte unsigned value and is never cached in a field.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern BACnetSCHubConnectorState BACnetGetSCDirectConnectionConnectionState(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSCDirectConnectionConnectTimePtr(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSCDirectConnectionDisconnectTimePtr(IntPtr scDirectConnectionPtr);

        /// <summary>
        /// The Present calls report whether an optional member is set. The To-Lannonex conversion
        /// checks them before reading that member.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSCDirectConnectionPeerAddressPresent(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSCDirectConnectionPeerAddressPtr(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetSCDirectConnectionPeerAddress(IntPtr scDirectConnectionPtr, IntPtr peerAddressPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSCDirectConnectionPeerVMACPresent(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSCDirectConnectionPeerVMACPtr(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetSCDirectConnectionPeerVMAC(IntPtr scDirectConnectionPtr, IntPtr peerVMACPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSCDirectConnectionPeerUUIDPresent(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSCDirectConnectionPeerUUIDPtr(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetSCDirectConnectionPeerUUID(IntPtr scDirectConnectionPtr, IntPtr peerUUIDPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSCDirectConnectionErrorPresent(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSCDirectConnectionErrorPtr(IntPtr scDirectConnectionPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSCDirectConnectionErrorDetailsPtr(IntPtr scDirectConnectionPtr);

        /// <summary>
        /// Error and error details are written by one call, so each of the two property setters
        /// must pass the other member's pointer too.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetSCDirectConnectionError(IntPtr scDirectConnectionPtr, IntPtr errorPtr, IntPtr errorDetailsPtr);

        /// <summary>
        /// Copies the record at the source pointer into the record at the destination pointer.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneSCDirectConnection(IntPtr destSCDirectConnectionPtr, IntPtr srcSCDirectConnectionPtr);

        #endregion native function declaration

        #region Constructor
        /// <summary>
        /// Unlike the other StructSize constructors, this one makes no native init or clone call.
        /// </summary>
        public BACnetSCDirectConnection()
            : base(StructSize, Flags.Nothing)
        {
        }

        /// <summary>
        /// Wraps a record that already exists at the given pointer. The static
        /// ToLannonexSCDirectConnection uses this to read such a record through a temporary
        /// wrapper.
        /// </summary>
        public BACnetSCDirectConnection(IntPtr scDirectConnectionPtr)
            : base(scDirectConnectionPtr, Flags.Nothing)
        {
        }

        public BACnetSCDirectConnection(BACnetString uri, BACnetSCHubConnectorState connectionState,
            BACnetDateTime connectTime, BACnetDateTime disconnectTime)
            : base(StructSize, Flags.Nothing)
        {
            // Writes the four required members straight away. The optional members stay unset
            // until their setters run.
            Init(uri, connectionState, connectTime, disconnectTime);
        }

        public BACnetSCDirectConnection(LannonexSCDirectConnection lannonexSCDirectConnection)
            : base(StructSize, Flags.Nothing)
        {
            Init(lannonexSCDirectConnection);
        }

        public BACnetSCDirectConnection(BACnetSCDirectConnection cloneSCDirectConnection)
            : base(StructSize, Flags.Nothing)
        {
            // Copies the other object's record through native clone instead of sharing its
            // pointer.
            CloneFrom(cloneSCDirectConnection);
        }
        #endregion

        /// <summary>
        /// Only the pointers of the caller's wrappers are passed in. These wrappers are not stored
        /// in the cached fields, so this object never disposes them.
        /// </summary>
        public void Init(BACnetString uri, BACnetSCHubConnectorState connectionState,
            BACnetDateTime connectTime, BACnetDateTime disconnectTime)
        {
            if (!BACnetInitSCDirectConnection(DataPtr, uri.DataPtr, connectionState,
                connectTime.DataPtr, disconnectTime.DataPtr))
                throw new BACnetAccessException();
        }

        public void Init(LannonexSCDirectConnection lannonexSCDirectConnection)
        {
            // The managed URI text is rewrapped as an ANSIX34 BACnetString so its pointer can go
            // to the native init.
            var lannonexUri = new BACnetString(lannonexSCDirectConnection.Uri.Value,
                BACnetStringType.ANSIX34);
            var connectTime = new BACnetDateTime(lannonexSCDirectConnection.ConnectTime);
            var disconnectTime = new BACnetDateTime(lannonexSCDirectConnection.DisconnectTime);
            // The required members must be written first. The optional setters below then act on a
            // record that native init has already prepared.
            if (!BACnetInitSCDirectConnection(
                DataPtr, lannonexUri.DataPtr,
                lannonexSCDirectConnection.ConnectionState, connectTime.DataPtr, disconnectTime.DataPtr))
                throw new BACnetAccessException();

            // An optional member is copied only when the source flags it present, so absent
            // members stay unset in the record.
            if (lannonexSCDirectConnection.HasPeerAddress)
                PeerAddress = new BACnetHostNPort(lannonexSCDirectConnection.PeerAddress);
            if (lannonexSCDirectConnection.HasPeerVMAC)
                PeerVMAC = new BACnetOctetString(lannonexSCDirectConnection.PeerVMAC);
            if (lannonexSCDirectConnection.HasPeerUUID)
                PeerUUID = new BACnetOctetString(lannonexSCDirectConnection.PeerUUID);
            if (lannonexSCDirectConnection.HasError)
            {
                // HasError can be true while Error or ErrorDetails is null. In that case only the
                // other part is assigned, and its setter fills the missing part from the record's
                // own member pointer.
                if (lannonexSCDirectConnection.Error != null)
                {
                    Error = new BACnetErrorType();
                    // The Error getter here repoints the wrapper just stored by the setter at the
                    // record's own error member. Init therefore fills in that member directly.
                    Error.Init(lannonexSCDirectConnection.Error.ErrorClass,
                        lannonexSCDirectConnection.Error.ErrorCode);
                }

                if (lannonexSCDirectConnection.ErrorDetails != null)
                    ErrorDetails = new BACnetString(lannonexSCDirectConnection.ErrorDetails.Value,
                        BACnetStringType.ANSIX34);
            }
        }

        public static LannonexSCDirectConnection ToLannonexSCDirectConnection(
            IntPtr destinationPtr)
        {
            // The using block disposes the temporary wrapper once the managed copy has been built.
            using (var scDirectConnection = new BACnetSCDirectConnection(destinationPtr))
                return scDirectConnection.ToLannonexSCDirectConnection();
        }

        public LannonexSCDirectConnection ToLannonexSCDirectConnection()
        {
            // The four required members are read on every call. The date getters repoint their
            // cached wrappers before conversion.
            var lannonexSCDirectConnection = new LannonexSCDirectConnection(
                Uri.ToLannonexCharString(), ConnectionState, ConnectTime.ToLannonexDateTime(), DisconnectTime.ToLannonexDateTime());
            if (HasPeerAddress) lannonexSCDirectConnection.PeerAddress = PeerAddress.ToLannonexHostNPort();
            if (HasPeerVMAC) lannonexSCDirectConnection.PeerVMAC = PeerVMAC.ToLannonexOctetString();
            if (HasPeerUUID) lannonexSCDirectConnection.PeerUUID = PeerUUID.ToLannonexOctetString();

            // Whenever HasError is true, both Error and ErrorDetails are read and converted,
            // whichever of the two was set originally.
            if (HasError)
            {
                lannonexSCDirectConnection.Error = Error.ToLannonexErrorType();

                lannonexSCDirectConnection.ErrorDetails = ErrorDetails.ToLannonexCharString();
            }

            return lannonexSCDirectConnection;
        }

        public void CloneFrom(IntPtr scDirectConnectionPtr)
        {
            // Overwrites this record with the source record and throws BACnetAccessException if
            // the native copy reports failure.
            if (!BACnetCloneSCDirectConnection(DataPtr, scDirectConnectionPtr))
                throw new BACnetAccessException();
        }

        public void CloneFrom(BACnetSCDirectConnection scDirectConnection)
        {
            // Passes the other wrapper's raw pointer, so it clones from the same record that
            // object uses.
            CloneFrom(scDirectConnection.DataPtr);
        }

        public override BACnetDataType DataType => BACnetDataType.BACNET_SC_DIRECT_CONNECTION;

        public override int DataSize => StructSize;

        protected override void Dispose(bool disposing)
        {
            // The Disposed check makes a second Dispose do nothing. Child wrappers are disposed
            // only on the explicit path, where disposing is true.
            if (!Disposed)
            {
                if (disposing)
                {
                    if (uri != null)
                        uri.Dispose();
                    if (connectTime != null)
                        connectTime.Dispose();
                    if (disconnectTime != null)
                        disconnectTime.Dispose();
                    if (peerAddress != null)
                        peerAddress.Dispose();
                    if (peerVMAC != null)
                        peerVMAC.Dispose();
                    if (peerUUID != null)
                        peerUUID.Dispose();
                    if (error != null)
                        error.Dispose();
                    if (errorDetails != null)
                        errorDetails.Dispose();
                }

                // Signal that instance has been disposed
                base.Dispose(disposing);
            }
        }

        #region Native Implementation

        private IntPtr UriPtr => BACnetGetSCDirectConnectionUriPtr(DataPtr);

        /// <summary>
        /// On the first access this creates a wrapper over the member's interior pointer. Later
        /// accesses repoint that same object, so a reference taken earlier follows the current
        /// pointer instead of a stale one.
        /// </summary>
        public BACnetString Uri
        {
            get
            {
                if (uri == null)
                    uri = new BACnetString(UriPtr);
                else
                    uri.DataPtr = UriPtr;

                return uri;
            }
        }

        /// <summary>
        /// This is private, but ToLannonexSCDirectConnection uses it to carry the state into the managed
        /// model.
        /// </summary>
        private BACnetSCHubConnectorState ConnectionState =>
          BACnetGetSCDirectConnectionConnectionState(DataPtr);

        private IntPtr ConnectTimePtr => BACnetGetSCDirectConnectionConnectTimePtr(DataPtr);

        /// <summary>
        /// Uses the same create-or-repoint cache as Uri, backed by the connectTime field.
        /// </summary>
        public BACnetDateTime ConnectTime
        {
            get
            {
                if (connectTime == null)
                    connectTime = new BACnetDateTime(ConnectTimePtr);
                else
                    connectTime.DataPtr = ConnectTimePtr;

                return connectTime;
            }
        }

        private IntPtr DisconnectTimePtr => BACnetGetSCDirectConnectionDisconnectTimePtr(DataPtr);

        /// <summary>
        /// Uses the same create-or-repoint cache as Uri, backed by the disconnectTime field.
        /// </summary>
        public BACnetDateTime DisconnectTime
        {
            get
            {
                if (disconnectTime == null)
                    disconnectTime = new BACnetDateTime(DisconnectTimePtr);
                else
                    disconnectTime.DataPtr = DisconnectTimePtr;

                return disconnectTime;
            }
        }

        /// <summary>
        /// Reads the native presence flag on every access and keeps nothing cached.
        /// </summary>
        public bool HasPeerAddress =>
          BACnetSCDirectConnectionPeerAddressPresent(DataPtr);

        private IntPtr PeerAddressPtr => BACnetGetSCDirectConnectionPeerAddressPtr(DataPtr);

        /// <summary>
        /// Read this only when HasPeerAddress is true. The getter returns a wrapper over the member
        /// pointer whatever the flag says.
        /// </summary>
        public BACnetHostNPort PeerAddress
        {
            get
            {
                if (peerAddress == null)
                    peerAddress = new BACnetHostNPort(PeerAddressPtr);
                else
                    peerAddress.DataPtr = PeerAddressPtr;

                return peerAddress;
            }

            set
            {
                // The caller's object becomes the cached field, so this instance disposes it in
                // Dispose. A later get repoints it at the record's member. The field is updated
                // before the native call, so it keeps the new value even when that call fails.
                peerAddress = value;
                if (!BACnetSetSCDirectConnectionPeerAddress(DataPtr, peerAddress.DataPtr))
                    throw new BACnetAccessException();
            }
        }

        public bool HasPeerVMAC =>
          BACnetSCDirectConnectionPeerVMACPresent(DataPtr);

        private IntPtr PeerVMACPtr => BACnetGetSCDirectConnectionPeerVMACPtr(DataPtr);

        /// <summary>
        /// Works like PeerAddress: a create-or-repoint getter, and a setter that takes over the
        /// given wrapper and writes it through the native setter.
        /// </summary>
        public BACnetOctetString PeerVMAC
        {
            get
            {
                if (peerVMAC == null)
                    peerVMAC = new BACnetOctetString(PeerVMACPtr);
                else
                    peerVMAC.DataPtr = PeerVMACPtr;

                return peerVMAC;
            }

            set
            {
                peerVMAC = value;
                if (!BACnetSetSCDirectConnectionPeerVMAC(DataPtr, peerVMAC.DataPtr))
                    throw new BACnetAccessException();
            }
        }

        public bool HasPeerUUID =>
          BACnetSCDirectConnectionPeerUUIDPresent(DataPtr);

        private IntPtr PeerUUIDPtr => BACnetGetSCDirectConnectionPeerUUIDPtr(DataPtr);

        /// <summary>
        /// Works like PeerVMAC, backed by the peerUUID field and its own native presence, pointer
        /// and setter calls.
        /// </summary>
        public BACnetOctetString PeerUUID
        {
            get
            {
                if (peerUUID == null)
                    peerUUID = new BACnetOctetString(PeerUUIDPtr);
                else
                    peerUUID.DataPtr = PeerUUIDPtr;

                return peerUUID;
            }

            set
            {
                peerUUID = value;
                if (!BACnetSetSCDirectConnectionPeerUUID(DataPtr, peerUUID.DataPtr))
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// True when the record carries an error. ToLannonexSCDirectConnection then reads both
        /// Error and ErrorDetails.
        /// </summary>
        public bool HasError => BACnetSCDirectConnectionErrorPresent(DataPtr);

        private IntPtr ErrorPtr => BACnetGetSCDirectConnectionErrorPtr(DataPtr);

        /// <summary>
        /// The getter follows the same create-or-repoint pattern as the other members, backed by
        /// the error field.
        /// </summary>
        public BACnetErrorType Error
        {
            get
            {
                if (error == null)
                    error = new BACnetErrorType(ErrorPtr);
                else
                    error.DataPtr = ErrorPtr;

                return error;
            }

            set
            {
                error = value;
                // The details part of this combined call is the cached errorDetails wrapper if one
                // exists, otherwise the record's current details pointer. Setting Error therefore
                // keeps whatever details are already present.
                if (!BACnetSetSCDirectConnectionError(DataPtr, error.DataPtr,
                    errorDetails != null ? errorDetails.DataPtr : ErrorDetailsPtr))
                    throw new BACnetAccessException();
            }
        }

        private IntPtr ErrorDetailsPtr => BACnetGetSCDirectConnectionErrorDetailsPtr(DataPtr);

        public BACnetString ErrorDetails
        {
            get
            {
                if (errorDetails == null)
                    errorDetails = new BACnetString(ErrorDetailsPtr);
                else
                    errorDetails.DataPtr = ErrorDetailsPtr;

                return errorDetails;
            }

            set
            {
                errorDetails = value;
                // This mirrors the Error setter: it reuses the cached error wrapper if one exists,
                // otherwise the record's own error pointer, so replacing the details leaves the
                // error class and code in place.
                if (!BACnetSetSCDirectConnectionError(DataPtr,
                    error != null ? error.DataPtr : ErrorPtr, errorDetails.DataPtr))
                    throw new BACnetAccessException();
            }
        }

        #endregion
    }
}
