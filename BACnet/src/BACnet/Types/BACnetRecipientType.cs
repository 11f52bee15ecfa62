namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of a BACnet recipient: 0 device, 1 address; Null (2) marks an empty recipient.
    /// </summary>
    public enum BACnetRecipientType
    {
        Device = 0,
        DEVICE = 0,
        Address = 1,
        ADDRESS = 1,
        Null = 2
    }
}
