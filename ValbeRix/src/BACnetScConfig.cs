using System;

namespace ValbeRix
{
    /// <summary>
    /// Currently only the Device_UUID is used but can be expanded later. UUID is set when the object is created.
    /// </summary>
    public class BACnetScConfig
    {
        /// <summary>
        /// Every new instance gets a fresh random GUID. Code that rebuilds a configuration must set
        /// DeviceUuid explicitly, or the identifier will change.
        /// </summary>
        public BACnetScConfig()
        {
            this.DeviceUuid = Guid.NewGuid().ToString();
        }

        public string DeviceUuid { get; set; }
    }
}
