namespace BACnet.Types
{
    /// <summary>
    /// Which part of a SubscribeCOVPropertyMultiple error the native structure holds.
    /// </summary>
    public enum BACnetSubscribeMulErrorChoise
    {
        BACnetSubscribeMulErrorInfoError = 0,
        BACnetSubscribeMulErrorInfoFailedSubscription = 1
    }
}
