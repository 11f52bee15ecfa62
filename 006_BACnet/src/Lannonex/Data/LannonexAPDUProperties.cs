using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// APDU settings of a device binding: segmentation, lengths, timeouts and retries.
	/// </summary>
	[Serializable]
	public sealed class LannonexAPDUProperties : LannonexSequence {

		public LannonexAPDUProperties()
			: base(_Size) {
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.APDUProperties; }
		}

		public BACnetSegmentation Segmentation { get; set; }

		public int MaxLength { get; set; }

		public int MaxSegments { get; set; }

		public int WindowSize { get; set; }

		public int SegmentTimeout { get; set; }

		public int Timeout { get; set; }

		public int NumRetries { get; set; }

		public int MaxSegToSend { get; set; }

		public int RouteResolutionTimeout { get; set; }

		public int RouteResolutionRetries { get; set; }

		private const int _Size = 0;
	}
}
