using System;
using System.Runtime.InteropServices;
using Lannonex.Data.Schedule;
using BACnet.Types;

namespace BACnet.Access.DateTime
{
    /// <summary>
    /// Managed view of a native week-and-day record; every field read and write goes straight
    /// through the native library on DataPtr, so no value is cached on the managed side.
    /// </summary>
    public class BACnetWeekAndDay : BACnetData
    {
        /// <summary>
        /// Byte size of the native record, passed to the base so it can reserve that much memory
        /// when this wrapper owns the data.
        /// </summary>
        public const int StructSize = 12;

        public BACnetWeekAndDay()
            : base(StructSize, Flags.Nothing) {}

        /// <summary>
        /// Builds a new native record and fills it; a rejected combination throws
        /// BACnetAccessException from Init, so the object is never returned half set.
        /// </summary>
        public BACnetWeekAndDay(BACnetMonth month, BACnetWeekOfMonth weekOfMonth, 
            BACnetDayOfWeek dayOfWeek)
            : base(StructSize, Flags.Nothing) 
        {
            Init(month, weekOfMonth, dayOfWeek);
        }

        /// <summary>
        /// Wraps memory that already holds a record; nothing is initialized, so the pointer must
        /// address a valid week-and-day structure.
        /// </summary>
        public BACnetWeekAndDay(IntPtr weekNDayPtr)
            : base(weekNDayPtr, Flags.Nothing) {}

        public BACnetWeekAndDay(LannonexWeekNDay weekNDaySrc)
            : base(StructSize, Flags.Nothing)
        {
            Init(weekNDaySrc);
        }

        /// <summary>
        /// Wraps existing memory and overwrites it with the scheduling model value, so whatever the
        /// pointer held before is replaced.
        /// </summary>
        public BACnetWeekAndDay(IntPtr weekNDayPtr, LannonexWeekNDay weekNDaySrc)
            : base(weekNDayPtr, Flags.Nothing)
        {
            Init(weekNDaySrc);
        }


        #region Public members

        /// <summary>
        /// Initializes the BACnetWeekAndDay from a <see cref="LannonexWeekNDay"/> instance.
        /// </summary>
        /// <param name="weekNDaySrc">Source week and day.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Init(LannonexWeekNDay weekNDaySrc)
        {
            // The week needs an explicit mapping because the two enums share numbering except for
            // LAST_WEEK; month and day pass through unchanged.
            Init(weekNDaySrc.Month, ToBACnetWeekOfMonth(weekNDaySrc.Week), weekNDaySrc.Day);
        }

