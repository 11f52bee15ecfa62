/*
 * Names lighting transitions; the default zero is None, then Fade and Ramp.
 */
namespace BACnet.Types
{
    public enum BACnetLightingTransition
    {
        None = 0,
        Fade = 1,
        Ramp = 2
    }
}
