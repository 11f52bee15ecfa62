using System;
using System.Runtime.InteropServices;

using BACnet.Types;
using Lannonex.Data;
using LannonexSchedule = Lannonex.Data.Schedule;

namespace BACnet.Access.Schedule
{
    /// <summary>
    /// Class BACnetSpecialEvent
    /// </summary>
	public sealed class BACnetSpecialEvent : BACnetData
	{
		#region Public Constants

		/// <summary>
		///  Structure size (in bytes).
		/// </summary>
		public const int StructSize = 1 /* Tag*/ + 
			14 /* CalendarRef */ +
			2 /* Count */ + 16 /* Padding */ + 
			4 /* EntriesPtr */ + 1 /* EventPriority */ +
			1 /* Padding1 */;

		#endregion Public Constants

		#region Public Class Members

        /// <summary>
        /// BACnetInitSpecEventCalEntry
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <param name="pCalendarEntry"></param>
        /// <param name="pEntries"></param>
        /// <param name="entryCount"></param>
        /// <param name="eventPriority"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetInitSpecEventCalEntry(
            IntPtr pSpecEvent,
            IntPtr pCalendarEntry,
            IntPtr pEntries,
            [MarshalAs(UnmanagedType.I2)] short entryCount,
            byte eventPriority);

        /// <summary>
        /// BACnetInitSpecEventCalRef
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <param name="pCalendarRef"></param>
        /// <param name="pEntries"></param>
        /// <param name="entryCount"></param>
        /// <param name="eventPriority"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetInitSpecEventCalRef(
            IntPtr pSpecEvent,
            IntPtr pCalendarRef,
            IntPtr pEntries,
            [MarshalAs(UnmanagedType.I2)] short entryCount,
            byte eventPriority);

        /// <summary>
        /// BACnetGetSpecEventTag
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern BACnetPeriodType BACnetGetSpecEventTag(
            IntPtr pSpecEvent);

        /// <summary>
        /// BACnetGetSpecEventCalEntryPtr
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetSpecEventCalEntryPtr(
            IntPtr pSpecEvent);

        /// <summary>
        /// BACnetGetSpecEventCalRefPtr
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetSpecEventCalRefPtr(
            IntPtr pSpecEvent);

        /// <summary>
        /// BACnetGetSpecEventCount
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <returns> </returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I2)]
		public static extern short BACnetGetSpecEventCount(
            IntPtr pSpecEvent);

        /// <summary>
        /// BACnetGetSpecEventPriority
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetGetSpecEventPriority(
            IntPtr pSpecEvent);

        /// <summary>
        /// BACnetSetSpecEventPriority
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetSetSpecEventPriority(
            IntPtr pSpecEvent,
            byte priority);

        /// <summary>
        /// BACnetCopySpecEventCalEntry
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <param name="pCalendarEntry"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetCopySpecEventCalEntry(
            IntPtr pSpecEvent,
            IntPtr pCalendarEntry);

        /// <summary>
        /// BACnetCopySpecEventCalRef
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <param name="pCalendarRef"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetCopySpecEventCalRef(
            IntPtr pSpecEvent,
            IntPtr pCalendarRef);

        /// <summary>
        /// BACnetCloneSpecEvent
        /// </summary>
        /// <param name="pDestSpecEven"></param>
        /// <param name="pSrcSpecEvent"></param>
        /// <returns></returns>
        [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetCloneSpecEvent(
            IntPtr pDestSpecEven,
            IntPtr pSrcSpecEvent);

        /// <summary>
        /// BACnetGetSpecEventEntryPtr
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <param name="index"></param>
        /// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetSpecEventEntryPtr(
            IntPtr pSpecEvent,
            [MarshalAs(UnmanagedType.I2)] short index);

        /// <summary>
        /// BACnetSetSpecEventEntries
        /// </summary>
        /// <param name="pSpecEvent"></param>
        /// <param name="pValues"></param>
        /// <param name="valueCount"></param>
        /// <returns>bool</returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetSetSpecEventEntries(
            IntPtr pSpecEvent,
            IntPtr pValues,
            [MarshalAs(UnmanagedType.U2)] ushort valueCount);

		#endregion Public Class Members

		#region Public Class Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
		public BACnetSpecialEvent()
			: base(StructSize, Flags.Nothing)
		{}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="specEventPtr"></param>
		public BACnetSpecialEvent(IntPtr specEventPtr)
			: base(specEventPtr, Flags.Nothing)
		{
            // Wrapping an existing native struct, so the per-entry wrappers are built from the
            // entry pointers the library reports; without this, Events stays null.
            allocEntries();
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="specEventPtr"></param>
        /// <param name="specEvent"></param>
        public BACnetSpecialEvent(IntPtr specEventPtr, 
            LannonexSchedule.LannonexSpecialEvent specEvent)
			: base(specEventPtr, Flags.Nothing)
		{
			// Builds the native entries first and then points this struct at them, so the entry
			// block has to live as long as this event does.
			Init(specEvent);
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="specEvent"></param>
        public BACnetSpecialEvent(
            LannonexSchedule.LannonexSpecialEvent specEvent)
            : base(StructSize, Flags.Nothing)
        {
            Init(specEvent);
        }

        /// <summary>
        /// AllocEntries
        /// </summary>
        private void allocEntries()
        {
			// The length follows the native count, so a count of zero leaves an empty array and
			// creates no child wrappers.
			entries = new BACnetTimeValue[EventCount];
			for (int i = 0; i < entries.Length; i++)
			{
				// Each child only points into the entry block owned by this event; it does not get
				// its own allocation here.
				entries[i] = new BACnetTimeValue(this.GetEntryPtr(i));
			}
        }

        /// <summary>
        /// OnChangedDataPtr
        /// </summary>
        protected override void OnChangedDataPtr()
        {
            // The cached entry wrappers hold pointers into the old struct, so they are rebuilt
            // whenever DataPtr moves to another struct.
            allocEntries();
        }

        /// <summary>
        /// ToLannonexSpecialEvent
        /// </summary>
        /// <returns></returns>
		public LannonexSchedule.LannonexSpecialEvent ToLannonexSpecialEvent()
		{
			// The native period is a tagged union, and only the member that matches Tag may be
			// read; the other accessor throws InvalidCastException.
			LannonexSchedule.LannonexPeriod period;
			if (this.Tag == BACnetPeriodType.CalendarReference)
			{
				period = new LannonexSchedule.LannonexPeriod(this.CalRef.ToLannonexObjectIdentifier());
			}
			else
			{
				period = new LannonexSchedule.LannonexPeriod(this.CalEntry.ToLannonexCalendarEntry());
			}
			// The loop is bounded by the native count, but the array is sized from Events, so the
			// two must agree or indexing Events will fail.
			int count = this.EventCount;
			LannonexArray<LannonexSchedule.LannonexTimeValue> lannonexTVs = 
				new LannonexArray<LannonexSchedule.LannonexTimeValue>(this.Events.Length);
			for (int i = 0; i < count; i++)
			{
				lannonexTVs.Items.Add(this.Events[i].ToLannonexTimeValue());
			}
            return new LannonexSchedule.LannonexSpecialEvent(period, lannonexTVs, this.EventPriority);
		}

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
		{
			if (!Disposed)
			{
				// Free entries
				if (this.OwnsBuffer)
				{
					// GetEntries allocated all entries as one block, so freeing the address of
					// entry 0 releases every entry; freeing per entry would free the same block
					// again.
					Marshal.FreeHGlobal(this.GetEntryPtr(0));
				}
				// The child wrappers are managed objects, so they are disposed only on the
				// explicit path and not from the finalizer.
				if (disposing)
				{
					// Free the children
					foreach (BACnetTimeValue entry in this.entries ?? new BACnetTimeValue[0])
					{
						entry.Dispose();
					}
				}
				// The base dispose is called last, because GetEntryPtr above still reads this
				// struct through DataPtr.
				base.Dispose(disposing);
			}
		}

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="specEvent"></param>
		private void Init(LannonexSchedule.LannonexSpecialEvent specEvent)
		{
			// All entries sit one after another in a single block, so the pointer to entry 0
			// together with the count describes the whole native array.
			entries = 
				BACnetTimeValue.GetEntries(specEvent.TimeValues);
			IntPtr pEntries;
			if (entries.Length > 0) 
			{
				pEntries = entries[0].DataPtr;
			}
			else
			{
				// With no time values the native side gets a null entry pointer and a count of
				// zero.
				pEntries = IntPtr.Zero;
			}
			if (specEvent.Period.Tag == BACnetPeriodType.CalendarEntry)
			{
				// The temporary calendar wrapper is disposed right after init, so this relies on
				// the native init copying the calendar data instead of keeping the pointer.
				using (BACnetCalendarEntry calEntry =
						   new BACnetCalendarEntry(specEvent.Period.CalEntry))
				{
					this.InitCalEntry(
						calEntry,
						pEntries,
						entries.Length,
						(byte)specEvent.EventPriority);
				}
			}
			else if (specEvent.Period.Tag == BACnetPeriodType.CalendarReference)
			{
				using (BACnetObjectID calRef =
						   new BACnetObjectID(specEvent.Period.CalReference))
				{
					this.InitCalRef(
						calRef,
						pEntries,
						entries.Length,
						(byte)specEvent.EventPriority);
				}
			}
			else
			{
				// Any period tag other than entry or reference is rejected before the native
				// struct is touched.
				throw new ArgumentException("period");
			}
		}

        /// <summary>
        /// InitCalEntry
        /// </summary>
        /// <param name="calendarEntry"></param>
        /// <param name="pEntries"></param>
        /// <param name="entryCount"></param>
        /// <param name="eventPriority"></param>
		public void InitCalEntry(BACnetCalendarEntry calendarEntry, 
			IntPtr pEntries,
			int entryCount,
			byte eventPriority)
		{
			// The count is narrowed to short for the native call, so more than 32767 entries would
			// wrap around and give a wrong count.
			if (BACnetInitSpecEventCalEntry(
				this.DataPtr,
				calendarEntry.DataPtr,
				pEntries,
				(short)entryCount,
				eventPriority) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        /// <summary>
        /// InitCalRef
        /// </summary>
        /// <param name="calRef"></param>
        /// <param name="pEntries"></param>
        /// <param name="entryCount"></param>
        /// <param name="eventPriority"></param>
		public void InitCalRef(BACnetObjectID calRef, 
			IntPtr pEntries,
			int entryCount,
			byte eventPriority)
		{
			if (BACnetInitSpecEventCalRef(
				this.DataPtr,
				calRef.DataPtr,
				pEntries,
				(short)entryCount,
				eventPriority) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        /// <summary>
        /// CopyCalEntryFrom
        /// </summary>
        /// <param name="calEntry"></param>
		public void CopyCalEntryFrom(BACnetCalendarEntry calEntry)
		{
			if (BACnetCopySpecEventCalEntry(this.DataPtr, calEntry.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        /// <summary>
        /// CopyCalRefFrom
        /// </summary>
        /// <param name="calRef"></param>
		public void CopyCalRefFrom(BACnetObjectID calRef)
		{
			if (BACnetCopySpecEventCalRef(this.DataPtr, calRef.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        /// <summary>
        /// CloneFrom
        /// </summary>
        /// <param name="srcSpecEvent"></param>
		public void CloneFrom(BACnetSpecialEvent srcSpecEvent)
		{
			if (BACnetCloneSpecEvent(this.DataPtr, srcSpecEvent.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
			allocEntries();
		}

        /// <summary>
        /// GetEntryPtr
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
		public IntPtr GetEntryPtr(int index)
		{
			// The index is narrowed to short, and the range is checked only by the native library,
			// if at all.
			return BACnetGetSpecEventEntryPtr(
						this.DataPtr, (short)index);
		}

        /// <summary>
        /// SetEntries
        /// </summary>
        /// <param name="pValues"></param>
        /// <param name="valueCount"></param>
        /// <returns></returns>
		public bool SetEntries(IntPtr pValues,
			ushort valueCount)
		{
			// Unlike the other setters, a failure here is returned as false rather than thrown.
			bool result = (BACnetSetSpecEventEntries(
						this.DataPtr,
						pValues,
						valueCount) != 0);
			if (result)
			{
				allocEntries();
			}
			return result;
		}

		#endregion Public Class Methods

		#region Public Class Properties

        /// <summary>
        /// DataType
        /// </summary>
		public override BACnetDataType DataType
		{
			get
			{
				return BACnetDataType.BACNET_DATA_TYPE_SPECIAL_EVENT;
			}
		}

        /// <summary>
        /// DataSize
        /// </summary>
		public override int DataSize
		{
			get
			{
				return BACnetSpecialEvent.StructSize;
			}
		}

        /// <summary>
        /// Tag
        /// </summary>
		public BACnetPeriodType Tag
		{
			get
			{
				return BACnetGetSpecEventTag(
					this.DataPtr);
            }
		}

        /// <summary>
        /// CalEntryPtr
        /// </summary>
		public IntPtr CalEntryPtr
		{
			get
			{
				// Asking for the wrong member of the union throws, so callers must check Tag
				// first.
				if (this.Tag != BACnetPeriodType.CalendarEntry)
				{
					throw new InvalidCastException();
				}
				return BACnetGetSpecEventCalEntryPtr(
							this.DataPtr);
			}
		}

        /// <summary>
        /// CalEntry
        /// </summary>
		public BACnetCalendarEntry CalEntry
		{
			get
			{
				if (this.calEntry == null)
				{
					this.calEntry = new BACnetCalendarEntry(this.CalEntryPtr);
				}
				else
				{
					// The cached wrapper is re-pointed on every read, because the native pointer
					// can change after a copy or a clone.
					this.calEntry.DataPtr = this.CalEntryPtr;
				}
				return this.calEntry;
			}
		}

        /// <summary>
        /// CalRefPtr
        /// </summary>
		public IntPtr CalRefPtr
		{
			get
			{
				if (this.Tag != BACnetPeriodType.CalendarReference)
				{
					throw new InvalidCastException();
				}
				return BACnetGetSpecEventCalRefPtr(
							this.DataPtr);
			}
		}
		
        /// <summary>
        /// CalRef
        /// </summary>
        public BACnetObjectID CalRef
		{
			get
			{
				if (this.calRef == null)
				{
					this.calRef = new BACnetObjectID(this.CalRefPtr);
				}
				else
				{
					this.calRef.DataPtr = this.CalRefPtr;
				}
				return this.calRef;
			}
		}

        /// <summary>
        /// EventCount
        /// </summary>
		public int EventCount
		{
			get
			{
				return BACnetGetSpecEventCount(
							this.DataPtr);
			}
		}

        /// <summary>
        /// Events
        /// </summary>
		public BACnetTimeValue[] Events
		{
			get
			{
				// This is the cached array from construction, the last DataPtr change or the last
				// entry update, and it is
				// not re-read from the native count.
				return entries;
			}
		}

        /// <summary>
        /// EventPriority
        /// </summary>
		public byte EventPriority
		{
			get
			{
				return BACnetGetSpecEventPriority(
						this.DataPtr);
			}
			set 
			{
				if (BACnetSetSpecEventPriority(
					this.DataPtr, value) == 0)
				{
					throw new BACnetAccessException();
				}
			}
		}

		#endregion Public Class Properties

		#region Private Class Members

        /// <summary>
        /// BACnetCalendarEntry calEntry
        /// </summary>
		private BACnetCalendarEntry calEntry;
        /// <summary>
        /// BACnetObjectID calRef
        /// </summary>
		private BACnetObjectID calRef;

		private BACnetTimeValue[] entries;

		#endregion Private Class Members
	}
}
