/*
 * Issues a BACnet GetEnrollmentSummary confirmed request filtered by acknowledgment state. It
 * collects the returned enrollment summaries into an array. The filter object supplies the request
 * parameters, and the enrollment info object is the native output buffer, sized by maxSummaries.
 * Both are passed to the client API in Invoke. The static completion proc finds the request from
 * the transaction handle; on an OK status, the request copies the summaries and then calls
 * OnCompleted. The filter and info are owned by the request and released on an explicit dispose.
 */
using System;
using System.Diagnostics;
using System.Runtime.Versioning;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    /// <summary>
    /// Summary description for BACnetGetEnrollmentSummaryRequest.
    /// </summary>
    public class BACnetGetEnrollmentSummaryRequest : BACnetRequest
    {
        /// <summary>
        /// Only the acknowledgment filter is set at construction. Any other filter settings must be
        /// made through Filter before Invoke is called.
        /// </summary>
        public BACnetGetEnrollmentSummaryRequest(BACnetAddress destination, 
            BACnetAckFilter acknowledgment,
            int maxSummaries = 0)
            : base(destination)
        {
            // Both objects are created unconditionally, so Invoke and Dispose use them without
            // null checks.
            this.filter = new BACnetEnrollmentFilter(acknowledgment);
            this.enrollmentInfo = new BACnetEnrollmentInfo(maxSummaries);
        }

         /// <summary>
         /// Repeated calls do nothing because of the Disposed check. Managed parts are released
         /// only when disposing is true.
         /// </summary>
         protected override void Dispose(bool disposing)
        {
            // verify that the stuff wasn't disposed already
            if (!Disposed)
            {
                if (disposing)
                {
                    filter.Dispose();
                    enrollmentInfo.Dispose();
                }
                // base class should come last...
                base.Dispose(disposing);
            }
        }

        #region Public Properties
        /// <summary>
        /// Changes made through this object after Invoke are not part of the request already sent.
        /// </summary>
        public BACnetEnrollmentFilter Filter { get { return filter; } }
        public BACnetEnrollmentSummary[] Summaries { get { return summaries; } }
        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// The delegate is created once and shared. The request is marked pending before the native
        /// call. verifyCallStatus checks only the status returned synchronously, not the one
        /// delivered to the completion.
        /// </summary>
        public override void Invoke()
        {
            // allocate the completion routine anonymously...
            if (getEnrlSummaryCompletion == null)
                getEnrlSummaryCompletion = GetEnrlSummaryCompletionProc;

            // mark as pending
            setPendingState();

            BACnetStatus status = BACnetClientAPI.BACnetGetEnrollmentSummary(
                IntPtr.Zero, // Source address
                Destination.DataPtr,
                filter.DataPtr,
                getEnrlSummaryCompletion,
                getAPDUPropertiesPtr(),
                transactionHandle,
                enrollmentInfo.DataPtr,
                Error.DataPtr
            );

            verifyCallStatus (status);
        }
        #endregion Public Methods

        #region Overrides
        // override the service type
        public override BACnetServicesBits ServiceType
        {
            get
            {
                return BACnetServicesBits.SERVICE_CONFIRMED_GET_ENROLLMENT_SUMMARY;
            }
        }
        #endregion Overrides

        #region Private Methods
        //
        // Private completion methods for the invoke call
        //
        static void GetEnrlSummaryCompletionProc(IntPtr transactionHandle,
            IntPtr srcAddrPtr, 
            IntPtr destAddrPtr, 
            BACnetStatus status, 
            IntPtr enrollmentInfoPtr, 
            IntPtr pError)
        {
            try
            {
                // A null result from the cast, caused by an unknown handle or a wrong type, throws
                // on the next call. The exception is caught and traced rather than returned to the
                // native caller.
                var request = RetrieveRequestFromTransactionHandle(transactionHandle) as BACnetGetEnrollmentSummaryRequest;
                request.onGetEnrlSummaryCompleted(status, enrollmentInfoPtr);
            }
            catch (Exception e)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error, 
                    (int) BACnetTraceEvents.BACNET_TE_GET_ENROLLMENT_SUMMARY_COMPLETION_ERR,
                    e.Message);
            }
        }

        /// <summary>
        /// The enrollmentInfoPtr argument is not read. The summaries come from the request's own
        /// enrollmentInfo, whose buffer was handed to the stack.
        /// </summary>
        protected void onGetEnrlSummaryCompleted(BACnetStatus status, 
            IntPtr enrollmentInfoPtr)
        {
            // Retrieve the summaries...
            if(status == BACnetStatus.BACNET_STATUS_OK)
            {
                // Set before OnCompleted, so the summaries are visible when completion is
                // signalled. A failed status leaves the previous value, null for a fresh request.
                summaries = enrollmentInfo.GetSummaries();
            }
            OnCompleted(status);

        }
        #endregion Private Methods

        #region Fields                
        // One-time alloc for static member functions which
        // are thread safe
        static BACnetAnyResultCompletion getEnrlSummaryCompletion;

        // the filter
        private readonly BACnetEnrollmentFilter filter;
        // array of summaries
        private BACnetEnrollmentSummary[] summaries;
        // the enrollment info
        private readonly BACnetEnrollmentInfo enrollmentInfo;
        #endregion Fields
    }

}
