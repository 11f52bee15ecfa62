/*
 * Network number quality 0 to 3; the default zero is Unknown.
 */
namespace BACnet.Types
{
    public enum BACnetNetworkNumberQuality
    {
        Unknown = 0,
        Learned = 1,
        LearnedConfigured = 2,
        Configured = 3
    }
}
