/*
 * Holds a BACnet timestamp as a choice of three kinds: a date-and-time, a time of day, or an
 * unsigned sequence number. The kind is recorded in the base class's tag and the data in its
 * value. Each typed setter stores the value and sets the tag, and each typed getter throws unless
 * the tag matches. ToLong and the (long, type) constructor convert to and from one long: a local
 * file time, ticks since midnight, or the sequence number. ToLannonexSvcTimestamp builds the event
 * form, and returns null when the data is not concrete enough.
 */
using System;
using System.Xml.Serialization;
using Lannonex.Data.ServiceInfo;

namespace Lannonex.Data
{
    #region LannonexTimestamp
    [Serializable]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexTime))]
    [XmlInclude(typeof(LannonexDateTime))]
    public sealed class LannonexTimestamp : LannonexChoice
    {
        /// <summary>
        /// With no arguments, the timestamp is the date-and-time kind, with the time fully
        /// unspecified.
        /// </summary>
        public LannonexTimestamp()
        {
            DateTime = new LannonexDateTime();
        }

        public LannonexTimestamp(uint seqNumber)
        {
            this.SequenceNumber = seqNumber;
        }

        public LannonexTimestamp(LannonexDateTime dateTime)
        {
            this.DateTime = dateTime;
        }

        public LannonexTimestamp(LannonexTime time)
        {
            this.Time = time;
        }

        public LannonexTimestamp(DateTime dateTime)
        {
            this.DateTime = LannonexDateTime.FromDateTime(dateTime);
        }

        /// <summary>
        /// The long is read according to the given kind, matching ToLong: a local file time for
        /// DateTime, ticks since midnight for Time, or the sequence number cut to 32 bits for
        /// SeqNumber.
        /// </summary>
        public LannonexTimestamp(long time, BACnet.Types.BACnetTimestampType timeStampType)
        {
            switch (timeStampType)
            {
                case BACnet.Types.BACnetTimestampType.DateTime:
                    DateTime = LannonexDateTime.FromFileTime(time);
                    break;
                case BACnet.Types.BACnetTimestampType.Time:
                    Time = LannonexTime.FromFileTime(time);
                    break;
                case BACnet.Types.BACnetTimestampType.SeqNumber:
                    SequenceNumber = (uint)time;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The reverse of the (long, type) constructor. For example, a Time of 10:30:15.00 gives
        /// 378150000000 ticks.
        /// </summary>
        public long ToLong()
        {
            switch (Tag)
            {
                case BACnet.Types.BACnetTimestampType.DateTime:
                    return DateTime.ToFileTime();
                case BACnet.Types.BACnetTimestampType.Time:
                    return Time.ToFileTime();
                case BACnet.Types.BACnetTimestampType.SeqNumber:
                    return (long)SequenceNumber;
                default:
                    throw new InvalidOperationException();
            }
        }
        /// <summary>
        /// Returns null for a date that fails the strict check, for an unspecified hour, minute or
        /// second, or for sequence number 0. An unspecified hundredths value is replaced by 0 in a
        /// new time, so the stored value is not changed.
        /// </summary>
        public LannonexEventTimestamp ToLannonexSvcTimestamp()
        {
            switch (Tag)
            {
                case BACnet.Types.BACnetTimestampType.DateTime:
                    {
                        // The strict check (false) rejects a date with wildcards. The time fields
                        // are checked only for the unspecified value.
                        if (!DateTime.Date.IsValidDate(false))
                            return null;
                        else if(DateTime.Time.Hour == LannonexTime.HourUnspecified || DateTime.Time.Minute == LannonexTime.MinuteUnspecified || DateTime.Time.Second == LannonexTime.SecondUnspecified)
                            return null;
                        else
                        return new LannonexEventTimestamp(
                                                          new LannonexDateTime(DateTime.Date, new LannonexTime(DateTime.Time.Hour, DateTime.Time.Minute, DateTime.Time.Second, (DateTime.Time.Hundredths == LannonexTime.HundredthsUnspecified ? (byte)0 : DateTime.Time.Hundredths))).ToFileTime()
                                                                , BACnet.Types.BACnetTimestampType.DateTime);
                    }
                case BACnet.Types.BACnetTimestampType.Time:
                    {
                        if (Time.Hour == LannonexTime.HourUnspecified || Time.Minute == LannonexTime.MinuteUnspecified || Time.Second == LannonexTime.SecondUnspecified)
                            return null;
                        // For example, 10:30:15 with unspecified hundredths is sent as
                        // 10:30:15.00, which is 378150000000 ticks since midnight.
                        return new LannonexEventTimestamp(new LannonexTime(Time.Hour, Time.Minute, Time.Second, (Time.Hundredths == LannonexTime.HundredthsUnspecified ? (byte)0 : Time.Hundredths)).ToFileTime(), BACnet.Types.BACnetTimestampType.Time);
                    }
                case BACnet.Types.BACnetTimestampType.SeqNumber:
                    {
                        // Sequence number 0 is treated as having no timestamp.
                        if (this.SequenceNumber != 0)
                            return new LannonexEventTimestamp((long)this.SequenceNumber
                                                        , BACnet.Types.BACnetTimestampType.SeqNumber);
                        else
                            return null;
                    }
                default:
                    throw new InvalidOperationException();
            }
        }

        public override bool Equals(object obj)
        {
            LannonexTimestamp o = obj as LannonexTimestamp;
            if (o == null)
                return false;
            // Timestamps of different kinds are never equal, even when they describe the same
            // moment.
            if (o.Tag != Tag)
                return false;
            switch (Tag)
            {
                case BACnet.Types.BACnetTimestampType.DateTime:
                    return DateTime.Equals(o.DateTime);
                case BACnet.Types.BACnetTimestampType.SeqNumber:
                    return SequenceNumber == o.SequenceNumber;
                case BACnet.Types.BACnetTimestampType.Time:
                    return Time.Equals(o.Time);
                default:
                    throw new InvalidOperationException();
            }
        }

        protected override string getDisplayStringForTag()
        {
            return LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetTimestampType), (int)Tag);
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.TimeStamp; }
			}

        [XmlIgnore]
        public LannonexDateTime DateTime {
            get
            {
                // Reading the wrong kind throws InvalidCastException, so callers should check Tag
                // first.
                if (Tag == BACnet.Types.BACnetTimestampType.DateTime)
                    return value as LannonexDateTime;
                else
                    throw new InvalidCastException();
            }
			set {
                // Setting the value and the tag together is what switches the timestamp's kind.
                // Setting a different kind replaces the earlier value.
                this.value = value;
                this.tag = (byte)BACnet.Types.BACnetTimestampType.DateTime;
                }
			}

        [XmlIgnore]
        public LannonexTime Time {
            get
            {
                if (Tag == BACnet.Types.BACnetTimestampType.Time)
                    return value as LannonexTime;
                else
                    throw new InvalidCastException();
            }
			set {
                this.value = value;
                this.tag = (byte)BACnet.Types.BACnetTimestampType.Time;
                }
			}

        /// <summary>
        /// The base class stores the tag as a byte. This property casts it to the timestamp kind
        /// that every switch in this class dispatches on.
        /// </summary>
        public BACnet.Types.BACnetTimestampType Tag {
            get { return (BACnet.Types.BACnetTimestampType)tag; }
			}

        [XmlIgnore]
        public uint SequenceNumber {
            get
            {
                if (Tag == BACnet.Types.BACnetTimestampType.SeqNumber)
                    return ((LannonexUnsigned)value).Value;
                else
                    throw new InvalidCastException();
            }
			set {
                // The sequence number is boxed as an LannonexUnsigned, which is the type the getter
                // casts back to.
                this.value = new LannonexUnsigned(value);
                this.tag = (byte)BACnet.Types.BACnetTimestampType.SeqNumber;
                }
			}
    }
    #endregion
}
