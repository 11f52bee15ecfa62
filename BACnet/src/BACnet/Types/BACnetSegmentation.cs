namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetSegmentation
    {
        Both = 0,
        Transmit = 1,
        Receive = 2,
        None = 3
    }
}
