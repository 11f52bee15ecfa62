using System;
using System.Diagnostics;

using BACnet.Access;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
   /// <summary>
   /// Reads a range of a list property (a log buffer) with the ReadRange service. Without a range
   /// set on Info the whole property is read; the items, flags and first sequence number land in
   /// Result.
   /// </summary>
   public sealed class BACnetReadRangeRequest : BACnetRequest
   {
      #region Fields

      private static BACnetAnyResultCompletion readRangeCompletion;
      private BACnetReadRangeInfo info;
      private BACnetReadRangeResult result;

      #endregion

      public BACnetReadRangeRequest( BACnetAddress destination, BACnetObjectID objectID, BACnetPropertyID propertyID, int cbReadBuffer = 0 )
         : base( destination )
      {
         // The stack allocates the items' storage itself, whatever cbReadBuffer is.
         info = new BACnetReadRangeInfo( objectID, propertyID );
      }

      #region Protected Methods

      protected override void Dispose( bool disposing )
      {
         if( !Disposed )
         {
            if( disposing )
            {
               if( info != null )
               {
                  info.Dispose();
               }
               if( result != null )
               {
                  result.Dispose();
               }
            }

            base.Dispose( disposing );
         }
      }
      #endregion

      #region Properties

      public BACnetReadRangeInfo Info
      {
         get { return info; }
      }


      public BACnetReadRangeResult Result
      {
         get
         {
            if( result == null )
            {
               result = new BACnetReadRangeResult();
            }
            return result;
         }
      }


      public override BACnetServicesBits ServiceType => BACnetServicesBits.BACNET_SERVICE_READ_RANGE;
      #endregion

      #region Public Methods
      public override void Invoke()
      {
         if( readRangeCompletion == null )
         {
            readRangeCompletion = ReadRangeCompletion;
         }
         // Pending state is set before the call so it is in place when the completion callback
         // runs.
         setPendingState();

         var status = BACnetClientAPI.BACnetReadRange( IntPtr.Zero, Destination.DataPtr, Info.DataPtr, readRangeCompletion, getAPDUPropertiesPtr(), transactionHandle, Result.DataPtr, Error.DataPtr );
         verifyCallStatus( status );
      }


      /// <summary>
      /// Maps the handle back to its request. Exceptions are traced and kept from reaching native
      /// code; the result is already in Result.
      /// </summary>
      private static void ReadRangeCompletion( IntPtr transactionHandle, IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr readRangeResultPtr, IntPtr errorPtr )
      {
         try
         {
            var request = RetrieveRequestFromTransactionHandle( transactionHandle ) as BACnetReadRangeRequest;
            request.OnCompleted( status );
         }
         catch( Exception ex )
         {
            BACnetSession.Trace.TraceEvent( TraceEventType.Error, BACnetTraceID.IdReadRangeCompletion, ex.Message );
         }
      }
      #endregion
   }
}
