/*
 * Holds one broadcast distribution table entry as a two-slot sequence: the BBMD host and port in
 * slot 0, the mask in slot 1.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// One entry of a broadcast distribution table: BBMD address and broadcast mask.
	/// </summary>
	[Serializable]
	public sealed class LannonexBdtEntry : LannonexSequence {

		public LannonexBdtEntry()
			: base(_Size) {
		}

		public LannonexBdtEntry(LannonexHostNPort bbmdAddress, byte[] broadcastMask)
			: base(_Size) {
			BbmdAddress = bbmdAddress;
			// The raw mask bytes are wrapped in a new LannonexOctetString, so reading
			// BroadcastMask gives that wrapper rather than a byte array.
			BroadcastMask = new LannonexOctetString(broadcastMask);
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_BDT_ENTRY; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public LannonexHostNPort BbmdAddress {
			get { return Values[_BbmdAddress] as LannonexHostNPort; }
			set { Values[_BbmdAddress] = value; }
		}

		public LannonexOctetString BroadcastMask {
			// Reads as null when the slot is empty or holds another type, since the getter casts
			// with as.
			get { return Values[_BroadcastMask] as LannonexOctetString; }
			set { Values[_BroadcastMask] = value; }
		}

		private const int _Size = 2;
		private const int _BbmdAddress = 0;
		private const int _BroadcastMask = 1;
	}
}
