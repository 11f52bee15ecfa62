namespace BACnet.Types
{
    /// <summary>
    /// Bit positions 0 to 2 of the ReadRange result flags bit string, in the standard's order.
    /// </summary>
    public enum BACnetRangeFlags
    {
        FirstItem = 0,
        LastItem = 1,
        MoreItems = 2
    }
}
