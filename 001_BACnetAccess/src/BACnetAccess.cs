namespace BACnet.Access
{
    /// <summary>
    /// Access right of a property instance, as the native library takes it.
    /// </summary>
    public enum BACnetAccess
    {
        Read = 0,
        ReadOnly = Read
    }
}
