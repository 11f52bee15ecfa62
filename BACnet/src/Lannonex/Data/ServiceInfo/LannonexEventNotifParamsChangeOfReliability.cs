/*
 * Keeps the reliability in the sequence's one slot. The status flags and the list of property
 * values are plain properties.
 */
using System;
using System.Collections.Generic;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// Notification values of a change-of-reliability event: the reliability, the status flags and the property values sent with it.
	/// </summary>
	[Serializable]
	public sealed class LannonexEventNotifParamsChangeOfReliability : LannonexSequence {

		public LannonexEventNotifParamsChangeOfReliability()
			: base(_Size) {
		}

		public LannonexEventNotifParamsChangeOfReliability(LannonexEnumerated reliability, BACnetStatusFlags statusFlags, List<LannonexPropValue> propertyValues)
			: base(_Size) {
			Reliability = reliability;
			StatusFlags = statusFlags;
			PropertyValues = propertyValues;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.EventNotifParams; }
		}

		public LannonexEnumerated Reliability {
			get { return Values[_Reliability] as LannonexEnumerated; }
			set { Values[_Reliability] = value; }
		}

		public BACnetStatusFlags StatusFlags { get; set; }

		/// <summary>
		/// The list is stored by reference, so changes made through the caller's list show here.
		/// The parameterless constructor leaves it null.
		/// </summary>
		public List<LannonexPropValue> PropertyValues { get; set; }

		private const int _Size = 1;
		private const int _Reliability = 0;
	}
}
