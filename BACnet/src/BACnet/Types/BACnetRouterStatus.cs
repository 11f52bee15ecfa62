namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetRouterStatus
    {
        Available = 0,
        Busy = 1,
        Disconnected = 2
    }
}
