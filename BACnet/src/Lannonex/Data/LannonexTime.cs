/*
 * Holds a time of day as four bytes (hour, minute, second, hundredths), where 255 in any field
 * marks it as unspecified, a wildcard. Conversions to and from TimeSpan, milliseconds and "file
 * time" ticks all measure from midnight. Validation comes in several forms: plain range checks,
 * checks that reject wildcards, and a schedule rule that allows wildcards only as trailing fields.
 * Comparison, hashing and formatting all work on the raw bytes, so wildcards take part as the
 * value 255.
 */
using System;
using System.Xml.Serialization;
namespace Lannonex.Data
{
	[Serializable]
	public sealed class LannonexTime : LannonexType, IComparable<LannonexTime>, IFormattable, ILannonexCloneable<LannonexTime>, ILannonexCloneable
	{
        public override LannonexType.BACnetAppDataType AppDataType
			{
				get { return LannonexType.BACnetAppDataType.Time; }
				}

        /// <summary>
        /// 255 is used as the unspecified sentinel in every field. Because it lies outside each
        /// valid range, the validators can tell it apart from a real value.
        /// </summary>
        public const byte HourUnspecified = 255;
        public const byte MinuteUnspecified = 255;
        public const byte SecondUnspecified = 255;
        public const byte HundredthsUnspecified = 255;

        byte hour;
        byte minute;
        byte second;
        byte hundredths; 

        public LannonexTime() 
        {
            hour = HourUnspecified;
            minute = MinuteUnspecified;
            second = SecondUnspecified;
            hundredths = HundredthsUnspecified;
        }

        public LannonexTime(DateTime dateTime)
        {
            this.hour = (byte)dateTime.Hour;
            this.minute = (byte)dateTime.Minute;
            this.second = (byte)dateTime.Second;
            // Only whole hundredths are kept, so 1234 ms of the current second becomes 23.
            this.hundredths = (byte)(dateTime.Millisecond / 10);
        }

        public LannonexTime(byte hour, byte minute, byte second, byte hundredths)
        {
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.hundredths = hundredths;
        }
        
        [XmlAttribute("hour")]
        public byte Hour {
            get { return hour; }
			set { hour = value; }
			}
        public bool IsHourUnspecified {
            get { return hour == HourUnspecified; }
			}

        [XmlAttribute("minute")]
        public byte Minute {
            get { return minute; }
			set { minute = value; }
			}
        public bool IsMinuteUnspecified {
            get { return minute == MinuteUnspecified; }
			}

        [XmlAttribute("second")]
        public byte Second {
            get { return second; }
			set { second = value; }
			}
        public bool IsSecondUnspecified {
            get { return second == SecondUnspecified; }
			}

        [XmlAttribute("hundreths")]
        public byte Hundredths {
            get { return hundredths; }
			set { hundredths = value; }
			}
        public bool IsHundredthsUnspecified {
            get { return hundredths == HundredthsUnspecified; }
			}

        [Obsolete("Use HasWildcards", true)]
        public bool HasUnspecified {
            get { return HasWildcards; }
			}

        public bool IsFullyUnspecified {
            get { return IsHourUnspecified && IsMinuteUnspecified && IsSecondUnspecified && IsHundredthsUnspecified; }
			}

        public bool HasWildcards {
            get { return IsHourUnspecified || IsMinuteUnspecified || IsSecondUnspecified || IsHundredthsUnspecified; }
			}

        /// <summary>
        /// Despite the name, this returns TimeSpan ticks since midnight, not a Windows file time.
        /// For example, 00:00:01.00 gives 10,000,000 ticks. FromFileTime is the matching reverse
        /// conversion.
        /// </summary>
        public long ToFileTime()
        {
            return this.ToTimeSpan().Ticks;
        }

        public TimeSpan ToTimeSpan()
        {
            return TimeSpan.FromMilliseconds(ToMilliseconds());
        }

