using System;

namespace Lannonex.Data {
	/// <summary>
	/// One entry of a device's Active_COV_Subscriptions.
	/// </summary>
	[Serializable]
	public sealed class LannonexCOVSubscription : LannonexSequence {

		public LannonexCOVSubscription()
			: base(_Size) {
		}

		public LannonexCOVSubscription(LannonexRecipientProcess recipient, LannonexObjPropReference monitoredPropRef,
			bool confirmed, uint timeRemaining)
			: base(_Size) {
			Recipient = recipient;
			MonitoredPropRef = monitoredPropRef;
			Confirmed = confirmed;
			TimeRemaining = timeRemaining;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.COVSubscription; }
		}

		public LannonexRecipientProcess Recipient {
			get { return Values[_Recipient] as LannonexRecipientProcess; }
			set { Values[_Recipient] = value; }
		}

		public LannonexObjPropReference MonitoredPropRef {
			get { return Values[_MonitoredPropRef] as LannonexObjPropReference; }
			set { Values[_MonitoredPropRef] = value; }
		}

		public bool Confirmed { get; set; }

		public uint TimeRemaining { get; set; }

		/// <summary>
		/// NaN when the subscription has no COV increment.
		/// </summary>
		public double Increment {
			get { return increment ?? double.NaN; }
			set { increment = value; }
		}

		public bool HasIncrement { get { return increment.HasValue; } }

		private double? increment;

		private const int _Size = 2;
		private const int _Recipient = 0;
		private const int _MonitoredPropRef = 1;
	}
}
