namespace BACnet.Types
{
    /// <summary>
    /// Values are the standard event state numbers, one name each; state lists are built from
    /// Enum.GetValues.
    /// </summary>
    public enum BACnetEventState
    {
        Normal = 0,
        Fault = 1,
        OffNormal = 2,
        EVENT_STATE_HIGH_LIMIT = 3,
        LowLimit = 4,
        LifeSafetyAlarm = 5
    }
}