        /// <summary>
        /// Returns this time minus other, in milliseconds, after every wildcard field of this time
        /// is filled with other's field. For example, *:30:00.00 against 10:15:00.00 becomes
        /// 10:30:00.00 and gives 900000. A positive result means this time is later.
        /// </summary>
        public int GetTimeDifferenceTo(LannonexTime other)
        {
            if (!other.IsValidTime(false))
            {
                throw new ArgumentOutOfRangeException();
            }
            // The wildcards are filled on a copy, so this instance keeps its unspecified fields.
            LannonexTime clone = Clone();
            if (clone.IsHourUnspecified)
                clone.Hour = other.Hour;
            if (clone.IsMinuteUnspecified)
                clone.Minute = other.Minute;
            if (clone.IsSecondUnspecified)
                clone.Second = other.Second;
            if (clone.IsHundredthsUnspecified)
                clone.Hundredths = other.Hundredths;

            return clone.ToMilliseconds() - other.ToMilliseconds();
        }

        /// <summary>
        /// This uses the raw fields without checking them. For example, 01:02:03.45 gives
        /// ((1*60+2)*60+3)*1000+450 = 3723450. An unspecified 255 field would feed 255 into the
        /// sum.
        /// </summary>
        public int ToMilliseconds()
        {
            return ((this.Hour * 60 + this.Minute) * 60 + this.Second) * 1000 + this.Hundredths * 10;
        }

        public static bool IsValidTime(LannonexTime time, bool acceptUnspecified = true)
        {
            return time.IsValidTime(acceptUnspecified);
        }

        /// <summary>
        /// The hundredths check always passes true, so 255 is accepted there even when
        /// acceptUnspecified is false. Only hour, minute and second are affected by the flag.
        /// </summary>
        public bool IsValidTime(bool acceptUnspecified = true)
        {
            return 
                IsValidHour(this.Hour, acceptUnspecified) && 
                IsValidMinute(this.Minute, acceptUnspecified) && 
                IsValidSecond(this.Second, acceptUnspecified) && 
                IsValidHundredths(this.Hundredths,true);
        }

        /// <summary>
        /// Each checker accepts 255 only when acceptUnspecified is set, and otherwise requires a
        /// value within range, such as a minute below 60.
        /// </summary>
        public static bool IsValidMinute(byte minute, bool acceptUnspecified) {
            return minute == MinuteUnspecified ? acceptUnspecified : minute < 60;
            }
        public static bool IsValidHour(byte hour, bool acceptUnspecified) {
            return hour == HourUnspecified ? acceptUnspecified : hour < 24;
            }
        public static bool IsValidSecond(byte second, bool acceptUnspecified) {
            return second == SecondUnspecified ? acceptUnspecified : second < 60;
            }
        public static bool IsValidHundredths(byte hundredths, bool acceptUnspecified) {
            return hundredths == HundredthsUnspecified ? acceptUnspecified : hundredths < 100;
            }

        /// <summary>
        /// A schedule time may only leave fields unspecified from some point to the end. 12:*:*.*
        /// and 12:30:*.* are accepted, but *:30:*.* and 12:*:05.* are rejected, because an
        /// unspecified field may not be followed by a specified one.
        /// </summary>
        public bool IsValidTimeForSchedule()
        {
            if (this.IsValidTime(true))
            {
                bool isHourNotSet = this.Hour == HourUnspecified;
                bool isMinuteNotSet = this.Minute == MinuteUnspecified;
                if (isHourNotSet && !isMinuteNotSet)
                    return false;
                if (
                    isMinuteNotSet &&
                    (this.Second != SecondUnspecified))
                    return false;
                if (
                    (this.Second == SecondUnspecified) &&
                    (this.Hundredths != HundredthsUnspecified))
                    return false;
                return true;
            }
            return false;
        }

