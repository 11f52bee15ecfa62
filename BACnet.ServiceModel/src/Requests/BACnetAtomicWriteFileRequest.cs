/*
 * Writes data to a file object on a BACnet device, either as a stream starting at a position or in
 * record form. The request description lives in Info and the reply in Result. Both are created on
 * first access if a constructor did not set them, so a request built with only a destination can
 * be filled in through Info before Invoke. Invoke starts the transaction with a shared static
 * completion delegate, and the completion routine maps the transaction handle back to this request
 * and forwards the status.
 */
using System;
using System.Diagnostics;

using BACnet;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
   public sealed class BACnetAtomicWriteFileRequest : BACnetRequest
   {
      #region Fields

      /// <summary>
      /// Static, so one delegate instance serves all write requests.
      /// </summary>
      private static BACnetAnyResultCompletion writeFileCompletion;
      private BACnetWriteFileInfo info;
      private BACnetWriteFileResult result;
      #endregion

      #region Constructors

      /// <summary>
      /// This constructor allows us to initialize the request info and result separately.
      /// </summary>
      public BACnetAtomicWriteFileRequest( BACnetAddress destination )
         : base( destination )
      {
      }


      /// <summary>
      /// Stream form: streamData is written to the file starting at startPos.
      /// </summary>
      public BACnetAtomicWriteFileRequest( BACnetAddress destination, BACnetObjectID fileID, int startPos, BACnetOctetString streamData )
         : base( destination )
      {
         info = new BACnetWriteFileInfo( fileID, startPos, streamData );
      }


      public BACnetAtomicWriteFileRequest( BACnetAddress destination, BACnetObjectID fileID, int startRecord, int maxRecordCount )
         : base( destination )
      {
         info = new BACnetWriteFileInfo( fileID, startRecord, maxRecordCount );

      }
      #endregion

      #region Protected Methods

      /// <summary>
      /// The info and result objects are released only on an explicit dispose; neither exists
      /// unless it was set or accessed.
      /// </summary>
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

      #region Public Methods

      #endregion

      #region Private Methods
      private void onWriteFileCompleted( BACnetStatus status )
      {
         OnCompleted( status );
      }
      #endregion

      #region Properties

      /// <summary>
      /// Returns an empty description when no constructor supplied one; Invoke reads through this
      /// property, so it never passes a null info.
      /// </summary>
      public BACnetWriteFileInfo Info
      {
         get
         {
            if( info == null )
            {
               info = new BACnetWriteFileInfo();
            }
            return info;
         }
      }


      public BACnetWriteFileResult Result
      {
         get
         {
            if( result == null )
            {
               result = new BACnetWriteFileResult();
            }
            return result;
         }
      }


      public override BACnetServicesBits ServiceType => BACnetServicesBits.WRITE_FILE;
      #endregion

      #region Public Methods
      public override void Invoke()
      {
         if( writeFileCompletion == null )
         {
            writeFileCompletion = WriteFileCompletion;
         }
         setPendingState();

         // Result.DataPtr gives the client API the place to store the write reply; the status
         // itself arrives later through writeFileCompletion.
         var result = BACnetClientAPI.BACnetWriteFile( IntPtr.Zero, Destination.DataPtr, Info.DataPtr, writeFileCompletion, getAPDUPropertiesPtr(), transactionHandle, Result.DataPtr, Error.DataPtr );
         verifyCallStatus( result );
      }


      /// <summary>
      /// Exceptions raised while finding or notifying the request are traced with event ID 1607 and
      /// not rethrown.
      /// </summary>
      public static void WriteFileCompletion( IntPtr transactionHandle, IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr readRangeResultPtr, IntPtr errorPtr )
      {
         try
         {
            var request = RetrieveRequestFromTransactionHandle( transactionHandle ) as BACnetAtomicWriteFileRequest;
            request.onWriteFileCompleted( status );
         }
         catch( Exception ex )
         {
            BACnetSession.Trace.TraceEvent( TraceEventType.Error, 1607, ex.Message );
         }
      }
      #endregion
   }
}
