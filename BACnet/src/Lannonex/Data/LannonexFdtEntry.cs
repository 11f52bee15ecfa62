/*
 * Stores one foreign device table entry in four sequence slots. The address is kept as an octet
 * string of its address bytes and is turned back into an IPAddress on each read, so every get
 * returns a new IPAddress object. The length and the two times are unsigned wrappers and are
 * stored as given.
 */
using System;
using System.Net;

namespace Lannonex.Data {
	/// <summary>
	/// One entry of a foreign device table: address, time to live and remaining time.
	/// </summary>
	[Serializable]
	public sealed class LannonexFdtEntry : LannonexSequence {

		public LannonexFdtEntry()
			: base(_Size) {
		}

		public LannonexFdtEntry(uint lenIpAddress, IPAddress ipAddress, uint timeToLive, uint remainingTimeToLive)
			: base(_Size) {
			LenIpAddress = new LannonexUnsigned(lenIpAddress);
			IpAddress = ipAddress;
			TimeToLive = new LannonexUnsigned(timeToLive);
			RemainingTimeToLive = new LannonexUnsigned(remainingTimeToLive);
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_FDT_ENTRY; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public LannonexUnsigned LenIpAddress {
			get { return Values[_LenIpAddress] as LannonexUnsigned; }
			set { Values[_LenIpAddress] = value; }
		}

		public IPAddress IpAddress {
			// An empty slot gives null. The IPAddress constructor accepts 4 bytes for IPv4 or 16
			// for IPv6 and throws ArgumentException for other lengths.
			get { var v = Values[_IpAddress] as LannonexOctetString; return v == null ? null : new IPAddress(v.OctetString); }
			set { Values[_IpAddress] = value == null ? null : new LannonexOctetString(value.GetAddressBytes()); }
		}

		public LannonexUnsigned TimeToLive {
			get { return Values[_TimeToLive] as LannonexUnsigned; }
			set { Values[_TimeToLive] = value; }
		}

		public LannonexUnsigned RemainingTimeToLive {
			get { return Values[_RemainingTimeToLive] as LannonexUnsigned; }
			set { Values[_RemainingTimeToLive] = value; }
		}

		/// <summary>
		/// The slot order is not the constructor's argument order: the address is slot 3, after the
		/// two times.
		/// </summary>
		private const int _Size = 4;
		private const int _LenIpAddress = 0;
		private const int _TimeToLive = 1;
		private const int _RemainingTimeToLive = 2;
		private const int _IpAddress = 3;
	}
}
