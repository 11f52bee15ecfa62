/*
 * Wraps a native enrollment summary block allocated by the base class, passing every read and
 * write to bacaccess.dll through DataPtr. The int constructor decides where summary storage comes
 * from and then calls Init, while the pointer constructor only wraps an existing block and takes
 * no ownership. GetSummaries reads SummaryCount and builds one BACnetEnrollmentSummary per index
 * from GetSummaryPtr, each pointing into native memory. Dispose uses ownsSummaryBuffer,
 * BufferCount and BufferAllocatedWithinStack to choose how summary storage is released before the
 * base block goes.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Wraps a native enrollment summary block; buffer handling is the same as for the alarm
    /// information.
    /// </summary>
    public sealed class BACnetEnrollmentInfo : BACnetData
    {
        /// <summary>
        /// Byte count handed to the base allocation; the native library reads and writes this many
        /// bytes at DataPtr, so it has to match the native layout.
        /// </summary>
        public const int StructSize = 13;

        /// <summary>
        /// Set only by the int constructor; it stays false for instances wrapping an existing
        /// pointer, so Dispose leaves their summary storage alone.
        /// </summary>
        private readonly bool ownsSummaryBuffer;

        /// <summary>
        /// Points the block at summariesPtr as storage for bufferCount summaries; a false return is
        /// turned into an exception by Init.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEnrlInfo(IntPtr enrlInfoPtr, IntPtr summariesPtr, int bufferCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetEnrlInfoBufferCount(IntPtr enrlInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetGetEnrlInfoMoreEvents(IntPtr enrlInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetEnrlInfoMoreEvents(IntPtr enrlInfoPtr, [MarshalAs(UnmanagedType.U1)] bool moreEvents);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetEnrlInfoSummary(IntPtr enrlInfoPtr, int index);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetEnrlInfoSummaryCount(IntPtr enrlInfoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetEnrlInfoSummaryCount(IntPtr enrlInfoPtr, int summaryCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetEnrlInfoSummaries(IntPtr enrlInfoPtr, IntPtr summariesPtr, int summaryCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneEnrlInfo(IntPtr destEnrlInfoPtr, IntPtr srcEnrlInfoPtr);

        /// <param name="infoPtr"></param>
        public BACnetEnrollmentInfo(IntPtr infoPtr)
            : base(infoPtr, Flags.Nothing)
        {
        }

        /// <param name="bufferCount">Set bufferCount = 0 if you expect to receive only ONE summary</param>
        public BACnetEnrollmentInfo(int bufferCount = 0)
            : base(StructSize)
        {
            ownsSummaryBuffer = true;
            var initBufferPtr = IntPtr.Zero;

            if (bufferCount > 0)
            {
                // Summaries take 48 bytes each, so a bufferCount of 5 reserves 240 bytes; Dispose
                // releases it through the address of summary 0.
                initBufferPtr = Marshal.AllocHGlobal(bufferCount * 48);
            }
            else if (bufferCount == 0)
            {
                // No managed allocation happens here; the flag makes Dispose release storage with
                // BACnetFreeStackAllocatedMemory instead of FreeHGlobal.
                BufferAllocatedWithinStack = true;
            }
            else
            {
                // Negative counts are rejected before any native call is made.
                throw new ArgumentOutOfRangeException();
            }
            // Runs for both valid cases; if the native side refuses, the exception leaves the
            // constructor.
            Init(initBufferPtr, bufferCount);
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                // Nothing is freed when this instance did not set up the buffer or the native side
                // reports none.
                if (ownsSummaryBuffer && BufferCount > 0)
                {
                    if (BufferAllocatedWithinStack)
                    {
                        // the single buffer allocated within stack is precisely the pointer retrieved here
                        BACnetFreeStackAllocatedMemory(GetSummaryPtr(0));
                    }
                    else
                    {
                        // Summary 0 is the start of the constructor's allocation.
                        Marshal.FreeHGlobal(GetSummaryPtr(0));
                    }
                }
                // The base block is released last, because the cleanup above still reads from it.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Needs a valid DataPtr; throws BACnetAccessException when the native initialisation
        /// returns false.
        /// </summary>
        public void Init(IntPtr summariesPtr, int bufferCount)
        {
            if (!BACnetInitEnrlInfo(DataPtr, summariesPtr, bufferCount))
            {
                throw new BACnetAccessException();
            }
        }

        public IntPtr GetSummaryPtr(int index)
        {
            // The index is passed as it stands, so range handling is left to the native side.
            return BACnetGetEnrlInfoSummary(DataPtr, index);
        }

        public BACnetEnrollmentSummary GetSummary(int index)
        {
            // The returned wrapper holds an address inside this object's native memory, so it
            // should be used only before Dispose.
            return new BACnetEnrollmentSummary(GetSummaryPtr(index));
        }

        public BACnetEnrollmentSummary[] GetSummaries()
        {
            // The count is read once so the array length and the loop agree.
            var summariesCount = SummaryCount;
            var summaries = new BACnetEnrollmentSummary[summariesCount];

            // A zero count yields an empty array, never null.
            if (summaries.Length > 0)
            {
                for (var i = 0; i < summariesCount; i++)
                {
                    summaries[i] = GetSummary(i);
                }
            }
            return summaries;
        }

        public void SetSummaries(IntPtr summariesPtr, int summaryCount)
        {
            // Replaces the storage pointer and count in the native block without touching
            // ownsSummaryBuffer, so Dispose still decides from that flag and BufferCount.
            if (!BACnetSetEnrlInfoSummaries(DataPtr, summariesPtr, summaryCount))
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Read from the native block on each access; Dispose relies on it being above zero before
        /// freeing anything.
        /// </summary>
        public int BufferCount
        {
            get
            {
                return BACnetGetEnrlInfoBufferCount(DataPtr);
            }
        }

        /// <summary>
        /// Number of summaries in use, read fresh each time; the setter throws when the native side
        /// refuses the value.
        /// </summary>
        public int SummaryCount
        {
            get
            {
                return BACnetGetEnrlInfoSummaryCount(DataPtr);
            }
            set
            {
                if (!BACnetSetEnrlInfoSummaryCount(DataPtr, value))
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Kept in the native block; the setter throws BACnetAccessException when the native call
        /// reports failure.
        /// </summary>
        public bool MoreEvents
        {
            get
            {
                return BACnetGetEnrlInfoMoreEvents(DataPtr);
            }
            set
            {
                if (!BACnetSetEnrlInfoMoreEvents(DataPtr, value))
                {
                    throw new BACnetAccessException();
                }
            }
        }
    }
}
