namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of the create-object specifier: 0 object type, 1 object identifier.
    /// </summary>
    public enum BACnetCreateObjectType
    {
        BACnetObjectType = 0,
        BACnetObjectID = 1
    }
}
