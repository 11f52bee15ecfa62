/*
 * Holds month, week of month and day of week as plain enum properties, with every field defaulting
 * to Unspecified. Equality and the hash both use all three fields, so equal entries hash alike.
 * Clone copies the three enum values into a new instance. The display text looks up each field's
 * name through LannonexEnumerated by its enum type.
 */
using System;
using System.Xml.Serialization;
using BACnet.Types;

namespace Lannonex.Data.Schedule {
    /// <summary>
    /// A BACnetWeekNDay calendar entry: month, week of the month and day of the week, each of
    /// which may be left unspecified (matching any).
    /// </summary>
    [Serializable]
    public sealed class LannonexWeekNDay : LannonexType, ILannonexCloneable, ILannonexCloneable<LannonexWeekNDay> {
        /// <summary>
        /// Every field defaults to Unspecified, so a new entry matches any date until it is
        /// narrowed.
        /// </summary>
        public LannonexWeekNDay() {
            Month = BACnetMonth.Unspecified;
            Week = LannonexWeekOfMonth.Unspecified;
            Day = BACnetDayOfWeek.Unspecified;
        }

        public LannonexWeekNDay(BACnetMonth month, LannonexWeekOfMonth week, BACnetDayOfWeek day) {
            Month = month;
            Week = week;
            Day = day;
        }

        [XmlAttribute("month")]
        public BACnetMonth Month { get; set; }

        [XmlAttribute("week")]
        public LannonexWeekOfMonth Week { get; set; }

        [XmlAttribute("day")]
        public BACnetDayOfWeek Day { get; set; }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.WeekNDay; }
        }

        public LannonexWeekNDay Clone() {
            return new LannonexWeekNDay(Month, Week, Day);
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexWeekNDay;
            // All three fields must match, and a null or different type gives false.
            return other != null && other.Month == Month && other.Week == Week && other.Day == Day;
        }

        public override int GetHashCode() {
            // Each field is shifted into its own byte range. For example, month 1, week Days8To14
            // (2) and day 3 give 65536 ^ 512 ^ 3 = 66051. Week Unspecified (255) fills bits 8 to
            // 15 without touching the month bits.
            return ((int)Month << 16) ^ ((int)Week << 8) ^ (int)Day;
        }

        /// <summary>
        /// The texts of month, week and day, for example "(January, Days 1 to 7, Monday)".
        /// </summary>
        public override string FormatDisplayString() {
            return "(" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetMonth), (int)Month) + ", "
                + LannonexEnumerated.GetDisplayStringForType(typeof(LannonexWeekOfMonth), (int)Week) + ", "
                + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetDayOfWeek), (int)Day) + ")";
        }

        public override string ToString() {
            return FormatDisplayString();
        }
    }
}
