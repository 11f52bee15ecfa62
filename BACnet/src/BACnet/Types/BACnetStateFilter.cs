namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetStateFilter
    {
        Offnormal = 0,
        Fault = 1,
        Normal = 2,
        All = 3,
        ACTIVE = 4
    }
}
