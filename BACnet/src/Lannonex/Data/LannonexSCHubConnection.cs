/*
 * Holds a BACnet/SC hub connection in five slots of the base sequence. The state is kept as an
 * enumerated value typed by BACnetSCHubConnectorState and read back by casting its integer. The
 * constructor leaves the error pair empty; only the setters fill it.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// The state of a BACnet/SC hub connection, with the error of the last failure when there
	/// is one.
	/// </summary>
	[Serializable]
	public sealed class LannonexSCHubConnection : LannonexSequence {

		public LannonexSCHubConnection()
			: base(_Size) {
		}

		public LannonexSCHubConnection(BACnetSCHubConnectorState connectionState, LannonexDateTime connectTime,
			LannonexDateTime disconnectTime)
			: base(_Size) {
			ConnectionState = connectionState;
			ConnectTime = connectTime;
			DisconnectTime = disconnectTime;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_SC_HUB_CONNECTION; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		/// <summary>
		/// With the slot empty the getter returns default(BACnetSCHubConnectorState), which is what
		/// a parameterless instance reports.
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

		public LannonexErrorType Error {
			get { return Values[_Error] as LannonexErrorType; }
			set { Values[_Error] = value; }
		}

		public LannonexCharString ErrorDetails {
			get { return Values[_ErrorDetails] as LannonexCharString; }
			set { Values[_ErrorDetails] = value; }
		}

		/// <summary>
		/// Only Error decides this; a set ErrorDetails with a null Error still gives false.
		/// </summary>
		public bool HasError { get { return Error != null; } }

		/// <summary>
		/// Slot indexes differ from declaration order: ConnectionState is declared first but sits
		/// in slot 4.
		/// </summary>
		private const int _Size = 5;
		private const int _ConnectTime = 0;
		private const int _DisconnectTime = 1;
		private const int _Error = 2;
		private const int _ErrorDetails = 3;
		private const int _ConnectionState = 4;
	}
}
