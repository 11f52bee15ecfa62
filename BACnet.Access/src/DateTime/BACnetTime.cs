namespace BACnet.Access.DateTime
{
    using System;
    using System.Runtime.InteropServices;
    using Lannonex.Data;
    using Types;

    /// <summary>
    /// Manages instances of the BACnetTime structure.
    /// </summary>
    public class BACnetTime : BACnetData, IEquatable<BACnetTime>
    {
        /// <summary>
        /// Hour element is "unspecified".
        /// </summary>
        public const byte HourUnspecified = 0xFF;

        /// <summary>
        /// Minute element is "unspecified".
        /// </summary>
        public const byte MinuteUnspecified = 0xFF;

        /// <summary>
        /// Second element is "unspecified".
        /// </summary>
        public const byte SecondUnspecified = 0xFF;

        /// <summary>
        /// Hundredths element is "unspecified".
        /// </summary>
        public const byte HundredthsUnspecified = 0xFF;

        /// <summary>
        /// Size of the Time structure.
        /// </summary>
        public const int StructSize = 4;

        /// <summary>
        /// Initializes the time structure to the supplied values.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <param name="nHour">Hour</param>
        /// <param name="nMinute">Minute</param>
        /// <param name="nSecond">Second</param>
        /// <param name="nHundredths">Hundredths</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetInitTime(IntPtr pTime, Byte nHour, Byte nMinute, Byte nSecond, Byte nHundredths);

        /// <summary>
        /// Sets the the hour element.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <param name="nHour">Hour (0 - 23)</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetSetTimeHour(IntPtr pTime, byte nHour);

        /// <summary>
        /// Gets the the hour element.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <returns>Hour (0 - 23)</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetGetTimeHour(IntPtr pTime);

        /// <summary>
        /// Sets the the minute element.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <param name="nMinute">Minute (0 - 59)</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetSetTimeMinute(IntPtr pTime, byte nMinute);

        /// <summary>
        /// Gets the the minute element.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <returns>Minute (0 - 59)</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetGetTimeMinute(IntPtr pTime);

        /// <summary>
        /// Sets the the second element.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <param name="nSecond">Second (0 - 59)</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetSetTimeSecond(IntPtr pTime, byte nSecond);

        /// <summary>
        /// Gets the the second element.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <returns>Seconnd (0 - 59)</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetGetTimeSecond(IntPtr pTime);

        /// <summary>
        /// Sets the the hundredths element.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <param name="nHundredths">Hundredths (0 - 99)</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetSetTimeHundredths(IntPtr pTime, byte nHundredths);

        /// <summary>
        /// Gets the the hundredths element.
        /// </summary>
        /// <param name="pTime">Time</param>
        /// <returns>Hundredths (0 - 99)</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetGetTimeHundredths(IntPtr pTime);

        /// <summary>
        /// Copies another BACnetTime structure into the current.
        /// </summary>
        /// <param name="pDestTime">Destination</param>
        /// <param name="pSrcTime">Source</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetCopyTime(IntPtr pDestTime, IntPtr pSrcTime);

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTime class.
        /// </summary>
        public BACnetTime() : base(StructSize, Flags.Nothing) { }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTime class.
        /// </summary>
        /// <param name="timePtr">Pointer to an existing BACnetTime structure</param>
        public BACnetTime(IntPtr timePtr) : base(timePtr, Flags.Nothing) { }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTime class.
        /// </summary>
        /// <param name="time">Lannonex time</param>
        public BACnetTime(LannonexTime time) : base(StructSize, Flags.Nothing)
        {
            // The structure is allocated by the base class and then filled at once; the native
            // init reports failure by returning zero.
            this.Init(time);
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTime class.
        /// </summary>
        /// <param name="timePtr">Pointer to an existing BACnetTime structure</param>
        /// <param name="time">Lannonex time</param>
        public BACnetTime(IntPtr timePtr, LannonexTime time) : base(timePtr, Flags.Nothing)
        {
            // The existing structure at timePtr is overwritten with the supplied time.
            this.Init(time);
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTime class.
        /// </summary>
        /// <param name="nHour">Hour (0 - 23)</param>
        /// <param name="nMinute">Minute (0 - 59)</param>
        /// <param name="nSecond">Second (0 - 59)</param>
        /// <param name="nHundredths">Hundredths)</param>
        public BACnetTime(byte nHour, byte nMinute, byte nSecond, byte nHundredths)
            : base(StructSize, Flags.Nothing)
        {
            this.Init(nHour, nMinute, nSecond, nHundredths);
        }

        /// <summary>
        /// Converts a tick count into a BACnet time structure.
        /// </summary>
        /// <param name="ticks">Tick count</param>
        public static BACnetTime FromTicks(long ticks)
        {
            TimeSpan timeSpan = TimeSpan.FromTicks(ticks);
            // Only the time-of-day components are kept; whole days in the span are dropped, e.g.
            // 26 hours gives hour 2. Milliseconds are truncated to hundredths, and negative spans
            // give negative components that wrap when cast to byte.
            return new BACnetTime((byte)timeSpan.Hours, (byte)timeSpan.Minutes, (byte)timeSpan.Seconds, (byte)(timeSpan.Milliseconds / 10));
        }

        /// <summary>
        /// Converts a BACnetTime structure to a LannonexTime.
        /// </summary>
        /// <returns>LannonexTime</returns>
        public Lannonex.Data.LannonexTime ToLannonexTime()
        {
            return new Lannonex.Data.LannonexTime(this.Hour, this.Minute, this.Second, this.Hundredths);
        }

        /// <summary>
        /// Converts a pointer to a BACnetTime structure to a LannonexTime.
        /// </summary>
        /// <param name="timePtr">Pointer to BACnetTime structure</param>
        /// <returns>LannonexTime</returns>
        public static Lannonex.Data.LannonexTime ToLannonexTime(IntPtr timePtr)
        {
            // The wrapper only borrows timePtr and is disposed after the values are read.
            using (BACnetTime time = new BACnetTime(timePtr))
            {
                return time.ToLannonexTime();
            }
        }

        /// <summary>
        /// Initializes from an existing LannonexTime structure.
        /// </summary>
        /// <param name="timeSrc">LannonexTime</param>
        public void Init(Lannonex.Data.LannonexTime timeSrc)
        {
            this.Init(timeSrc.Hour, timeSrc.Minute, timeSrc.Second, timeSrc.Hundredths);
        }

        /// <summary>
        /// Initializes the time to the supplied values.
        /// </summary>
        /// <param name="nHour">Hour</param>
        /// <param name="nMinute">Minute</param>
        /// <param name="nSecond">Second</param>
        /// <param name="nHundredths">Hundredths</param>
        public void Init(byte nHour, byte nMinute, byte nSecond, byte nHundredths)
        {
            if (BACnetInitTime(this.DataPtr, nHour, nMinute, nSecond, nHundredths) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies an existing BACnetTime structure into the current.
        /// </summary>
        /// <param name="pSrcTime">Source</param>
        public void CopyFrom(IntPtr pSrcTime)
        {
            // Unlike BACnetDateTime's copy methods, a failure here throws.
            if (BACnetCopyTime(this.DataPtr, pSrcTime) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies an existing BACnetTime structure into the current.
        /// </summary>
        /// <param name="srcTime">Source</param>
        public void CopyFrom(BACnetTime srcTime)
        {
            this.CopyFrom(srcTime.DataPtr);
        }

        /// <summary>
        /// Gets the data type of this instance.
        /// </summary>
        public override BACnetDataType DataType
        {
            get { return BACnetDataType.Time; }
        }

        /// <summary>
        /// Gets the data size of this instance.
        /// </summary>
        public override int DataSize
        {
            get { return StructSize; }
        }

        /// <summary>
        /// Gets and sets the hour value.
        /// </summary>
        public byte Hour
        {
            get { return BACnetGetTimeHour(this.DataPtr); }
            // The setter ignores the native result, so a rejected value leaves the field unchanged
            // without any error.
            set { BACnetSetTimeHour(this.DataPtr, value); }
        }

        /// <summary>
        /// Gets and sets the minute value.
        /// </summary>
        public byte Minute
        {
            get { return BACnetGetTimeMinute(this.DataPtr); }
            set { BACnetSetTimeMinute(this.DataPtr, value); }
        }

        /// <summary>
        /// Gets and sets the second value.
        /// </summary>
        public byte Second
		{
			get { return BACnetGetTimeSecond(this.DataPtr); }
			// As with Hour, the native result is ignored.
			set { BACnetSetTimeSecond(this.DataPtr, value); }
		}

		/// <summary>
		/// Gets and sets the hundredths value.
		/// </summary>
		public byte Hundredths
		{
			get { return BACnetGetTimeHundredths(this.DataPtr); }
			// As with Hour, the native result is ignored.
			set { BACnetSetTimeHundredths(this.DataPtr, value); }
		}

        /// <summary>
        /// Converts a BACnet time structure to a tick count.
        /// </summary>
        public long ToFileTime()
        {
            // The value is counted from midnight in 100 ns ticks, e.g. 01:00:00.50 gives
            // (3600*1000 + 500) ms = 36005000000 ticks. An "unspecified" 0xFF field is used in the
            // sum as 255.
            return TimeSpan.FromMilliseconds(
                (((this.Hour * 60 + this.Minute) * 60 + this.Second) * 1000) + (this.Hundredths * 10)).Ticks;
        }

        /// <summary>
        /// Returns true is any one of the elements contains the "unspecified" value.
        /// </summary>
        public bool HasUnspecified
        {
            // Any one field holding 0xFF counts, even if the others are valid.
            get { return this.Hour == HourUnspecified || this.Minute == MinuteUnspecified || this.Second == SecondUnspecified || this.Hundredths == HundredthsUnspecified; }
        }

        /// <summary>
        /// Determines whether another instance of this class is the same as this.
        /// </summary>
        /// <param name="other">Another BACnetTime instance</param>
        /// <returns>True if they are the same</returns>
        public bool Equals(BACnetTime other)
        {
            // A null argument throws instead of returning false, unlike the usual IEquatable
            // contract.
            if (other == null)
            {
                throw new ArgumentNullException();
            }

            return this.Hour == other.Hour && this.Minute == other.Minute && this.Second == other.Second && this.Hundredths == other.Hundredths;
        }
    }
}
