/*
 * Pairs an object identifier with a list of property references, kept in two slots of the base
 * sequence.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// An object and the properties to read from it (ReadPropertyMultiple, group members).
	/// </summary>
	[Serializable]
	public sealed class LannonexReadList : LannonexSequence {

		public LannonexReadList()
			: this(null) {
		}

		/// <summary>
		/// The list starts empty and non-null, so callers can add references at once; objId may be
		/// null, which is what the parameterless constructor passes.
		/// </summary>
		public LannonexReadList(LannonexObjectIdentifier objId)
			: base(_Size) {
			ObjId = objId;
			ListOfPropertyReferences = new LannonexArray<LannonexPropReference>();
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_READ_LIST; }
		}

		public LannonexObjectIdentifier ObjId {
			get { return Values[_ObjId] as LannonexObjectIdentifier; }
			set { Values[_ObjId] = value; }
		}

		public LannonexArray<LannonexPropReference> ListOfPropertyReferences {
			get { return Values[_List] as LannonexArray<LannonexPropReference>; }
			set { Values[_List] = value; }
		}

		private const int _Size = 2;
		private const int _ObjId = 0;
		private const int _List = 1;
	}
}
