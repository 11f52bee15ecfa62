/*
 * Wraps a 13-byte native event-information block that bacaccess.dll initialises, clones and reads.
 * The constructors differ in where summary storage comes from: none, an unmanaged buffer of 157
 * bytes per summary owned by this object, an existing native block, or a native clone of another
 * instance. Capacity and Count both go through one native count getter, told which count to return
 * by an EventInfoCount value. The More setter, the Count setter and the capacity constructor throw
 * when the native call reports failure, and Dispose frees only the summary buffer this object
 * allocated.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetEventInfo : BACnetData
    {
        /// <summary>
        /// Selects which count BACnetGetEventInfoAckCount returns; these numeric values are what
        /// the native call receives.
        /// </summary>
        private enum EventInfoCount
        {
            Buffer = 0,
            Actual = 1,
            Returned = 2
        }

        public const int StructSize = 13;

        /// <summary>
        /// Holds the pointer from AllocHGlobal so Dispose frees exactly that block; it stays zero
        /// unless the capacity constructor ran.
        /// </summary>
        private IntPtr ownedSummaryBuffer;

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEventInfoAck(IntPtr pEventInfo, IntPtr pSummBuf, UInt16 summBufCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEventInfoAckNoBuffer(IntPtr pEventInfo);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U2)]
        private static extern UInt16 BACnetGetEventInfoAckCount(IntPtr pEventInfo, EventInfoCount type);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetEventInfoAckActualCount(IntPtr pEventInfo, UInt16 summaryCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetEventInfoAckSummaryPtr(IntPtr pEventInfo, UInt16 summaryIndex);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetGetEventInfoAckMoreFlag(IntPtr pEventInfo);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetEventInfoAckMoreFlag(IntPtr pEventInfo, [MarshalAs(UnmanagedType.U1)] bool moreEvents);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneEventInfoAck(IntPtr pDestEventInfo, IntPtr pSrcEventInfo);

        public BACnetEventInfo()
            : base(StructSize)
        {
            Init();
        }

        /// <param name="maxSummaries">maxSummaries > 0</param>
        public BACnetEventInfo(int maxSummaries)
            : base(StructSize)
        {
            if (maxSummaries <= 0)
                throw new ArgumentException();

            // For maxSummaries 4 this allocates 4 * 157 = 628 bytes.
            ownedSummaryBuffer = Marshal.AllocHGlobal(maxSummaries * 157);
            // Marked as owned before Init runs, so the allocation counts as this object's even
            // when Init fails and the constructor throws.
            OwnsBuffer = true;

            if (!Init(ownedSummaryBuffer, maxSummaries))
                throw new ArgumentException();
        }

        /// <param name="pEventInfo"></param>
        public BACnetEventInfo(IntPtr pEventInfo)
            : base(pEventInfo, Flags.Nothing)
        {
        }

        /// <param name="srcEventInfo"></param>
        public BACnetEventInfo(BACnetEventInfo srcEventInfo)
            : base(StructSize)
        {
            Clone(srcEventInfo);
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                // Only a buffer allocated by this instance is freed, using the pointer kept at
                // allocation.
                if (OwnsBuffer)
                    Marshal.FreeHGlobal(ownedSummaryBuffer);

                base.Dispose(disposing);
            }
        }

        private bool Init(IntPtr pSummaryBuffer, int summaryBufferCount)
        {
            // The count is narrowed to UInt16, so in an unchecked context 70000 reaches the native
            // side as 4464.
            return BACnetInitEventInfoAck(DataPtr, pSummaryBuffer, (UInt16)summaryBufferCount);
        }

        private bool Init()
        {
            return BACnetInitEventInfoAckNoBuffer(DataPtr);
        }

        private bool Clone(BACnetEventInfo srcEventInfo)
        {
            return BACnetCloneEventInfoAck(DataPtr, srcEventInfo.DataPtr);
        }

        /// <summary>
        /// A negative index wraps the same way, so -1 becomes 65535.
        /// </summary>
        public IntPtr GetSummaryPtr(int summaryIndex)
        {
            return BACnetGetEventInfoAckSummaryPtr(DataPtr, (UInt16)summaryIndex);
        }

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        /// <summary>
        /// Mirrors the native more-events flag of the block.
        /// </summary>
        public bool More
        {
            get
            {
                return BACnetGetEventInfoAckMoreFlag(DataPtr);
            }
            set
            {
                if (!BACnetSetEventInfoAckMoreFlag(DataPtr, value))
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Number of summary slots the native block was set up with.
        /// </summary>
        public int Capacity
        {
            get
            {
                return BACnetGetEventInfoAckCount(DataPtr, EventInfoCount.Buffer);
            }
        }

        public int Count
        {
            get
            {
                return BACnetGetEventInfoAckCount(DataPtr, EventInfoCount.Actual);
            }
            // The setter narrows to UInt16 and throws BACnetAccessException when the native side
            // refuses the value.
            set
            {
                if (!BACnetSetEventInfoAckActualCount(DataPtr, (UInt16)value))
                    throw new BACnetAccessException();
            }
        }
    }
}
