/*
 * Bit positions 0 to 2; 1 << position gives the matching BACnetLogStatus flag.
 */
namespace BACnet.Types
{
    public enum BACnetLogStatusBits
    {
        LogDisabled,
        BufferPurged,
        LogInterrupted
    }
}
