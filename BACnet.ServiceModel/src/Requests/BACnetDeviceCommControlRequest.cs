/*
 * Sends a BACnet DeviceCommunicationControl confirmed request to one destination and reports the
 * outcome through the base request's completion handling. The DCC settings live in a lazily
 * created info object, and its native buffer is handed to the client API in Invoke. When the stack
 * finishes the transaction, it calls the static completion proc with the transaction handle. That
 * proc maps the handle back to the request and forwards the status to OnCompleted. All instances
 * of this class share one static completion delegate.
 */
using System;
using System.Diagnostics;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    /// <summary>
    /// Summary description for BACnetDeviceCommControlRequest.
    /// </summary>
    public sealed class BACnetDeviceCommControlRequest : BACnetRequest
    {
        #region Construction
        // Constructor
        public BACnetDeviceCommControlRequest (BACnetAddress destination)
            : base(destination)
        {
        }

        /// <summary>
        /// Reading DCCInfo here creates the info object on first use, so Init always has an object
        /// to fill.
        /// </summary>
        public BACnetDeviceCommControlRequest(BACnetAddress destination, 
            BACnetDCCValue dccValue)
            : base(destination)
        {
                DCCInfo.Init(dccValue);
        }
        #endregion CONSTRUCTION

        /// <summary>
        /// The Disposed check makes repeated calls do nothing. The info object is released only on
        /// an explicit dispose, and only if DCCInfo was ever read. Base cleanup runs after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // verify that the stuff wasn't disposed already
            if (!Disposed)
            { 
                if (disposing && dccInfo != null)
                    dccInfo.Dispose();

                base.Dispose(disposing);
            }
        }

        #region Public Properties
        public BACnetDCCInfo DCCInfo
        {
            get
            {
                // A request built with the destination-only constructor has no info until this
                // getter runs. Invoke reads the property, so the stack always gets a buffer, even
                // an unfilled one.
                if (dccInfo == null)
                    dccInfo = new BACnetDCCInfo();
                return dccInfo;
            }
        }
        #endregion PUBLIC PROPERTIES

        #region Public Methods
        /// <summary>
        /// The delegate is created once and kept in a static field, so it stays referenced after
        /// Invoke returns. The request is marked pending before the native call. verifyCallStatus
        /// then checks only the status returned synchronously by the call, not the status the
        /// completion delivers later.
        /// </summary>
        public override void Invoke ()
        {
            // allocate the completion routine anonymously...
            if (completion == null)
                completion = DeviceCommControlCompletionProc;
            // mark the call for the pending state
            setPendingState();
            // make the call to the stack
            var status = BACnetClientAPI.BACnetDeviceCommControl (
                IntPtr.Zero, // SourceAddr
                Destination.DataPtr, 
                DCCInfo.DataPtr, 
                completion, 
                getAPDUPropertiesPtr(), // apdu properties ptr.
                transactionHandle,
                Error.DataPtr
            );
            verifyCallStatus (status);
        }
        #endregion PUBLIC METHODS

        #region PRIVATE METHODS
        private void onDeviceCommControlCompleted(BACnetStatus status)
        {
            OnCompleted(status);
        }
        #endregion PRIVATE METHODS

        #region STATIC METHODS
        /// <summary>
        /// The transaction handle identifies which request this completion belongs to. If the
        /// lookup returns another type or null, the `as` cast yields null and the call throws. That
        /// exception is caught and traced, so it never propagates back through the native callback.
        /// </summary>
        private static void DeviceCommControlCompletionProc (IntPtr transactionHandle,
            IntPtr srcAddrPtr, 
            IntPtr destAddrPtr, 
            BACnetStatus status, 
            IntPtr errorPtr)
        {
            try
            {
                var request = RetrieveRequestFromTransactionHandle(transactionHandle) as BACnetDeviceCommControlRequest;

                request.onDeviceCommControlCompleted(status);
            }
            catch (Exception e)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error, 
                    (int) BACnetTraceEvents.BACNET_TE_DEV_COM_COMPLETION_ERR,
                    e.Message);
            }
        }
        #endregion STATIC METHODS

        #region OVERRIDES
        public override BACnetServicesBits ServiceType => BACnetServicesBits.SERVICE_CONFIRMED_DEVICE_COMMUNICATION_CONTROL;
        #endregion OVERRIDES

        #region Fields
        /// <summary>
        /// Shared by every instance and assigned on the first Invoke.
        /// </summary>
        private static BACnetSimpleCompletion completion;
        private BACnetDCCInfo dccInfo;
        #endregion FIELDS
    }
}
