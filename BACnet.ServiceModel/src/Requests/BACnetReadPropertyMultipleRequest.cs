/*
 * Builds a ReadPropertyMultiple request directly in native memory. The constructor allocates fixed
 * arrays for maxObjects read lists and result lists. AddReadItem allocates each new object's
 * property-reference and result-item arrays on first use, writes the next slot of both, and raises
 * the item counts on the native lists and the list count on info. Invoke hands info and
 * resultListsPtr to the stack with one shared static completion delegate, which maps the
 * transaction handle back to its request. Dispose frees every native block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
   /// <summary>
   /// ReadPropertyMultiple: up to maxObjects read lists (one per object, in the order their first
   /// item was added) of up to maxProperties property references each. The stack fills one
   /// BACnetReadResultList per read list, in the same order, into ReadResultLists. An item added
   /// with a value buffer size gets that much of the request's read buffer (cbReadBuffer bytes,
   /// shared by at most maxBufferedItems items); any other value is allocated by the stack.
   /// </summary>
   public sealed class BACnetReadPropertyMultipleRequest : BACnetRequest
   {
      #region Fields

      /// <summary>
      /// Held in a static field so the delegate stays reachable for as long as the stack may call
      /// it; all instances share it.
      /// </summary>
      private static BACnetAnyResultCompletion readPropMultipleCompletion;
      private readonly int maxObjects;
      private readonly int maxProperties;
      private readonly int maxBufferedItems;
      private readonly int cbReadBuffer;
      /// <summary>
      /// Number of items given a slice of the read buffer so far, checked against maxBufferedItems.
      /// </summary>
      private int bufferedItems;
      /// <summary>
      /// Bytes of the read buffer handed out so far; also the offset of the next free slice.
      /// </summary>
      private int cbReadBufferUsed;
      private BACnetReadMulInfo info;
      private IntPtr readListsPtr;
      private IntPtr resultListsPtr;
      private IntPtr readBufferPtr;
      /// <summary>
      /// These six lists run in parallel: index l of each belongs to the l-th object added, and
      /// objectIdentifiers maps an object identifier to that l.
      /// </summary>
      private readonly List<IntPtr> propRefsPtrs = new List<IntPtr>();
      private readonly List<IntPtr> resultItemsPtrs = new List<IntPtr>();
      private readonly List<BACnetReadList> readLists = new List<BACnetReadList>();
      private readonly List<BACnetReadResultList> readResultLists = new List<BACnetReadResultList>();
      private readonly List<int> itemCounts = new List<int>();
      private readonly List<uint> objectIdentifiers = new List<uint>();

      #endregion

      public BACnetReadPropertyMultipleRequest( BACnetAddress destination, int maxObjects, int maxProperties, int maxBufferedItems, int cbReadBuffer )
         : base( destination )
      {
         // maxBufferedItems and cbReadBuffer may be 0; then no item ever gets buffered space and
         // the stack allocates every value.
         if( maxObjects <= 0 || maxProperties <= 0 || maxBufferedItems < 0 || cbReadBuffer < 0 )
         {
            throw new ArgumentOutOfRangeException();
         }
         this.maxObjects = maxObjects;
         this.maxProperties = maxProperties;
         this.maxBufferedItems = maxBufferedItems;
         this.cbReadBuffer = cbReadBuffer;
         // Both arrays are sized for maxObjects up front, so the slot addresses handed to the list
         // wrappers never move as objects are added.
         readListsPtr = Marshal.AllocHGlobal( maxObjects * BACnetReadList.StructSize );
         resultListsPtr = Marshal.AllocHGlobal( maxObjects * BACnetReadResultList.StructSize );
         if( cbReadBuffer > 0 )
         {
            readBufferPtr = Marshal.AllocHGlobal( cbReadBuffer );
         }
         // Starts with no read lists; AddReadItem raises the count as objects are added.
         info = new BACnetReadMulInfo( readListsPtr, 0 );
      }

      /// <summary>
      /// Adds one property reference to the read list of objectID (a new list for a new object).
      /// An index of -1 reads the whole property.
      /// </summary>
      public void AddReadItem( BACnetObjectID objectID, BACnetPropertyID propertyID, int index, int cbValueBuffer )
      {
         // A linear search by identifier, so a second item for the same object joins its existing
         // list.
         int l = objectIdentifiers.IndexOf( objectID.Identifier );
         if( l < 0 )
         {
            if( readLists.Count == maxObjects )
            {
               throw new InvalidOperationException( "too many objects" );
            }
            // The new list takes the next slot; the third object gets l = 2, at readListsPtr + 2 *
            // BACnetReadList.StructSize.
            l = readLists.Count;
            var propRefsPtr = Marshal.AllocHGlobal( maxProperties * BACnetPropertyReference.StructSize );
            var resultItemsPtr = Marshal.AllocHGlobal( maxProperties * BACnetReadResultItem.StructSize );
            propRefsPtrs.Add( propRefsPtr );
            resultItemsPtrs.Add( resultItemsPtr );
            var readList = new BACnetReadList( readListsPtr + l * BACnetReadList.StructSize );
            readList.Init( objectID, propRefsPtr, 0 );
            var resultList = new BACnetReadResultList( resultListsPtr + l * BACnetReadResultList.StructSize, true );
            resultList.CopyObjectID( objectID );
            resultList.SetListItems( resultItemsPtr, 0 );
            readLists.Add( readList );
            readResultLists.Add( resultList );
            itemCounts.Add( 0 );
            objectIdentifiers.Add( objectID.Identifier );
            // info's list count must follow readLists, or the stack would not see the new list.
            info.Init( readListsPtr, readLists.Count );
         }

         // n is both the number of items this object has and the index of its next free slot.
         int n = itemCounts[l];
         if( n == maxProperties )
         {
            throw new InvalidOperationException( "too many properties" );
         }
         // Writes the reference into slot n of this object's property-reference array.
         using( var propRef = new BACnetPropertyReference( propRefsPtrs[l] + n * BACnetPropertyReference.StructSize ) )
         {
            propRef.PropID = propertyID;
            propRef.Index = index;
         }

         var valuePtr = IntPtr.Zero;
         var valueSize = 0;
         // A value is buffered only if all three limits hold. With cbReadBuffer 100 and requests
         // of 40, 40 and 40, the first two get offsets 0 and 40, and the third (80 + 40 > 100)
         // gets no buffer and a size of 0. A later request of 20 would still fit at offset 80.
         if( cbValueBuffer > 0 && bufferedItems < maxBufferedItems && cbReadBufferUsed + cbValueBuffer <= cbReadBuffer )
         {
            valuePtr = readBufferPtr + cbReadBufferUsed;
            valueSize = cbValueBuffer;
            cbReadBufferUsed += cbValueBuffer;
            bufferedItems++;
         }
         using( var resultItem = new BACnetReadResultItem( resultItemsPtrs[l] + n * BACnetReadResultItem.StructSize ) )
         {
            resultItem.Init( valuePtr, valueSize );
         }

         // The count rises only after both slots are written. Setting n on the read list and the
         // result list together keeps them item for item in step.
         itemCounts[l] = ++n;
         readLists[l].SetItems( propRefsPtrs[l], n );
         readResultLists[l].SetListItems( resultItemsPtrs[l], n );
      }

      #region Protected Methods

      /// <summary>
      /// Native blocks are freed on both the Dispose and the finalizer path; the managed wrappers
      /// are disposed only when disposing.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( !Disposed )
         {
            if( disposing )
            {
               info.Dispose();
               readLists.ForEach( list => list.Dispose() );
               readResultLists.ForEach( list => list.Dispose() );
            }
            propRefsPtrs.ForEach( Marshal.FreeHGlobal );
            resultItemsPtrs.ForEach( Marshal.FreeHGlobal );
            Marshal.FreeHGlobal( readListsPtr );
            Marshal.FreeHGlobal( resultListsPtr );
            if( readBufferPtr != IntPtr.Zero )
            {
               Marshal.FreeHGlobal( readBufferPtr );
            }
            base.Dispose( disposing );
         }
      }
      #endregion

      #region Properties

      /// <summary>
      /// One result list per object, in the order the objects were added.
      /// </summary>
      public IList<BACnetReadResultList> ReadResultLists
      {
         get { return readResultLists; }
      }

      public BACnetReadMulInfo Info
      {
         get { return info; }
      }

      public override BACnetServicesBits ServiceType => BACnetServicesBits.SERVICE_CONFIRMED_READ_PROP_MULTIPLE;
      #endregion

      #region Public Methods
      public override void Invoke()
      {
         // Created on the first Invoke of any instance and then reused.
         if( readPropMultipleCompletion == null )
         {
            readPropMultipleCompletion = ReadPropertyMultipleCompletion;
         }
         // The request is marked pending before the native call starts the transaction.
         setPendingState();

         // The stack writes the results into resultListsPtr, whose items point either at slices of
         // the read buffer or at nothing.
         var status = BACnetClientAPI.BACnetReadPropertyMultiple( IntPtr.Zero, Destination.DataPtr, info.DataPtr, readPropMultipleCompletion, getAPDUPropertiesPtr(), transactionHandle, resultListsPtr, Error.DataPtr );
         verifyCallStatus( status );
      }
      #endregion

      #region Private Methods

      /// <summary>
      /// The results are already in the result lists; exceptions are traced and kept from reaching
      /// native code.
      /// </summary>
      private static void ReadPropertyMultipleCompletion( IntPtr transactionHandle, IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr readAccessResultPtr, IntPtr errorPtr )
      {
         try
         {
            // A handle that maps to no request of this type leaves request null; the call below
            // then throws, and the catch traces it.
            var request = RetrieveRequestFromTransactionHandle( transactionHandle ) as BACnetReadPropertyMultipleRequest;
            // Statistics are optional and are counted only when a collector is set.
            if( BACnetSession.BACnetStatistics != null )
            {
               BACnetSession.BACnetStatistics.IncReadPropertyMultiples();
            }
            request.OnCompleted( status );
         }
         catch( Exception ex )
         {
            BACnetSession.Trace.TraceEvent( TraceEventType.Error, BACnetTraceID.IdReadPropMultipleCompletion, ex.Message );
         }
      }
      #endregion
   }
}
