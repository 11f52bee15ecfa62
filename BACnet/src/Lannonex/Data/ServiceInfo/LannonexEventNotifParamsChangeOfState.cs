/*
 * Keeps the new state, which may be any LannonexType, in the sequence's one slot. The status flags
 * are a plain property.
 */
using System;
using System.Collections.Generic;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// Notification values of a change-of-state event.
	/// </summary>
	[Serializable]
	public sealed class LannonexEventNotifParamsChangeOfState : LannonexSequence {

		public LannonexEventNotifParamsChangeOfState()
			: base(_Size) {
		}

		public LannonexEventNotifParamsChangeOfState(LannonexType newState, BACnetStatusFlags statusFlags)
			: base(_Size) {
			NewState = newState;
			StatusFlags = statusFlags;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.EventNotifParams; }
		}

		/// <summary>
		/// The new state, a property-states value.
		/// </summary>
		public LannonexType NewState {
			get { return Values[_NewState]; }
			set { Values[_NewState] = value; }
		}

		/// <summary>
		/// The flags are not held in Values, so _Size counts only NewState.
		/// </summary>
		public BACnetStatusFlags StatusFlags { get; set; }

		private const int _Size = 1;
		private const int _NewState = 0;
	}
}
