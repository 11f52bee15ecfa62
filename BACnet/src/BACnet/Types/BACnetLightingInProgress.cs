/*
 * Names lighting progress states 0 to 4; zero, the default value, is Idle.
 */
namespace BACnet.Types
{
    public enum BACnetLightingInProgress
    {
        Idle = 0,
        FadeActive = 1,
        RampActive = 2,
        NotControlled = 3,
        Other = 4
    }
}
