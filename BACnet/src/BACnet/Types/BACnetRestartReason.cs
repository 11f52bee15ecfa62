namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetRestartReason
    {
        Unknown = 0,
        Coldstart = 1,
        Warmstart = 2,
        DetectedPowerLost = 3,
        DetectedPoweredOff = 4,
        HardwareWatchdog = 5,
        SoftwareWatchdog = 6,
        Suspended = 7,
        ActivateChanges = 8
    }
}
