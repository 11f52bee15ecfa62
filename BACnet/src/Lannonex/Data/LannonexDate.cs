using System;
using System.Xml;
using System.Xml.Serialization;

namespace Lannonex.Data {
	/// <summary>
	/// Represents the BACnet primitive date type.
	/// Note that year, month, dayOfMonth, dayOfWeek are directly accessible as public members.
	/// This can be used to directly set unspecified values or to set impossible combinations of date.
	/// Due to this, the user is controlling the object state.
	/// It also means that defaultly constructed objects are unspecified in all fields.
	/// </summary>
	[Serializable()]
	public sealed class LannonexDate : LannonexType, IComparable<LannonexDate>, IFormattable
		, ILannonexCloneable, ILannonexCloneable<LannonexDate> {

		// The date itself :-) 
		private ushort year;
		/// <summary>
		/// Month is a BACnet enum that also holds the Unspecified, MonthsOdd and MonthsEven
		/// wildcards besides January to December.
		/// </summary>
		private BACnet.Types.BACnetMonth month;
		private byte dayOfMonth;
		private BACnet.Types.BACnetDayOfWeek dayOfWeek;

		/// <summary>
		/// Unspecified year (= wildcard).
		/// </summary>
		public const ushort YearUnspecified = 65535;
		/// <summary>
		/// Unspecified day of month (= wildcard),
		/// </summary>
		public const byte DayOfMonthUnspecified = 255;
		/// <summary>
		/// Day(31, 30, 29, 28)
		/// </summary>
		public const byte LastDayOfMonth = 32;

		/// <summary>
		/// Long display text for the last-day-of-month wildcard, read from the basic text resources
		/// on every access.
		/// </summary>
		public static string LastDayOfMonthText {
			get {
				return LannonexTextManager.GetBasicTextResourceManager().GetString("LastDayOfMonth");
			}
		}
		/// <summary>
		/// Short marker used in the "G" format for a DayOfMonth equal to LastDayOfMonth.
		/// </summary>
		public static string LastDayOfMonthTextShort {
			get {
				return ("L");
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public LannonexDate()
			: base() {
			this.year = YearUnspecified;
			this.month = BACnet.Types.BACnetMonth.Unspecified;
			this.dayOfMonth = DayOfMonthUnspecified;
			this.dayOfWeek = BACnet.Types.BACnetDayOfWeek.Unspecified;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dateTime">datetTime from which the object will take its values</param>
		public LannonexDate(DateTime dateTime)
			: base() {
			// Casting the year to ushort keeps any DateTime year (1 to 9999) below
			// YearUnspecified, so a date built from a DateTime is never a year wildcard.
			this.year = (ushort)dateTime.Year;
			this.month = (BACnet.Types.BACnetMonth)(byte)dateTime.Month;
			this.dayOfMonth = (byte)dateTime.Day;
			// System.DayOfWeek numbers Sunday as 0, so it is mapped separately rather than cast.
			this.dayOfWeek = FromSystemDayOfWeek(dateTime.DayOfWeek);
		}

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="dayOfMonth"></param>
        /// <param name="dayOfWeek"></param>
        public LannonexDate(ushort year, BACnet.Types.BACnetMonth month, byte dayOfMonth, BACnet.Types.BACnetDayOfWeek dayOfWeek) {
			this.year = year;
			this.month = month;
			this.dayOfMonth = dayOfMonth;
			this.dayOfWeek = dayOfWeek;
		}

		/// <summary>
		/// Equals override
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj) {
			// Equals compares all four fields including DayOfWeek, unlike AreDatesEqual and
			// CompareTo, which ignore it.
			LannonexDate date = obj as LannonexDate;
			if (date == null)
				return (false);
			if (this.Year != date.Year)
				return (false);
			if (this.Month != date.Month)
				return (false);
			if (this.DayOfMonth != date.DayOfMonth)
				return (false);
			if (this.DayOfWeek != date.DayOfWeek)
				return (false);
			return (true);
		}

		/// <summary>
		/// Converts from System.DayOfWeek enum to BACnet day of week enum.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		public static BACnet.Types.BACnetDayOfWeek FromSystemDayOfWeek(System.DayOfWeek dayOfWeek) {
			// Sunday is 0 in System.DayOfWeek; the other days are cast by number, so Monday 1
			// through Saturday 6 must line up with the BACnet enum.
			if (dayOfWeek == System.DayOfWeek.Sunday)
				return BACnet.Types.BACnetDayOfWeek.Sunday;
			return ((BACnet.Types.BACnetDayOfWeek)(byte)dayOfWeek);
		}
		/// <summary>
		/// Converts from BACnet day of week enum to System.DayOfWeek enum.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		public static System.DayOfWeek FromBACnetDayOfWeek(BACnet.Types.BACnetDayOfWeek dayOfWeek) {
			// The reverse mapping sends BACnet Sunday back to 0; any other value, including
			// Unspecified, is cast unchanged and may fall outside System.DayOfWeek.
			if (dayOfWeek == BACnet.Types.BACnetDayOfWeek.Sunday)
				return System.DayOfWeek.Sunday;
			return ((System.DayOfWeek)dayOfWeek);
		}

		/// <summary>
		/// Returns the basic type of the object.
		/// </summary>
		public override LannonexType.BasicTypes BasicType {
			get {
				return LannonexType.BasicTypes.Primitive;
			}
		}

		/// <summary>
		/// Returns the type of the object as defined by BACnet spec.
		/// </summary>
		public override LannonexType.BACnetAppDataType AppDataType {
			get {
				return LannonexType.BACnetAppDataType.Date;
			}
		}

		// Formats the display string.
		// One can use instance.ToString() method, but that function is reserved for general debugging.
		// This allows one to have different descriptions of field than
		// the one used for formatting the value for GoL object.
		public override string FormatDisplayString() {
			return (this.ToString(null, null));
		}

		/// <summary>
		/// Formats the value of the object into a human readable format.
		/// The format is "dow, dd.MM.yyyy", for example "Mon, 01.05.2008".
		/// The delimiter is a point. This is basically used for UI purposes,
		/// that is for eg. when converting to string. Serialization does not
		/// used the Format method, but instead exports the values as
		/// separate numeric values.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return (this.ToString(null, null));
		}
		/// <summary>
		/// Formats the value of the object into a human readable format.
		/// </summary>
		/// <param name="format">specifies the format. Currently the only accepted value
		/// is "G", which specifies the format as described in the other ToString method.</param>
		/// <param name="formatProvider"></param>
		/// <returns></returns>
		public string ToString(string format, IFormatProvider formatProvider) {
			// A null or empty format means "G", so ToString() and FormatDisplayString give the
			// same text, e.g. "Mon, 01.05.2008".
			if (String.IsNullOrEmpty(format))
				format = "G";	// General format
			if (format.ToUpperInvariant() == "G") {
				string day, month, year;

				// day:
				if (IsDayOfMonthUnspecified)
					day = Lannonex.Data.LannonexDateTime.AnyUnspecifiedTextShort;
				else if (DayOfMonth == LastDayOfMonth)
					day = LannonexDate.LastDayOfMonthTextShort;
				else
					day = String.Format("{0:d2}", DayOfMonth);

				// "G" marks even months and "U" marks odd months, matching MonthsEven and
				// MonthsOdd.
				if (IsMonthUnspecified)
					month = Lannonex.Data.LannonexDateTime.AnyUnspecifiedTextShort;
				else if (Month == BACnet.Types.BACnetMonth.MonthsEven)
					month = "G";
				else if (Month == BACnet.Types.BACnetMonth.MonthsOdd)
					month = "U";
				else
					month = String.Format("{0:d2}", (byte)Month);

				// Year is padded to four digits, e.g. 8 becomes "0008"; each unspecified field
				// shows the shared AnyUnspecifiedTextShort marker.
				year = IsYearUnspecified ? Lannonex.Data.LannonexDateTime.AnyUnspecifiedTextShort : String.Format("{0:d4}", Year);
				// combine:
				return String.Format("{0}, {1}.{2}.{3}"
					, IsDayOfWeekUnspecified ? Lannonex.Data.LannonexDateTime.AnyUnspecifiedTextShort : Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetDayOfWeek), (byte)this.DayOfWeek)
					, day, month, year);
			}

			// Other formats not supported
			throw new System.FormatException(getFormatExceptionText(format));
		}

		/// <summary>
		/// Checks whether specified month is valid.
		/// </summary>
		/// <param name="month"></param>
		/// <param name="acceptUnspecified">if true then unspecified values are considered valid</param>
		public static bool IsValidMonth(BACnet.Types.BACnetMonth month, bool acceptUnspecified = true) {
			// Wildcard months count as valid only when acceptUnspecified is true; with false, only
			// January to December pass.
			if (month == BACnet.Types.BACnetMonth.Unspecified)
				return (acceptUnspecified);
			else if (month == BACnet.Types.BACnetMonth.MonthsEven)
				return (acceptUnspecified);
			else if (month == BACnet.Types.BACnetMonth.MonthsOdd)
				return (acceptUnspecified);
			else if (month < BACnet.Types.BACnetMonth.January || month > BACnet.Types.BACnetMonth.December)
				return (false);
			return (true);
		}

		/// <summary>
		/// Checks whether specified day of month is valid.
		/// </summary>
		/// <param name="day"></param>
		/// <param name="month">month is necessary in order to determine number of days in the specified month.</param>
		/// <param name="year">year is also necessary, as leap year changes the length of a month (February)</param>
		/// <param name="acceptUnspecified"></param>
		/// <returns></returns>
		public static bool IsValidDayOfMonth(byte day, BACnet.Types.BACnetMonth month, UInt16 year, bool acceptUnspecified = true) {
			// The unspecified and last-day markers are valid only when acceptUnspecified is true;
			// otherwise the day must be 1 to the month's length.
			if (day == LannonexDate.DayOfMonthUnspecified)
				return (acceptUnspecified);
			else if (day == LastDayOfMonth)
				return (acceptUnspecified);
			// The month length depends on the year, e.g. day 29 of February passes for 2024 but
			// not for 2023 or an unspecified year.
			if (day < 1 || day > GetMaxDayOfMonth(year, month))
				return (false);
			return (true);
		}
		/// <summary>
		/// Checks whether specified day of week is valid - that is it is in the range (1-7)
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <param name="acceptUnspecified"></param>
		/// <returns></returns>
		public static bool IsValidDayOfWeek(BACnet.Types.BACnetDayOfWeek dayOfWeek, bool acceptUnspecified = true) {
			// With acceptUnspecified false, only Monday to Sunday are valid.
			if (dayOfWeek == BACnet.Types.BACnetDayOfWeek.Unspecified)
				return (acceptUnspecified);
			else if (dayOfWeek < BACnet.Types.BACnetDayOfWeek.Monday || dayOfWeek > BACnet.Types.BACnetDayOfWeek.Sunday)
				return (false);
			return (true);
		}
		/// <summary>
		/// 
		/// http://en.wikipedia.org/wiki/Gregorian_calendar
		/// </summary>
		/// <param name="year"></param>
		/// <returns></returns>
		public static bool IsLeapYear(UInt16 year) {
			// Gregorian rule: 2024 is a leap year, 1900 is not (divisible by 100), and 2000 is
			// (divisible by 400).
			if ((year % 4) != 0)
				return (false);
			if ((year % 100) != 0)
				return (true);
			if ((year % 400) != 0)
				return (false);
			return (true);
		}
		/// <summary>
		/// date must not be null; the call goes straight to the instance method.
		/// </summary>
		public static bool IsValidDate(Lannonex.Data.LannonexDate date, bool acceptUnspecified = true) {
			return (date.IsValidDate(acceptUnspecified));
		}

		/// <summary>
		/// Checks whether the Month, DayOfMonth and DayOfWeek fields each hold a valid value.
		/// </summary>
		/// <param name="acceptUnspecified"></param>
		/// <returns></returns>
		public bool IsValidDate(bool acceptUnspecified = true) {
			// Year is never checked on its own; it only affects February's length in the day
			// check.
			if (IsValidMonth(Month, acceptUnspecified) == false)
				return (false);
			if (IsValidDayOfMonth(DayOfMonth, Month, Year, acceptUnspecified) == false)
				return (false);
			if (IsValidDayOfWeek(DayOfWeek, acceptUnspecified) == false)
				return (false);
			return (true);
		}

		/// <summary>
		/// Returns the index of last day of the month.
		/// </summary>
		/// <param name="year"></param>
		/// <param name="month"></param>
		/// <returns></returns>
		public static byte GetMaxDayOfMonth(UInt16 year, BACnet.Types.BACnetMonth month) {
			// February in an unspecified year gets 28 days, so day 29 is rejected there. Wildcard
			// or unknown months return 31.
			switch (month) {
			case BACnet.Types.BACnetMonth.January: return Convert.ToByte(31);
			case BACnet.Types.BACnetMonth.February:
				int days = 28;
				int add;
				if (year == LannonexDate.YearUnspecified || IsLeapYear(year) == false)
					add = 0;
				else
					add = 1;
				return ((byte)(days + add));
			case BACnet.Types.BACnetMonth.March: return Convert.ToByte(31);
			case BACnet.Types.BACnetMonth.April: return Convert.ToByte(30);
			case BACnet.Types.BACnetMonth.May: return Convert.ToByte(31);
			case BACnet.Types.BACnetMonth.June: return Convert.ToByte(30);
			case BACnet.Types.BACnetMonth.July: return Convert.ToByte(31);
			case BACnet.Types.BACnetMonth.August: return Convert.ToByte(31);
			case BACnet.Types.BACnetMonth.September: return Convert.ToByte(30);
			case BACnet.Types.BACnetMonth.October: return Convert.ToByte(31);
			case BACnet.Types.BACnetMonth.November: return Convert.ToByte(30);
			case BACnet.Types.BACnetMonth.December: return Convert.ToByte(31);
			case BACnet.Types.BACnetMonth.Unspecified:
			default:
				return Convert.ToByte(31);	// Hack
			}
		}

		/// <summary>
		/// Returns true if this LannonexDate (instance) contains any wild cards specified for date.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		[Obsolete]
		public static bool HasDateWildcards(LannonexDate date) {
			return date.HasWildcards;
		}
		/// <summary>
		/// Checks whether all the fields are unspecified.
		/// This is considered that date itself is unspecified.
		/// </summary>
		public bool IsFullyUnspecified {
			get {
				// True only when all four fields are wildcards, the state a default-constructed
				// instance starts in.
				return (IsDayOfWeekUnspecified && IsDayOfMonthUnspecified && IsMonthUnspecified && IsYearUnspecified);
			}
		}
		/// <summary>
		/// Compares two dates.
		/// </summary>
		/// <param name="dateA"></param>
		/// <param name="dateB"></param>
		/// <returns></returns>
		public static int CompareDates(LannonexDate dateA, LannonexDate dateB) {
			// dateA must not be null. The result follows CompareTo, which skips unspecified
			// fields.
			return (dateA.CompareTo(dateB));
		}

		///<summary>
		/// Check wether two <see cref="LannonexDate"/>s represent the same date. The Days of Week are NOT checked.
		/// </summary>
		public static bool AreDatesEqual(LannonexDate date1, LannonexDate date2) {
			// Exact field comparison: a wildcard only equals the same wildcard and does not match
			// a concrete value here.
			return ((date1.Year == date2.Year) && (date1.Month == date2.Month) && (date1.DayOfMonth == date2.DayOfMonth));
		}
		///<summary>
		/// Check wether two <see cref="LannonexDate"/>s represent the different dates.
		/// The Days of Week are NOT checked.
		/// </summary>
		public static bool AreDatesDifferent(LannonexDate date1, LannonexDate date2) {
			return ((date1.Year != date2.Year) || (date1.Month != date2.Month) || (date1.DayOfMonth != date2.DayOfMonth));
		}

		/// <summary>
		/// Returns true if any of the day, month, year, or dow is unspecified.
		/// </summary>
		public bool HasWildcards {
			get {
				// LastDayOfMonth and the odd/even month values are not counted as wildcards here.
				if (IsYearUnspecified)
					return (true);
				if (IsMonthUnspecified)
					return (true);
				if (IsDayOfMonthUnspecified)
					return (true);
				if (IsDayOfWeekUnspecified)
					return (true);
				return (false);
			}
		}

		/// <summary>
		/// Checks whether this instance (assumes it is fully specified date) matches to the
		/// dateSpec.
		/// </summary>
		/// <param name="dateSpec"></param>
		/// <returns></returns>
		public bool MatchDate(LannonexDate dateSpec) {
			// Match year first:
			var thisYear = this.Year;
			// In each part below, only the spec's wildcards can pass a mismatch; wildcards in this
			// instance must equal the spec exactly.
			var specYear = dateSpec.Year;
			if (thisYear != specYear) {
				if (specYear != LannonexDate.YearUnspecified) {
					return (false);
				}
			}

			// Match month:
			var thisMonth = this.Month;
			var specMonth = dateSpec.Month;
			if (thisMonth != specMonth) {
				if (specMonth != BACnet.Types.BACnetMonth.Unspecified) {
					if (specMonth == BACnet.Types.BACnetMonth.MonthsOdd) {
						// Odd or even is read from the lowest bit of the month number, e.g. March
						// (3) is odd and April (4) is even.
						if ((thisMonth & BACnet.Types.BACnetMonth.January) == 0)
							return (false);
					} else if (specMonth == BACnet.Types.BACnetMonth.MonthsEven) {
						if ((thisMonth & BACnet.Types.BACnetMonth.January) != 0)
							return (false);
					} else {
						return (false);
					}
				}
			}

			// Match day of month:
			var thisDayOfMonth = this.DayOfMonth;
			var specDayOfMonth = dateSpec.DayOfMonth;
			if (thisDayOfMonth != specDayOfMonth) {
				// Last-day spec matches only the real month end, e.g. 29 in February 2024 or 30 in
				// April.
				if (specDayOfMonth == LannonexDate.LastDayOfMonth) {
					// Uses this date's own year and month, so a leap February ends on 29.
					var dayMax = getMaxDayOfMonth(thisYear, thisMonth);
					if (thisDayOfMonth != dayMax)
						return (false);
				} else if (specDayOfMonth != LannonexDate.DayOfMonthUnspecified) {
					return (false);
				}
			}

			// Match day of week:
			var thisDayOfWeek = this.DayOfWeek;
			var specDayOfWeek = dateSpec.DayOfWeek;
			if (thisDayOfWeek != specDayOfWeek) {
				if (specDayOfWeek != BACnet.Types.BACnetDayOfWeek.Unspecified)
					return (false);
			}

			// passed all checks
			return (true);
		}
		/// <summary>
		/// Returns true if this Date Instance matches the WeekNDay passed as the parameter.
		/// </summary>
		/// <param name="weekNDay"></param>
		/// <returns></returns>
		public bool MatchWeekNDay(Lannonex.Data.Schedule.LannonexWeekNDay weekNDay) {
			return (MatchDateWeekNDay(this, weekNDay));
		}
		/// <summary>
		/// Checks whether given date matches with the month, week, dayOfWeek.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="weekNDay"></param>
		/// <returns></returns>
		public static bool MatchDateWeekNDay(LannonexDate date, Lannonex.Data.Schedule.LannonexWeekNDay weekNDay) {
			// Month check matches MatchDate, but an unmatched concrete month fails through the
			// default case.
			var thisMonth = date.Month;
			var specMonth = weekNDay.Month;

			switch (specMonth) {
			case BACnet.Types.BACnetMonth.MonthsOdd:
				if ((thisMonth & BACnet.Types.BACnetMonth.January) == 0)
					return (false);
				break;
			case BACnet.Types.BACnetMonth.MonthsEven:
				if ((thisMonth & BACnet.Types.BACnetMonth.January) != 0)
					return (false);
				break;
			case BACnet.Types.BACnetMonth.Unspecified:
				break;
			default:
				if (thisMonth != specMonth)
					return (false);
				break;
			}

			// Match week (1 to 5):
			var thisDayOfMonth = date.DayOfMonth;

			// Week bands are fixed day ranges, not calendar weeks: Days8To14 accepts 8 to 14
			// whatever weekday the month starts on.
			switch (weekNDay.Week) {
			case Schedule.LannonexWeekOfMonth.Days1To7:
				if (thisDayOfMonth > 7)
					return (false);
				break;
			case Schedule.LannonexWeekOfMonth.Days8To14:
				if (thisDayOfMonth < 8 || thisDayOfMonth > 14)
					return (false);
				break;
			case Schedule.LannonexWeekOfMonth.Days15To21:
				if (thisDayOfMonth < 15 || thisDayOfMonth > 21)
					return (false);
				break;
			case Schedule.LannonexWeekOfMonth.Days22To28:
				if (thisDayOfMonth < 22 || thisDayOfMonth > 28)
					return (false);
				break;
			// The 29 to 31 band only covers days that exist in that month, so February in a
			// non-leap year never matches.
			case Schedule.LannonexWeekOfMonth.Days29To31:
				if (thisDayOfMonth < 29 || thisDayOfMonth > 31)
					return (false);
				break;
			case Schedule.LannonexWeekOfMonth.DaysLast7: {
				// Last month days:
				var lastDay = getMaxDayOfMonth(date.Year, thisMonth);
				// Last seven days: for a 30-day month, days 24 to 30 match.
				if (thisDayOfMonth < (lastDay - 6))
					return (false);
				break;
			}
			case Schedule.LannonexWeekOfMonth.Unspecified:
				// An unknown week value fails the match instead of being ignored.
				break;
			default:
				return (false);
			}

			// Match day of week (1 to 7):
			var thisDayOfWeek = date.DayOfWeek;
			var specDayOfWeek = weekNDay.Day;
			if (thisDayOfWeek != specDayOfWeek) {
				if (specDayOfWeek != BACnet.Types.BACnetDayOfWeek.Unspecified)
					return (false);
			}

			// passed:
			return (true);
		}
		/// <summary>
		/// Returns the index of last day of the month.
		/// </summary>
		/// <param name="year"></param>
		/// <param name="month"></param>
		/// <returns></returns>
		private static byte getMaxDayOfMonth(uint year, BACnet.Types.BACnetMonth month) {
			// Private copy of GetMaxDayOfMonth that takes a uint year; the cast to UInt16 below
			// keeps it in step for real years.
			switch (month) {
			case BACnet.Types.BACnetMonth.January: return (31);
			case BACnet.Types.BACnetMonth.February: {
				const int days = 28;
				var add = (year == LannonexDate.YearUnspecified || IsLeapYear((UInt16)year) == false) ? 0 : 1;
				return ((byte)(days + add));
			}
			case BACnet.Types.BACnetMonth.March: return (31);
			case BACnet.Types.BACnetMonth.April: return (30);
			case BACnet.Types.BACnetMonth.May: return (31);
			case BACnet.Types.BACnetMonth.June: return (30);
			case BACnet.Types.BACnetMonth.July: return (31);
			case BACnet.Types.BACnetMonth.August: return (31);
			case BACnet.Types.BACnetMonth.September: return (30);
			case BACnet.Types.BACnetMonth.October: return (31);
			case BACnet.Types.BACnetMonth.November: return (30);
			case BACnet.Types.BACnetMonth.December: return (31);
			case BACnet.Types.BACnetMonth.Unspecified:
			default:
				return (31);	// Hack
			}
		}
		/// <summary>
		/// Returns the value of year.
		/// </summary>
		[XmlAttribute("year")]
		public UInt16 Year {
			// The year is stored as a plain number; 65535 is the wildcard and the setter does not
			// check the value.
			get { return this.year; }
			set { this.year = value; }
		}
		/// <summary>
		/// Returns true if value of year is unspecified (that is wildcard).
		/// Can set the value to unspecified via assigning true to this property.
		/// </summary>
		[XmlIgnore()]	// This is serialized as 'Year'
		public bool IsYearUnspecified {
			get {
				return (this.year == YearUnspecified);
			}
			// Any assignment, even false, sets the year to the wildcard; the same holds for the
			// other Is...Unspecified setters.
			set {
				year = YearUnspecified;
			}
		}
		/// <summary>
		/// Gets/sets the value of month.
		/// In order to append validity check to the LannonexDate class, some tools (e.g GUI's)
		/// will have to be used.
		/// </summary>
		[XmlIgnore()]	// will be serialized as a Month int
		public BACnet.Types.BACnetMonth Month {
			get { return (month); }
			set { month = value; }
		}
		/// <summary>
		/// Returns true if month is unspecified.
		/// Can set the value to unspecified via assigning true to this property.
		/// </summary>
		[XmlIgnore()]	// Will be serialized as Month
		public bool IsMonthUnspecified {
			get {
				return (this.month == BACnet.Types.BACnetMonth.Unspecified);
			}
			set {
				month = BACnet.Types.BACnetMonth.Unspecified;
			}
		}
		/// <summary>
		/// Dedicated service property for serialization.
		/// </summary>
		[XmlAttribute("month")]
		public int XmlMonth {	// serialization
			// XML stores the month as its raw number, so wildcard values are written and read back
			// unchanged.
			get { return ((int)Month); }
			set { Month = (BACnet.Types.BACnetMonth)value; }
		}
		/// <summary>
		/// Returns the value of day of month.
		/// </summary>
		[XmlAttribute("dayOfMonth")]
		public byte DayOfMonth {
			get { return (dayOfMonth); }
			set { dayOfMonth = value; }
		}
		/// <summary>
		/// Returns true if day of month is unspecified.
		/// Can set the value to unspecified via assigning true to this property.
		/// </summary>
		[XmlIgnore()]	// will be serialized as DayOfMonth
		public bool IsDayOfMonthUnspecified {
			get {
				return (this.dayOfMonth == DayOfMonthUnspecified);
			}
			set {
				dayOfMonth = DayOfMonthUnspecified;
			}
		}
		/// <summary>
		/// Returns true if day of month is the last day of month (i.e. 28, 30, 31).
		/// </summary>
		[XmlIgnore()]	// Will be serialized as DayOfMonth
		public bool IsLastDayOfMonth {
			get {
				return (dayOfMonth == LastDayOfMonth);
			}
			// Any assignment, even false, sets DayOfMonth to LastDayOfMonth.
			set {
				dayOfMonth = LastDayOfMonth;
			}
		}
		/// <summary>
		/// Returns the value of day of week.
		/// </summary>
		[XmlIgnore()]	// Will be serialized as DayOfWeek
		public BACnet.Types.BACnetDayOfWeek DayOfWeek {
			get { return (dayOfWeek); }
			set { dayOfWeek = value; }
		}
		/// <summary>
		/// Returns the value of dayOfWeek.
		/// </summary>
		[XmlAttribute("dayOfWeek")]
		public int XmlDayOfWeek {
			// DayOfWeek is written to XML as an integer attribute through this property.
			get { return ((int)this.dayOfWeek); }
			set { this.dayOfWeek = (BACnet.Types.BACnetDayOfWeek)value; }
		}
		/// <summary>
		/// Returns true if dow is unspecified. Assigning true sets the value to unspecified.
		/// </summary>
		[XmlIgnore()]	// will be serialized as XmlDayOfWeek
		public bool IsDayOfWeekUnspecified {
			get {
				return (dayOfWeek == BACnet.Types.BACnetDayOfWeek.Unspecified);
			}
			set {
				dayOfWeek = BACnet.Types.BACnetDayOfWeek.Unspecified;
			}
		}
		/// <summary>
		/// Returns -1, 0, 1 if this object is less typed, equal, or greater then
		/// the other object. The compare function checks the fields in order:
		/// Year, Month, DayOfMonth. If a field is unspecified for either
		/// of the objects, the comparison is performed on the next field.
		/// If all the compared fields match or are skipped, equality (i.e. 0) is returned.
		/// The DayOfWeek field is not compared at all.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public int CompareTo(LannonexDate other) {
			// Year:
			var thisYear = Year;
			var otherYear = other.Year;
			// A field is skipped when either side is a wildcard, so ordering is not transitive:
			// 2020-05 and 2021-01 both compare equal to any-year May.
			if (thisYear != otherYear && thisYear != YearUnspecified && otherYear != YearUnspecified) {
				if (thisYear < otherYear)
					return (-1);
				return (1);
			}
			// Month:
			var thisMonth = Month;
			var otherMonth = other.Month;
			// MonthsOdd and MonthsEven are compared by their raw enum value as if they were
			// months.
			if (thisMonth != otherMonth && (thisMonth != BACnet.Types.BACnetMonth.Unspecified && otherMonth != BACnet.Types.BACnetMonth.Unspecified)) {
				if (thisMonth < otherMonth)
					return (-1);
				return (1);
			}
			// Day Of Month:
			var thisDayOfMonth = DayOfMonth;
			var otherDayOfMonth = other.DayOfMonth;
			// LastDayOfMonth (32) is compared as a number, so it sorts after every real day.
			if (thisDayOfMonth != otherDayOfMonth && (thisDayOfMonth != LannonexDate.DayOfMonthUnspecified && otherDayOfMonth != LannonexDate.DayOfMonthUnspecified)) {
				if (thisDayOfMonth < otherDayOfMonth)
					return (-1);
				return (1);
			}
			return (0);
		}

		public LannonexType CloneType() {
			return (Clone());
		}

		/// <summary>
		/// All four fields are value types, so the copy shares nothing with the original.
		/// </summary>
		public LannonexDate Clone() {
			return new LannonexDate() {
				year = this.year,
				month = this.month,
				dayOfMonth = this.dayOfMonth,
				dayOfWeek = this.dayOfWeek
			};
		}
	} // class LannonexDate
}	// namespace Lannonex.Data
