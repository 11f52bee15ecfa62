namespace BACnet.Types
{
    /// <summary>
    /// Values are the standard error class numbers 0 to 7; MAX_BACNET_ERROR_CLASS (8) stands for no error class.
    /// </summary>
    public enum BACnetErrorClass
    {
        Device = 0,
        Object = 1,
        ERROR_CLASS_OBJECT = 1,
        Property = 2,
        Resources = 3,
        Security = 4,
        Services = 5,
        Vt = 6,
        Communication = 7,
        MAX_BACNET_ERROR_CLASS = 8
    }
}
