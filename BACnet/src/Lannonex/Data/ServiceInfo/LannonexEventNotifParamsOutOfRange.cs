/*
 * The exceeding value, deadband, exceeded limit and status flags are all plain properties, so no
 * base sequence slots are used.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// Notification values of an out-of-range event.
	/// </summary>
	[Serializable]
	public sealed class LannonexEventNotifParamsOutOfRange : LannonexSequence {

		public LannonexEventNotifParamsOutOfRange()
			: base(_Size) {
		}

		public LannonexEventNotifParamsOutOfRange(double exceedingValue, BACnetStatusFlags statusFlags, double deadband, double exceededLimit)
			: base(_Size) {
			ExceedingValue = exceedingValue;
			StatusFlags = statusFlags;
			Deadband = deadband;
			ExceededLimit = exceededLimit;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.EventNotifParams; }
		}

		public double ExceedingValue { get; set; }

		public BACnetStatusFlags StatusFlags { get; set; }

		public double Deadband { get; set; }

		public double ExceededLimit { get; set; }

		/// <summary>
		/// No field is held in Values, hence the size of zero.
		/// </summary>
		private const int _Size = 0;

	}
}
