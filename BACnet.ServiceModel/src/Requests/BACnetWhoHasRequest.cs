/*
 * Builds and sends an unconfirmed Who-Has request that asks for an object either by name or by
 * object ID. The constructors fill a lazily created parameter block, and the filter range defaults
 * to -1 at both ends. Invoke passes the destination, range and parameters to the native client
 * call.
 */
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    public class BACnetWhoHasRequest : BACnetRequest
    {
        private BACnetWhoHasParam whoHasParam;
        private int filterMin = -1;
        private int filterMax = -1;

        public BACnetWhoHasRequest()
        {
        }

        public BACnetWhoHasRequest(BACnetAddress destination, BACnetString objName) : base(destination)
        {
            // Param creates the parameter block on first access, so the block comes into being
            // here.
            Param.InitObjectName(objName);
        }

        public BACnetWhoHasRequest(BACnetAddress destination, BACnetObjectID objID) : base(destination)
        {
            Param.InitObjectID(objID);
        }

        protected override void Dispose(bool disposing)
        {
            if(!Disposed)
            {
                // The parameter block exists only if Param was read, so a request that never
                // touched Param has no block to free.
                if (disposing && whoHasParam != null)
                {
                    whoHasParam.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        public override void Invoke()
        {
            BACnetClientAPI.BACnetWhoHas(System.IntPtr.Zero, Destination.DataPtr, filterMin, filterMax, Param.DataPtr);
            // No completion callback is registered for this unconfirmed service, so completion is
            // signalled as soon as the native call returns.
            OnCompleted(BACnetStatus.BACNET_STATUS_SUCCESS);

        }

        public override BACnetServicesBits ServiceType
        {
            get
            {
                return BACnetServicesBits.SERVICE_UNCONFIRMED_WHO_HAS;
            }
        }

        public BACnetWhoHasParam Param
        {
            get { 
                if (whoHasParam == null)
                {
                    whoHasParam = new BACnetWhoHasParam();
                }
                return whoHasParam; 
            }
        }

        public int FilterMin
        {
            get { return filterMin; }
            set { filterMin = value; }
        }

        public int FilterMax
        {
            get { return filterMax; }
            set { filterMax = value; }
        }
    }
}
