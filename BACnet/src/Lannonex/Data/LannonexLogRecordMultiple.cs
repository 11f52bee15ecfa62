/*
 * Represents one trend-log-multiple record as a two-slot sequence: a time stamp and a nested Datum
 * choice. Each public constructor builds a Datum whose tag matches its argument: a bit string
 * gives Status, an array of entries gives LogData, a double gives TimeChange. All three pass
 * through one private constructor that fills both slots. Datum's getters check the tag before they
 * read Value.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// One record of a trend-log-multiple buffer: time stamp and datum (log status, the logged
	/// values or a time change).
	/// </summary>
	[Serializable]
	public sealed class LannonexLogRecordMultiple : LannonexSequence {

		public LannonexLogRecordMultiple()
			: base(_Size) {
		}

		public LannonexLogRecordMultiple(LannonexDateTime timeStamp, LannonexBitString logStatus)
			: this(timeStamp, new Datum(logStatus, BACnetLogRecordMultipleType.Status)) {
		}

		public LannonexLogRecordMultiple(LannonexDateTime timeStamp, LannonexArray<LannonexLogRecordMultipleEntry> dataEntries)
			: this(timeStamp, new Datum(dataEntries, BACnetLogRecordMultipleType.LogData)) {
		}

		public LannonexLogRecordMultiple(LannonexDateTime timeStamp, double timeChange)
			: this(timeStamp, new Datum(new LannonexReal(timeChange), BACnetLogRecordMultipleType.TimeChange)) {
		}

		/// <summary>
		/// Shared by the three public constructors. It stores the Datum it is given without
		/// checking that Datum's tag.
		/// </summary>
		private LannonexLogRecordMultiple(LannonexDateTime timeStamp, Datum logDatum)
			: base(_Size) {
			TimeStamp = timeStamp;
			LogDatum = logDatum;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.LogRecordMultiple; }
		}

		public LannonexDateTime TimeStamp {
			get { return Values[_TimeStamp] as LannonexDateTime; }
			set { Values[_TimeStamp] = value; }
		}

		public Datum LogDatum {
			get { return Values[_LogDatum] as Datum; }
			set { Values[_LogDatum] = value; }
		}

		private const int _Size = 2;
		private const int _TimeStamp = 0;
		private const int _LogDatum = 1;

		/// <summary>
		/// The choice of a trend-log-multiple record.
		/// </summary>
		[Serializable]
		public sealed class Datum : LannonexChoice {

			public Datum() {
			}

			public Datum(LannonexType value, BACnetLogRecordMultipleType type) {
				Value = value;
				tag = (int)type;
			}

			public override BACnetAppDataType AppDataType {
				// Reports the same application data type as the record that contains it.
				get { return BACnetAppDataType.LogRecordMultiple; }
			}

			public BACnetLogRecordMultipleType Tag {
				get { return (BACnetLogRecordMultipleType)tag; }
			}

			public LannonexBitString LogStatus {
				get {
					if (Tag != BACnetLogRecordMultipleType.Status)
						throw new InvalidCastException();
					return Value as LannonexBitString;
				}
			}

			public LannonexArray<LannonexLogRecordMultipleEntry> DataEntries {
				get {
					if (Tag != BACnetLogRecordMultipleType.LogData)
						throw new InvalidCastException();
					// A LogData tag over a value that is not this array type gives null, because
					// the read uses as.
					return Value as LannonexArray<LannonexLogRecordMultipleEntry>;
				}
			}

			public double TimeChange {
				get {
					if (Tag != BACnetLogRecordMultipleType.TimeChange)
						throw new InvalidCastException();
					// Unlike the other two getters this one casts directly, so a TimeChange tag
					// over a value that is not LannonexReal throws InvalidCastException instead of
					// giving null.
					return ((LannonexReal)Value).Value;
				}
			}
		}
	}
}
