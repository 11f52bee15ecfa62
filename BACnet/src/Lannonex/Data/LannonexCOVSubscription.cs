/*
 * Stores one single-property COV subscription in five slots: recipient, monitored object property,
 * confirmed flag, remaining time and an optional increment. Object-typed values are stored as
 * given. Bool, uint and double values are wrapped in new LannonexBoolean, LannonexUnsigned and
 * LannonexReal instances on set and unwrapped on get. An empty slot reads as false, 0 or NaN.
 */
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

		/// <summary>
		/// The increment slot is not set here, so a subscription built this way has HasIncrement
		/// false until Increment is assigned.
		/// </summary>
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

		public bool Confirmed {
			get { var v = Values[_Confirmed] as LannonexBoolean; return v != null && v.Value; }
			set { Values[_Confirmed] = new LannonexBoolean(value); }
		}

		public uint TimeRemaining {
			get { var v = Values[_TimeRemaining] as LannonexUnsigned; return v == null ? 0 : v.Value; }
			set { Values[_TimeRemaining] = new LannonexUnsigned(value); }
		}

		/// <summary>
		/// NaN when the subscription has no COV increment.
		/// </summary>
		public double Increment {
			get { var v = Values[_Increment] as LannonexReal; return v == null ? double.NaN : v.Value; }
			set { Values[_Increment] = new LannonexReal(value); }
		}

		/// <summary>
		/// Tests whether the slot is filled, which differs from Increment not being NaN: assigning
		/// NaN fills the slot and makes this true.
		/// </summary>
		public bool HasIncrement { get { return Values[_Increment] != null; } }

		private const int _Size = 5;
		private const int _Recipient = 0;
		private const int _MonitoredPropRef = 1;
		private const int _Confirmed = 2;
		private const int _TimeRemaining = 3;
		private const int _Increment = 4;
	}
}
