/*
 * Wraps a native date range structure in BACAccess.dll that holds a start and an end date. Each
 * constructor does one of four things: initialises the range natively, copies another range, fills
 * it from a LannonexDateRange, or wraps an existing address untouched. StartDate and EndDate
 * return BACnetDate views whose DataPtr is fetched from the native library on each access, so
 * reads and writes through them go directly into this range's memory. Set, copy and init methods
 * turn a false native result into BACnetAccessException.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access.DateTime
{
    public sealed class BACnetDateRange : BACnetData
    {
        /// <summary>
        /// Twice BACnetDate.StructSize; handed to the base constructor for every range this class
        /// sizes itself.
        /// </summary>
        public const int StructSize = 22; // sizeof BACnet::DATERANGE

        #region DLL Import
        
        /// <summary>
        /// These imports are public, unlike those in BACnetDate, so they can also be called
        /// directly with a raw range pointer.
        /// </summary>
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        public static extern bool BACnetInitDateRange(IntPtr pDateRange);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        public static extern bool BACnetSetDateRangeStartDate(
              IntPtr pDateRange
            , UInt16 nYear
            , BACnet.Types.BACnetMonth nMonth
            , byte nDayOfMonth
        );
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        public static extern bool BACnetSetDateRangeEndDate(
              IntPtr pDateRange
            , UInt16 nYear
            , BACnet.Types.BACnetMonth nMonth
            , byte nDayOfMonth
        );
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        public static extern bool BACnetCopyDateRangeStartDate(IntPtr pDateRange, IntPtr pSrcDate);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        public static extern bool BACnetCopyDateRangeEndDate(IntPtr pDateRange, IntPtr pSrcDate);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        public static extern bool BACnetCopyDateRange(IntPtr pDateRange, IntPtr pSrcDateRange);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetDateRangeStartDatePtr(IntPtr pDateRange);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetDateRangeEndDatePtr(IntPtr pDateRange);

        #endregion

        #region Constructors

        /// <summary>
        /// A new range goes through BACnetInitDateRange before use, so both dates hold whatever the
        /// native init writes.
        /// </summary>
        public BACnetDateRange()
            : base(BACnetDateRange.StructSize)
        {
            this.Init();
        }
        /// <summary>
        /// Wraps an existing range without initialising it; its current contents are read as they
        /// stand.
        /// </summary>
        public BACnetDateRange(IntPtr dateRangePtr)
            : base(dateRangePtr)
        {
        }
        /// <summary>
        /// Fills the new range by a native copy of srcDateRange's structure; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public BACnetDateRange(BACnetDateRange srcDateRange)
            : base(BACnetDateRange.StructSize)
        {
            this.CopyFrom(srcDateRange);
        }
        public BACnetDateRange(LannonexDateRange dateRange)
            : base(BACnetDateRange.StructSize)
        {
            this.Init(dateRange);
        }
        /// <summary>
        /// Overwrites the range at dateRangePtr: the native init resets it first, then both dates
        /// are written from dateRange.
        /// </summary>
        public BACnetDateRange(IntPtr dateRangePtr, LannonexDateRange dateRange)
            : base(dateRangePtr)
        {
            this.Init(dateRange);
        }

        #endregion

        #region Static Methods

        public static LannonexDateRange ToLannonexDateRange(IntPtr dateRangePtr)
        {
            using (BACnetDateRange bacnetDateRange = new BACnetDateRange(dateRangePtr))
                return bacnetDateRange.ToLannonexDateRange();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each date is read through its BACnetDate view, so building the result takes four native
        /// reads per date.
        /// </summary>
        public LannonexDateRange ToLannonexDateRange()
        {
            return new LannonexDateRange(this.StartDate.ToLannonexDate(), this.EndDate.ToLannonexDate());
        }
        /// <summary>
        /// Init() runs first so the structure is reset before the two dates are written; each
        /// date's Init also writes its day of week.
        /// </summary>
        public void Init(LannonexDateRange dateRange)
        {
            this.Init();
            this.StartDate.Init(dateRange.StartDate);
            this.EndDate.Init(dateRange.EndDate);
        }
        public void Init()
        {
            if (!BACnetInitDateRange(this.DataPtr))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Writes year, month and day of the start date through one native call; the weekday is not
        /// passed here.
        /// </summary>
        public void SetStartDate(UInt16 nYear, BACnetMonth nMonth, byte nDayOfMonth)
        {
            if (!BACnetDateRange.BACnetSetDateRangeStartDate(this.dataPtr, nYear, nMonth, nDayOfMonth))
                throw new BACnetAccessException();
        }

        public void SetEndDate(UInt16 nYear, BACnetMonth nMonth, byte nDayOfMonth)
        {
            if (!BACnetDateRange.BACnetSetDateRangeEndDate(this.dataPtr, nYear, nMonth, nDayOfMonth))
                throw new BACnetAccessException();
        }

        private void CopyStartDate(IntPtr pSrcDate)
        {
            if (!BACnetDateRange.BACnetCopyDateRangeStartDate(this.dataPtr, pSrcDate))
                throw new BACnetAccessException();
        }
        /// <summary>
        /// Copies srcDate's native structure into the range's start date; a false result becomes
        /// BACnetAccessException.
        /// </summary>
        public void CopyStartDate(BACnetDate srcDate)
        {
            this.CopyStartDate(srcDate.DataPtr);
        }

        private void CopyEndDate(IntPtr pSrcDate)
        {
            if (!BACnetDateRange.BACnetCopyDateRangeEndDate(this.dataPtr, pSrcDate))
                throw new BACnetAccessException();
        }
        public void CopyEndDate(BACnetDate srcDate)
        {
            this.CopyEndDate(srcDate.DataPtr);
        }

        private void CopyFrom(IntPtr pSrcDateRange)
        {
            if (!BACnetDateRange.BACnetCopyDateRange(this.DataPtr, pSrcDateRange))
                throw new BACnetAccessException();
        }
        /// <summary>
        /// Replaces this whole range with a native copy of srcDateRange; the copy constructor
        /// relies on it.
        /// </summary>
        public void CopyFrom(BACnetDateRange srcDateRange)
        {
            this.CopyFrom(srcDateRange.DataPtr);
        }

        #endregion

        #region Properties

        #region Base Class Overrides

        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_APPLICATION_TAG_DATERANGE; }
        }

        public override int DataSize
        {
            get { return BACnetDateRange.StructSize; }
        }

        #endregion

        private IntPtr StartDatePtr
        {
            get { return BACnetGetDateRangeStartDatePtr(this.DataPtr); }
        }

        private BACnetDate startDate = null;
        /// <summary>
        /// Creates one BACnetDate wrapper on first access. Every later access re-points that
        /// wrapper at the address the native library returns, so callers receive the same object
        /// each time, and a reference kept from an earlier call is re-pointed as well.
        /// </summary>
        public BACnetDate StartDate
        {
            get
            {
                if (startDate == null)
                    startDate = new BACnetDate(this.StartDatePtr);
                else
                    startDate.DataPtr = this.StartDatePtr;

                return startDate;
            }
        }
        
        private IntPtr EndDatePtr
        {
            get { return BACnetGetDateRangeEndDatePtr(this.DataPtr); }
        }

        private BACnetDate endDate = null;
        /// <summary>
        /// Same pattern as StartDate: one cached wrapper, re-pointed at the end date's native
        /// address on each access.
        /// </summary>
        public BACnetDate EndDate
        {
            get
            {
                if (endDate == null)
                    endDate = new BACnetDate(this.EndDatePtr);
                else
                    endDate.DataPtr = this.EndDatePtr;

                return endDate;
            }
        }

        #endregion
    }
}
