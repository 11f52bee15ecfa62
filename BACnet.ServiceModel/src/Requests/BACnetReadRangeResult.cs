using System;
using System.Runtime.InteropServices;

using BACnet.Access;
using Lannonex.Data;

namespace BACnet.ServiceModel.Requests
{
    /// <summary>
    /// Managed wrapper over the native ReadRange result: the result flags (first item, last item,
    /// more items), the returned items as property contents and the sequence number of the first
    /// item (0 when the device gave none). The stack allocates the items' buffer; it is freed on
    /// Dispose.
    /// </summary>
    public sealed class BACnetReadRangeResult : BACnetData
    {
        public const int StructSize = 80;

        #region dll import

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetInitReadRangeResult(IntPtr readRangeResultPtr);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern IntPtr BACnetGetReadRangeResultFlagsPtr(IntPtr readRangeResultPtr);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern IntPtr BACnetGetReadRangeResultItemsPtr(IntPtr readRangeResultPtr);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern uint BACnetGetReadRangeResultFirstSeqNumber(IntPtr readRangeResultPtr);

        #endregion

        private BACnetBitString resultFlags;
        private BACnetPropContents items;

        public BACnetReadRangeResult() : base(StructSize, BACnetData.Flags.Nothing)
        {
            if (0 == BACnetInitReadRangeResult(DataPtr))
                throw new BACnetAccessException();
        }

        public override int DataSize
        {
            get { return StructSize; }
        }

        public ILannonexRangeFlagsBits ResultFlags
        {
            get
            {
                if (resultFlags == null)
                    resultFlags = new BACnetBitString(BACnetGetReadRangeResultFlagsPtr(DataPtr));
                return resultFlags;
            }
        }

        public BACnetPropContents Items
        {
            get
            {
                if (items == null)
                    items = new BACnetPropContents(BACnetGetReadRangeResultItemsPtr(DataPtr));
                return items;
            }
        }

        /// <summary>
        /// The number of items returned.
        /// </summary>
        public override int ElementCount
        {
            get { return Items.ElementsNum; }
        }

        /// <summary>
        /// The sequence number of the first returned item.
        /// </summary>
        public uint SequenceNumber
        {
            get { return BACnetGetReadRangeResultFirstSeqNumber(DataPtr); }
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed && DataPtr != IntPtr.Zero && Items.BufferPtr != IntPtr.Zero)
                BACnetFreeStackAllocatedMemory(Items.BufferPtr);
            base.Dispose(disposing);
        }
    }
}
