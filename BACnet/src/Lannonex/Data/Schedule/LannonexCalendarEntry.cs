using System;
using BACnet.Types;

namespace Lannonex.Data.Schedule {
	/// <summary>
	/// A choice of date, date range or week-n-day. Tag records which one is set; each typed
	/// property throws InvalidCastException for the others.
	/// </summary>
	[Serializable]
	public sealed class LannonexCalendarEntry : LannonexChoice {

		public LannonexCalendarEntry() {
			Date = new LannonexDate();
		}

		public LannonexCalendarEntry(LannonexDate date) {
			Date = date;
		}

		public LannonexCalendarEntry(LannonexDateRange dateRange) {
			DateRange = dateRange;
		}

		public LannonexCalendarEntry(LannonexWeekNDay weekNDay) {
			WeekNDay = weekNDay;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_CAL_ENTRY; }
		}

		public BACnetCalendarEntryType Tag {
			get { return (BACnetCalendarEntryType)tag; }
		}

		/// <summary>
		/// Whether the (fully specified) date falls on this entry: it matches the date pattern,
		/// lies in the date range, or matches the week-n-day.
		/// </summary>
		public bool MatchDate(LannonexDate date) {
			switch (Tag) {
			case BACnetCalendarEntryType.Date:
				return date.MatchDate(Date);
			case BACnetCalendarEntryType.DateRange:
				return DateRange.IsDateInRange(date);
			case BACnetCalendarEntryType.WeekNDay:
				return date.MatchWeekNDay(WeekNDay);
			default:
				return false;
			}
		}

		public LannonexDate Date {
			get {
				if (Tag != BACnetCalendarEntryType.Date)
					throw new InvalidCastException();
				return Value as LannonexDate;
			}
			set {
				Value = value;
				tag = (int)BACnetCalendarEntryType.Date;
			}
		}

		public LannonexDateRange DateRange {
			get {
				if (Tag != BACnetCalendarEntryType.DateRange)
					throw new InvalidCastException();
				return Value as LannonexDateRange;
			}
			set {
				Value = value;
				tag = (int)BACnetCalendarEntryType.DateRange;
			}
		}

		public LannonexWeekNDay WeekNDay {
			get {
				if (Tag != BACnetCalendarEntryType.WeekNDay)
					throw new InvalidCastException();
				return Value as LannonexWeekNDay;
			}
			set {
				Value = value;
				tag = (int)BACnetCalendarEntryType.WeekNDay;
			}
		}
	}
}
