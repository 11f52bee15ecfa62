namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetSilenced
    {
        Unsilenced = 0,
        AudibleSilenced = 1,
        VisibleSilenced = 2,
        AllSilenced = 3
    }
}
