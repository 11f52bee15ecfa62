/*
 * Identifies one object on one device and orders such references by device number, then object
 * type, then instance number.
 */
using System;

using BACnet.Types;

namespace ValbeRix
{
    public class DevObjReference : IComparable<DevObjReference>
    {
        public DevObjReference(int deviceNumber, BACnetObjectType objType, int objInstNum)
        {
            this.deviceNumber = deviceNumber;
            this.objType = objType;
            this.objInstNum = objInstNum;
        }

        public int CompareTo(DevObjReference other)
        {
            // Fields are compared by subtraction, so only the sign carries the order; for example
            // (5, same type, 3) against (5, same type, 7) yields -4.
            int ret = this.deviceNumber - other.deviceNumber;
            if (ret == 0)
            {
                ret = (int)this.objType - (int)other.objType;
                if (ret == 0)
                {
                    return (this.objInstNum - other.objInstNum);
                }
            }
            return ret;
        }

        #region // Properties
        public int DeviceNumber { get { return this.deviceNumber; } }
        public BACnetObjectType ObjType { get { return this.objType; } }
        public int ObjInstNum { get { return this.objInstNum; } }
        #endregion

        #region // Fields
        private int deviceNumber;
        private BACnetObjectType objType;
        private int objInstNum;
        #endregion
    }
}
