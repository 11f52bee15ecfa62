using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    /// <summary>
    /// Summary description for BACnetCreateObject.
    /// </summary>
    public class BACnetCreateObjectRequest : BACnetRequest
    {
        #region Public Contruction
        // Constructor
        public BACnetCreateObjectRequest(BACnetAddress destination, int maxPropValues)
            : base(destination)
        {
            // Save the number of Property Values that the caller wants us to allocate...
            this.maxPropValues = maxPropValues;

            // Allocate the buffers for the complex arguments and copy the information over
            if (maxPropValues > 0)
            {
                // Each property value takes a fixed 36-byte slot in one unmanaged block, so 4
                // values need 144 bytes; with zero or fewer values no block is allocated and both
                // pointers stay zero.
                propValuesPtr = Marshal.AllocHGlobal(maxPropValues * 36);
                // The stack writes the index of the first property it failed on here; FirstFailed
                // reads it back.
                firstFailedPtr = Marshal.AllocHGlobal(sizeof(int));
            }

            values = new List<BACnetPropContents>();
            propValues = new List<BACnetPropertyValue>();

            objectSpec = new BACnetObjectSpecifier();
            objectID = new BACnetObjectID();
            createObjectInfo = new BACnetCreateObjectInfo();
        }

        // Constructor with a object specifier as arguments
        public BACnetCreateObjectRequest(BACnetAddress destination, BACnetObjectSpecifier objectSpec, int maxPropValues)
            : this(destination, maxPropValues)
        {
            // The caller's specifier is copied into the instance built by the chained constructor,
            // so the caller keeps ownership of its own object.
            this.objectSpec.CopyFrom(objectSpec);
        }
        #endregion

        #region Overrides
        public override BACnetServicesBits ServiceType
        {
            get { return BACnetServicesBits.SERVICE_CONFIRMED_CREATE_OBJECT; }
        }
        #endregion

        #region Public Properties
        public BACnetObjectSpecifier ObjectSpecifier
        {
            get { return objectSpec; }
        }

        /// <summary>
        /// Valid only when the request was built with at least one property value slot; otherwise
        /// no buffer exists and this throws.
        /// </summary>
        public int FirstFailed
        {
            get
            {
                if (firstFailedPtr == IntPtr.Zero)
                    throw new InvalidOperationException();

                return Marshal.ReadInt32(firstFailedPtr);
            }
        }

        public BACnetObjectID ObjectID
        {
            get { return objectID; }
        }
        #endregion

        #region Protected Overrides

        /// <summary>
        /// The unmanaged blocks are freed on both the dispose and finalizer paths; the managed
        /// wrappers are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // verify that the stuff wasn't disposed already
            if (!Disposed)
            {
                // regardless, free up the global
                Marshal.FreeHGlobal(propValuesPtr);
                Marshal.FreeHGlobal(firstFailedPtr);

                if (disposing)
                {
                    objectID.Dispose();
                    objectSpec.Dispose();
                    createObjectInfo.Dispose();
                    // The contents passed to AddPropValue are owned by this request from then on
                    // and are disposed with it; null entries are skipped.
                    values.ForEach(item => { item?.Dispose(); });

                }

                // base class should come last...
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Address of the next free 36-byte slot, e.g. the third value goes at base + 72.
        /// </summary>
        private IntPtr CurrentPropValuePtr
        {
            get { return new IntPtr(propValuesPtr.ToInt64() + (36 * propValues.Count)); }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Hands out the next slot in order; asking for more than maxPropValues throws rather than
        /// writing past the block.
        /// </summary>
        private BACnetPropertyValue allocNewPropValue()
        {
            if (propValues.Count >= maxPropValues)
                throw new InvalidOperationException();

            var tmpValue = new BACnetPropertyValue(CurrentPropValuePtr);
            propValues.Add(tmpValue);
            return tmpValue;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Index and priority are optional and are written only when given, after Init has filled
        /// the slot.
        /// </summary>
        public void AddPropValue(BACnetPropertyID propertyId,
            int? index,
            BACnetPropContents value,
            int? priority = null)
        {
            var propValue = allocNewPropValue();
            propValue.Init(propertyId, value);
            if (priority.HasValue)
                propValue.Priority = priority.Value;
            if (index.HasValue)
                propValue.Index = index.Value;
            values.Add(value);
        }

        /// <summary>
        /// The specifier is rebuilt on every call, so values added after construction are included;
        /// with none added, the plain form without a list is sent.
        /// </summary>
        public override void Invoke()
        {
            // allocate the completion routine anonymously...
            if (createObjectCompletion == null)
                createObjectCompletion = CreateObjectCompletion;

            // if there are no properties defined, then we need to make sp a specified without the list
            if (propValues.Count > 0)
                createObjectInfo.InitSpec(objectSpec, propValuesPtr, propValues.Count);
            else
                createObjectInfo.InitSpec(objectSpec);

            // mark as pending
            setPendingState();

            // make the call...
            var status = BACnetClientAPI.BACnetCreateObject(
                IntPtr.Zero,
                Destination.DataPtr,
                createObjectInfo.DataPtr,
                createObjectCompletion,
                getAPDUPropertiesPtr(),
                transactionHandle,
                objectID.DataPtr,
                Error.DataPtr,
                firstFailedPtr);
            // The request is marked pending before the native call because the completion can fire
            // before the call returns.
            verifyCallStatus(status);
        }

        //
        // Private completion methods for the invoke call
        //
        void onCreateObjectCompleted(IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            BACnetStatus status,
            IntPtr objectIDPtr,
            IntPtr errorPtr,
            IntPtr firstFailed)
        {
            OnCompleted(status);
        }

        #region Static Members
        /// <summary>
        /// One static delegate is shared by all requests; the stack finds the right instance
        /// through the transaction handle.
        /// </summary>
        [ResourceConsumption(ResourceScope.Machine)]
        static void CreateObjectCompletion(IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            BACnetStatus status,
            IntPtr objectIDPtr,
            IntPtr errorPtr,
            IntPtr firstFailed)
        {
            // Exceptions are only traced here, since throwing out of a native callback would cross
            // into unmanaged code.
            try
            {
                var request = RetrieveRequestFromTransactionHandle(transactionHandle) as BACnetCreateObjectRequest;
                request.onCreateObjectCompleted(
                    srcAddrPtr,
                    destAddrPtr,
                    status,
                    objectIDPtr,
                    errorPtr,
                    firstFailed);
            }
            catch (Exception e)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error,
                    (int)BACnetTraceEvents.BACNET_TE_CREATE_OBJ_COMPLETION_ERR,
                    e.Message);
            }
        }
        #endregion
        #endregion

        #region Fields

        //
        // Static delegates used to override the creation of the 
        // delegates in the call to invoke for each request so
        // we don't waste all the memory.
        // This methods are not guaranteed to be thread safe and as such
        // the caller a reentrancy problem worrying...
        //
        static BACnetCreateObjectCompletion createObjectCompletion;
        List<BACnetPropertyValue> propValues; // list of BACnetPropertyValue objects
        List<BACnetPropContents> values; // list of BACnetPropContents objects
        private IntPtr propValuesPtr;
        private IntPtr firstFailedPtr;
        int maxPropValues;
        BACnetObjectSpecifier objectSpec;
        BACnetObjectID objectID;
        BACnetCreateObjectInfo createObjectInfo;
        #endregion
    }
}
