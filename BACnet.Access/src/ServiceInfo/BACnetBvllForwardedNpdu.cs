/*
 * Adds only a 14-byte StructSize constant to BACnetData, with no other members.
 */
namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetBvllForwardedNpdu : BACnetData
    {
        public const int StructSize = 14;
    }
}
