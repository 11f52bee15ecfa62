namespace BACnet.Access.DateTime
{
    using System;
    using System.Runtime.InteropServices;
    using Lannonex.Data;
    using Types;

    /// <summary>
    /// Manages instances of the BACnetDateTime structure.
    /// </summary>
    public sealed class BACnetDateTime : BACnetData, IEquatable<BACnetDateTime>
    {
        /// <summary>
        /// Size of the DateTime structure.
        /// </summary>
        public const int StructSize = 15;

        /// <summary>
        /// Date portion.
        /// </summary>
        private BACnetDate date;

        /// <summary>
        /// Time portion.
        /// </summary>
        private BACnetTime time;

        /// <summary>
        /// Initializes the structure to the "unspecified" dates and times.
        /// </summary>
        /// <param name="dateTimePtr">datetime</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetInitDateTime(IntPtr dateTimePtr);

        /// <summary>
        /// Sets the date portion.
        /// </summary>
        /// <param name="dateTimePtr">Datetime</param>
        /// <param name="nYear">Year</param>
        /// <param name="nMonth">Month</param>
        /// <param name="nDayOfMonth">Day of month (1-31)</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetDateTimeDate(IntPtr dateTimePtr, ushort nYear, BACnetMonth nMonth, byte nDayOfMonth);

        /// <summary>
        /// Sets the time portion.
        /// </summary>
        /// <param name="dateTimePtr">Datetime</param>
        /// <param name="nHour">Hour</param>
        /// <param name="nMinute">Minute</param>
        /// <param name="nSecond">Second</param>
        /// <param name="nHundredths">Hundredths</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetDateTimeTime(IntPtr dateTimePtr, byte nHour, byte nMinute, byte nSecond, byte nHundredths);

        /// <summary>
        /// Gets a pointer to the date portion within the structure.
        /// </summary>
        /// <param name="dateTimePtr">Datetime</param>
        /// <returns>Pointer</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDateTimeDatePtr(IntPtr dateTimePtr);

        /// <summary>
        /// Gets a pointer to the time portion within the structure.
        /// </summary>
        /// <param name="dateTimePtr">Datetime</param>
        /// <returns>Pointer</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetDateTimeTimePtr(IntPtr dateTimePtr);

        /// <summary>
        /// Copies the date portion.
        /// </summary>
        /// <param name="dateTimePtr">Destination</param>
        /// <param name="pSrcDate">Source</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDateTimeDate(IntPtr dateTimePtr, IntPtr pSrcDate);

        /// <summary>
        /// Copies the time portion.
        /// </summary>
        /// <param name="dateTimePtr">Destination</param>
        /// <param name="pSrcTime">Source</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDateTimeTime(IntPtr dateTimePtr, IntPtr pSrcTime);

        /// <summary>
        /// Copies both the date and time portion.
        /// </summary>
        /// <param name="dateTimePtr">Destination</param>
        /// <param name="pSrcDateTime">Source</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyDateTime(IntPtr dateTimePtr, IntPtr pSrcDateTime);

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetDateTime class.
        /// </summary>
        public BACnetDateTime()
            : base(StructSize, Flags.Nothing)
        {
            // The native call is the only thing that sets the fields here, so without it the
            // struct starts in whatever state the base class leaves it.
            this.Init();
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetDateTime class.
        /// </summary>
        /// <param name="dateTimePtr">Existing BACnetDateTime structure</param>
        public BACnetDateTime(IntPtr dateTimePtr)
            : base(dateTimePtr, Flags.Nothing)
        {
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetDateTime class.
        /// </summary>
        /// <param name="dateTimePtr">Existing BACnetDateTime structure</param>
        /// <param name="date">Date portion</param>
        /// <param name="time">Time portion</param>
        public BACnetDateTime(IntPtr dateTimePtr, BACnetDate date, BACnetTime time)
            : base(dateTimePtr, Flags.Nothing)
        {
            // Init runs first so any portion whose copy fails still holds the "unspecified" values
            // instead of earlier contents.
            this.Init();
            // The boolean results of both copies are ignored, so a failed copy is not reported to
            // the caller.
            this.CopyDate(date);
            this.CopyTime(time);
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetDateTime class.
        /// </summary>
        /// <param name="date">Date portion</param>
        /// <param name="time">Time portion</param>
        public BACnetDateTime(BACnetDate date, BACnetTime time)
            : base(StructSize, Flags.Nothing)
        {
            this.Init();
            this.CopyDate(date);
            this.CopyTime(time);
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetDateTime class.
        /// </summary>
        /// <param name="dateTimeSrc">Lannonex.Data.LannonexDateTime</param>
        public BACnetDateTime(LannonexDateTime dateTimeSrc)
            : base(StructSize, Flags.Nothing)
        {
            // Unlike the other constructors, Init is not called here; every field depends on the
            // two copies below.
            using (BACnetTime time = new BACnetTime(dateTimeSrc.Time))
            {
                // The temporary time is disposed when the block ends, so the value must be copied
                // into this structure and not referenced.
                this.CopyTime(time);
            }

            using (BACnetDate date = new BACnetDate(dateTimeSrc.Date))
            {
                // Date is copied after time; the order does not matter since each call writes only
                // its own portion.
                this.CopyDate(date);
            }
        }

        /// <summary>
        /// Gets a BACnetDateTime structure in LannonexDateTime format.
        /// </summary>
        /// <param name="dateTimePtr">BACnetDateTime pointer</param>
        /// <returns>Lannonex.Data.LannonexDateTime</returns>
        public static LannonexDateTime ToLannonexDateTime(IntPtr dateTimePtr)
        {
            // The wrapper is built over a caller-owned pointer and is disposed before returning,
            // so the result must not depend on it afterwards.
            using (BACnetDateTime dateTime = new BACnetDateTime(dateTimePtr))
            {
                return dateTime.ToLannonexDateTime();
            }
        }

        /// <summary>
        /// Gets the BACnetDateTime structure in LannonexDateTime format.
        /// </summary>
        /// <returns>Lannonex.Data.LannonexDateTime</returns>
        public LannonexDateTime ToLannonexDateTime()
        {
            // Date and Time are read through the cached portion wrappers, which are re-pointed at
            // the current native location on each access.
            return new LannonexDateTime(this.Date.ToLannonexDate(), this.Time.ToLannonexTime());
        }

        /// <summary>
        /// Initializes the date and time portions of the structure.
        /// </summary>
        public void Init()
        {
            // A zero result means the native library rejected the call; it is turned into an
            // exception, not a return value.
            if (BACnetInitDateTime(this.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sets the date portion.
        /// </summary>
        /// <param name="nYear">Year</param>
        /// <param name="nMonth">Month</param>
        /// <param name="nDayOfMonth">Day of the month</param>
        public void SetDate(ushort nYear, BACnetMonth nMonth, byte nDayOfMonth)
        {
            // The values are passed through unchecked; range checking, such as day 1 to 31, is
            // left to the native library, which reports failure by returning zero.
            if (BACnetSetDateTimeDate(this.DataPtr, nYear, nMonth, nDayOfMonth) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sets the time portion.
        /// </summary>
        /// <param name="nHour">Hour</param>
        /// <param name="nMinute">Minute</param>
        /// <param name="nSecond">Second</param>
        /// <param name="nHundredths">Hundredths</param>
        public void SetTime(byte nHour, byte nMinute, byte nSecond, byte nHundredths)
        {
            if (BACnetSetDateTimeTime(this.DataPtr, nHour, nMinute, nSecond, nHundredths) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the date element from an existing structure.
        /// </summary>
        /// <param name="pSrcDate">Pointer to another BACnetDate instance</param>
        public bool CopyDate(IntPtr pSrcDate)
        {
            // Unlike SetDate and SetTime, the copy methods report failure by returning false
            // instead of throwing.
            return BACnetCopyDateTimeDate(this.DataPtr, pSrcDate) != 0;
        }

        /// <summary>
        /// Copies the date element from an existing structure.
        /// </summary>
        /// <param name="srcDate">Another BACnetDate instance</param>
        public bool CopyDate(BACnetDate srcDate)
        {
            return this.CopyDate(srcDate.DataPtr);
        }

        /// <summary>
        /// Copies the time element from an existing structure.
        /// </summary>
        /// <param name="pSrcTime">Pointer to another BACnetTime instance</param>
        private bool CopyTime(IntPtr pSrcTime)
        {
            return BACnetCopyDateTimeTime(this.DataPtr, pSrcTime) != 0;
        }

        /// <summary>
        /// Copies the time element from an existing structure.
        /// </summary>
        /// <param name="srcTime">Another BACnetTime instance</param>
        public bool CopyTime(BACnetTime srcTime)
        {
            return this.CopyTime(srcTime.DataPtr);
        }

        /// <summary>
        /// Copies both date and time elements from an existing structure to the current instance. 
        /// </summary>
        /// <param name="pSrcDateTime">Pointer to another BACnetDateTime instance</param>
        private bool Copy(IntPtr pSrcDateTime)
        {
            return BACnetCopyDateTime(this.DataPtr, pSrcDateTime) != 0;
        }

        /// <summary>
        /// Copies both date and time elements from an existing structure to the current instance. 
        /// </summary>
        /// <param name="srcDateTime">Another BACnetDateTime instance</param>
        public bool Copy(BACnetDateTime srcDateTime)
        {
            // Copies date and time in one native call rather than two, so both portions come from
            // the same source structure.
            return this.Copy(srcDateTime.DataPtr);
        }

        /// <summary>
        /// Converts a BACnetDateTime structure to a DateTime one.
        /// </summary>
        /// <param name="dateTimeKind">DateTimeKind</param>
        public DateTime ToDateTime(DateTimeKind dateTimeKind)
        {
            // Hundredths are scaled to milliseconds, e.g. 45 hundredths gives 450 ms. An
            // "unspecified" field (0xFF) would be out of range for DateTime and make this
            // constructor throw ArgumentOutOfRangeException.
            return new DateTime(
                this.Date.Year,
                (int)this.Date.Month,
                this.Date.DayOfMonth,
                this.Time.Hour,
                this.Time.Minute,
                this.Time.Second,
                this.Time.Hundredths * 10,
                dateTimeKind);
        }

        /// <summary>
        /// Converts a BACnetDateTime structure to a file time.
        /// </summary>
        public long ToFileTime()
        {
            // The same field values are read as local time here and as UTC in ToFileTimeUtc, so
            // the two results differ by the local UTC offset.
            return this.ToDateTime(DateTimeKind.Local).ToFileTime();
        }

        /// <summary>
        /// Converts a BACnetDateTime structure to a file time.
        /// </summary>
        public long ToFileTimeUtc()
        {
            return this.ToDateTime(DateTimeKind.Utc).ToFileTimeUtc();
        }

        /// <summary>
        /// Converts a DateTime to a BACnetDateTime structure.
        /// </summary>
        /// <param name="dateTime">DateTime</param>
        /// <returns>BACnetDateTime</returns>
        public static BACnetDateTime FromDateTime(DateTime dateTime)
        {
            // The parameterless constructor initializes every field to "unspecified" before the
            // setters below overwrite them.
            BACnetDateTime bacstruct = new BACnetDateTime();

            bacstruct.SetDate((ushort)dateTime.Year, (BACnetMonth)dateTime.Month, (byte)dateTime.Day);
            // Milliseconds are truncated to hundredths, e.g. 999 ms gives 99, so up to 9 ms is
            // lost on a round trip.
            bacstruct.SetTime((byte)dateTime.Hour, (byte)dateTime.Minute, (byte)dateTime.Second, (byte)(dateTime.Millisecond / 10));
            // Day of week is written after SetDate because SetDate takes no weekday; this line
            // overrides whatever the date portion held.
            bacstruct.Date.DayOfWeek = LannonexDate.FromSystemDayOfWeek(dateTime.DayOfWeek);

            return bacstruct;
        }

		/// <summary>
		/// Converts a file time to a BACnetDateTime structure.
		/// </summary>
		/// <param name="fileTime">File time</param>
		public static BACnetDateTime FromFileTime(long fileTime)
		{
			// FromFileTime yields local time, so the structure holds local wall-clock fields with
			// no zone information.
			return FromDateTime(DateTime.FromFileTime(fileTime));
		}

        /// <summary>
        /// Converts a file time to a BACnetDateTime structure.
        /// </summary>
        /// <param name="fileTime">File time</param>
        public static BACnetDateTime FromFileTimeUtc(long fileTime)
		{
			// The file time is read as UTC, and the structure holds the UTC fields.
			return FromDateTime(DateTime.FromFileTimeUtc(fileTime));
		}

        /// <summary>
        /// Gets the data type of this instance.
        /// </summary>
        public override BACnetDataType DataType
        {
            get { return BACnetDataType.DateTime; }
        }

        /// <summary>
        /// Gets the data size of this instance.
        /// </summary>
        public override int DataSize
        {
            get { return StructSize; }
        }

        /// <summary>
        /// Gets the pointer to the date portion.
        /// </summary>
        private IntPtr DatePtr
        {
            get { return BACnetGetDateTimeDatePtr(this.DataPtr); }
        }

        /// <summary>
        /// Gets the date portion.
        /// </summary>
        public BACnetDate Date
        {
            get
            {
                if (this.date == null)
                {
                    // The wrapper is created once and reused; a DataPtr owned elsewhere is passed
                    // in, so this wrapper does not allocate the date storage.
                    this.date = new BACnetDate(this.DatePtr);
                }
                else
                {
                    // The pointer is refreshed on every access so the cached wrapper follows this
                    // structure if its DataPtr changes.
                    this.date.DataPtr = this.DatePtr;
                }

                return this.date;
            }
        }

        /// <summary>
        /// Gets the pointer to the time portion.
        /// </summary>
        private IntPtr TimePtr
        {
            get { return BACnetGetDateTimeTimePtr(this.DataPtr); }
        }

        /// <summary>
        /// Gets the time portion.
        /// </summary>
        public BACnetTime Time
        {
            get
            {
                if (this.time == null)
                {
                    this.time = new BACnetTime(this.TimePtr);
                }
                else
                {
                    // The cached wrapper is re-pointed at the current time portion; see the
                    // matching step in Date.
                    this.time.DataPtr = this.TimePtr;
                }

                return this.time;
            }
        }

        /// <summary>
        /// Returns true is either the date or time elements is unspecified.
        /// </summary>
        public bool HasUnspecified
        {
            // True if any single field in either portion holds its "unspecified" marker.
            get { return this.Date.HasUnspecified || this.Time.HasUnspecified; }
        }

        /// <summary>
        /// Determines whether another instance of this class is the same as this.
        /// </summary>
        /// <param name="other">Another BACnetDateTime instance</param>
        /// <returns>True if they are the same</returns>
        public bool Equals(BACnetDateTime other)
        {
            // A null argument throws instead of returning false, unlike the usual IEquatable
            // contract.
            if (other == null)
            {
                throw new ArgumentNullException();
            }

            // Equality is field by field through the portion wrappers, so two "unspecified" values
            // compare as equal.
            return this.Date.Equals(other.Date) && this.Time.Equals(other.Time);
        }
    }
}
