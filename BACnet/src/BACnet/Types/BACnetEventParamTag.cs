namespace BACnet.Types
{
    /// <summary>
    /// Marks an event parameter that is none of the event types. -1 matches no BACnetEventType value and
    /// shows as the not-available text.
    /// </summary>
    public enum BACnetEventParamTag
    {
        NonEnumParam = -1
    }
}
