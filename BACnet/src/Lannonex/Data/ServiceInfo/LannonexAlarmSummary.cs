/*
 * Keeps the object identifier in the base sequence's one slot. The alarm state and acknowledged
 * transitions are plain enum properties outside that slot.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// One entry of a GetAlarmSummary answer.
	/// </summary>
	[Serializable]
	public sealed class LannonexAlarmSummary : LannonexSequence {

		public LannonexAlarmSummary()
			: base(_Size) {
		}

		public LannonexAlarmSummary(LannonexObjectIdentifier objectID, BACnetEventState alarmState,
			BACnetEventTransitions ackedTransitions)
			: base(_Size) {
			ObjectID = objectID;
			AlarmState = alarmState;
			AckedTransitions = ackedTransitions;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.AlarmSummary; }
		}

		public LannonexObjectIdentifier ObjectID {
			get { return Values[_ObjectID] as LannonexObjectIdentifier; }
			set { Values[_ObjectID] = value; }
		}

		/// <summary>
		/// This and AckedTransitions are not stored in Values, which is why _Size counts only the
		/// object identifier.
		/// </summary>
		public BACnetEventState AlarmState { get; set; }

		public BACnetEventTransitions AckedTransitions { get; set; }

		private const int _Size = 1;
		private const int _ObjectID = 0;
	}
}
