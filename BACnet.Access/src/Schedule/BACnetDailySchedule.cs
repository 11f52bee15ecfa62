/*
 * Wraps a native daily schedule, a counted list of time-value entries, and keeps a managed array
 * of BACnetTimeValue wrappers, one for each native entry. The wrappers are rebuilt from the native
 * count and entry pointers when the schedule is read from an existing address, when it is cloned,
 * or from OnChangedDataPtr. Init works in the other direction: it builds the entries from a
 * Lannonex schedule first and then hands their block to the native side with SetEntries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BACnet.Access.DateTime;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using BACnet.Types;

namespace BACnet.Access.Schedule
{
	/// <summary>
	/// The BACnet::Application::DailySchedule WrapperClass
	/// </summary>
	public sealed class BACnetDailySchedule : BACnetData
	{
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetInitDailySchedule(IntPtr schedulePtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSetDailyScheduleEntries(IntPtr schedulePtr, IntPtr pEntries, Int16 entryCount);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetDailyScheduleEntryPtr(IntPtr schedulePtr, Int16 index);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I2)]
		private static extern Int16 BACnetGetDailyScheduleCount(IntPtr schedulePtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetCloneDailySchedule(IntPtr destSchedulPtr, IntPtr srcSchedulePtr);

		public const int StructSize = 8;

		/// <summary>
		/// This field is null after the parameterless constructor until Init, CloneFrom or a
		/// pointer change fills it; Entries returns it as it is.
		/// </summary>
		private BACnetTimeValue[] entries;

		#region Public_Constructors
		public BACnetDailySchedule() :
			base(BACnetDailySchedule.StructSize, Flags.Nothing) {}

		public BACnetDailySchedule(IntPtr dailySchedulePtr) : 
			base(dailySchedulePtr, Flags.Nothing)
		{
			this.allocEntries();
		}

		public BACnetDailySchedule(IntPtr dailySchedulePtr, LannonexDailySchedule dailySchedule) :
			base(dailySchedulePtr, Flags.Nothing)
		{
			this.Init(dailySchedule);
		}

		private void allocEntries()
		{
			// Count is read from native memory, so an empty schedule gives an empty array, and
			// each wrapper is given the native address of its entry.
			this.entries = new BACnetTimeValue[this.Count];
			for (int i = 0; i < this.entries.Length; i++)
			{
				this.entries[i] = new BACnetTimeValue(this.GetEntryPtr(i));
			}
		}

		protected override void OnChangedDataPtr()
		{
			this.allocEntries();
		}
		#endregion

		#region Public_Methods

		public static LannonexDailySchedule ToLannonexDailySchedule(IntPtr dailySchedulePtr)
		{
			using (BACnetDailySchedule sched = new BACnetDailySchedule(dailySchedulePtr))
			{
				return sched.ToLannonexDailySchedule();
			}
		}

		public LannonexDailySchedule ToLannonexDailySchedule()
		{
			List<LannonexTimeValue> lst = new List<LannonexTimeValue>(Entries.Length);
			for (int i=0; i<Entries.Length; i++)
			{
				lst.Add(this.Entries[i].ToLannonexTimeValue());
			}

			return new LannonexDailySchedule(lst);
		}

		protected override void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
				// The start of the entry block is taken from entry 0 by reading through DataPtr,
				// so it is freed before base.Dispose runs.
				if (OwnsBuffer)
					Marshal.FreeHGlobal(this.GetEntryPtr(0));
				
				base.Dispose(disposing);
			}
        }
		
		public void Init(LannonexDailySchedule dailySchedule)
		{
			// The wrappers are made before the native schedule is reset, and the pointer of the
			// first wrapper serves as the start of the entry block; with no entries, IntPtr.Zero
			// and a count of 0 are passed.
			this.entries = BACnetTimeValue.GetEntries(dailySchedule.DaySchedule);
			IntPtr entryPtr;
			if (this.entries.Length > 0)
				entryPtr = this.entries[0].DataPtr;
			else
				entryPtr = IntPtr.Zero;

			// The schedule is reset first and the entries are attached after. SetEntries casts the
			// count to Int16, so a count of 40000 would arrive as -25536.
			this.Init();
			this.SetEntries(entryPtr, this.entries.Length);
		}

		public void Init()
		{
			if (!BACnetInitDailySchedule(DataPtr))
				throw new BACnetAccessException();
		}

		public void SetEntries(IntPtr pEntries, Int32 entryCount)
		{
			if (!BACnetSetDailyScheduleEntries(this.DataPtr, pEntries, (Int16)entryCount))
				throw new BACnetAccessException();
		}

		public IntPtr GetEntryPtr(Int32 index)
		{
			// The index is cast to Int16 like the count, so an index of 32768 arrives as -32768.
			return BACnetGetDailyScheduleEntryPtr(this.DataPtr, (Int16)index);
		}

		public void CloneFrom(IntPtr dailySchedulePtr)
		{
			if (!BACnetCloneDailySchedule(DataPtr, dailySchedulePtr))
				throw new BACnetAccessException();
			// Cloning may change the count and the entry addresses, so the wrappers are rebuilt
			// from the copy.
			this.allocEntries();
		}

		public void CloneFrom(BACnetDailySchedule dailySchedule)
		{
			this.CloneFrom(dailySchedule.DataPtr);
		}
		#endregion
		
		#region Public_Properites
		override public BACnetDataType DataType { get { return BACnetDataType.BACNET_APPLICATION_TAG_DAILYSCHEDULE; } }

		override public int DataSize { get { return BACnetDailySchedule.StructSize; } }

		public Int32 Count
		{
			get { return BACnetGetDailyScheduleCount(DataPtr); }
		}

		public BACnetTimeValue[] Entries
		{
			get { return entries; }
		}
		#endregion
	}
}
