using System;
using System.Diagnostics;
using System.Runtime.Versioning;
using BACnet.Access;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    /// <summary>
    /// Summary description for BACnetDeleteObjectRequest.
    /// </summary>
    public class BACnetDeleteObjectRequest : BACnetRequest
    {
        #region Public Construction
        // Constructor
        public BACnetDeleteObjectRequest (BACnetAddress address, BACnetObjectID objectID)
            : base (address)
        {
            // A private copy of the ID is kept, so later changes to the caller's object do not
            // affect the request.
            this.objectID = new BACnetObjectID (objectID);
        }
        #endregion

        #region Overrides
        public override BACnetServicesBits ServiceType
        {
            get { return BACnetServicesBits.SERVICE_CONFIRMED_DELETE_OBJECT; }
        }
        #endregion

        #region Public Properties
        public BACnetObjectID ObjectID
        {
            get { return objectID; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Invokes the BACnet call and waits for the completions...
        /// </summary>
        [ResourceConsumption (ResourceScope.Machine)]
        public override void Invoke ()
        {
            // allocate the completion routine anonymously...
            if (deleteObjectCompletion == null)
                deleteObjectCompletion = DeleteObjectCompletion;

            // Unlike the other requests, the call is made under SyncObj and pending is set only
            // after an OK status.
            lock (SyncObj)
            {
                var status = BACnetClientAPI.BACnetDeleteObject (
                    IntPtr.Zero, // Source address
                    Destination.DataPtr,
                    objectID.DataPtr,
                    deleteObjectCompletion,
                    getAPDUPropertiesPtr (), // apdu properties ptr.
                    transactionHandle,
                    Error.DataPtr
                );

                // A failed start throws straight away, so the request is never left pending when
                // the call did not go out.
                if (status != BACnetStatus.BACNET_STATUS_OK)
                    throw new BACnetOperationException (ServiceType.ToString(), status);

                // Because pending is set after the call, a very fast completion could run before
                // this line while the lock is held.
                setPendingState();
            }
        }

        //
        // Private completion methods for the invoke call
        //
        private void onDeleteObjectCompleted(IntPtr srcAddrPtr, 
            IntPtr destAddrPtr, 
            BACnetStatus status, 
            IntPtr errorPtr)
        {
            OnCompleted(status);
        }
        #endregion
        #region Static Members

        // completion for deleting an object
        [ResourceConsumption(ResourceScope.Machine)]
        public static void DeleteObjectCompletion (IntPtr transactionHandle,
            IntPtr srcAddrPtr, 
            IntPtr destAddrPtr, 
            BACnetStatus status, 
            IntPtr errorPtr)
        {
            // A failed lookup or wrong type ends up in the catch and is traced instead of reaching
            // the native caller.
            try
            {
                var request = RetrieveRequestFromTransactionHandle (transactionHandle) as BACnetDeleteObjectRequest;
                request.onDeleteObjectCompleted(srcAddrPtr, 
                    destAddrPtr, 
                    status, 
                    errorPtr);
            }
            catch (Exception e)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error,
                    (int) BACnetTraceEvents.BACNET_TE_DELETE_OBJ_COMPLETION_ERR,
                    e.Message);
            }
        }
        #endregion

        #region Fields
        //
        // Static delegates used to override the creation of the 
        // delegates in the call to invoke for each request so
        // we don't waste all the memory.
        // This methods are not guaranteed to be thread safe and as such
        // the caller a reentrancy problem worrying...
        //
        private static BACnetSimpleCompletion deleteObjectCompletion;
        private readonly BACnetObjectID objectID;
        #endregion
    }
}
