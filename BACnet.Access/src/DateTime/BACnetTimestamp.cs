namespace BACnet.Access.DateTime
{
    using System;
    using System.Runtime.InteropServices;
    using Lannonex.Data;
    using Lannonex.Data.ServiceInfo;
    using Types;

    /// <summary>
    /// Manages instances of the BACnetTimestamp structure.
    /// </summary>
    public sealed class BACnetTimestamp : BACnetData
    {
        /// <summary>
        /// Size of the Timestamp structure.
        /// </summary>
        public const int StructSize = 19;

        /// <summary>
        /// Time portion.
        /// </summary>
        private BACnetTime time;

        /// <summary>
        /// DateTime portion.
        /// </summary>
        private BACnetDateTime dateTime;

        /// <summary>
        /// Initializes a timestamp structure from a BACnet time structure.
        /// </summary>
        /// <param name="pTimeStamp">Timestamp</param>
        /// <param name="pTime">Time</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitTimeStampTime(IntPtr pTimeStamp, IntPtr pTime);

        /// <summary>
        /// Initializes a timestamp structure from a BACnet sequence number.
        /// </summary>
        /// <param name="pTimeStamp">Timestamp</param>
        /// <param name="seqNumber">Sequence number</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitTimeStampSeqNumber(IntPtr pTimeStamp, UInt32 seqNumber);

        /// <summary>
        /// Initializes a timestamp structure from a BACnet datetime structure.
        /// </summary>
        /// <param name="pTimeStamp">Timestamp</param>
        /// <param name="pDateTime">DateTime</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitTimeStampDateTime(IntPtr pTimeStamp, IntPtr pDateTime);

        /// <summary>
        /// Copies an existing timestamp structure into a destination timestamp structure.
        /// </summary>
        /// <param name="pDestTimeStamp">Destination</param> 
        /// <param name="pSrcTimeStamp">Source</param>
        /// <returns>Non-zero for success</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCopyTimeStamp(IntPtr pDestTimeStamp, IntPtr pSrcTimeStamp);

        /// <summary>
        /// Gets the tag of the timestamp.
        /// </summary>
        /// <param name="pTimeStamp">Timestamp</param>
        /// <returns>Timestamp type</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetTimestampType BACnetGetTimeStampTag(IntPtr pTimeStamp);

        /// <summary>
        /// Gets the pointer to the time on the timestamp structure if available.
        /// </summary>
        /// <param name="pTimeStamp">Timestamp</param>
        /// <returns>Pointer to BACnetTime</returns>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetTimeStampTimePtr(IntPtr pTimeStamp);

        /// <summary>
        /// Gets the pointer to the datetime if available.
        /// </summary>
        /// <param name="pTimeStamp">Timestamp</param>
        /// <returns>Pointer to BACnetDateTime</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetTimeStampDateTimePtr(IntPtr pTimeStamp);

        /// <summary>
        /// Gets the sequence number if available.
        /// </summary>
        /// <param name="pTimeStamp">Timestamp</param>
        /// <returns>Sequence number</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 BACnetGetTimeStampSeqNumber(IntPtr pTimeStamp);

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTimestamp class.
        /// </summary>
        public BACnetTimestamp()
            : base(StructSize, Flags.Nothing)
        {
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTimestamp class.
        /// </summary>
        /// <param name="timeStampPtr">Existing BACnetTimestamp structure</param>
        public BACnetTimestamp(IntPtr timeStampPtr)
            : base(timeStampPtr, Flags.Nothing)
        {
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTimestamp class.
        /// </summary>
        /// <param name="timeStamp">BACnetTimestamp</param>
        public BACnetTimestamp(BACnetTimestamp timeStamp)
            : base(StructSize, Flags.Nothing)
        {
            // The source is copied into newly allocated storage, so the two instances do not share
            // memory.
            this.CopyFrom(timeStamp);
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTimestamp class.
        /// </summary>
        /// <param name="timeStamp">Lannonex timestamp</param>
        public BACnetTimestamp(LannonexTimestamp timeStamp)
            : base(StructSize, Flags.Nothing)
        {
            // The Lannonex tag picks which single member of the union is written; each case uses a
            // temporary native wrapper that is disposed after its contents are copied in.
            switch (timeStamp.Tag)
            {
                case BACnetTimestampType.DateTime:
                    using (BACnetDateTime dateTime = new BACnetDateTime(timeStamp.DateTime))
                    {
                        this.InitDateTime(dateTime);
                    }
                    break;

                case BACnetTimestampType.SequenceNumber:
                    this.InitSeqNumber(timeStamp.SequenceNumber);
                    break;

                case BACnetTimestampType.Time:
                    using (BACnetTime time = new BACnetTime(timeStamp.Time))
                    {
                        this.InitTime(time);
                    }
                    break;

                default:
                    // Tags outside the three known kinds are rejected because the union would
                    // otherwise stay uninitialized.
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTimestamp class.
        /// </summary>
        /// <param name="dateTime">BACnetDateTime</param>
        public BACnetTimestamp(BACnetDateTime dateTime)
            : base(StructSize, Flags.Nothing)
        {
            this.InitDateTime(dateTime);
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTimestamp class.
        /// </summary>
        /// <param name="time">BACnetTime</param>
        public BACnetTimestamp(BACnetTime time)
            : base(StructSize, Flags.Nothing)
        {
            this.InitTime(time);
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTimestamp class.
        /// </summary>
        /// <param name="seqNumber">Sequence number</param>
        public BACnetTimestamp(UInt32 seqNumber)
            : base(StructSize, Flags.Nothing)
        {
            this.InitSeqNumber(seqNumber);
        }

        /// <summary>
        /// Initializes an instance of the BACnet.Access.DateTime.BACnetTimestamp class.
        /// </summary>
        /// <param name="timeStampPtr">Existing BACnetTimestamp structure</param>
        /// <param name="timeStamp">Lannonex timestamp</param>
        public BACnetTimestamp(IntPtr timeStampPtr, LannonexTimestamp timeStamp)
            : base(timeStampPtr, Flags.Nothing)
        {
            // Same as the allocating constructor, except that the union is written into the
            // caller's existing structure.
            switch (timeStamp.Tag)
            {
                case BACnetTimestampType.DateTime:
                    using (BACnetDateTime dateTime = new BACnetDateTime(timeStamp.DateTime))
                    {
                        this.InitDateTime(dateTime);
                    }
                    break;

                case BACnetTimestampType.SequenceNumber:
                    this.InitSeqNumber(timeStamp.SequenceNumber);
                    break;

                case BACnetTimestampType.Time:
                    using (BACnetTime time = new BACnetTime(timeStamp.Time))
                    {
                        this.InitTime(time);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Converts a number of ticks into a timestamp structure.
        /// </summary>
        public static BACnetTimestamp FromTicks(long value, BACnetTimestampType type)
        {
            switch (type)
            {
                case BACnetTimestampType.DateTime:
                    {
                        // For DateTime the value is read as a local file time, not as raw DateTime
                        // ticks; for Time it is a tick span since midnight. So one number means
                        // different things depending on the type.
                        using (BACnetDateTime dateTime = BACnetDateTime.FromFileTime(value))
                        {
                            // The timestamp copies the datetime, so disposing the temporary after
                            // return is harmless.
                            return new BACnetTimestamp(dateTime);
                        }
                    }
                case BACnetTimestampType.Time:
                    {
                        using (BACnetTime time = BACnetTime.FromTicks(value))
                        {
                            return new BACnetTimestamp(time);
                        }
                    }
                case BACnetTimestampType.SequenceNumber:
                    // The cast keeps only the low 32 bits, so values above UInt32.MaxValue, or
                    // negative values, wrap around.
                    return new BACnetTimestamp((UInt32)value);
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Converts a BACnetTimestamp data pointer to a LannonexTimestamp type.
        /// </summary>
        /// <param name="timestampPtr">Pointer to timestamp structure</param>
        /// <returns>LannonexTimestamp</returns>
        public static LannonexTimestamp ToLannonexTimestamp(IntPtr timestampPtr)
        {
            // This check rejects a null pointer before it can be wrapped and passed to the native
            // calls.
            if (timestampPtr == IntPtr.Zero)
            {
                throw new ArgumentNullException();
            }

            using (BACnetTimestamp timestamp = new BACnetTimestamp(timestampPtr))
            {
                return timestamp.ToLannonexTimestamp();
            }
        }

        /// <summary>
        /// Converts a BACnetTimestamp to a LannonexTimestamp type.
        /// </summary>
        /// <returns>LannonexTimestamp</returns>
        public LannonexTimestamp ToLannonexTimestamp()
        {
            // Tag is read from the native structure on each call, so this reflects its current
            // content.
            switch (this.Tag)
            {
                case BACnetTimestampType.DateTime:
                    return new LannonexTimestamp(this.DateTime.ToLannonexDateTime());

                case BACnetTimestampType.SequenceNumber:
                    return new LannonexTimestamp(this.SequenceNumber);

                case BACnetTimestampType.Time:
                    return new LannonexTimestamp(this.Time.ToLannonexTime());

                default:
                    // An unknown tag means the native data holds none of the three kinds, so there
                    // is nothing to convert.
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Converts a BACnetTimestamp into a LannonexEventTimestamp.
        /// </summary>
        /// <returns>LannonexEventTimestamp</returns>
        public LannonexEventTimestamp ToLannonexSvcTimestamp()
        {
            return this.ToLannonexTimestamp().ToLannonexSvcTimestamp();
        }

        /// <summary>
        /// Initializes the structure with a time.
        /// </summary>
        /// <param name="time">Time</param>
        public void InitTime(BACnetTime time)
        {
            if (BACnetInitTimeStampTime(this.DataPtr, time.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Initializes the structure with a sequence number.
        /// </summary>
        /// <param name="seqNumber">Sequence number</param>
        public void InitSeqNumber(UInt32 seqNumber)
        {
            if (BACnetInitTimeStampSeqNumber(this.DataPtr, seqNumber) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Initializes the structure with a date and time.
        /// </summary>
        /// <param name="dateTime">Datetime</param>
        public void InitDateTime(BACnetDateTime dateTime)
        {
            if (BACnetInitTimeStampDateTime(this.DataPtr, dateTime.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the data from the supplied BACnetTimestamp structure.
        /// </summary>
        /// <param name="srcTimeStamp">Source timestamp</param>
        public void CopyFrom(BACnetTimestamp srcTimeStamp)
        {
            if (BACnetCopyTimeStamp(this.DataPtr, srcTimeStamp.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the data type of this instance.
        /// </summary>
        public override BACnetDataType DataType
        {
            get { return BACnetDataType.Timestamp; }
        }

        /// <summary>
        /// Gets the data size of this instance.
        /// </summary>
        public override int DataSize
        {
            get { return StructSize; }
        }

        /// <summary>
        /// Gets the pointer to the time portion.
        /// </summary>
        private IntPtr TimePtr
        {
            get { return BACnetGetTimeStampTimePtr(this.DataPtr); }
        }

        /// <summary>
        /// Gets the time portion.
        /// </summary>
        public BACnetTime Time
        {
            get
            {
                // Only the member named by the tag is valid in the union; reading another member
                // would misinterpret its bytes, so this throws instead.
                if (this.Tag != BACnetTimestampType.Time)
                {
                    throw new InvalidCastException();
                }

                if (this.time == null)
                {
                    this.time = new BACnetTime(this.TimePtr);
                }
                else
                {
                    // The cached wrapper is re-pointed each time because the union member lives
                    // inside this structure's current storage.
                    this.time.DataPtr = this.TimePtr;
                }

                return this.time;
            }
        }

        /// <summary>
        /// Gets the pointer to the datetime portion.
        /// </summary>
        private IntPtr DateTimePtr
        {
            get { return BACnetGetTimeStampDateTimePtr(this.DataPtr); }
        }

        /// <summary>
        /// Gets the datetime portion.
        /// </summary>
        public BACnetDateTime DateTime
        {
            get
            {
                // As with Time, only the member named by the tag may be read.
                if (this.Tag != BACnetTimestampType.DateTime)
                {
                    throw new InvalidCastException();
                }

                if (this.dateTime == null)
                {
                    this.dateTime = new BACnetDateTime(this.DateTimePtr);
                }
                else
                {
                    // The wrapper is re-pointed on each access, as with Time.
                    this.dateTime.DataPtr = this.DateTimePtr;
                }

                return this.dateTime;
            }
        }

        /// <summary>
        /// Gets the tag of the structure.
        /// </summary>
        public BACnetTimestampType Tag
        {
            get { return BACnetGetTimeStampTag(this.DataPtr); }
        }

        /// <summary>
        /// Gets the sequence number portion.
        /// </summary>
        public UInt32 SequenceNumber
        {
            get
            {
                // The sequence number is read only when the tag says the union holds one.
                if (this.Tag != BACnetTimestampType.SequenceNumber)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetTimeStampSeqNumber(this.DataPtr);
            }
        }
    }
}
