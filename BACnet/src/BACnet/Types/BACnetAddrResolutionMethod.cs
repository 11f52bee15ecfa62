namespace BACnet.Types
{
    /// <summary>
    /// How a Who-Is resolves device addresses: global broadcast, local broadcast, or a unicast I-Am.
    /// </summary>
    public enum BACnetAddrResolutionMethod
    {
        Global = 0,
        SendBroadcast = 1,
        UnicastIAm = 2
    }
}
