/*
 * Polarity: Normal is 0 and the default; Reverse is 1.
 */
using System.Reflection;

namespace BACnet.Types
{
    [Obfuscation(Exclude = true)]
    public enum BACnetPolarity
    {
        Normal = 0,
        Reverse = 1
    }
}
