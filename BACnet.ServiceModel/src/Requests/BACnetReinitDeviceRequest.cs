using System;
using System.Diagnostics;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    /// <summary>
    /// ReinitializeDevice: asks a device to restart (cold or warm start) or to start or end a
    /// backup or restore, with the device's password (empty when it has none).
    /// </summary>
    public sealed class BACnetReinitDeviceRequest : BACnetRequest
    {
        #region Construction
        public BACnetReinitDeviceRequest(BACnetAddress destination,
            BACnetReinitType reinitType, string password)
            : base(destination)
        {
            reinitInfo = new BACnetReinitDevInfo(reinitType);
            // A null password is sent as an empty ANSI string, the form used for a device without
            // a password.
            reinitInfo.Password.Init(password ?? string.Empty, BACnetStringType.ANSI);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                // Only the managed wrapper is disposed, and only on an explicit Dispose. The
                // finalizer path leaves other managed objects alone.
                if (disposing && reinitInfo != null)
                    reinitInfo.Dispose();

                base.Dispose(disposing);
            }
        }

        #region Public Properties
        public BACnetReinitDevInfo ReinitInfo
        {
            get { return reinitInfo; }
        }
        #endregion

        #region Public Methods
        public override void Invoke()
        {
            // Kept in a static field so one delegate is shared by all requests. The static
            // reference also stays alive while native code can still call it.
            if (completion == null)
                completion = ReinitDeviceCompletionProc;
            // mark the call for the pending state
            setPendingState();
            var status = BACnetClientAPI.BACnetReinitializeDevice(
                IntPtr.Zero, // SourceAddr
                Destination.DataPtr,
                reinitInfo.DataPtr,
                completion,
                getAPDUPropertiesPtr(),
                transactionHandle,
                Error.DataPtr
            );
            // Checks only the status of starting the call. The outcome of the request arrives
            // later through the completion callback.
            verifyCallStatus(status);
        }
        #endregion

        #region Static Methods
        private static void ReinitDeviceCompletionProc(IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            BACnetStatus status,
            IntPtr errorPtr)
        {
            // Completion errors are traced and swallowed so nothing propagates back into the
            // stack.
            try
            {
                var request = RetrieveRequestFromTransactionHandle(transactionHandle) as BACnetReinitDeviceRequest;

                request.OnCompleted(status);
            }
            catch (Exception e)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error,
                    BACnetTraceID.IdReinitDeviceCompletion,
                    e.Message);
            }
        }
        #endregion

        public override BACnetServicesBits ServiceType => BACnetServicesBits.ReinitializeDevice;

        #region Fields
        private static BACnetSimpleCompletion completion;
        private BACnetReinitDevInfo reinitInfo;
        #endregion
    }
}
