using System;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// One entry of a GetEventInformation answer. The three time stamps and priorities are in
	/// the order to-offnormal, to-fault, to-normal; a time stamp is null when none is known.
	/// </summary>
	[Serializable]
	public sealed class LannonexEventSummary : LannonexSequence {

		public LannonexEventSummary()
			: base(_Size) {
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.EventSummary; }
		}

		public LannonexObjectIdentifier ObjectID {
			get { return Values[_ObjectID] as LannonexObjectIdentifier; }
			set { Values[_ObjectID] = value; }
		}

		public BACnetEventState EventState { get; set; }

		public BACnetEventTransitions AckedTransitions { get; set; }

		public LannonexEventTimestamp[] EventTimeStamps { get; } = new LannonexEventTimestamp[3];

		public byte[] Priorities { get; } = new byte[3];

		public BACnetNotifyType NotifyType { get; set; }

		public BACnetEventTransitions EventEnable { get; set; }

		private const int _Size = 1;
		private const int _ObjectID = 0;
	}
}
