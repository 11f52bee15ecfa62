/*
 * Builds and sends an unconfirmed Who-Is request, either to a given address or as a global or
 * local broadcast. The filter range is stored as given, -1 by default. Invoke passes it with the
 * destination to the native client call and reports success straight away, because no completion
 * callback is registered.
 */
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    public class BACnetWhoIsRequest : BACnetRequest
    {
        private int filterMin;
        private int filterMax;

        public BACnetWhoIsRequest()
        {
            this.filterMin = -1;
            this.filterMax = -1; 
            Destination.InitGlobalBroadcast();
        }

        /// <summary>
        /// This constructor sets no broadcast mode, so the destination is used exactly as supplied.
        /// </summary>
        public BACnetWhoIsRequest(Access.BACnetAddress destination, int filterMin, int filterMax) : base(destination)
        {
            this.filterMin = filterMin;
            this.filterMax = filterMax;            
        }

        public BACnetWhoIsRequest(BACnetAddrResolutionMethod method, int filterMin = -1, int filterMax = -1)
        {
            this.filterMin = filterMin;
            this.filterMax = filterMax;
            // Any method other than Global falls through to a local broadcast, not just an
            // explicit local value.
            if (method == BACnetAddrResolutionMethod.Global)
            {
                Destination.InitGlobalBroadcast();
            }
            else
            {
                Destination.InitLocalBroadcast();
            }
        }
        public override void Invoke()
        {
            BACnetClientAPI.BACnetWhoIs(System.IntPtr.Zero, Destination.DataPtr, filterMin, filterMax);
            OnCompleted(BACnetStatus.BACNET_STATUS_SUCCESS);
        }

        public override BACnetServicesBits ServiceType
        {
            get
            {
                return BACnetServicesBits.SERVICE_UNCONFIRMED_WHO_IS;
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
