/*
 * Models a choice between two kinds of content, and whichever setter ran last decides it. Each
 * setter stores the content in Value and then sets tag, and the getters compare tag before
 * casting. The default constructor picks a calendar entry, which in turn defaults to a date.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data.Schedule {
	/// <summary>
	/// The period of a special event: a calendar entry or a reference to a calendar object.
	/// </summary>
	[Serializable]
	public sealed class LannonexPeriod : LannonexChoice {

		public LannonexPeriod() {
			CalEntry = new LannonexCalendarEntry();
		}

		public LannonexPeriod(LannonexCalendarEntry calEntry) {
			CalEntry = calEntry;
		}

		public LannonexPeriod(LannonexObjectIdentifier calReference) {
			CalReference = calReference;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.Period; }
		}

		public BACnetPeriodType Tag {
			get { return (BACnetPeriodType)tag; }
		}

		public LannonexCalendarEntry CalEntry {
			get {
				if (Tag != BACnetPeriodType.CalendarEntry)
					throw new InvalidCastException();
				return Value as LannonexCalendarEntry;
			}
			set {
				// Value is set before tag, so assigning null still switches the choice to a
				// calendar entry. The getter then returns null rather than throwing.
				Value = value;
				tag = (int)BACnetPeriodType.CalendarEntry;
			}
		}

		public LannonexObjectIdentifier CalReference {
			get {
				if (Tag != BACnetPeriodType.CalendarReference)
					throw new InvalidCastException();
				return Value as LannonexObjectIdentifier;
			}
			set {
				Value = value;
				tag = (int)BACnetPeriodType.CalendarReference;
			}
		}
	}
}
