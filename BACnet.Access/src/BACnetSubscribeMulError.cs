/*
 * Wraps a 24-byte native record that pairs a monitored object identifier, a property reference and
 * an error, and accesses all of it through bacaccess.dll. The record is either allocated and
 * filled by Init, or wrapped at an existing address, such as the one BACnetSubscribeMulErrorInfo
 * hands out for a failed subscription. Each field getter asks the library for the field's address
 * on every read and re-points one cached wrapper, so the same object comes back each time.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
    public sealed class BACnetSubscribeMulError : BACnetData
    {
        #region Imports
        /// <summary>
        /// Fills the record from three pointers; a zero result means failure, and Init throws on
        /// it.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitSubscribeMulError(nint subscribeMulErrorPtr,
                                                       nint monitoredObjectIdentifier,
                                                       nint monitoredPropertyReference,
                                                       nint error);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSubscribeMulErrorMonitoredObjectIdentifier(nint subscribeMulErrorPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSubscribeMulErrorMonitoredPropertyReference(nint subscribeMulErrorPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSubscribeMulErrorError(nint subscribeMulErrorPtr);


        /// <summary>
        /// Copies the source record into the destination; unlike Init, Copy reports a failure as
        /// false rather than throwing.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetCopySubscribeMulError(nint destSubscribeMulErrorPtr, nint srcSubscribeMulErrorPtr);

        #endregion

        #region Constructors
        /// <summary>
        /// Allocates StructSize bytes; the fields are set only through Init or Copy.
        /// </summary>
        public BACnetSubscribeMulError()
            : base(StructSize)
        {
        }

        /// <summary>
        /// All three arguments must be non-null because their DataPtr is read.
        /// </summary>
        public BACnetSubscribeMulError(BACnetObjectID monitoredObjectIdentifier,
                                       BACnetPropertyReference monitoredPropertyReference,
                                       BACnetErrorType error)
            : base(StructSize)
        {
            Init(monitoredObjectIdentifier, monitoredPropertyReference, error);
        }

        /// <summary>
        /// Borrows a record at an existing address rather than allocating one.
        /// </summary>
        public BACnetSubscribeMulError(nint errPtr)
            : base(errPtr)
        {
        }
        #endregion

        #region Init methods

        public void Init(BACnetObjectID monitoredObjectIdentifier,
                         BACnetPropertyReference monitoredPropertyReference,
                         BACnetErrorType error)
        {
            if (BACnetInitSubscribeMulError(DataPtr, monitoredObjectIdentifier.DataPtr,
                                                    monitoredPropertyReference.DataPtr,
                                                    error.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }

        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns false when the native copy reports zero, and leaves the decision of how to
        /// handle that to the caller.
        /// </summary>
        public bool Copy(nint srcPtr)
        {
            return BACnetCopySubscribeMulError(DataPtr, srcPtr) != 0;
        }
        #endregion

        #region Properties
        public override int DataSize => StructSize;

        /// <summary>
        /// Address of the object identifier inside the record, fetched from the library on each
        /// access.
        /// </summary>
        public nint MonitoredObjectIdentifierPtr => BACnetGetSubscribeMulErrorMonitoredObjectIdentifier(DataPtr);

        /// <summary>
        /// Creates the wrapper once and afterwards only re-points it, so a caller holding an
        /// earlier result sees the current field.
        /// </summary>
        public BACnetObjectID MonitoredObjectIdentifier
        {
            get
            {
                if (monitoredObjectIdentifier == null)
                {
                    monitoredObjectIdentifier = new BACnetObjectID(MonitoredObjectIdentifierPtr);
                }
                else
                {
                    monitoredObjectIdentifier.DataPtr = MonitoredObjectIdentifierPtr;
                }
                return monitoredObjectIdentifier;
            }
        }


        public nint  MonitoredPropertyReferencePtr => BACnetGetSubscribeMulErrorMonitoredPropertyReference(DataPtr);
        /// <summary>
        /// Same lazy pattern, over the property reference field.
        /// </summary>
        public BACnetPropertyReference MonitoredPropertyReference
        {
            get
            {
                if (monitoredPropertyReference == null)
                {
                    monitoredPropertyReference = new BACnetPropertyReference(MonitoredPropertyReferencePtr);
                }
                else
                {
                    monitoredPropertyReference.DataPtr = MonitoredPropertyReferencePtr;
                }
                return monitoredPropertyReference;
            }
        }

        public nint ErrorPtr => BACnetGetSubscribeMulErrorError(DataPtr);


        /// <summary>
        /// Same lazy pattern, over the error field.
        /// </summary>
        public BACnetErrorType Error
        {
            get
            {
                if (error == null)
                {
                    error = new BACnetErrorType(ErrorPtr);
                }
                else
                {
                    error.DataPtr = ErrorPtr;
                }
                return error;
            }
        }
        #endregion

        /// <summary>
        /// Byte size of the native record, used both for allocation and for DataSize.
        /// </summary>
        public const int StructSize = 24;
        /// <summary>
        /// Cached field wrappers that are reused across getter calls.
        /// </summary>
        BACnetObjectID monitoredObjectIdentifier;
        BACnetPropertyReference monitoredPropertyReference;
        BACnetErrorType error;
        
    }
}
