/*
 * Sends an I-Am announcement to the destination and completes synchronously with the status that
 * the client API returns.
 */
using System;

using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
   public class BACnetIAmRequest : BACnetRequest
   {
      private BACnetIAmInfo iAmInfo;

      #region Constructors

      public BACnetIAmRequest()
         : base()
      {
      }


      public BACnetIAmRequest( BACnetAddress destination )
         : base( destination )
      {
      }

      #endregion

      #region Public Methods

      #endregion

      #region Protected Methods

      protected override void Dispose( bool disposing )
      {
         if( !Disposed )
         {
            if( disposing )
            {
               if( iAmInfo != null )
               {
                  iAmInfo.Dispose();
               }
            }

            base.Dispose( disposing );
         }
      }


      public override void Invoke()
      {
         BACnetStatus result;

         // Reading IAmInfo creates the info object, so once it has been accessed the extended call
         // with that info is used; otherwise the basic call announces DeviceInstanceNumber, which
         // is 0 unless set.
         if( iAmInfo != null )
         {
            result = BACnetClientAPI.BACnetIAmEx( IntPtr.Zero, Destination.DataPtr, iAmInfo.DataPtr, IntPtr.Zero );
         }
         else
         {
            result = BACnetClientAPI.BACnetIam( DeviceInstanceNumber, Destination.DataPtr );
         }
         // No transaction or completion callback is involved, so the request completes as soon as
         // the call returns.
         OnCompleted( result );
      }

      #endregion

      #region Private Methods

      #endregion

      #region Properties

      /// <summary>
      /// Created on first access, which also switches Invoke to the extended call.
      /// </summary>
      public BACnetIAmInfo IAmInfo
      {
         get
         {
            if( iAmInfo == null )
            {
               iAmInfo = new BACnetIAmInfo();
            }
            return iAmInfo;
         }
      }


      public int DeviceInstanceNumber { get; set; }
      public override BACnetServicesBits ServiceType => BACnetServicesBits.SERV_IAM;

      #endregion
   }
}
