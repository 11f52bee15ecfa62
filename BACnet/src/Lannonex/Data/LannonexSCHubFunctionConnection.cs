/*
 * Holds one hub-function connection record in a sequence of eight slots. Each typed property reads
 * or writes one slot of the base Values array, at the index given by the constants at the end.
 * Reads use `as`, so a slot that is empty or holds another type reads as null. The connection
 * state is wrapped in a LannonexEnumerated on write and unwrapped on read. Error and ErrorDetails
 * are set only through their properties, and HasError reports whether Error holds a value.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// A connection accepted by a BACnet/SC hub function: state, times, the peer and the error
	/// of the last failure when there is one.
	/// </summary>
	[Serializable]
	public sealed class LannonexSCHubFunctionConnection : LannonexSequence {

		/// <summary>
		/// All eight slots start null, so ConnectionState reads as the enum's zero value and
		/// HasError as false.
		/// </summary>
		public LannonexSCHubFunctionConnection()
			: base(_Size) {
		}

		/// <summary>
		/// Fills six slots; Error and ErrorDetails stay null, so HasError is false until Error is
		/// set.
		/// </summary>
		public LannonexSCHubFunctionConnection(BACnetSCHubConnectorState connectionState, LannonexDateTime connectTime,
			LannonexDateTime disconnectTime, LannonexHostNPort peerAddress, LannonexOctetString peerVMAC,
			LannonexOctetString peerUUID)
			: base(_Size) {
			ConnectionState = connectionState;
			ConnectTime = connectTime;
			DisconnectTime = disconnectTime;
			PeerAddress = peerAddress;
			PeerVMAC = peerVMAC;
			PeerUUID = peerUUID;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_SC_HUB_FUNCTION_CONNECTION; }
		}

		public BACnetSCHubConnectorState ConnectionState {
			// If the slot holds anything other than a LannonexEnumerated, the cast throws
			// InvalidCastException.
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

		public LannonexOctetString PeerVMAC {
			get { return Values[_PeerVMAC] as LannonexOctetString; }
			set { Values[_PeerVMAC] = value; }
		}

		public LannonexOctetString PeerUUID {
			get { return Values[_PeerUUID] as LannonexOctetString; }
			set { Values[_PeerUUID] = value; }
		}

		public LannonexErrorType Error {
			get { return Values[_Error] as LannonexErrorType; }
			set { Values[_Error] = value; }
		}

		public LannonexCharString ErrorDetails {
			get { return Values[_ErrorDetails] as LannonexCharString; }
			set { Values[_ErrorDetails] = value; }
		}

		public bool HasError { get { return Error != null; } }

		/// <summary>
		/// The slot indices fix the order of Values. ConnectionState comes first in the constructor
		/// but sits in slot 7, so FormatDisplayString shows it last inside the braces.
		/// GetDisplayStringForType builds slot names from these constants: slot 3 comes from
		/// _PeerVMAC as "Peer VMAC".
		/// </summary>
		private const int _Size = 8;
		private const int _ConnectTime = 0;
		private const int _DisconnectTime = 1;
		private const int _PeerAddress = 2;
		private const int _PeerVMAC = 3;
		private const int _PeerUUID = 4;
		private const int _Error = 5;
		private const int _ErrorDetails = 6;
		private const int _ConnectionState = 7;
	}
}
