/*
 * Holds a BACnet/SC direct connection in nine slots of the base sequence. The connection state is
 * stored as an enumerated value and read back as the enum. The other fields are plain references
 * whose Has properties just test for null. The constructor fills the URI, state and times; the
 * peer fields and error stay empty until set.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// A BACnet/SC direct connection: URI, state, times, the optional peer and the error of the
	/// last failure when there is one.
	/// </summary>
	[Serializable]
	public sealed class LannonexSCDirectConnection : LannonexSequence {

		public LannonexSCDirectConnection()
			: base(_Size) {
		}

		public LannonexSCDirectConnection(LannonexCharString uri, BACnetSCHubConnectorState connectionState,
			LannonexDateTime connectTime, LannonexDateTime disconnectTime)
			: base(_Size) {
			Uri = uri;
			ConnectionState = connectionState;
			ConnectTime = connectTime;
			DisconnectTime = disconnectTime;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_SC_DIRECT_CONNECTION; }
		}

		public LannonexCharString Uri {
			get { return Values[_Uri] as LannonexCharString; }
			set { Values[_Uri] = value; }
		}

		/// <summary>
		/// An empty slot reads as the enum's default value, so a parameterless instance reports
		/// that state rather than throwing.
		/// </summary>
		public BACnetSCHubConnectorState ConnectionState {
			get { return Values[_ConnectionState] == null ? default(BACnetSCHubConnectorState) : (BACnetSCHubConnectorState)((LannonexEnumerated)Values[_ConnectionState]).EnumValue; }
			set { Values[_ConnectionState] = new LannonexEnumerated((int)value, typeof(BACnetSCHubConnectorState)); }
		}

		public LannonexDateTime ConnectTime {
			get { return Values[_ConnectTime] as LannonexDateTime; }
			set { Values[_ConnectTime] = value; }
		}

		public LannonexDateTime DisconnectTime {
			get { return Values[_DisconnectTime] as LannonexDateTime; }
			set { Values[_DisconnectTime] = value; }
		}

		public LannonexHostNPort PeerAddress {
			get { return Values[_PeerAddress] as LannonexHostNPort; }
			set { Values[_PeerAddress] = value; }
		}

		/// <summary>
		/// Each Has property is true exactly when its getter returns non-null; a slot holding
		/// another type also reads as absent.
		/// </summary>
		public bool HasPeerAddress { get { return PeerAddress != null; } }

		public LannonexOctetString PeerVMAC {
			get { return Values[_PeerVMAC] as LannonexOctetString; }
			set { Values[_PeerVMAC] = value; }
		}

		public bool HasPeerVMAC { get { return PeerVMAC != null; } }

		public LannonexOctetString PeerUUID {
			get { return Values[_PeerUUID] as LannonexOctetString; }
			set { Values[_PeerUUID] = value; }
		}

		public bool HasPeerUUID { get { return PeerUUID != null; } }

		public LannonexErrorType Error {
			get { return Values[_Error] as LannonexErrorType; }
			set { Values[_Error] = value; }
		}

		public LannonexCharString ErrorDetails {
			get { return Values[_ErrorDetails] as LannonexCharString; }
			set { Values[_ErrorDetails] = value; }
		}

		/// <summary>
		/// Only Error is tested; ErrorDetails can be set or empty either way.
		/// </summary>
		public bool HasError { get { return Error != null; } }

		/// <summary>
		/// Slot positions come from these constants, not from the order in which the properties are
		/// declared; the state sits last at 8 though it is the second constructor argument.
		/// </summary>
		private const int _Size = 9;
		private const int _Uri = 0;
		private const int _ConnectTime = 1;
		private const int _DisconnectTime = 2;
		private const int _PeerAddress = 3;
		private const int _PeerVMAC = 4;
		private const int _PeerUUID = 5;
		private const int _Error = 6;
		private const int _ErrorDetails = 7;
		private const int _ConnectionState = 8;
	}
}
