/*
 * Network media kinds 0 to 11; values are explicit, so an integer casts straight to its member.
 */
namespace BACnet.Types
{
    public enum BACnetNetworkType
    {
        Ethernet = 0,
        Arcnet = 1,
        MSTP = 2,
        PTP = 3,
        Lontalk = 4,
        BACnetIPV4 = 5,
        Zigbee = 6,
        Virtual = 7,
        NonBACnet = 8,
        BACnetIPV6 = 9,
        Serial = 10,
        SecureConnect = 11
    }
}
