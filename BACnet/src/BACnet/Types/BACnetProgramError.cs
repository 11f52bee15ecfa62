/*
 * Program error codes 0 to 4; the default zero is Normal.
 */
namespace BACnet.Types
{
    public enum BACnetProgramError
    {
        Normal = 0,
        LoadFailed = 1,
        Internal = 2,
        Program = 3,
        Other = 4
    }
}
