/*
 * All four values are plain properties, three doubles and the status flags, so the base sequence
 * keeps no slots.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// Notification values of a floating-limit event.
	/// </summary>
	[Serializable]
	public sealed class LannonexEventNotifParamsFloatingLimit : LannonexSequence {

		public LannonexEventNotifParamsFloatingLimit()
			: base(_Size) {
		}

		public LannonexEventNotifParamsFloatingLimit(double referenceValue, BACnetStatusFlags statusFlags, double setpointValue, double errorLimit)
			: base(_Size) {
			ReferenceValue = referenceValue;
			StatusFlags = statusFlags;
			SetpointValue = setpointValue;
			ErrorLimit = errorLimit;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.EventNotifParams; }
		}

		public double ReferenceValue { get; set; }

		public BACnetStatusFlags StatusFlags { get; set; }

		public double SetpointValue { get; set; }

		public double ErrorLimit { get; set; }

		/// <summary>
		/// Nothing is kept in Values, so the base gets a size of zero.
		/// </summary>
		private const int _Size = 0;

	}
}
