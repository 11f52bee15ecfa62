namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetAccumulatorStatus
    {
        Normal = 0,
        Starting = 1,
        Recovered = 2,
        Abnormal = 3,
        Failed = 4
    }
}
