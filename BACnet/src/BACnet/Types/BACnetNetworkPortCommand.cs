/*
 * Network port commands numbered 0 to 9; a zero, default-initialized value is Idle.
 */
namespace BACnet.Types
{
    public enum BACnetNetworkPortCommand
    {
        Idle = 0,
        DiscardChanges = 1,
        RenewFDRegistration = 2,
        RestartSubordinateDiscovery = 3,
        RenewDHCP = 4,
        RestartAutoNegotiation = 5,
        Disconnect = 6,
        RestartPort = 7,
        GenerateCsrFile = 8,
        ValidateChanges = 9
    }
}
