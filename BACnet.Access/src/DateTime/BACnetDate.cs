/*
 * Wraps an eleven-byte native date structure managed by BACAccess.dll. Year, month, day of month
 * and day of week are properties, and every get and set is a P/Invoke call on DataPtr, so no field
 * is cached on the managed side. An instance either hands StructSize to the base class or wraps an
 * existing native address. The Init overloads fill the structure from raw parts or from a
 * LannonexDate, and conversion, equality and hashing are built from the same native reads.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;

namespace BACnet.Access.DateTime
{
    public sealed class BACnetDate : BACnetData, IEquatable<BACnetDate>
    {
        /// <summary>
        /// Byte size of the native date structure; handed to the base constructor when an instance
        /// is created here, and returned by DataSize.
        /// </summary>
        public const int StructSize = 11; // sizeof BACnet::DATE

        #region DLL Import

        /// <summary>
        /// All imports use StdCall, and each bool result is marshalled as one byte (I1); without
        /// that attribute the marshaller would read a four-byte Win32 BOOL.
        /// </summary>
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitDate(
                IntPtr pDate
            , UInt16 nYear
            , BACnet.Types.BACnetMonth nMonth
            , byte nDayOfMonth
        );
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetSetDateYear(IntPtr pDate, UInt16 nYear);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern UInt16 BACnetGetDateYear(IntPtr pDate);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetSetDateMonth(IntPtr pDate, BACnet.Types.BACnetMonth nMonth);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnet.Types.BACnetMonth BACnetGetDateMonth(IntPtr pDate);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetSetDateDayOfMonth(IntPtr pDate, byte nDayOfMonth);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetGetDateDayOfMonth(IntPtr pDate);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetSetDateDayOfWeek(IntPtr pDate, BACnet.Types.BACnetDayOfWeek nDayOfWeek);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnet.Types.BACnetDayOfWeek BACnetGetDateDayOfWeek(IntPtr pDate);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetCopyDate(IntPtr pDestDate, IntPtr pSrcDate);

        #endregion

        #region Constructors

        public BACnetDate()
            : base(BACnetDate.StructSize)
        {
        }

        /// <summary>
        /// Wraps a date that already exists at datePtr without initialising it, so its current
        /// native contents are read as they stand; BACnetDateRange builds its start and end views
        /// this way.
        /// </summary>
        public BACnetDate(IntPtr datePtr)
            : base(datePtr)
        {
        }

        /// <summary>
        /// Sizes the base by StructSize, then fills the date through the native init, which throws
        /// BACnetAccessException if the native call reports failure.
        /// </summary>
        public BACnetDate(UInt16 nYear, BACnet.Types.BACnetMonth nMonth, byte nDayOfMonth)
            : base(BACnetDate.StructSize)
        {
            this.Init(nYear, nMonth, nDayOfMonth);
        }

        public BACnetDate(IntPtr datePtr, LannonexDate dateSrc)
            : base(datePtr)
        {
            this.Init(dateSrc);
        }

        public BACnetDate(LannonexDate dateSrc)
            : base(BACnetDate.StructSize)
        {
            this.Init(dateSrc);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Reads a date at a native address into an LannonexDate; the temporary wrapper is disposed
        /// once the value has been read.
        /// </summary>
        public static LannonexDate ToLannonexDate(IntPtr datePtr)
        {
            using (BACnetDate bacnetDate = new BACnetDate(datePtr))
                return bacnetDate.ToLannonexDate();
        }

        #endregion

        #region Methods

        public LannonexDate ToLannonexDate()
        {
            return new LannonexDate(this.Year, this.Month, this.DayOfMonth, this.DayOfWeek);
        }
        public void Init(LannonexDate date)
        {
            this.Init(date.Year, date.Month, date.DayOfMonth);
            // The native init takes no weekday argument, so the weekday from date is written by a
            // separate call after it.
            this.DayOfWeek = date.DayOfWeek;
        }
        /// <summary>
        /// Returns normally only when BACnetInitDate reports success; a false result becomes
        /// BACnetAccessException.
        /// </summary>
        public void Init(UInt16 nYear, BACnet.Types.BACnetMonth nMonth, byte nDayOfMonth)
        {
            if (!BACnetInitDate(this.DataPtr, nYear, nMonth, nDayOfMonth))
                throw new BACnetAccessException();
        }
        /// <summary>
        /// Copies the native structure at pSrcDate over this date; a false return becomes
        /// BACnetAccessException.
        /// </summary>
        private void Copy(IntPtr pSrcDate)
        {
            if (!BACnetCopyDate(this.DataPtr, pSrcDate))
                throw new BACnetAccessException();
        }
        /// <summary>
        /// A null srcDate throws NullReferenceException when its DataPtr is read.
        /// </summary>
        public void Copy(BACnetDate srcDate)
        {
            this.Copy(srcDate.DataPtr);
        }
        /// <summary>
        /// Reads Year and Month from native memory and leaves the day count to
        /// LannonexDate.GetMaxDayOfMonth.
        /// </summary>
        public byte GetMaxDayOfMonth()
        {
            return LannonexDate.GetMaxDayOfMonth(this.Year, this.Month);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Delegates to the base class's Equals(object); the field-by-field comparison is in
        /// Equals(BACnetDate).
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            // Packs year, month and day into one decimal-like number: year 2024, a month whose
            // enum value is 3 and day 15 give ((2024 * 100) + 3) * 100 + 15 = 20240315. Day of
            // week is left out, so dates differing only in weekday share a hash.
            return (((this.Year * 100) + (int)this.Month) * 100) + this.DayOfMonth;
        }

        #endregion

        #region Properties

        #region Base Class Overrides

        public override BACnet.Types.BACnetDataType DataType
        {
            get { return BACnet.Types.BACnetDataType.BACNET_APPLICATION_TAG_DATE; }
        }

        public override int DataSize
        {
            get { return BACnetDate.StructSize; }
        }

        #endregion

        public UInt16 Year
        {
            get { return BACnetGetDateYear(this.DataPtr); }
            set { BACnetSetDateYear(this.DataPtr, value); }
        }
        public BACnet.Types.BACnetMonth Month
        {
            get { return BACnetGetDateMonth(this.DataPtr); }
            set { BACnetSetDateMonth(this.DataPtr, value); }
        }
        public byte DayOfMonth
        {
            get { return BACnetGetDateDayOfMonth(this.DataPtr); }
            set { BACnetSetDateDayOfMonth(this.DataPtr, value); }
        }
        public BACnet.Types.BACnetDayOfWeek DayOfWeek
        {
            get { return BACnetGetDateDayOfWeek(this.DataPtr); }
            set { BACnetSetDateDayOfWeek(this.DataPtr, value); }
        }
        /// <summary>
        /// True when any one field holds its unspecified marker: year 0xFFFF, day 0xFF, or the
        /// Unspecified member of the month or weekday enum; each test is a separate native read.
        /// </summary>
        public bool HasUnspecified
        {
            get
            {
                return   this.Year == 0xFFFF
                      || this.Month == BACnet.Types.BACnetMonth.Unspecified
                      || this.DayOfMonth == 0xFF
                      || this.DayOfWeek == BACnet.Types.BACnetDayOfWeek.Unspecified;
            }
        }

        #endregion

        #region IEquatable<BACnetDate> Members

        /// <summary>
        /// A null argument throws ArgumentNullException instead of returning false; otherwise all
        /// four fields, weekday included, must match.
        /// </summary>
        public bool Equals(BACnetDate other)
        {
            if (other == null)
                throw new ArgumentNullException();

            return   this.Year == other.Year
                  && this.Month == other.Month
                  && this.DayOfMonth == other.DayOfMonth
                  && this.DayOfWeek == other.DayOfWeek;
        }

        #endregion
    }
}
