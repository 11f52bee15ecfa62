/*
 * Records a failed connection request in six slots of the base sequence, addressed by the
 * constants at the end.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// A failed connection request to a BACnet/SC hub function: time, peer and error.
	/// </summary>
	[Serializable]
	public sealed class LannonexSCFailedConnectionRequest : LannonexSequence {

		public LannonexSCFailedConnectionRequest()
			: base(_Size) {
		}

		/// <summary>
		/// Fills the time stamp, peer address, error and details; the peer VMAC and UUID slots
		/// remain null, so HasPeerVMAC and HasPeerUUID start false.
		/// </summary>
		public LannonexSCFailedConnectionRequest(LannonexDateTime timeStamp, LannonexHostNPort peerAddress,
			LannonexErrorType error, LannonexCharString errorDetails)
			: base(_Size) {
			TimeStamp = timeStamp;
			PeerAddress = peerAddress;
			Error = error;
			ErrorDetails = errorDetails;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_SC_FAILED_CONNECTION_REQUEST; }
		}

		public LannonexDateTime TimeStamp {
			get { return Values[_TimeStamp] as LannonexDateTime; }
			set { Values[_TimeStamp] = value; }
		}

		/// <summary>
		/// Unlike the direct connection type, this type has no HasPeerAddress; test the getter for
		/// null.
		/// </summary>
		public LannonexHostNPort PeerAddress {
			get { return Values[_PeerAddress] as LannonexHostNPort; }
			set { Values[_PeerAddress] = value; }
		}

		public LannonexOctetString PeerVMAC {
			get { return Values[_PeerVMAC] as LannonexOctetString; }
			set { Values[_PeerVMAC] = value; }
		}

		/// <summary>
		/// True when the slot holds a LannonexOctetString; a slot holding another type also reads
		/// as absent.
		/// </summary>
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

		/// <summary>
		/// The details text is independent of Error; either can be null while the other is set.
		/// </summary>
		public LannonexCharString ErrorDetails {
			get { return Values[_ErrorDetails] as LannonexCharString; }
			set { Values[_ErrorDetails] = value; }
		}

		private const int _Size = 6;
		private const int _TimeStamp = 0;
		private const int _PeerAddress = 1;
		private const int _PeerVMAC = 2;
		private const int _PeerUUID = 3;
		private const int _Error = 4;
		private const int _ErrorDetails = 5;
	}
}
