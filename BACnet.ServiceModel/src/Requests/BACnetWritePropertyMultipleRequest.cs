/*
 * Builds confirmed property-write requests: one that writes many properties across objects, and
 * one that writes a single property. The multiple-write request lays out fixed-size records in two
 * unmanaged buffers, one of write items and one of per-object lists that point into the item
 * buffer. Both buffers fill in order as AddWriteItem is called. Invoke hands the list buffer, a
 * shared static completion delegate and the transaction handle to the native client, and the
 * static handler later finds the request again from that handle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    public sealed class BACnetWritePropertyMultipleRequest : BACnetRequest
    {
        #region Private Fields
        /// <summary>
        /// Static, so one delegate serves every request and stays referenced after Invoke returns,
        /// while the native side may still call it.
        /// </summary>
        private static BACnetWritePropertyMultipleCompletion requestCompletion = null;
        private IntPtr writeHookListPtr;
        private IntPtr writeItemsPtr;
        private BACnetObjPropReference firstFailed;
        private int maxWriteItems;
        private int maxWriteHookLists;
        private List<BACnetWriteList> writeLists;
        private List<BACnetWriteItem> writeItems;
        /// <summary>
        /// Holds the values passed to AddWriteItem. They are disposed together with the request, so
        /// callers hand over ownership.
        /// </summary>
        private List<BACnetPropContents> writeValues;
        #endregion

        #region Constructors
        public BACnetWritePropertyMultipleRequest(BACnetAddress destination, int maxWriteLists, int maxWriteItems) 
                                                    : base(destination)
        {
            if (maxWriteLists == 0 || maxWriteItems == 0)
            {
                throw new ArgumentException();
            }
            // Both buffers are sized from these counts at fixed record sizes of 16 bytes per list
            // and 36 bytes per item, so two lists and five items take 32 and 180 bytes.
            writeHookListPtr = Marshal.AllocHGlobal(maxWriteLists * 16); 
            writeItemsPtr = Marshal.AllocHGlobal(maxWriteItems * 36);
            firstFailed = new BACnetObjPropReference();
            this.maxWriteHookLists = maxWriteLists;
            this.maxWriteItems = maxWriteItems;
            writeLists = new List<BACnetWriteList>(maxWriteLists) ;
            writeValues = new List<BACnetPropContents>(maxWriteItems) ;
            writeItems = new List<BACnetWriteItem>(maxWriteItems);
        }

        ~BACnetWritePropertyMultipleRequest()
        {
            // The finalizer passes false, so Dispose frees only the unmanaged buffers and leaves
            // the managed wrappers to the collector.
            writeLists?.Clear();
            writeItems?.Clear();
            Dispose(false);
        }

        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                // The Disposed check turns a second call into a no-op, so the buffers are never
                // freed twice.
                Marshal.FreeHGlobal(writeHookListPtr); //remember to free unmanaged code buffer at last
                Marshal.FreeHGlobal(writeItemsPtr);
                if (disposing)
                {
                    firstFailed.Dispose();
                    writeValues.ForEach(v => v.Dispose());
                }
                base.Dispose(disposing);
            }
        }

        #endregion

        #region IBACnetService Impl
        public override BACnetServicesBits ServiceType
        {
            get
            {
                return BACnetServicesBits.SERVICE_CONFIRMED_WRITE_PROP_MULTIPLE;
            }
        }
        #endregion

        #region Public Properties


        public BACnetObjPropReference FirstFailed
        {
            get { return firstFailed; }
        }

        #endregion

        #region Private Methods

        private IntPtr CurrentWriteItemPtr
        {
            get
            {
                // Items are laid out back to back, so the next free record follows the ones
                // already used: with three items added, this is the buffer start plus 108 bytes.
                return writeItemsPtr + 36 * writeItems.Count;
            }
        }

        private IntPtr CurrentWriteListPtr
        {
            get
            {
                return writeHookListPtr + 16 * writeLists.Count;
            }
        }
        private bool allocNewWriteItem(out BACnetWriteItem writeItem)
        {
            writeItem = null;
            if (writeItems.Count < maxWriteItems)
            {
                writeItems.Add(writeItem = new BACnetWriteItem(CurrentWriteItemPtr));
                return true; 
            }
            return false;
        }
        private bool allocNewWriteHookList(out BACnetWriteList writeList)
        {
            writeList = null;
            if (writeLists.Count < maxWriteHookLists)
            {
                writeLists.Add(writeList = new BACnetWriteList(CurrentWriteListPtr));
                return true;
            }
            return false;
        }

        #endregion

        #region Public Methods
        public void AddWriteItem(BACnetObjectID objectID, 
                                 BACnetPropertyID propertyID, 
                                 int? index, 
                                 BACnetPropContents value, 
                                 int ? priority)
        {
            // A list covers a run of adjacent item records through its first item pointer and a
            // count, so only consecutive writes to the same object share a list. For example,
            // writing A.p1, A.p2, B.p1 and then A.p3 gives three lists: A with items 0-1, B with
            // item 2, and A again with item 3.
            if (allocNewWriteItem(out BACnetWriteItem newWriteItem))
            {
                newWriteItem.Init(propertyID, value);
                if (priority != null) newWriteItem.Priority = (int)priority;
                if (index != null) newWriteItem.Index = (int)index;
                writeValues.Add(value); //store the references to avoid being collected when in progress
                BACnetWriteList srcItemList = null;
                IntPtr itemPtr = newWriteItem.DataPtr;
                int itemCount = 0;
                if (writeLists.Count > 0)
                {
                    var lastItemList = writeLists.Last();
                    // Joining the last list keeps its first item pointer and raises its count,
                    // which covers the new item because that item was placed right after the
                    // list's last item.
                    if (objectID.Equals(lastItemList.ObjectID))
                    {
                        srcItemList = lastItemList;
                        itemCount = srcItemList.ItemCount;
                        itemPtr = srcItemList.GetItemPtr(0);
                    }
                }
                if (srcItemList == null)
                {
                    if (!allocNewWriteHookList(out srcItemList))
                    {
                        // Reached when every list record is in use and the new item belongs to a
                        // different object.
                        throw new InvalidOperationException();
                    }
                }


                //remember to increase item count
                itemCount++;
                // A new list starts at the new item with a count of 1, while an extended list is
                // reinitialised in place with the larger count.
                srcItemList.Init(objectID, itemPtr, itemCount);
            }
            else
            {
                // Thrown when all item records are in use, before any list is touched.
                throw new InvalidOperationException();
            }
        }
        public override void Invoke()
        {
            using (BACnetWriteMulInfo writeInfo = new BACnetWriteMulInfo())
            {
                // Only the list buffer and the list count are passed, and the items are reached
                // through each list's item pointer.
                writeInfo.Init(writeHookListPtr, writeLists.Count);
                if (requestCompletion == null)
                {
                    requestCompletion = new BACnetWritePropertyMultipleCompletion(WritePropMultipleCompletion);
                }
                // The request is marked pending before the native call. The transaction handle
                // passed with that call is what the static handler later uses to find this
                // request.
                setPendingState();
                // This request's Error and first-failed buffers are passed in, so their contents
                // are read through Error and FirstFailed rather than through the callback
                // arguments.
                BACnetStatus st = BACnetClientAPI.BACnetWritePropertyMultiple(IntPtr.Zero, Destination.DataPtr,
                            writeInfo.DataPtr,
                            requestCompletion,
                            getAPDUPropertiesPtr(), transactionHandle, Error.DataPtr, firstFailed.DataPtr);

                verifyCallStatus(st);
            }
        }
        private void onWritePropMultipleCompleted(BACnetStatus status, IntPtr errorPtr, IntPtr firstFailedPtr)
        {
            OnCompleted(status);
        }

        private static void WritePropMultipleCompletion(IntPtr transactionHandle, IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            BACnetStatus status,
            IntPtr errorPtr,
            IntPtr firstFailedPtr)
        {
            // Exceptions are traced with event id 1511 and not thrown back into the native caller,
            // including a failed cast when the handle maps to another request type.
            try
            {
                var request = RetrieveRequestFromTransactionHandle(transactionHandle);
                BACnetWritePropertyMultipleRequest thisRequest = (BACnetWritePropertyMultipleRequest)request;
                thisRequest.onWritePropMultipleCompleted(status, errorPtr, firstFailedPtr);
            }
            catch (Exception ex)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error, 1511, ex.Message);
            }
        }

        #endregion
    }


    public class BACnetWritePropertyRequest : BACnetRequest
    {
        #region Private Fields
        /// <summary>
        /// Created with the request and disposed with it, and the value given to the constructor is
        /// disposed by this request too.
        /// </summary>
        BACnetWriteInfo writeInfo = new BACnetWriteInfo();
        BACnetPropContents writeValue;
        private static BACnetSimpleCompletion writePropCompletion = null;
        #endregion

        #region Construction
        public BACnetWritePropertyRequest(BACnetAddress destination, BACnetObjectID objectID, BACnetPropertyID propID, BACnetPropContents value)
            : base(destination)
        {
            writeInfo.Init(objectID, propID, value);
            writeValue = value;
        }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    if (writeInfo != null) writeInfo.Dispose();
                    if (writeValue != null) writeValue.Dispose();
                }
                base.Dispose(disposing);
            }
        }
        #endregion

        #region IBACnetService Impl
        public override void Invoke()
        {
            if (writePropCompletion == null)
            {
                writePropCompletion = new BACnetSimpleCompletion(WritePropCompletionProc);
            }
            setPendingState();

            BACnetStatus status = BACnetClientAPI.BACnetWriteProperty(IntPtr.Zero,
                                    Destination.DataPtr,
                                    writeInfo.DataPtr,
                                    writePropCompletion,
                                    getAPDUPropertiesPtr(),
                                    transactionHandle,
                                    Error.DataPtr);

            verifyCallStatus(status);


        }
        protected virtual void onWritePropCompleted(IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr errorPtr)
        {
            OnCompleted(status);
        }
        protected static void WritePropCompletionProc(IntPtr transactionHandle, IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            BACnetStatus status, IntPtr errorPtr)
        {
            try
            {
                var request = RetrieveRequestFromTransactionHandle(transactionHandle);
                // A request of another type yields null here, so the next line throws, and the
                // exception is traced with event id 1502 instead of reaching the native caller.
                BACnetWritePropertyRequest thisRequest = request as BACnetWritePropertyRequest;
                thisRequest.onWritePropCompleted(srcAddrPtr, destAddrPtr, status, errorPtr);
            }
            catch (Exception ex)
            {
                BACnetSession.Trace.TraceEvent(TraceEventType.Error, 1502, ex.Message);
            }

        }

        public BACnetWriteInfo Info
        {
            get { return writeInfo; }
            set { writeInfo = value; }
        }

        public override BACnetServicesBits ServiceType
        {
            get { return BACnetServicesBits.SERVICE_CONFIRMED_WRITE_PROP; }
        }

        #endregion
    }
}
