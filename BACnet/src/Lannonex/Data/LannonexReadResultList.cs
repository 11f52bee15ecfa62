/*
 * Pairs an object identifier with the property values read for it, kept in two slots of the base
 * sequence.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// An object and the property values read from it.
	/// </summary>
	[Serializable]
	public sealed class LannonexReadResultList : LannonexSequence {

		public LannonexReadResultList()
			: this(null) {
		}

		/// <summary>
		/// Starts with an empty result list, so results can be appended directly; the getters
		/// return null if a slot is later cleared or holds another type.
		/// </summary>
		public LannonexReadResultList(LannonexObjectIdentifier objId)
			: base(_Size) {
			ObjId = objId;
			ListOfResults = new LannonexArray<LannonexPropValue>();
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_READ_RESULT_LIST; }
		}

		public LannonexObjectIdentifier ObjId {
			get { return Values[_ObjId] as LannonexObjectIdentifier; }
			set { Values[_ObjId] = value; }
		}

		public LannonexArray<LannonexPropValue> ListOfResults {
			get { return Values[_List] as LannonexArray<LannonexPropValue>; }
			set { Values[_List] = value; }
		}

		private const int _Size = 2;
		private const int _ObjId = 0;
		private const int _List = 1;
	}
}
