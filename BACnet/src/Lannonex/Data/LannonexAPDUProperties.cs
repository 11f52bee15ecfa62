using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// APDU settings of a device binding: segmentation, lengths, timeouts and retries.
	/// </summary>
	[Serializable]
	public sealed class LannonexAPDUProperties : LannonexSequence {

		/// <summary>
		/// The defaults: segmentation both ways, 1476 bytes (B/IP), 64 segments, window 16,
		/// segment timeout 2000 ms, timeout 3000 ms, 3 retries.
		/// </summary>
		public LannonexAPDUProperties()
			: this(BACnetSegmentation.Both, 1476, 64, 16, 2000, 3000, 3, 64) {
		}

		public LannonexAPDUProperties(BACnetSegmentation segmentation, int maxLength, int maxSegments, int windowSize,
			int segmentTimeout, int timeout, int numRetries, int maxSegToSend)
			: base(_Size) {
			Segmentation = segmentation;
			MaxLength = maxLength;
			MaxSegments = maxSegments;
			WindowSize = windowSize;
			SegmentTimeout = segmentTimeout;
			Timeout = timeout;
			NumRetries = numRetries;
			MaxSegToSend = maxSegToSend;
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
