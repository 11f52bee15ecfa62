/*
 * Reads one property of one BACnet object with a confirmed ReadProperty request. The object,
 * property and index go into a read info object. The value arrives in a property contents object
 * created over a null pointer with a caller-given buffer size. Both native pointers are passed to
 * the client API in Invoke. The static completion proc maps the transaction handle back to the
 * request, counts the read in the session statistics when they exist, and then calls OnCompleted.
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
    /// Summary description for BACnetReadPropertyRequest.
    /// </summary>
    public sealed class BACnetReadPropertyRequest : BACnetRequest
    {
        #region Public Construction
        /// <summary>
        /// The index defaults to -1 and is passed to the read info unchanged.
        /// </summary>
        public BACnetReadPropertyRequest(BACnetAddress destination,
            BACnetObjectID objID,
            BACnetPropertyID propID,
            int index = -1,
            int cbReadBuffer = 0)
            : base(destination)
        {

            readInfo = new BACnetReadInfo(objID, propID, index);

            // BufferAllocatedWithinStack is true only when no buffer size is given. For example, a
            // cbReadBuffer of 0 sets it to true, and a cbReadBuffer of 256 sets it to false.
            readValue = new BACnetPropContents(IntPtr.Zero, cbReadBuffer)
            {
                BufferAllocatedWithinStack = (cbReadBuffer == 0)
            };
        }
        #endregion
        
        /// <summary>
        /// The Disposed check makes repeated calls do nothing. Both objects are released only on an
        /// explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // verify that the stuff wasn't disposed already
            if (!Disposed)
            {
                if (disposing)
                {
                    if (readInfo != null)
                        readInfo.Dispose();
                    if (readValue != null)
                        readValue.Dispose();
                }

                // base class should come last...
                base.Dispose(disposing);
            }
        }

        #region Private Static Methods
        [ResourceConsumption (ResourceScope.Machine)]
        private static void ReadPropertyCompletionProc (IntPtr transactionHandle,
            IntPtr srcAddrPtr, 
            IntPtr destAddrPtr, 
            BACnetStatus status, 
            IntPtr readInfoPtr,
            IntPtr contentsPtr, 
            IntPtr errorPtr)
        {
            try
            {
                // The read is counted before the request is used, for every completion that gets
                // this far, whatever its status. If the cast yields null, the count has already
                // been incremented when the call below throws, and the exception is traced.
                var request = RetrieveRequestFromTransactionHandle(transactionHandle) as BACnetReadPropertyRequest;
                if (BACnetSession.BACnetStatistics != null)
                    BACnetSession.BACnetStatistics.IncReadProperties();

                request.onReadPropertyCompleted (srcAddrPtr,
                    destAddrPtr, 
                    status, 
                    readInfoPtr, 
                    contentsPtr, 
                    errorPtr);

            }
            catch (Exception e)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error,
                    (int) BACnetTraceEvents.BACNET_TE_READ_PROP_COMPLETION_ERR, 
                    e.Message);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// None of the arguments are read. The value is found in readValue, whose buffer was passed
        /// to the stack, and only the status is forwarded.
        /// </summary>
        private void onReadPropertyCompleted(IntPtr srcAddrPtr, IntPtr destAddrPtr, 
            BACnetStatus status, IntPtr readInfoPtr, IntPtr contentsPtr, IntPtr errorPtr)
        {
            OnCompleted(status);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// The delegate is created once and shared. The request is marked pending before the native
        /// call. verifyCallStatus checks the synchronous return, not the status delivered to the
        /// completion.
        /// </summary>
        [ResourceConsumption (ResourceScope.Machine)]
        public override void Invoke ()
        {
            // allocate the completion routine anonymously...
            if (readPropCompletion == null)
                readPropCompletion = ReadPropertyCompletionProc;

            // mark as pending
            setPendingState();

            // make the call...
            var status = BACnetClientAPI.BACnetReadProperty (
                IntPtr.Zero, // SourceAddr
                Destination.DataPtr,
                readInfo.DataPtr,
                readPropCompletion,
                getAPDUPropertiesPtr(), // apdu properties ptr.
                transactionHandle,
                readValue.DataPtr,
                Error.DataPtr
            );
            verifyCallStatus (status);
        }
        #endregion Overrides

        /// <summary>
        /// The constructor always sets this field. The fallback creates an empty read info only if
        /// the field is null.
        /// </summary>
        public BACnetReadInfo Info
        {
            get
            {
                if (readInfo == null)
                        readInfo = new BACnetReadInfo();
                return readInfo;
            }
        }

        /// <summary>
        /// The constructor sets this field with the requested buffer size. The fallback object uses
        /// the parameterless constructor instead.
        /// </summary>
        public BACnetPropContents Value
        {
            get
            {
                if (readValue == null)
                    readValue = new BACnetPropContents();
                return readValue;
            }
        }

        public override BACnetServicesBits ServiceType
        {
            get { return BACnetServicesBits.SERVICE_CONFIRMED_READ_PROP; }
        }

        #region Fields
        /// <summary>
        /// Assigned on the first Invoke and reused by all later requests.
        /// </summary>
        private static BACnetReadPropCompletion readPropCompletion;
        private BACnetReadInfo readInfo;
        private BACnetPropContents readValue;
        #endregion
    }
}
