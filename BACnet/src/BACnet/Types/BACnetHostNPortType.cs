namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of a BACnet host address: 0 none (port only), 1 IP address, 2 host name.
    /// </summary>
    public enum BACnetHostNPortType
    {
        Port = 0,
        HostMacPort = 1,
        Name = 2
    }
}
