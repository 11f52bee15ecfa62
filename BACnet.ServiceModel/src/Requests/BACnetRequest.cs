/*
 * Base for BACnet service requests: it holds a request's destination, priority, APDU properties,
 * and its final status and error, and tracks it while it is in flight. Each request gets a small
 * unmanaged allocation whose address is its transaction handle. A static map keyed by that handle
 * lets the completion path find the pending request again. A completion goes through OnCompleted,
 * which records the status and raises Completed, either directly or through a captured
 * SynchronizationContext. ExecuteAsync wraps that event-based flow in a Task by blocking a pool
 * thread on a wait handle until Completed fires.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Lannonex.Data;
using BACnet.Types;
using BACnet.Access;

namespace BACnet.ServiceModel.Requests
{
    public abstract class BACnetRequest : IDisposable
    {
        private SynchronizationContext syncContext;
        private BACnetAddress destination;
        private BACnetError error;
        private bool disposed;
        private BACnetAPDUProperties apduProperties;
        protected BACnetStatus status;
        
        /// <summary>
        /// Shared by every request instance and keyed by transaction handle; the synchronized
        /// wrapper makes single calls thread-safe, and SyncObj returns this same object for
        /// compound check-and-remove steps.
        /// </summary>
        protected static volatile Hashtable PendingRequestMap
            = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// One byte is allocated only so that its address gives this request a distinct handle
        /// value while the block is held; Dispose frees it.
        /// </summary>
        protected IntPtr transactionHandle
            = Marshal.AllocHGlobal(1);

        public const int HighestPrio  = 0;
        public const int HighPrio     = 64;
        public const int NormalPrio   = 128;
        public const int LowPrio      = 192;
        public const int LowestPrio   = 255;
        /// <summary>
        /// Valid values run from 0 to 255, and the named levels split that range in steps of 64.
        /// </summary>
        private int priority = NormalPrio;

        /// <summary>
        /// Bitmask indexed by service type number: if bit n is set, IsConfirmed reports that
        /// service type n is confirmed.
        /// </summary>
        public const long confirmedServices = 1310719L;
        
        public delegate void CompletionHandler(BACnetRequest sender);
        public event CompletionHandler Completed;
        
        private EventWaitHandle asyncCompletedEvent;
        private CancellationTokenSource cts;

        protected BACnetRequest() {}

        protected BACnetRequest(BACnetAddress destination)
        {
            // This request's own lazily created Destination is filled from the argument, and the
            // argument reference itself is not stored.
            this.Destination.CopyFrom(destination);
        }

        ~BACnetRequest()
        {
            this.Dispose(false);
        }
        
        /// <summary>
        /// Turns the outcome into a Lannonex value: the reject or abort reason, the class and code
        /// pair for errors, and otherwise the status itself, including NoStatus after a success.
        /// </summary>
        public LannonexType GetErrorDetails()
        {
            switch (this.Status)
            {
            case BACnetStatus.RejectStatus:
                return new LannonexEnumerated(this.Error.RejectReason);

            case BACnetStatus.AbortStatus:
                return new LannonexEnumerated(this.Error.AbortReason);

            case BACnetStatus.ErrorStatus:
                return new LannonexErrorType(
                    this.Error.ErrorClass,
                    this.Error.ErrorCode);
                    
            default:
                return new LannonexEnumerated(this.Status);
            }
        }

        private void freeTransactionHandle()
        {
            // The handle is compared with the invalid value before freeing, so repeated calls,
            // from Dispose and the finalizer, free the block at most once.
            if (this.transactionHandle != BACnetHandle.InvalidHandle)
            {
                Marshal.FreeHGlobal(this.transactionHandle);
                this.transactionHandle = BACnetHandle.InvalidHandle;
            }
        }
        
        /// <summary>
        /// Must run before the request is sent, or RetrieveRequestFromTransactionHandle cannot find
        /// it and throws.
        /// </summary>
        protected void setPendingState()
        {
            PendingRequestMap[this.transactionHandle] = this;
            this.IsPending = true;
        }

        protected IntPtr getAPDUPropertiesPtr()
        {
            // Unlike the APDUProperties getter, this creates no properties object and returns
            // IntPtr.Zero when none exists.
            if (this.apduProperties != null)
            {
                return this.apduProperties.DataPtr;
            }
            else
            {
                return IntPtr.Zero;
            }
        }
        
        private void fireCompleted(object state)
        {
            if (this.Completed != null)
            {
                this.Completed(this);
            }
        }

        /// <summary>
        /// Any status other than NoStatus means the call failed at once, so the request is removed
        /// from the pending map and completed here instead of waiting for a response.
        /// </summary>
        protected void verifyCallStatus(BACnetStatus status)
        {
            if (status != BACnetStatus.NoStatus)
            {
                RetrieveRequestFromTransactionHandle(this.transactionHandle);
                this.OnCompleted(status);
            }
        }

        public void OnCompleted(BACnetStatus status)
        {
            this.IsPending = false;
            this.status = status;
            
            // When a context was captured, handlers run through Post on that context; otherwise
            // they run on the thread that reports the completion.
            if (this.syncContext != null)
            {
                this.syncContext.Post(fireCompleted, null);
            }
            else
            {
                this.fireCompleted(null);
            }
        }

        protected static BACnetRequest RetrieveRequestFromTransactionHandle(IntPtr transactionHandle)
        {
            // The lookup and the removal must happen together under this lock, so that two
            // completions for one handle cannot both claim the request.
            lock (BACnetRequest.SyncObj)
            {
                if (PendingRequestMap.ContainsKey(transactionHandle))
                {
                    BACnetRequest request
                        = PendingRequestMap[transactionHandle] as BACnetRequest;
                    PendingRequestMap.Remove(transactionHandle);

                    // The stored request must still carry the handle it was filed under; a request
                    // whose TransactionHandle was reassigned after filing fails here.
                    if (request.TransactionHandle != transactionHandle)
                    {
                        throw new InvalidOperationException(
                            "inconsistent transaction handles");
                    }

                    return request;
                }
                else
                {
                    throw new InvalidOperationException(
                        "unresolved transaction handle");
                }
            }
        }

        protected static object SyncObj
        {
            get { return PendingRequestMap; }
        }
        
        public bool Disposed
        {
            get { return this.disposed; }
        }

        public BACnetAPDUProperties APDUProperties
        {
            get
            {
                // Created on first read, so this getter never returns null unless null was
                // assigned through the setter.
                if (this.apduProperties == null)
                {
                    this.apduProperties = new BACnetAPDUProperties();
                }
                
                return this.apduProperties;
            }
            set { this.apduProperties = value; }
        }

        public BACnetRequestOptions Options { get; set; }
        
        public bool IsSuppressErrorTracing
        {
            get
            {
                // Options is treated as a flag set; the setter turns the one flag on or off and
                // leaves the other bits as they are.
                return (this.Options & BACnetRequestOptions.SuppressErrorTracing) != 0;
            }
            set
            {
                if (value)
                {
                    this.Options |= BACnetRequestOptions.SuppressErrorTracing;
                }
                else
                {
                    this.Options &= ~BACnetRequestOptions.SuppressErrorTracing;
                }
            }
        }

        public static int PendingRequestCount
        {
            get { return PendingRequestMap.Count; }
        }
        
        public BACnetStatus Status
        {
            get { return status; }
        }
        
        /// <summary>
        /// Only NoStatus counts as success, so every other status, including a timeout, makes
        /// Failed true.
        /// </summary>
        public bool Succeeded
        {
            get { return this.status == BACnetStatus.NoStatus; }
        }

        public bool Failed
        {
            get { return !this.Succeeded; }
        }

        public SynchronizationContext SyncContext
        {
            get {return this.syncContext; }
            set {this.syncContext = value; }
        }

        public BACnetAddress Destination
        {
            get {
                if (this.destination == null) {
                    this.destination = new BACnetAddress();
                }
                return this.destination;
            }
        }

        public BACnetError Error
        {
            get {
                // Reading Error never yields null; on a successful request it returns an empty,
                // newly created error object.
                if (this.error == null) {
                    this.error = new BACnetError();
                }
                return this.error;
            }
        }

        public object Tag { get; set; }

        public IntPtr TransactionHandle
        {
            get { return this.transactionHandle; }
            set { this.transactionHandle = value; }
        }

        public int Priority
        {
            get { return this.priority; }
            set {
                // For example, 64 is accepted, while -1 or 256 throws before the field changes.
                if (value < HighestPrio || value > LowestPrio) {
                    throw new ArgumentException();
                }
                priority = value;
            }
        }

        public bool IsStatusTimeout
        {
            get
            {
                if (this.Status == BACnetStatus.TimeoutStatus) { return true; }
                // A timeout can arrive either as its own status or as an error whose code is
                // Timeout, and both count here.
                if (this.Status == BACnetStatus.ErrorStatus &&
                    this.Error.ErrorCode == BACnetErrorCode.Timeout) { return true; }
                return false;
            }
        }
        
        public bool IsRejectUnrecognizedService
        {
            get
            {
                if (this.Status == BACnetStatus.RejectStatus) {
                    if (this.Error.RejectReason == BACnetRejectReason.UnrecognizedService) {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsStatusError
        {
            get
            {
                if (status == BACnetStatus.ErrorStatus ||
                    status == BACnetStatus.AbortStatus ||
                    status == BACnetStatus.RejectStatus)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        
        public bool IsPending { get; private set; }

        public bool IsConfirmed
        {
            get {
                // The service type's numeric value picks a bit: type 5 tests 1 << 5 = 32 against
                // the mask.
                return ((((long)1) << (int)this.ServiceType) & confirmedServices) != 0;
            }
        }
        
        public abstract BACnetServicesBits ServiceType { get; }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // The handle is unmanaged memory, so it is released on both paths; the managed
                // members are disposed only from Dispose(), because in the finalizer they may
                // already have been collected.
                this.freeTransactionHandle();
                
                if (disposing)
                {
                    if (this.destination != null) {
                        this.destination.Dispose();
                    }

                    if (this.error != null) {
                        this.error.Dispose();
                    }

                    if (this.apduProperties != null) {
                        this.apduProperties.Dispose();
                    }
                }
                
                this.disposed = true;
            }
        }
        
        public abstract void Invoke();
        
        public async Task<BACnetRequest> ExecuteAsync()
        {
            cts = new CancellationTokenSource();
            // The token only decides whether Task.Run starts the delegate; once it is running, the
            // wait ends only when Completed fires.
            return await Task.Run(() => {
                // The handler and the wait handle are set up before the request is queued, so even
                // a completion that fires at once still sets the event that WaitOne waits on.
                this.Completed += BACnetRequest_Completed;
                asyncCompletedEvent = new AutoResetEvent(false);
                BACnetSession.RequestHandler.EnqueueRequest(this);
                asyncCompletedEvent.WaitOne();
                return this;
            }, cts.Token);
        }

        private void BACnetRequest_Completed(BACnetRequest sender)
        {
            // The null check covers completions that arrive for a request that was never started
            // through ExecuteAsync.
            if (asyncCompletedEvent != null)
            {
                asyncCompletedEvent.Set();
            }
        }

        public void CancelAsync()
        {
            if (cts != null)
            {
                cts.Cancel();
            }
            // The request handler is told to cancel even when no ExecuteAsync call created a token
            // source.
            BACnetSession.RequestHandler.CancelRequest(this);
        }
    }
}
