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

		public bool Confirmed { get; set; }

		public uint TimeRemaining { get; set; }

		public uint NotificationDelay { get; set; }

		public LannonexArray<LannonexCOVPMulSubsSpec> ListOfCOVPMulSubSpec {
			get { return Values[_Specs] as LannonexArray<LannonexCOVPMulSubsSpec>; }
			set { Values[_Specs] = value; }
		}

		private const int _Size = 2;
		private const int _Recipient = 0;
		private const int _Specs = 1;
	}
}
