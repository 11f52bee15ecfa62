/*
 * Wraps a 28-byte native record that holds one of two alternatives, a bare error or a failed
 * subscription, and Choise reports which of the two is present. Each alternative has its own init
 * call, and Copy duplicates another record. The pointer properties check Choise first and throw
 * InvalidCastException for the wrong alternative; the Error and FailedSubscription getters inherit
 * that check because they read those pointers before they create or re-point a wrapper. A failed
 * subscription is exposed as a BACnetSubscribeMulError over an address inside this record.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
    public sealed class BACnetSubscribeMulErrorInfo : BACnetData
    {
        #region Imports

        /// <summary>
        /// Fills the record through the bare-error init call.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitSubscribeMulErrorInfoError(nint infoPtr, nint error);

        /// <summary>
        /// Fills the record through the failed-subscription init call, from an object id, a
        /// property reference and an error.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitSubscribeMulErrorInfoFailedSubscription(nint infoPtr,
                                                                             nint objId,
                                                                             nint propRef, 
                                                                             nint error);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSubscribeMulErrorInfoError(nint infoPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern nint BACnetGetSubscribeMulErrorInfoFailedSubscription(nint infoPtr);

        /// <summary>
        /// Returns which alternative the record holds, marshalled as a 4-byte enum.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        static extern BACnetSubscribeMulErrorChoise BACnetGetSubscribeMulErrorInfoChoise(nint infoPtr);

        /// <summary>
        /// Copies the source record into the destination; a nonzero result means success.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetCopySubscribeMulErrorInfo(nint destErrPtr, nint srcErrPtr);
        #endregion

        #region Constructors

        public BACnetSubscribeMulErrorInfo()
            : base(StructSize)
        {
        }

        /// <summary>
        /// Builds the bare-error alternative; errorType must be non-null.
        /// </summary>
        public BACnetSubscribeMulErrorInfo(BACnetErrorType errorType)
            : base(StructSize)
        {
            InitError(errorType);
        }

        /// <summary>
        /// Builds the failed-subscription alternative; all three arguments must be non-null.
        /// </summary>
        public BACnetSubscribeMulErrorInfo(BACnetObjectID objId,
                                           BACnetPropertyReference propRef,
                                           BACnetErrorType errorType)
            : base(StructSize)
        {
            InitFailedSubscription(objId, propRef, errorType);
        }

        /// <summary>
        /// Borrows a record at an existing address rather than allocating one.
        /// </summary>
        public BACnetSubscribeMulErrorInfo(nint errPtr)
            : base(errPtr)
        {
        }
        #endregion

        #region Init methods
        /// <summary>
        /// A zero result from the native call throws BACnetAccessException.
        /// </summary>
        public void InitError(BACnetErrorType errorType)
        {
            if (BACnetInitSubscribeMulErrorInfoError(DataPtr, errorType.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        public void InitFailedSubscription(BACnetObjectID objId,
                                           BACnetPropertyReference propRef,
                                           BACnetErrorType errorType)
        {
            if (BACnetInitSubscribeMulErrorInfoFailedSubscription(DataPtr, objId.DataPtr, propRef.DataPtr,
                                                                  errorType.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns false instead of throwing when the native copy fails.
        /// </summary>
        public bool Copy(nint srcErrPtr )
        {
            return BACnetCopySubscribeMulErrorInfo(DataPtr, srcErrPtr) != 0;
        }
        #endregion

        #region properties
        public override int DataSize => StructSize;

        /// <summary>
        /// Checks Choise on every read; for example, on a failed-subscription record it throws
        /// InvalidCastException before the library is asked for an address.
        /// </summary>
        public nint  ErrorPtr
        {
            get
            {
                if( Choise != BACnetSubscribeMulErrorChoise.BACnetSubscribeMulErrorInfoError)
                {
                    throw new InvalidCastException();

                }
                return BACnetGetSubscribeMulErrorInfoError(DataPtr);
            }
        }

        public BACnetErrorType Error
        {
            get
            {
                // When the record holds the other alternative, ErrorPtr throws at this point, so
                // no wrapper is created or re-pointed.
                if(error == null)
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

        /// <summary>
        /// Guarded like ErrorPtr, but it accepts only the failed-subscription alternative.
        /// </summary>
        public nint  FailedSubscriptionPtr
        {
            get
            {
                if( Choise != BACnetSubscribeMulErrorChoise.BACnetSubscribeMulErrorInfoFailedSubscription)
                {
                    throw new InvalidCastException();

                }
                return BACnetGetSubscribeMulErrorInfoFailedSubscription(DataPtr);
            }
        }

        /// <summary>
        /// The returned wrapper points into this record and is re-pointed on every read.
        /// </summary>
        public BACnetSubscribeMulError FailedSubscription
        {
            get
            {
                if( failedSubscription==null)
                {
                    failedSubscription = new BACnetSubscribeMulError(FailedSubscriptionPtr);
                }
                else
                {
                    failedSubscription.DataPtr = FailedSubscriptionPtr;
                }
                return failedSubscription;
            }
        }
        /// <summary>
        /// Read fresh from the record each time, so an Init or a Copy immediately changes which
        /// accessors succeed.
        /// </summary>
        public BACnetSubscribeMulErrorChoise Choise => BACnetGetSubscribeMulErrorInfoChoise(DataPtr);

        #endregion properties

        /// <summary>
        /// Byte size of the native record, used for allocation and for DataSize.
        /// </summary>
        public const int StructSize = 28;

        /// <summary>
        /// Cached wrappers; because the pointer getters check Choise, each one is only ever pointed
        /// at its own alternative.
        /// </summary>
        BACnetErrorType error;
        BACnetSubscribeMulError failedSubscription;
    }
}
