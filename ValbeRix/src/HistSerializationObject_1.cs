/*
 * Serializable record of one object's instance number and type, used by data layouts 1 and 2.
 */
using System;
using BACnet.Types;

namespace ValbeRix {
	[Serializable]
	public class HistSerializationObject_1 {
		public HistSerializationObject_1(HistObject histObject) {
			InstNum = histObject.InstNum;
			ObjType = histObject.ObjType;
		}

		public int InstNum { get; set; }
		public BACnetObjectType ObjType { get; set; }
	}
}
