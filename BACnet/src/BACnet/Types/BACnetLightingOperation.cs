namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetLightingOperation
    {
        None = 0,
        FadeTo = 1,
        RampTo = 2,
        StepUp = 3,
        StepDown = 4,
        StepOn = 5,
        StepOff = 6,
        Warn = 7,
        WarnOff = 8,
        WarnRelinquish = 9,
        Stop = 10
    }
}
