/*
 * Wraps the native ReadRange request structure, which BACnetData allocates and zeroes as
 * StructSize bytes. The constructor and each Set...Range method call a native function and turn a
 * 0 result into BACnetAccessException. The getters read the values back from the native structure.
 * ObjectID wraps the object ID stored inside that structure.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Access;
using BACnet.Access.DateTime;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    /// <summary>
    /// Managed wrapper over the native ReadRange request: object ID, property ID and the range
    /// (none, by position, by sequence number or by time) with its reference and count. A negative
    /// count reads backwards from the reference.
    /// </summary>
    public sealed class BACnetReadRangeInfo : BACnetData
    {
        /// <summary>
        /// Passed to the base constructor as the allocation size and returned by DataSize, so it
        /// must equal the native structure's size.
        /// </summary>
        public const int StructSize = 48;

        #region dll import

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetInitReadRangeInfo(IntPtr readRangeInfoPtr, IntPtr objectIDPtr, BACnetPropertyID propertyID);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetSetReadRangeInfoPosRange(IntPtr readRangeInfoPtr, int refIndex, int count);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetSetReadRangeInfoSeqRange(IntPtr readRangeInfoPtr, uint refSequenceNumber, int count);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern byte BACnetSetReadRangeInfoTimeRange(IntPtr readRangeInfoPtr, IntPtr refDateTimePtr, int count);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern BACnetRangeType BACnetGetReadRangeInfoType(IntPtr readRangeInfoPtr);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern uint BACnetGetReadRangeInfoSeqNumber(IntPtr readRangeInfoPtr);

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern IntPtr BACnetGetReadRangeInfoObjectIDPtr(IntPtr readRangeInfoPtr);

        #endregion

        /// <summary>
        /// Cache for the wrapper of the object ID stored inside the native structure; the
        /// constructor's argument is not kept.
        /// </summary>
        private BACnetObjectID objectID;

        public BACnetReadRangeInfo(BACnetObjectID objectID, BACnetPropertyID propertyID) : base(StructSize, BACnetData.Flags.Nothing)
        {
            // Without a Set...Range call the request has no range and reads the whole property.
            if (0 == BACnetInitReadRangeInfo(DataPtr, objectID.DataPtr, propertyID))
                throw new BACnetAccessException();
        }

        public void SetPosRange(int refIndex, int count)
        {
            if (0 == BACnetSetReadRangeInfoPosRange(DataPtr, refIndex, count))
                throw new BACnetAccessException();
        }

        public void SetSequenceNumRange(uint refSequenceNumber, int count)
        {
            if (0 == BACnetSetReadRangeInfoSeqRange(DataPtr, refSequenceNumber, count))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Only the date-time's pointer is passed; the native call reads the reference time through
        /// it.
        /// </summary>
        public void SetTime2Range(BACnetDateTime refTime, int count)
        {
            if (0 == BACnetSetReadRangeInfoTimeRange(DataPtr, refTime.DataPtr, count))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// CloneTo copies this many bytes.
        /// </summary>
        public override int DataSize
        {
            get { return StructSize; }
        }

        public BACnetRangeType RangeType
        {
            // Read from the native structure on each call, so it shows the range set last.
            get { return BACnetGetReadRangeInfoType(DataPtr); }
        }

        /// <summary>
        /// The reference sequence number of a range by sequence number.
        /// </summary>
        public uint SequenceNumber
        {
            get { return BACnetGetReadRangeInfoSeqNumber(DataPtr); }
        }

        public BACnetObjectID ObjectID
        {
            get
            {
                // Created on first use and then reused. It wraps memory inside this structure, so
                // it is usable only while this wrapper is not disposed.
                if (objectID == null)
                    objectID = new BACnetObjectID(BACnetGetReadRangeInfoObjectIDPtr(DataPtr));
                return objectID;
            }
        }
    }
}
