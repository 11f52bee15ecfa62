/*
 * Stores a multiple-property COV subscription in five slots of the base sequence: recipient
 * process, list of subscribed object specifications, confirmed flag, remaining time and
 * notification delay. Object-typed properties store the given instance in its slot. The bool and
 * uint properties wrap each value in a new LannonexBoolean or LannonexUnsigned on set and unwrap
 * it on get.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// One entry of a device's Active_COV_Multiple_Subscriptions.
	/// </summary>
	[Serializable]
	public sealed class LannonexCOVMultipleSubscription : LannonexSequence {

		public LannonexCOVMultipleSubscription()
			: base(_Size) {
		}

		public LannonexCOVMultipleSubscription(LannonexRecipientProcess recipient, bool confirmed,
			uint timeRemaining, uint notificationDelay, LannonexArray<LannonexCOVPMulSubsSpec> listOfCOVPMulSubSpec)
			: base(_Size) {
			Recipient = recipient;
			Confirmed = confirmed;
			TimeRemaining = timeRemaining;
			NotificationDelay = notificationDelay;
			ListOfCOVPMulSubSpec = listOfCOVPMulSubSpec;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.COVMultipleSubscription; }
		}

		public LannonexRecipientProcess Recipient {
			get { return Values[_Recipient] as LannonexRecipientProcess; }
			set { Values[_Recipient] = value; }
		}

		public bool Confirmed {
			// An empty slot, or one holding another type, reads as false.
			get { var v = Values[_Confirmed] as LannonexBoolean; return v != null && v.Value; }
			set { Values[_Confirmed] = new LannonexBoolean(value); }
		}

		public uint TimeRemaining {
			// An empty slot reads as 0, so an unset time and a time set to 0 look the same through
			// this property.
			get { var v = Values[_TimeRemaining] as LannonexUnsigned; return v == null ? 0 : v.Value; }
			set { Values[_TimeRemaining] = new LannonexUnsigned(value); }
		}

		public uint NotificationDelay {
			get { var v = Values[_NotificationDelay] as LannonexUnsigned; return v == null ? 0 : v.Value; }
			set { Values[_NotificationDelay] = new LannonexUnsigned(value); }
		}

		public LannonexArray<LannonexCOVPMulSubsSpec> ListOfCOVPMulSubSpec {
			get { return Values[_Specs] as LannonexArray<LannonexCOVPMulSubsSpec>; }
			set { Values[_Specs] = value; }
		}

		/// <summary>
		/// Slot order differs from the constructor's argument order: the specification list is slot
		/// 1, ahead of the flag and the two numbers.
		/// </summary>
		private const int _Size = 5;
		private const int _Recipient = 0;
		private const int _Specs = 1;
		private const int _Confirmed = 2;
		private const int _TimeRemaining = 3;
		private const int _NotificationDelay = 4;
	}
}
