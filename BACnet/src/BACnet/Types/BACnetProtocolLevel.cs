namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetProtocolLevel
    {
        Physical = 0,
        Protocol = 1,
        BacnetApplication = 2,
        NonBacnetApplication = 3
    }
}
