/*
 * Two change-of-value kinds: a bit string change is 0, a value change is 1.
 */
namespace BACnet.Types
{
    public enum BACnetNPCOVType
    {
        ChangeBitString = 0,
        ChangeValue = 1
    }
}
