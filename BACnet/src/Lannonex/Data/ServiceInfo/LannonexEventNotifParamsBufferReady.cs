/*
 * Both counts are plain uint properties, so nothing is stored in the base sequence's slots.
 */
using System;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// Notification values of a buffer-ready event: the current and previous notification counts.
	/// </summary>
	[Serializable]
	public sealed class LannonexEventNotifParamsBufferReady : LannonexSequence {

		public LannonexEventNotifParamsBufferReady()
			: base(_Size) {
		}

		public LannonexEventNotifParamsBufferReady(uint currentNotification, uint previousNotification)
			: base(_Size) {
			CurrentNotification = currentNotification;
			PreviousNotification = previousNotification;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.EventNotifParams; }
		}

		public uint CurrentNotification { get; set; }

		public uint PreviousNotification { get; set; }

		/// <summary>
		/// No field uses Values, so the base gets a size of zero.
		/// </summary>
		private const int _Size = 0;

	}
}
