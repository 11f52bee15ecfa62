/*
 * Program states 0 to 5; the default zero is Idle.
 */
namespace BACnet.Types
{
    public enum BACnetProgramState
    {
        Idle = 0,
        Loading = 1,
        Running = 2,
        Waiting = 3,
        Halted = 4,
        Unloading = 5
    }
}
