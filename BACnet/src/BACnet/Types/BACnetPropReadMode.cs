/*
 * Two read modes: read once (0, the default) or read always (1).
 */
namespace BACnet.Types
{
    public enum BACnetPropReadMode
    {
        ReadOnce = 0,
        ReadAlways = 1
    }
}
