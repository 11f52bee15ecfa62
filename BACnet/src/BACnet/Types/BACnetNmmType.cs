/*
 * Five message kinds, 0 to 4, from Bvll through NetworkError.
 */
using System.Reflection;

namespace BACnet.Types
{
    [Obfuscation(Exclude = true)]
    public enum BACnetNmmType
    {
        Bvll = 0,
        BvllIp6 = 1,
        WsscBvll = 2,
        Network = 3,
        NetworkError = 4
    }
}
