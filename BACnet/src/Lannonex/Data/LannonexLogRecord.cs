using System;

namespace Lannonex.Data {
	/// <summary>
	/// One record of a trend-log buffer: time stamp, datum and the optional status flags.
	/// </summary>
	[Serializable]
	public sealed class LannonexLogRecord : LannonexSequence {

		public LannonexLogRecord()
			: base(_Size) {
		}

		public LannonexLogRecord(LannonexDateTime timeStamp, LannonexLogDatum logDatum)
			: base(_Size) {
			TimeStamp = timeStamp;
			LogDatum = logDatum;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_LOG_RECORD; }
		}

		public LannonexDateTime TimeStamp {
			get { return Values[_TimeStamp] as LannonexDateTime; }
			set { Values[_TimeStamp] = value; }
		}

		public LannonexLogDatum LogDatum {
			get { return Values[_LogDatum] as LannonexLogDatum; }
			set { Values[_LogDatum] = value; }
		}

		/// <summary>
		/// Null when the record carries no status flags.
		/// </summary>
		public LannonexBitString StatusFlags {
			get { return Values[_StatusFlags] as LannonexBitString; }
			set { Values[_StatusFlags] = value; }
		}

		public bool HasStatusFlags { get { return StatusFlags != null; } }

		private const int _Size = 3;
		private const int _TimeStamp = 0;
		private const int _LogDatum = 1;
		private const int _StatusFlags = 2;
	}
}
