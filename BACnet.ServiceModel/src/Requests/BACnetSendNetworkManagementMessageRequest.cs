using System;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
    /// <summary>
    /// Sends a network management message (for example Read-BDT or Read-FDT) to a device. No
    /// reply is awaited here: it completes right after the send, and the answer arrives through
    /// BACnetSession.NetworkEvent.
    /// </summary>
    public sealed class BACnetSendNetworkManagementMessageRequest : BACnetRequest
    {
        /// <summary>
        /// A network layer message is no application service, so it has no services-supported bit.
        /// </summary>
        private const BACnetServicesBits NetworkLayerMessage = (BACnetServicesBits)(-1);

        private BACnetNetworkManagementMessage message;

        public BACnetSendNetworkManagementMessageRequest(BACnetAddress destination, BACnetNetworkManagementMessage message)
            : base(destination)
        {
            this.message = message;
        }

        public BACnetNetworkManagementMessage Message
        {
            get { return message; }
        }

        public override void Invoke()
        {
            var status = BACnetClientAPI.BACnetSendNetworkManagementMessage(IntPtr.Zero, Destination.DataPtr, message.DataPtr);
            OnCompleted(status);
        }

        public override BACnetServicesBits ServiceType
        {
            get { return NetworkLayerMessage; }
        }
    }
}
