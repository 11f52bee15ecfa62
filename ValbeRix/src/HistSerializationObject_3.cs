/*
 * Serializable record of one object for data layouts 3 to 5. Besides instance number and type, it
 * keeps name, description, present value, unit, limits and notification class, which Deserialize
 * copies back one by one.
 */
using System;
using BACnet.Types;

namespace ValbeRix {
	[Serializable]
	public class HistSerializationObject_3 {
		public HistSerializationObject_3(HistObject histObject) {
			InstNum = histObject.InstNum;
			ObjType = histObject.ObjType;
			ObjName = histObject.ObjName;
			Descr = histObject.Descr;
			
			// Device objects skip the value and limit fields, so those keep their defaults: null
			// for the nullable ones and false for both enable flags.
			if(histObject.ObjType != BACnetObjectType.OBJECT_DEVICE) {
				PresentValue = histObject.PresentValue;
				UnitId = histObject.UnitId;
				LowLimitEnable = histObject.LowLimitEnable;
				HighLimitEnable = histObject.HighLimitEnable;
				LowLimit = histObject.LowLimit;
				HighLimit = histObject.HighLimit;
				NotificationClass = histObject.NotificationClass;
			}
		}

		public int InstNum { get; set; }
		public BACnetObjectType ObjType { get; set; }

		public string ObjName { get; set; }
		public string Descr { get; set; }

		public string PresentValue { get; set; }
		public int? UnitId { get; set; }

		public bool LowLimitEnable { get; set; }
		public bool HighLimitEnable { get; set; }

		public double? LowLimit { get; set; }
		public double? HighLimit { get; set; }
		public uint? NotificationClass { get; set; }
	}
}
