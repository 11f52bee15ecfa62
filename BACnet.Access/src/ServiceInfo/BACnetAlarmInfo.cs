/*
 * Wraps a 13-byte native alarm-info block that bacaccess.dll initialises, queries and updates,
 * always addressed through DataPtr. Setters, Init and SetSummaries turn a false native return into
 * BACnetAccessException, while getters return the native value as is. The pointer constructor
 * wraps an existing block without claiming its summary buffer. The allocating constructor picks a
 * summary buffer (heap memory for a positive count, no pointer for zero) and then runs Init.
 * Summaries come back as BACnetAlarmSummary objects built on pointers the native side hands out,
 * and Dispose frees the summary buffer only for instances that set it up.
 */
using System;

using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetAlarmInfo : BACnetData
    {
        /// <summary>
        /// Size in bytes passed to the base constructor by the allocating constructor.
        /// </summary>
        public const int StructSize = 13;

        /// <summary>
        /// True only for instances built by the allocating constructor; Dispose uses it to decide
        /// whether the summary buffer is this object's to free.
        /// </summary>
        private readonly bool ownsSummaryBuffer;

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitAlarmInfo(IntPtr alarmInfoPtr, IntPtr summariesPtr, int bufferCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetAlarmInfoBufferCount(IntPtr alarmInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetGetAlarmInfoMoreEvents(IntPtr alarmInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetAlarmInfoMoreEvents(IntPtr alarmInfoPtr, [MarshalAs(UnmanagedType.U1)] bool moreEvents);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetAlarmInfoSummary(IntPtr alarmInfoPtr, int index);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetAlarmInfoSummaryCount(IntPtr alarmInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetAlarmInfoSummaryCount(IntPtr alarmInfoPtr, int summaryCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetAlarmInfoSummaries(IntPtr alarmInfoPtr, IntPtr summariesPtr, int summaryCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneAlarmInfo(IntPtr destalarmInfoPtr, IntPtr srcalarmInfoPtr);

        /// <summary>
        /// Wraps a block held elsewhere; ownsSummaryBuffer stays false, so Dispose never frees its
        /// summaries.
        /// </summary>
        public BACnetAlarmInfo(IntPtr infoPtr)
            : base(infoPtr, Flags.Nothing)
        {
        }

        public BACnetAlarmInfo(int bufferCount = 0)
            : base(StructSize)
        {
            ownsSummaryBuffer = true;
            var initBufferPtr = IntPtr.Zero;

            if (bufferCount > 0)
            {
                // Each summary slot takes 48 bytes, so a bufferCount of 3 allocates 144 bytes on
                // the unmanaged heap; Dispose releases it with FreeHGlobal.
                initBufferPtr = Marshal.AllocHGlobal(bufferCount * 48);
            }
            else if (bufferCount == 0)
            {
                // With zero slots no pointer is passed to Init, and this flag makes Dispose use
                // BACnetFreeStackAllocatedMemory instead of FreeHGlobal.
                BufferAllocatedWithinStack = true;
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }

            Init(initBufferPtr, bufferCount);
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                // The summary buffer is released only when this instance set it up and the native
                // block reports a nonzero buffer count; a summary pointer of zero is never freed here.
                if (ownsSummaryBuffer && BufferCount > 0)
                {
                    if (BufferAllocatedWithinStack)
                    {
                        // the single buffer allocated within stack is precisely the pointer retrieved here
                        BACnetFreeStackAllocatedMemory(GetSummaryPtr(0));
                    }
                    else
                    {
                        Marshal.FreeHGlobal(GetSummaryPtr(0));
                    }
                }

                base.Dispose(disposing); // after the others are disposed
            }
        }

        public void Init(IntPtr summariesPtr, int bufferCount)
        {
            if (!BACnetInitAlarmInfo(DataPtr, summariesPtr, bufferCount))
            {
                throw new BACnetAccessException();
            }
        }

        public IntPtr GetSummaryPtr(int index)
        {
            return BACnetGetAlarmInfoSummary(DataPtr, index);
        }

        public BACnetAlarmSummary[] GetSummaries()
        {
            // The count is read once; a zero count returns an empty array, and element i wraps the
            // native pointer for index i.
            var summariesCount = SummaryCount;
            var summaries = new BACnetAlarmSummary[summariesCount];

            if (summaries.Length > 0)
            {
                for (var i = 0; i < summariesCount; i++)
                {
                    summaries[i] = GetSummary(i);

                }
            }
            return summaries;
        }

        public BACnetAlarmSummary GetSummary(int index)
        {
            return new BACnetAlarmSummary(GetSummaryPtr(index));
        }

        /// <summary>
        /// Hands the pointer and count to the native block; ownsSummaryBuffer is not changed by
        /// this call.
        /// </summary>
        public void SetSummaries(IntPtr summariesPtr, int summaryCount)
        {
            if (!BACnetSetAlarmInfoSummaries(DataPtr, summariesPtr, summaryCount))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Reported by the native block; Dispose frees nothing when it is zero or less.
        /// </summary>
        public int BufferCount
        {
            get
            {
                return BACnetGetAlarmInfoBufferCount(DataPtr);
            }
        }
        public int SummaryCount
        {
            get
            {
                return BACnetGetAlarmInfoSummaryCount(DataPtr);
            }
            set
            {
                // A count the native side rejects throws BACnetAccessException.
                if (!BACnetSetAlarmInfoSummaryCount(DataPtr, value))
                {
                    throw new BACnetAccessException();
                }
            }
        }

        public bool MoreEvents
        {
            get
            {
                return BACnetGetAlarmInfoMoreEvents(DataPtr);
            }
            set
            {
                if (!BACnetSetAlarmInfoMoreEvents(DataPtr, value))
                {
                    throw new BACnetAccessException();
                }
            }
        }
    }
}
