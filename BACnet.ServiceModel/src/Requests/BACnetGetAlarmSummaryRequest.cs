/*
 * Requests the alarm summary from a BACnet device. On success, it copies the summaries out of a
 * native alarm info buffer into the Summaries array. The buffer is sized by maxSummaries at
 * construction and passed to the client API as the output area in Invoke. The static completion
 * proc maps the transaction handle back to the request, which reads the summaries and then signals
 * completion. Summaries stays null until a completion with an OK status.
 */
using System;
using System.Diagnostics;
using System.Runtime.Versioning;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    public class BACnetGetAlarmSummaryRequest : BACnetRequest
    {
        /// <summary>
        /// Uses the base class's parameterless constructor, so no destination is given here. The
        /// maxSummaries value, zero by default, goes to the alarm info unchanged.
        /// </summary>
        public BACnetGetAlarmSummaryRequest (int maxSummaries = 0)
        {
            this.alarmInfo = new BACnetAlarmInfo(maxSummaries);
        }
        
        public BACnetGetAlarmSummaryRequest (BACnetAddress destination,  int maxSummaries = 0)
            : base(destination)
        {
            this.alarmInfo = new BACnetAlarmInfo(maxSummaries);
        }

        protected override void Dispose(bool disposing)
        {
            // verify that the stuff wasn't disposed already
            if (!Disposed)
            {
                if (disposing)
                {
                    alarmInfo.Dispose();
                }
                // base class should come last...
                base.Dispose(disposing);
            }
        }

        public override BACnetServicesBits ServiceType => BACnetServicesBits.SERVICE_CONFIRMED_GET_ALARM_SUMMARY;

        /// <summary>
        /// Null before a successful completion, and after a failed one on a fresh request.
        /// </summary>
        public BACnetAlarmSummary[] Summaries => summaries;

        /// <summary>
        /// The delegate is created once and reused across instances. The request is marked pending
        /// before the native call. The returned status reflects only whether the call was issued.
        /// </summary>
        public override void Invoke ()
        {
            // allocate the completion routine anonymously...
            if (getAlarmSummaryCompletion == null)
                getAlarmSummaryCompletion = GetAlarmSummaryCompletionProc;

            // mark as pending
            setPendingState();

            var status = BACnetClientAPI.BACnetGetAlarmSummary (
                IntPtr.Zero, // Source address
                Destination.DataPtr,
                getAlarmSummaryCompletion,
                getAPDUPropertiesPtr(), // apdu properties ptr.
                transactionHandle,
                alarmInfo.DataPtr,
                Error.DataPtr);

            verifyCallStatus (status);
        }
    
        // completion proc for get alarm summary...
        protected static void GetAlarmSummaryCompletionProc (IntPtr transactionHandle,
            IntPtr srcAddrPtr, 
            IntPtr destAddrPtr, 
            BACnetStatus status, 
            IntPtr alarmInfoPtr, 
            IntPtr pError)
        {
            try
            {
                // An unknown handle or wrong type yields null from the cast. The resulting
                // exception is caught below and traced.
                var request = RetrieveRequestFromTransactionHandle(transactionHandle) as BACnetGetAlarmSummaryRequest;
                request.onGetAlarmSummaryCompleted(status, alarmInfoPtr);
            }
            catch (Exception e)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error, 
                    (int) BACnetTraceEvents.BACNET_TE_GET_ALARM_SUMMARY_COMPLETION_ERR,
                    e.Message);
            }
        }

        /// <summary>
        /// The alarmInfoPtr argument is not used. The summaries are read through this request's own
        /// alarmInfo, whose buffer was passed to the stack.
        /// </summary>
        protected void onGetAlarmSummaryCompleted (BACnetStatus status, 
            IntPtr alarmInfoPtr)
        {
            if(status == BACnetStatus.BACNET_STATUS_OK)
            {
                // Filled before OnCompleted, so the summaries are already in place when completion
                // is signalled. On a non-OK status, the previous value is kept.
                summaries = alarmInfo.GetSummaries();
            }
            OnCompleted (status);
        }
        #region Fields
        static BACnetAnyResultCompletion getAlarmSummaryCompletion;
        private BACnetAlarmSummary[] summaries;

        private BACnetAlarmInfo alarmInfo;

        #endregion Fields
    }
}
