/*
 * Sends a BACnet GetEventInformation confirmed request and turns the returned event summaries into
 * managed objects. One object holds the request parameters, optionally including the last received
 * object identifier. A separate event info object, sized by maxSummaries, is the native buffer the
 * stack fills. Both pointers go to the client API in Invoke. The static completion proc maps the
 * transaction handle back to the request, which builds the Summaries array on an OK status and
 * then calls OnCompleted.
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
    /// Summary description for BACnetGetEventInformationRequest.
    /// </summary>
    public class BACnetGetEventInformationRequest : BACnetRequest
    {
        public BACnetGetEventInformationRequest(BACnetAddress destination, int maxSummaries)
            : base(destination)
        {
            // Without a last received object, the request info is built empty.
            this.eventInfo = new BACnetEventInfo(maxSummaries); 
            this.requestInfo = new BACnetEventInfoInfo();
        }

        /// <summary>
        /// GetEventInformation uses the last received object identifier to continue a listing after
        /// that object. Here it is simply passed to the request info.
        /// </summary>
        public BACnetGetEventInformationRequest(BACnetAddress destination, 
            int maxSummaries, 
            BACnetObjectID lastReceived)
            : base(destination)
        {
            this.eventInfo = new BACnetEventInfo(maxSummaries);
            this.requestInfo = new BACnetEventInfoInfo(lastReceived);
        }

        /// <summary>
        /// The null checks guard each object separately. The Disposed check makes a second call do
        /// nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // verify that the stuff wasn't disposed already
            if (!Disposed)
            {
                if (disposing)
                {
                    if (eventInfo != null)
                        eventInfo.Dispose();
                    if (requestInfo != null)
                        requestInfo.Dispose();
                }
                // base class should come last...
                base.Dispose(disposing);
            }
        }

        #region Public Methods
        /// <summary>
        /// The delegate is created once and shared by all instances. The request is marked pending
        /// before the native call. The returned status only tells whether the call was issued.
        /// </summary>
        public override void Invoke()
        {
            // allocate the completion routine anonymously...
            if (getEventInfoCompletion == null)
                getEventInfoCompletion = GetEventInfoCompletionProc;

            // mark as pending
            setPendingState();

            var status = BACnetClientAPI.BACnetGetEventInfo(
                IntPtr.Zero, // Source address
                Destination.DataPtr,
                requestInfo.DataPtr,
                getEventInfoCompletion,
                getAPDUPropertiesPtr(),
                transactionHandle,
                eventInfo.DataPtr,
                Error.DataPtr
            );

            verifyCallStatus (status);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// One managed summary is built per entry in the native buffer, each from the pointer of
        /// its slot. For example, a Count of 3 yields an array of 3 built from GetSummaryPtr(0) to
        /// GetSummaryPtr(2). A Count of 0 yields an empty array, not null. On a non-OK status the
        /// array is left as it was, so it is null for a fresh request.
        /// </summary>
        private void onGetEventInfoCompletion (BACnetStatus status)
        {
            if(status == BACnetStatus.BACNET_STATUS_OK)
            {
                // Marshal the data...here
                int numSummaries = eventInfo.Count;

                summaries = new BACnetEventSummary[numSummaries];
                for(int i=0; i<numSummaries; ++i)
                {
                    summaries[i] = new BACnetEventSummary(eventInfo.GetSummaryPtr(i));
                }
            }

            // Runs after the array is built, so completion observers see the summaries.
            OnCompleted(status);
        }

        /// <summary>
        /// The pInfoBuffer argument is not used. Data is read through the request's own eventInfo.
        /// </summary>
        private static void GetEventInfoCompletionProc(IntPtr transactionHandle, IntPtr srcAddrPtr, 
            IntPtr destAddrPtr, BACnetStatus status, IntPtr pInfoBuffer, IntPtr pError)
        {
            try
            {
                // A null result from the cast throws on the next line. The exception is caught and
                // traced.
                var request = RetrieveRequestFromTransactionHandle(transactionHandle) as BACnetGetEventInformationRequest;
                request.onGetEventInfoCompletion(status);
            }
            catch (Exception e)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error, 
                    (int) BACnetTraceEvents.BACNET_TE_GET_EVENT_INFO_COMPLETION_ERR,
                    e.Message);
            }
        }

        #endregion Private Methods

        #region Properties
        public BACnetEventSummary[] Summaries
        {
            get { return summaries; }
        }

        /// <summary>
        /// This exposes the raw buffer object as well, in addition to the converted Summaries.
        /// </summary>
        public BACnetEventInfo EventInfo
        {
            get { return eventInfo; }
        }
        public BACnetEventInfoInfo Info
        {
            get { return requestInfo; }
        }

        #endregion Properties

        #region OVERRIDES
        public override BACnetServicesBits ServiceType => BACnetServicesBits.SERVICE_CONFIRMED_GET_EVENT_INFORMATION;

        #endregion OVERRIDES

        #region Fields
        // event summary
        static BACnetAnyResultCompletion getEventInfoCompletion;

        private BACnetEventInfo eventInfo;
        private BACnetEventInfoInfo requestInfo;
        private BACnetEventSummary[] summaries;

        #endregion Fields
    }
}
