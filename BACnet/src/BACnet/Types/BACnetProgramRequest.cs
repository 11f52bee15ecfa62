/*
 * Program requests 0 to 5; the default zero is Ready.
 */
namespace BACnet.Types
{
    public enum BACnetProgramRequest
    {
        Ready = 0,
        Load = 1,
        Run = 2,
        Halt = 3,
        Restart = 4,
        Unload = 5
    }
}
