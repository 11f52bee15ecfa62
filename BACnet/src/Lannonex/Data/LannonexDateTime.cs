/*
 * Converts between System.DateTime (or Windows file times) and a BACnet-style date-and-time pair
 * whose date and time parts may hold unspecified wildcard fields. The pair lives in the two slots
 * of the base sequence's Values, and the Date and Time properties read and write those slots.
 * Conversion out goes through ToDateTime, which the file-time helpers build on. Equality, wildcard
 * checks, cloning and ordering all delegate to the date part and the time part.
 */
using System;
using System.Xml.Serialization;

namespace Lannonex.Data
{
    [Serializable]
    [XmlInclude(typeof(LannonexDate))]
    [XmlInclude(typeof(LannonexTime))]
    public sealed class LannonexDateTime : LannonexSequence, ILannonexCloneable, ILannonexCloneable<LannonexDateTime>, IComparable<LannonexDateTime>
    {
        /// <summary>
        /// Values is built with two slots: slot 0 holds the LannonexDate and slot 1 the
        /// LannonexTime, and only the Date and Time properties touch them.
        /// </summary>
        const int _Size = 2;
        const int _Date = 0;
        const int _Time = 1;
        /// <summary>
        /// The time part starts with every field set to the 255 unspecified value.
        /// </summary>
        public LannonexDateTime() : base(_Size)
        {
            Date = new LannonexDate();
            Time = new LannonexTime();
        }

        public LannonexDateTime(DateTime dateTime) : base(_Size)
        {
            Date = new LannonexDate(dateTime);
            Time = new LannonexTime(dateTime);
        }

        public LannonexDateTime(LannonexDate date, LannonexTime time) : base(_Size)
        {
            Date = date;
            Time = time;
        }

        public override bool Equals(object obj)
        {
            LannonexDateTime o = obj as LannonexDateTime;
            if (o == null) return false;
            return Date.Equals(o.Date) && Time.Equals(o.Time);
        }

        public static string AnyUnspecifiedText {
            get { return LannonexTextManager.GetBasicTextResourceManager().GetString("AnyUnspecified"); }
			}
        public static string AnyUnspecifiedTextShort {
            get { return "*"; }
			}

		/// <summary>
		/// Hundredths come from whole milliseconds divided by 10, so 999 ms becomes 99. The weekday
		/// is converted from the System.DayOfWeek.
		/// </summary>
		public static LannonexDateTime FromDateTime(DateTime dateTime) 
		{
			return new LannonexDateTime(new LannonexDate((ushort)dateTime.Year, (BACnet.Types.BACnetMonth)(byte)dateTime.Month, (byte)dateTime.Day, LannonexDate.FromSystemDayOfWeek(dateTime.DayOfWeek))
				, new LannonexTime((byte)dateTime.Hour, (byte)dateTime.Minute, (byte)dateTime.Second, (byte)(dateTime.Millisecond / 10)));
			}

		/// <summary>
		/// The file time is read as UTC and its fields are stored without any conversion to local
		/// time.
		/// </summary>
		public static LannonexDateTime FromFileTimeUTC(long ft) 
		{
			return LannonexDateTime.FromDateTime(DateTime.FromFileTimeUtc(ft));
			}
		/// <summary>
		/// The file time is converted to local time before its fields are stored.
		/// </summary>
		public static LannonexDateTime FromFileTime(long ft) 
		{
			return LannonexDateTime.FromDateTime(DateTime.FromFileTime(ft));
			}
		public static LannonexDateTime Now {
            get { return new LannonexDateTime(DateTime.Now); }
			}
		/// <summary>
		/// The date and time as a local DateTime.
		/// </summary>
		public DateTime ToDateTime() {
			return ToDateTime(DateTimeKind.Local);
		}

		/// <summary>
		/// The result's milliseconds are hundredths times 10, so 45 hundredths become 450 ms.
		/// </summary>
		public DateTime ToDateTime(DateTimeKind dateTimeKind) 
		{
			byte hundredths = this.Time.Hundredths;
			// An unspecified (255) or out-of-range hundredths value is read as 0, so a time
			// without hundredths can still be converted.
			if (hundredths > 99)
			{
				hundredths = 0;
				}
			try
			{
				return new DateTime((int)this.Date.Year, (int)(byte)this.Date.Month, this.Date.DayOfMonth, 
					(int)this.Time.Hour, (int)this.Time.Minute, (int)this.Time.Second, hundredths * 10, dateTimeKind);
				}
			catch (Exception ex)
			{
                // Any field the DateTime constructor rejects, such as an unspecified 255 hour,
                // ends up here. The new exception's message lists the date and time fields,
                // followed by the original exception's text in brackets.
                throw new Exception(string.Format("{0}.{1}.{2}_{3}:{4}:{5}  [{6}]", this.Date.Year, (byte)this.Date.Month, this.Date.DayOfMonth,
					this.Time.Hour, this.Time.Minute, this.Time.Second, ex.ToString()));
				}
			}

		/// <summary>
		/// The fields are read as local time and then converted to a file time, so the result
		/// depends on the machine's time zone.
		/// </summary>
		public long ToFileTime() 
		{
            return this.ToDateTime(DateTimeKind.Local).ToFileTime();
			}

		public long ToFileTimeUtc() 
		{
			return this.ToDateTime(DateTimeKind.Utc).ToFileTimeUtc();
			}

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.DateTime; }
			}
        public override string ToString()
		{
            return string.Format("DateTime: {0}", base.ToString());
			}

        /// <summary>
        /// True if any field of either part is unspecified. IsFullyUnspecified below needs both
        /// parts to be completely unspecified.
        /// </summary>
        public bool HasWildcards {
            get { return Time.HasWildcards || Date.HasWildcards; }
			}
        public bool IsFullyUnspecified {
            get { return Date.IsFullyUnspecified && Time.IsFullyUnspecified; }
			}

        [XmlIgnore]
        public LannonexDate Date {
            get
            {
                // An empty slot gets a new default date on first read, so this getter never
                // returns null.
                if (Values[_Date] == null) Values[_Date] = new LannonexDate();
                return (LannonexDate)Values[_Date];
            }
			set {
                // Null is rejected here, so the slot can only be empty before its first read or
                // write.
                if (value == null) throw new ArgumentNullException("date");
                Values[_Date] = value;
                }
			}

        [XmlIgnore]
        public LannonexTime Time {
            get
            {
                if (Values[_Time] == null)
                    Values[_Time] = new LannonexTime();
                return (LannonexTime)Values[_Time];
            }
			set {
                if (value == null) throw new ArgumentNullException("time");
                Values[_Time] = value;
                }
			}
        /// <summary>
        /// The interface version returns the same deep copy as the public Clone.
        /// </summary>
        LannonexType ILannonexCloneable.CloneType() {
            return Clone();
        }
        public LannonexDateTime Clone() {
			// Both parts are cloned, so changing the copy leaves this instance unchanged.
			return new LannonexDateTime(Date.Clone(), Time.Clone());
			}
        public int CompareTo(LannonexDateTime other)
        {
            // The dates are compared first, and the times only decide the order when the dates are
            // equal.
            int result = Date.CompareTo(other.Date);
            if (result == 0)
                return Time.CompareTo(other.Time);
            else
                return result;
        }
    }
}
