/*
 * Limit-enable bits numbered implicitly 0 and 1, plus two size limits of sixteen.
 */
namespace BACnet.Types
{
    public enum BACnetLimitEnableBits
    {
        LowLimitEnable,
        HighLimitEnable
    }

    public static class BACnetLimits
    {
        public const int MaxBitStringBuf = 0x10;
        public const int MaxPriArray = 0x10;
    }
}
