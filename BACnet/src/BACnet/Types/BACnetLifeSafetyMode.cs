namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetLifeSafetyMode
    {
        Off = 0,
        On = 1,
        Test = 2,
        Manned = 3,
        Unmanned = 4,
        Armed = 5,
        Disarmed = 6,
        Prearmed = 7,
        Slow = 8,
        Fast = 9,
        Disconnected = 10,
        Enabled = 11,
        Disabled = 12,
        AutomaticReleaseDisabled = 13,
        Default = 14,
        ActivatedOeoAlarm = 15,
        ActivatedOeoEvacuate = 16,
        ActivatedOeoPhase1Recall = 17,
        ActivatedOeoUnavailable = 18,
        Deactivated = 19
    }
}
