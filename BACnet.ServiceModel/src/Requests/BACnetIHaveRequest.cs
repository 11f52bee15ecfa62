/*
 * Sends an I-Have announcement that describes one object to the destination, and completes
 * immediately without a transaction or completion callback.
 */
using System;

using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
   public class BACnetIHaveRequest : BACnetRequest
   {
      private BACnetIHaveInfo iHaveInfo;

      #region Constructors

      public BACnetIHaveRequest()
         : base()
      {
      }


      public BACnetIHaveRequest( BACnetAddress destination )
         : base( destination )
      {
      }


      /// <summary>
      /// Fills the announcement through Info, which creates the info object; the string type
      /// defaults to a character string.
      /// </summary>
      public BACnetIHaveRequest( BACnetAddress destination, int deviceNumber, BACnetObjectID objID, string objName, BACnetStringType type = BACnetStringType.CHARACTER_STRING )
         : base( destination )
      {
         Info.Init( deviceNumber, objID, objName, type );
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
               if( iHaveInfo != null )
               {
                  iHaveInfo.Dispose();
               }
            }

            base.Dispose( disposing );
         }
      }


      public override void Invoke()
      {
         // Invoke reads the iHaveInfo field directly, so the announcement must be initialized
         // beforehand through the full constructor or through Info.
         BACnetClientAPI.BACnetIHaveEx( IntPtr.Zero, Destination.DataPtr, iHaveInfo.DataPtr, getAPDUPropertiesPtr() );
         // STATUS_SUCCESS is reported as soon as the call returns; the call's return value is not
         // consulted.
         OnCompleted( BACnetStatus.STATUS_SUCCESS );
      }

      #endregion

      #region Private Methods

      #endregion

      #region Properties

      public override BACnetServicesBits ServiceType => BACnetServicesBits.SERV_IHAVE;

      /// <summary>
      /// Created lazily, so callers using the parameterless or destination-only constructor fill it
      /// themselves.
      /// </summary>
      public BACnetIHaveInfo Info
      {
         get
         {
            if( iHaveInfo == null )
            {
               iHaveInfo = new BACnetIHaveInfo();
            }
            return iHaveInfo;
         }
      }

      #endregion
   }
}