        /// <summary>
        /// Initializes the BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="month">Month.</param>
        /// <param name="weekOfMonth">Week of the month.</param>
        /// <param name="dayOfWeek">Day of the week.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Init(BACnetMonth month, BACnetWeekOfMonth weekOfMonth, BACnetDayOfWeek dayOfWeek)
        {
            // The native call reports failure as zero, which is turned into an exception so
            // callers never see a silently unset record.
            if (BACnetInitWeekNDay(DataPtr, month, weekOfMonth, dayOfWeek) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pSrcWeekNDay">Pointer to the source structure.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Copy(IntPtr pSrcWeekNDay)
        {
            if (BACnetCopyWeekNDay(DataPtr, pSrcWeekNDay) == 0)
                throw new BACnetAccessException();
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Converts the BACnetWeekAndDay to a <see cref="LannonexWeekNDay"/> instance.
        /// </summary>
        /// <returns>
        /// The <see cref="LannonexWeekNDay"/> converted from the BACnetWeekAndDay.
        /// </returns>
        public LannonexWeekNDay ToLannonexWeekNDay()
        {
            // Reads each field through its native getter, so the result reflects the native memory
            // at the moment of the call.
            return new LannonexWeekNDay(Month, ToLannonexWeekOfMonth(Week), Day);
        }

        /// <summary>
        /// Converts a <see cref="BACnetWeekOfMonth"/> value to a <see cref="LannonexWeekOfMonth"/>.
        /// </summary>
        /// <param name="weekOfMonth">Week of the month.</param>
        /// <returns>The LannonexWeekOfMonth created from the BACnetWeekOfMonth.</returns>
        static LannonexWeekOfMonth ToLannonexWeekOfMonth(BACnetWeekOfMonth weekOfMonth)
        {
            // LAST_WEEK is mapped by name; every other value is cast numerically, which relies on
            // both enums using the same numbers for ordinary weeks.
            return weekOfMonth == BACnetWeekOfMonth.LAST_WEEK ? LannonexWeekOfMonth.LAST_WEEK : (LannonexWeekOfMonth)weekOfMonth;
        }

        /// <summary>
        /// Converts a <see cref="LannonexWeekOfMonth"/> value to a <see cref="BACnetWeekOfMonth"/>.
        /// </summary>
        /// <param name="weekOfMonth">Week of the month.</param>
        /// <returns>The BACnetWeekOfMonth created from the LannonexWeekOfMonth value.</returns>
        static BACnetWeekOfMonth ToBACnetWeekOfMonth(LannonexWeekOfMonth weekOfMonth)
        {
            // Mirror of ToLannonexWeekOfMonth; keep the two in step so a round trip returns the
            // starting value.
            return weekOfMonth == LannonexWeekOfMonth.LAST_WEEK ? BACnetWeekOfMonth.LAST_WEEK : (BACnetWeekOfMonth)weekOfMonth;
        }

        #endregion


        #region Native methods


        /// <summary>
        /// Initializes a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pWeekNDay">Pointer to the BACnetWeekAndDay structure that must be initialized.</param>
        /// <param name="month">Month to be set in the BACnetWeekAndDay structure.</param>
        /// <param name="weekOfMonth">Week of the month to be set in the BACnetWeekAndDay structure.</param>
        /// <param name="dayOfWeek">Day of the week to be set in the BACnetWeekAndDay structure.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetInitWeekNDay(IntPtr pWeekNDay,
            BACnetMonth month, BACnetWeekOfMonth weekOfMonth, BACnetDayOfWeek dayOfWeek);

        /// <summary>
        /// Copies a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pDestWeekNDay">Pointer to the destination structure.</param>
        /// <param name="pSrcWeekNDay">Pointer to the source structure. </param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetCopyWeekNDay(IntPtr pDestWeekNDay, IntPtr pSrcWeekNDay);

        /// <summary>
        /// Sets the month value of a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pWeekNDay">Pointer to the BACnetWeekAndDay structure.</param>
        /// <param name="month">Month.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetSetWeekNDayMonth(IntPtr pWeekNDay, BACnetMonth month);

        /// <summary>
        /// Gets the month value from a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pWeekNDay">Pointer to the BACnetWeekAndDay structure.</param>
        /// <returns>Month.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern BACnetMonth BACnetGetWeekNDayMonth(IntPtr pWeekNDay);

        /// <summary>
        /// Sets the week of month value of a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pWeekNDay">Pointer to the BACnetWeekAndDay structure.</param>
        /// <param name="weekOfMonth">Week of the month.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetSetWeekNDayWeek(IntPtr pWeekNDay,
            BACnetWeekOfMonth weekOfMonth);

        /// <summary>
        /// Gets the week of month value from a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pWeekNDay">Pointer to the BACnetWeekAndDay structure.</param>
        /// <returns>Week of the month.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern BACnetWeekOfMonth BACnetGetWeekNDayWeek(IntPtr pWeekNDay);

        /// <summary>
        /// Sets the day of the week value of a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pWeekNDay">Pointer to the BACnetWeekAndDay structure.</param>
        /// <param name="dayOfWeek">Day of the week.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        protected static extern byte BACnetSetWeekNDayDay(IntPtr pWeekNDay, BACnetDayOfWeek dayOfWeek);

        /// <summary>
        /// Gets the day of the week value from a BACnetWeekAndDay structure.
        /// </summary>
        /// <param name="pWeekNDay">Pointer to the BACnetWeekAndDay structure.</param>
        /// <returns>Day of the week.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern BACnetDayOfWeek BACnetGetWeekNDayDay(IntPtr pWeekNDay);

        #endregion


        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_TAG_WEEK_N_DAY; }
        }

        public override int DataSize
        {
            get { return BACnetWeekAndDay.StructSize; }
        }

        public BACnetMonth Month
        {
            get { return BACnetGetWeekNDayMonth(DataPtr); }
            // The native success flag is discarded here, unlike Init, so a rejected month leaves
            // the old value without any exception.
            set { BACnetSetWeekNDayMonth(DataPtr, value); }
        }

        public BACnetWeekOfMonth Week
        {
            get { return BACnetGetWeekNDayWeek(DataPtr); }
            // As with Month, a failed native set is not reported to the caller.
            set { BACnetSetWeekNDayWeek(DataPtr, value); }
        }
        
        public BACnetDayOfWeek Day
        {
            get { return BACnetGetWeekNDayDay(DataPtr); }
            // As with Month, a failed native set is not reported to the caller.
            set { BACnetSetWeekNDayDay(DataPtr, value); }    
        }
    }
}
