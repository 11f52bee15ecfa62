/*
 * Holds one routing table entry in six slots of the base sequence, each a wrapped BACnet value
 * rather than a plain number. The full constructor wraps its arguments. The parameterless one
 * leaves every slot null, so each getter returns null until it is set.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// One entry of a network port's routing table.
	/// </summary>
	[Serializable]
	public sealed class LannonexRouterEntry : LannonexSequence {

		public LannonexRouterEntry()
			: base(_Size) {
		}

		public LannonexRouterEntry(uint len, byte[] mac, uint performanceIndex, bool performanceIndexPresent,
			BACnetRouterStatus status, ushort network)
			: base(_Size) {
			Len = new LannonexUnsigned(len);
			// LannonexOctetString copies the array and turns null into an empty string, so later
			// changes to mac do not reach the entry.
			Mac = new LannonexOctetString(mac);
			// The index is stored whatever the flag says; readers must check
			// PerformanceIndexPresent to know whether it was supplied.
			PerformanceIndex = new LannonexUnsigned(performanceIndex);
			PerformanceIndexPresent = new LannonexBoolean(performanceIndexPresent);
			Status = new LannonexEnumerated((int)status, typeof(BACnetRouterStatus));
			// The ushort network number widens to fit LannonexUnsigned, so 65535 stays 65535.
			Network = new LannonexUnsigned(network);
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_ROUTER_ENTRY; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public LannonexUnsigned Len {
			get { return Values[_Len] as LannonexUnsigned; }
			set { Values[_Len] = value; }
		}

		public LannonexOctetString Mac {
			get { return Values[_Mac] as LannonexOctetString; }
			set { Values[_Mac] = value; }
		}

		public LannonexUnsigned PerformanceIndex {
			get { return Values[_PerformanceIndex] as LannonexUnsigned; }
			set { Values[_PerformanceIndex] = value; }
		}

		public LannonexBoolean PerformanceIndexPresent {
			get { return Values[_PerformanceIndexPresent] as LannonexBoolean; }
			set { Values[_PerformanceIndexPresent] = value; }
		}

		public LannonexEnumerated Status {
			get { return Values[_Status] as LannonexEnumerated; }
			set { Values[_Status] = value; }
		}

		public LannonexUnsigned Network {
			get { return Values[_Network] as LannonexUnsigned; }
			set { Values[_Network] = value; }
		}

		private const int _Size = 6;
		private const int _Len = 0;
		private const int _Mac = 1;
		private const int _PerformanceIndex = 2;
		private const int _PerformanceIndexPresent = 3;
		private const int _Status = 4;
		private const int _Network = 5;
	}
}
