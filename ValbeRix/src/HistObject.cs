/*
 * Turns one BACnet object into a flat record of its identifier, name, description and, for
 * non-device objects, present value, unit, limits and notification class. HistDevice creates one
 * of these per object in a device's object list.
 */
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    public class HistObject
    {
        public HistObject()
        {
        }

        public HistObject(BACnetObject bacnetObject)
        {
            this.InstNum = bacnetObject.ObjId.InstNum;

            this.ObjType = bacnetObject.ObjId.Type;
            this.ObjName = bacnetObject.ObjName;
            this.Descr = bacnetObject.Descr;

            // Every object type other than the device is treated as a BACnetProcessObject; any
            // other runtime type makes this cast throw InvalidCastException.
            if (bacnetObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE)
            {
                BACnetProcessObject processObject = (BACnetProcessObject)bacnetObject;
                // The present value is stored as its formatted display string, not the raw value.
                // It stays null when the object has none.
                if (processObject.PresentValue != null)
                {
                    this.PresentValue = (string)processObject.FormatDisplayObject(new BACnetProperty(BACnetPropertyID.PROP_PRESENT_VALUE, processObject.PresentValue), null);
                }

                var unitId = processObject.UnitId;
                // The unit is copied into an int?; an absent unit stays null instead of becoming
                // 0.
                this.UnitId = unitId.HasValue ? (int?)unitId.GetValueOrDefault() : null;

                // Limit flags default to false and the limits to null for device objects, since
                // this block is skipped for them.
                this.LowLimitEnable = processObject.LowLimitEnable;
                this.HighLimitEnable = processObject.HighLimitEnable;
                this.LowLimit = processObject.LowLimit;
                this.HighLimit = processObject.HighLimit;

                this.NotificationClass = processObject.NotificationClass;
            }
        }

        public int InstNum { get; set; }
        public BACnetObjectType ObjType { get; set; }
        public string ObjName { get; set; }
        public string Descr { get; set; }

        public string PresentValue { get; set; }
        public int? UnitId { get; set; }
        public bool LowLimitEnable { get; set; }
        public bool HighLimitEnable { get; set; }
        public double? LowLimit { get; set; }
        public double? HighLimit { get; set; }

        public uint? NotificationClass { get; set; }
    }
}
