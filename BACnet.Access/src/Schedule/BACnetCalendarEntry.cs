/*
 * Wraps a native calendar entry that holds one of three forms (a single date, a date range or a
 * week-and-day pattern) and converts it to and from the Lannonex calendar entry type. Writing goes
 * through Init, which picks the form from the Lannonex value's data type. It passes the pointer of
 * a temporary BACnet wrapper to the matching native init call. Reading goes through Tag: each
 * pointer property checks the tag before asking the native side for the inner pointer, and each
 * typed property reuses one cached wrapper.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Access.DateTime;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using BACnet.Types;

namespace BACnet.Access.Schedule
{
	/// <summary>
	/// The BACnet::Application::CalendarEntry WrapperClass
	/// </summary>
	public sealed class BACnetCalendarEntry : BACnetData
	{
		/// <summary>
		/// The three native init calls each set the entry from a pointer to an already built BACnet
		/// value; the Init methods below turn a false result into BACnetAccessException.
		/// </summary>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool BACnetInitCalEntryDate(IntPtr pCalendarEntry, IntPtr pDate);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool BACnetInitCalEntryDateRange(IntPtr pCalendarEntry,IntPtr pDateRange);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool BACnetInitCalEntryWeekNDay(IntPtr pCalendarEntry, IntPtr pWeekNDay);

		/// <summary>
		/// Has no return marshaling attribute, so the enum crosses as its underlying integer type;
		/// its value decides which pointer accessor may be used.
		/// </summary>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern BACnetCalendarEntryType BACnetGetCalEntryTag(IntPtr pCalendarEntry);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetCalEntryDatePtr(IntPtr pCalendarEntry);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetCalEntryDateRangePtr(IntPtr pCalendarEntry);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetCalEntryWeekNDayPtr(IntPtr pCalendarEntry);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern bool BACnetCopyCalEntry(IntPtr pDestCalendarEntry, IntPtr pSrcCalendarEntry);


		#region Public_Constants
		/// <summary>
		/// Size in bytes of the native calendar entry; the constructors that take no pointer pass
		/// it to the base, and DataSize reports it.
		/// </summary>
		public const int StructSize = 26;
		#endregion

		#region Public_Constructors
		public BACnetCalendarEntry() : 
			base(BACnetCalendarEntry.StructSize, Flags.Nothing) {}

		/// <summary>
		/// Wraps an existing native entry without initialising it, so its current tag and contents
		/// are read as they stand.
		/// </summary>
		public BACnetCalendarEntry(IntPtr calendarEntryPtr) : 
			base(calendarEntryPtr, Flags.Nothing) {}
		
		public BACnetCalendarEntry(LannonexCalendarEntry calendarEntry) :
			base(BACnetCalendarEntry.StructSize, Flags.Nothing) 
		{
			this.Init(calendarEntry);
		}

		public BACnetCalendarEntry(IntPtr calendarEntryPtr, LannonexCalendarEntry calendarEntry) :
			base(calendarEntryPtr, Flags.Nothing) 
		{
			this.Init(calendarEntry); 
		}

		/// <summary>
		/// The Lannonex value's application data type selects which of the three native forms is
		/// written; any other type throws ArgumentException.
		/// </summary>
		public void Init(LannonexCalendarEntry calendarEntry)
		{
			// For example, a value whose AppDataType is DateRange leads to InitDateRange being
			// called with calendarEntry.DateRange.
			switch(calendarEntry.Value.AppDataType)
			{
				case LannonexType.BACnetAppDataType.Date:
					this.InitDate(calendarEntry.Date);
					break;
				case LannonexType.BACnetAppDataType.DateRange:
					this.InitDateRange(calendarEntry.DateRange);
					break;
				case LannonexType.BACnetAppDataType.WeekNDay:
					this.InitWeekNDay(calendarEntry.WeekNDay);
					break;
				default:
					throw new ArgumentException();
			}
		}

		#endregion

		#region Public_Operators
		#endregion
		
		#region Public_Methods
		/// <summary>
		/// Reads an entry at an address owned elsewhere through a short-lived wrapper; the Lannonex
		/// result is built before the wrapper is disposed.
		/// </summary>
		public static LannonexCalendarEntry ToLannonexCalendarEntry(IntPtr calendarEntryPtr)
		{
			using (BACnetCalendarEntry calEntry = new BACnetCalendarEntry(calendarEntryPtr))
			{
				return calEntry.ToLannonexCalendarEntry();
			}
		}

		public LannonexCalendarEntry ToLannonexCalendarEntry()
		{
			// The native tag picks the conversion, and each branch goes through a typed property
			// whose pointer accessor checks the same tag again.
			switch(this.Tag)
			{
				case BACnetCalendarEntryType.Date:
					return new LannonexCalendarEntry(this.Date.ToLannonexDate());
				case BACnetCalendarEntryType.Range:
					return new LannonexCalendarEntry(this.DateRange.ToLannonexDateRange());
				case BACnetCalendarEntryType.WeekNDay:
					return new LannonexCalendarEntry(this.WeekNDay.ToLannonexWeekNDay());
				default:
					throw new ArgumentException();
			}
		}

		public void InitDate(BACnetDate date)
		{
			if (!BACnetInitCalEntryDate(DataPtr, date.DataPtr))
				throw new BACnetAccessException();
		}

		/// <summary>
		/// The temporary BACnetDate only has to live for the native init call and is disposed as
		/// soon as InitDate returns; the DateRange and WeekNDay overloads follow the same pattern.
		/// </summary>
		public void InitDate(LannonexDate dateSrc)
		{
			using (BACnetDate date = new BACnetDate(dateSrc))
			{
				this.InitDate(date);
			}
		}

		public void InitDateRange(BACnetDateRange dateRange)
		{
			if (!BACnetInitCalEntryDateRange(this.DataPtr, dateRange.DataPtr))
				throw new BACnetAccessException();
		}

		public void InitDateRange(LannonexDateRange dateRangeSrc)
		{
			using (BACnetDateRange dateRange = new BACnetDateRange(dateRangeSrc))
			{
				this.InitDateRange(dateRange);
			}
		}

		public void InitWeekNDay(BACnetWeekAndDay weekNDaySrc)
		{
			if (!BACnetInitCalEntryWeekNDay(DataPtr, weekNDaySrc.DataPtr))
				throw new BACnetAccessException();
		}

		public void InitWeekNDay(LannonexWeekNDay weekNDaySrc)
		{
			using (BACnetWeekAndDay weekNDay = new BACnetWeekAndDay(weekNDaySrc))
			{
				this.InitWeekNDay(weekNDay);
			}
		}
		
		public void Copy(IntPtr pSrcCalendarEntry)
		{
			if (!BACnetCopyCalEntry(DataPtr, pSrcCalendarEntry))
				throw new BACnetAccessException();
		}

		public void Copy(BACnetCalendarEntry SrcCalendarEntry)
		{
			this.Copy(SrcCalendarEntry.DataPtr);
		}
		#endregion
		
		#region Public_Properties
		override public BACnetDataType DataType { get { return BACnetDataType.BACNET_APPLICATION_TAG_CALENDAR_ENTRY; } }

		override public int DataSize { get { return BACnetCalendarEntry.StructSize; } }

		public BACnetCalendarEntryType Tag
		{
			get { return BACnetGetCalEntryTag(DataPtr); }
		}

		
		/// <summary>
		/// Return a pointer to the date instance
		/// </summary>
		public IntPtr DatePtr
		{
			get
			{
				// Asking a Range or WeekNDay entry for its date pointer throws
				// InvalidCastException instead of returning a pointer into the wrong form; the
				// other two pointer properties check their own tag the same way.
				if (this.Tag != BACnetCalendarEntryType.Date)
					throw new InvalidCastException();

				return BACnetGetCalEntryDatePtr(DataPtr);
			}
		}


		/// <summary>
		/// The cached wrapper for Date is created once and afterwards only re-pointed.
		/// </summary>
		BACnetDate date = null;
		/// <summary>
		/// Gets the Date as a BACnetDate
		/// </summary>
		public BACnetDate Date
		{
			get
			{
				// The pointer is fetched again on each get, so callers always receive the same
				// BACnetDate object, now re-pointed. A wrong tag throws from DatePtr before the
				// cache is touched.
				if (this.date == null)
					this.date = new BACnetDate(this.DatePtr);
				else
					this.date.DataPtr = this.DatePtr;
				
				return this.date;
			}
		}

		/// <summary>
		/// Returns a pointer to the Range instance
		/// </summary>
		public IntPtr DateRangePtr
		{
			get
			{
				if (this.Tag != BACnetCalendarEntryType.Range)
					throw new InvalidCastException();
				
				return BACnetGetCalEntryDateRangePtr(DataPtr);
				
			}
		}

		BACnetDateRange dateRange = null;
		/// <summary>
		/// Gets the DateRange as a BACnetDateRange
		/// </summary>
		public BACnetDateRange DateRange
		{
			get
			{
				// Uses the same caching as Date: one BACnetDateRange is created on first use and
				// re-pointed afterwards.
				if (this.dateRange == null)
					this.dateRange = new BACnetDateRange(this.DateRangePtr);
				else
					this.dateRange.DataPtr = this.DateRangePtr;
				
				return this.dateRange;
			}
		}

		/// <summary>
		/// Return a pointer to the WeekNDay instance
		/// </summary>
		public IntPtr WeekNDayPtr
		{
			get 
			{
				if (this.Tag != BACnetCalendarEntryType.WeekNDay)
					throw new InvalidCastException();
				
				return BACnetGetCalEntryWeekNDayPtr(DataPtr);
			}
		}
		
		BACnetWeekAndDay weekNDay = null;
		/// <summary>
		/// Gets the WeekNDay as a BACnetWeekAndDay
		/// </summary>
		public BACnetWeekAndDay WeekNDay
		{
			get
			{
				// Uses the same caching as Date for the week-and-day wrapper.
				if (this.weekNDay == null)
					this.weekNDay =  new BACnetWeekAndDay(this.WeekNDayPtr);
				else
					this.weekNDay.DataPtr = this.WeekNDayPtr;

				return this.weekNDay;
			}
		}
		#endregion
	}
}
