namespace BACnet.Types
{
    /// <summary>
    /// Access right of a property the local device serves; Read and ReadOnly both give read access only.
    /// </summary>
    public enum BACnetAccess
    {
        Read = 0,
        ReadOnly = 0
    }
}
