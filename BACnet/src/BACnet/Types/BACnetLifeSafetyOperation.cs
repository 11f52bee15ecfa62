/*
 * Names life safety operations as integers 0 to 9; a default (zero) value reads as None.
 */
namespace BACnet.Types
{
    public enum BACnetLifeSafetyOperation
    {
        None = 0,
        Silence = 1,
        SilenceAudible = 2,
        SilenceVisual = 3,
        Reset = 4,
        ResetAlarm = 5,
        ResetFault = 6,
        OperationUnsilence = 7,
        OperationUnsilenceAudible = 8,
        OperationUnsilenceVisual = 9
    }
}
