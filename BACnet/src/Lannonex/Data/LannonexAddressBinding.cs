/*
 * Pairs a device's object identifier with a network address. Each is held in one slot of the base
 * sequence's Values, and the typed properties read and write that slot by its index constant.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// A device object identifier with the network address it is bound to.
	/// </summary>
	[Serializable]
	public sealed class LannonexAddressBinding : LannonexSequence {

		public LannonexAddressBinding()
			: base(_Size) {
		}

		public LannonexAddressBinding(LannonexAddress address, LannonexObjectIdentifier objectID)
			: base(_Size) {
			Address = address;
			ObjectID = objectID;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_ADDRESSBINDING; }
		}

		public LannonexObjectIdentifier ObjectID {
			get { return Values[_ObjectID] as LannonexObjectIdentifier; }
			set { Values[_ObjectID] = value; }
		}

		public LannonexAddress Address {
			get { return Values[_Address] as LannonexAddress; }
			set { Values[_Address] = value; }
		}

		/// <summary>
		/// Slot count passed to the base. The index constants below must stay under it. ObjectID is
		/// slot 0 even though the full constructor takes the address first.
		/// </summary>
		private const int _Size = 2;
		private const int _ObjectID = 0;
		private const int _Address = 1;
	}
}
