/*
 * Holds a single lifetime constant: Infinite, represented by the value 0.
 */
namespace BACnet.Types
{
    public static class BACnetLifeTime
    {
        public const int Infinite = 0;
    }
}
