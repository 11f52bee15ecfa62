/*
 * Keeps the commanded and feedback values, which may be any LannonexType, in two slots of the base
 * sequence. The status flags sit in a plain property.
 */
using System;
using System.Collections.Generic;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// Notification values of a command-failure event.
	/// </summary>
	[Serializable]
	public sealed class LannonexEventNotifParamsCommandFailure : LannonexSequence {

		public LannonexEventNotifParamsCommandFailure()
			: base(_Size) {
		}

		public LannonexEventNotifParamsCommandFailure(LannonexType commandValue, BACnetStatusFlags statusFlags, LannonexType feedbackValue)
			: base(_Size) {
			CommandValue = commandValue;
			StatusFlags = statusFlags;
			FeedbackValue = feedbackValue;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.EventNotifParams; }
		}

		public LannonexType CommandValue {
			get { return Values[_CommandValue]; }
			set { Values[_CommandValue] = value; }
		}

		public BACnetStatusFlags StatusFlags { get; set; }

		public LannonexType FeedbackValue {
			get { return Values[_FeedbackValue]; }
			set { Values[_FeedbackValue] = value; }
		}

		/// <summary>
		/// Slot 0 holds the command value and slot 1 the feedback value. StatusFlags takes no slot.
		/// </summary>
		private const int _Size = 2;
		private const int _CommandValue = 0;
		private const int _FeedbackValue = 1;
	}
}
