/*
 * Keeps the object identifier in the sequence's single slot. Event type, state, priority and
 * notification class are plain properties.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// One entry of a GetEnrollmentSummary answer; the notification class is optional.
	/// </summary>
	[Serializable]
	public sealed class LannonexEnrollmentSummary : LannonexSequence {

		public LannonexEnrollmentSummary()
			: base(_Size) {
		}

		public LannonexEnrollmentSummary(LannonexObjectIdentifier objectID, BACnetEventType eventType,
			BACnetEventState eventState, byte priority)
			: base(_Size) {
			ObjectID = objectID;
			EventType = eventType;
			EventState = eventState;
			Priority = priority;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.EnrollmentSummary; }
		}

		public LannonexObjectIdentifier ObjectID {
			get { return Values[_ObjectID] as LannonexObjectIdentifier; }
			set { Values[_ObjectID] = value; }
		}

		public BACnetEventType EventType { get; set; }

		public BACnetEventState EventState { get; set; }

		public byte Priority { get; set; }

		/// <summary>
		/// The constructor leaves this unset, so it stays null until assigned. Null means the
		/// optional class is absent.
		/// </summary>
		public uint? NotificationClass { get; set; }

		private const int _Size = 1;
		private const int _ObjectID = 0;
	}
}
