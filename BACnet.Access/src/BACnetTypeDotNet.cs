using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// Data types of managed-only wrappers that the native array functions take as BACnetDataType.
    /// </summary>
    public enum BACnetTypeDotNet
    {
        PROPERTYREFERENCE = BACnetDataType.PropertyReference
    }
}