		public override int GetHashCode()
		{
			// Packs the four bytes as hour, minute, second, hundredths from the high byte to the
			// low byte, so it stays consistent with Equals, which compares the same four fields.
			return ((hour << 8 | minute) << 8 | second) << 8 | hundredths;
			}
		public override bool Equals(object obj) 
		{
			LannonexTime other = obj as LannonexTime;
			if (other == null) return false;
            return 
                this.Hour == other.Hour && 
                this.Minute == other.Minute && 
                this.Second == other.Second && 
                this.Hundredths == other.Hundredths;
			}

		public static LannonexTime FromTimeSpan(TimeSpan timeSpan) 
		{
			// TimeSpan.Hours is the hours part without whole days, so a span of 25 hours becomes
			// 01:00:00.00. Milliseconds are cut down to whole hundredths.
			return new LannonexTime((byte)timeSpan.Hours, (byte)timeSpan.Minutes, (byte)timeSpan.Seconds, (byte)(timeSpan.Milliseconds / 10));
			}

		public static LannonexTime FromFileTime(long ticks) 
		{
			return LannonexTime.FromTimeSpan(TimeSpan.FromTicks(ticks));
			}

		public static LannonexTime FromMilliseconds(int milliSeconds) 
		{
            // Milliseconds are widened to long before multiplying by 10000 ticks per millisecond,
            // so large inputs do not overflow int.
            return LannonexTime.FromTimeSpan(TimeSpan.FromTicks((long)milliSeconds * 10000));
			}

        public override LannonexType.BasicTypes BasicType {
			get { return LannonexType.BasicTypes.Primitive; }
			}
        public override string FormatDisplayString()
		{
            return ToString(null, null);
			}
        public override string ToString()
		{
            return ToString(null, null);
			}
        public string ToString(string format, IFormatProvider formatProvider)
		{
            // Only the general format "G" is supported, and it is the default for null or empty.
            // Any other format throws FormatException.
            if (string.IsNullOrEmpty(format)) format = "G";
            if (format.ToUpperInvariant() == "G")
			{
                // Each field is printed with two digits, or "*" if it is unspecified. For example,
                // 9 h 5 min with the other fields unspecified prints "09:05:*.*".
                return string.Format("{0}:{1}:{2}.{3}",
                    this.IsHourUnspecified ? "*" : string.Format("{0:d2}", this.Hour),
                    this.IsMinuteUnspecified ? "*" : string.Format("{0:d2}", this.Minute),
                    this.IsSecondUnspecified ? "*" : string.Format("{0:d2}", this.Second),
                    this.IsHundredthsUnspecified ? "*" : string.Format("{0:d2}", this.Hundredths)
                    );
				}
			else
			{
                throw new System.FormatException(getFormatExceptionText(format));
				}
			}
        public int CompareTo(LannonexTime other)
        {
            // The fields are compared from hour down to hundredths, using their raw byte values.
            // An unspecified 255 therefore sorts after every real value in the same field.
            byte thisValue, otherValue;
            thisValue = this.Hour;
            otherValue = other.Hour;
            if (thisValue != otherValue)
                return thisValue >= otherValue ? 1 : -1;
            thisValue = this.Minute;
            otherValue = other.Minute;
            if (thisValue != otherValue)
                return thisValue >= otherValue ? 1 : -1;
            thisValue = this.Second;
            otherValue = other.Second;
            if (thisValue != otherValue)
                return thisValue >= otherValue ? 1 : -1;
            thisValue = this.Hundredths;
            otherValue = other.Hundredths;
            if (thisValue != otherValue)
                return thisValue >= otherValue ? 1 : -1;

            return 0;
        }
        public LannonexTime Clone() {
            // LannonexTime holds only value-type fields, so this constructor call makes a fully
            // independent copy.
            return new LannonexTime(Hour, Minute, Second, Hundredths);
			}

        public LannonexType CloneType() {
            return Clone();
        }
	}
}
