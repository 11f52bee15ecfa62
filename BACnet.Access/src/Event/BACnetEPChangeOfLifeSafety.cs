/*
 * Wraps a native change-of-life-safety event-parameter record that holds a time delay, two lists
 * of life-safety state values and a mode property reference. init builds the record from a
 * Lannonex object: it turns both state lists into int arrays, copies them into unmanaged blocks,
 * and passes those blocks and a reference wrapper to the native init call. The getters read back
 * through bacaccess.dll. The delay is read directly, and each list is read by fetching its count
 * and copying that many ints from the element-0 pointer. The reference comes from a cached wrapper
 * that is re-pointed on every read, and ToLannonexEPChangeOfLifeSafety gathers all four into a new
 * Lannonex object.
 */
using BACnet.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
    public sealed class BACnetEPChangeOfLifeSafety : BACnetData
    {
        public const int StructSize = 45;

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #region DLL Imports

        /// <summary>
        /// Each value list is passed as a pointer plus an element count, so each count must equal
        /// the number of ints in its block.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitEP2COLifeSafety(IntPtr pParameter, UInt32 timeDelay,
            IntPtr pLifeSafetyAlarmValues, int safetyAlarmValueCount,
            IntPtr pAlarmValues, int alarmValueCount,
            IntPtr pModePropertyReference);

        [DllImport("bacaccess.dll")]
        static extern UInt32 BACnetGetEP2TimeDelay(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2TimeDelay(IntPtr pParameter, UInt32 value);

        /// <summary>
        /// Returns the address of the element at index. The getters below ask for index 0 and read
        /// what follows as a contiguous int array.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetEP2SafetyAlarmPtr(IntPtr pEventParameter, int index);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int BACnetGetEP2SafetyAlarmCount(IntPtr pEventParameter);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetEP2AlarmPtr(IntPtr pEventParameter, int index);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int BACnetGetEP2AlarmCount(IntPtr pEventParameter);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern IntPtr BACnetGetEP2ModePropRefPtr(IntPtr pParameter);

        #endregion

        public BACnetEPChangeOfLifeSafety()
            : base(BACnetEPChangeOfLifeSafety.StructSize, Flags.Nothing)
        {
        }

        public BACnetEPChangeOfLifeSafety(IntPtr epChangeOfLifeSafety)
            : base(epChangeOfLifeSafety, Flags.Nothing)
        {
        }

        public BACnetEPChangeOfLifeSafety(IntPtr epChangeOfLifeSafety,
            Lannonex.Data.LannonexEPChangeOfLifeSafety cols) :
            base(epChangeOfLifeSafety, Flags.Nothing)
        {
            init(cols);
        }

        /// <summary>
        /// The mode reference wrapper is built first because its DataPtr is one of the arguments to
        /// the native init call.
        /// </summary>
        private void init(Lannonex.Data.LannonexEPChangeOfLifeSafety cols)
        {
            //--- Create mode property reference.
            BACnetDevObjPropReference mr =
                new BACnetDevObjPropReference(cols.ModePropertyReference);

            //--- Init event parameter record.
            int[] lifeSafetyAlarms = cols.LifeSafetyAlarmValues.Select(v => (int)v).ToArray();
            // Both state lists become plain int arrays of their underlying enum values, because
            // the native call takes int blocks.
            int[] alarms = cols.AlarmValues.Select(v => (int)v).ToArray();
            // The record keeps pointing at the value blocks, so they are native copies, not the
            // managed arrays.
            IntPtr lifeSafetyAlarmsPtr = Marshal.AllocHGlobal(lifeSafetyAlarms.Length * sizeof(int));
            // Each block is the element count times sizeof(int), so three alarm values take 12
            // bytes.
            IntPtr alarmsPtr = Marshal.AllocHGlobal(alarms.Length * sizeof(int));
            // The blocks are filled from the managed arrays before the native call reads them.
            Marshal.Copy(lifeSafetyAlarms, 0, lifeSafetyAlarmsPtr, lifeSafetyAlarms.Length);
            Marshal.Copy(alarms, 0, alarmsPtr, alarms.Length);
            // A zero result from the native init throws BACnetAccessException, so the constructor
            // fails instead of returning a wrapper over an unfilled record.
            if (BACnetInitEP2COLifeSafety(DataPtr, cols.TimeDelay,
                lifeSafetyAlarmsPtr, lifeSafetyAlarms.Length,
                alarmsPtr, alarms.Length, mr.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        public static Lannonex.Data.LannonexEPChangeOfLifeSafety
            ToLannonexEPChangeOfLifeSafety(IntPtr epChangeOfLifeSafetyPtr)
        {
            // The temporary wrapper only reads the values, and the using block disposes it after
            // the Lannonex object has been built.
            using (BACnetEPChangeOfLifeSafety b = new BACnetEPChangeOfLifeSafety(
                epChangeOfLifeSafetyPtr))
            {
                return b.ToLannonexEPChangeOfLifeSafety();
            }
        }

        public Lannonex.Data.LannonexEPChangeOfLifeSafety ToLannonexEPChangeOfLifeSafety()
        {
            // Every property here is a fresh native read, and the mode reference is converted so
            // the result holds a Lannonex reference rather than the wrapper.
            return new Lannonex.Data.LannonexEPChangeOfLifeSafety()
            {
                TimeDelay = TimeDelay,
                AlarmValues = AlarmValues,
                LifeSafetyAlarmValues = LifeSafetyAlarmValues,
                ModePropertyReference = ModePropertyReference.ToLannonexDevObjPropReference()
            };
        }
        public UInt32 TimeDelay
        {
            get
            {
                return BACnetGetEP2TimeDelay(DataPtr);
            }
            set
            {
                BACnetSetEP2TimeDelay(DataPtr, value);
            }
        }
        /// <summary>
        /// Fetched again on each use, so the list getter always copies from the block address the
        /// native record holds now.
        /// </summary>
        private IntPtr LifeSafetyAlarmPtr
        {
            get
            {
                return BACnetGetEP2SafetyAlarmPtr(DataPtr, 0);
            }
        }

        public BACnetLifeSafetyState[] LifeSafetyAlarmValues
        {
            get
            {
                // The native count sets both the array size and the copy length, so a count of
                // zero gives an empty array.
                int alarmSize = BACnetGetEP2SafetyAlarmCount(DataPtr);
                int[] alarmValues = new int[alarmSize];
                Marshal.Copy(LifeSafetyAlarmPtr, alarmValues, 0, alarmSize);
                BACnetLifeSafetyState[] safetyAlarmValues =
                  new BACnetLifeSafetyState[alarmSize];
                for (int j = 0; j < alarmSize; j++)
                {
                    // Each int is cast straight to the enum, so a number with no named member
                    // still passes through unchanged.
                    safetyAlarmValues[j] = (BACnetLifeSafetyState)alarmValues[j];
                }
                return safetyAlarmValues;
            }
        }

        private IntPtr AlarmPtr
        {
            get
            {
                return BACnetGetEP2AlarmPtr(DataPtr, 0);
            }
        }

        /// <summary>
        /// Reads the second list the same way as LifeSafetyAlarmValues but converts with LINQ Cast,
        /// which unboxes each int as the enum; the ints {1, 4} give a two-element enum array.
        /// </summary>
        public BACnetLifeSafetyState[] AlarmValues
        {
            get
            {
                int alarmSize = BACnetGetEP2AlarmCount(DataPtr);
                int[] iAlarmValues = new int[alarmSize];
                Marshal.Copy(AlarmPtr, iAlarmValues, 0, alarmSize);

                return ((IEnumerable<int>)iAlarmValues).Cast<BACnetLifeSafetyState>().ToArray<BACnetLifeSafetyState>();
            }
        }

        private IntPtr ModePropertyReferencePtr
        {
            get
            {
                return BACnetGetEP2ModePropRefPtr(DataPtr);
            }
        }

        private BACnetDevObjPropReference modePropertyReference;
        /// <summary>
        /// The wrapper is created on the first read and afterwards only re-pointed at the address
        /// the native call returns now. Every read therefore returns the same instance, and anyone
        /// holding it sees it move.
        /// </summary>
        public BACnetDevObjPropReference ModePropertyReference
        {
            get
            {
                if (modePropertyReference == null)
                {
                    modePropertyReference =
                        new BACnetDevObjPropReference(ModePropertyReferencePtr);
                }
                else
                {
                    modePropertyReference.DataPtr = ModePropertyReferencePtr;
                }
                return modePropertyReference;
            }
        }
    }
}
