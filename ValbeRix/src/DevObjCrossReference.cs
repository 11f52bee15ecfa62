/*
 * Pairs one device object reference with a list of related device object references. The list is
 * created lazily and kept sorted, with duplicates left out. Cross references compare by their own
 * device object, so a collection of them can be sorted and searched.
 */
using System;
using System.Collections.Generic;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    public class DevObjCrossReference : IComparable<DevObjCrossReference>
    {
        private DevObjReference devObj;
        private List<DevObjReference> devObjRefList;

        public DevObjCrossReference(DevObjReference devObj)
        {
            this.devObj = devObj;
        }

        public DevObjCrossReference(DevObjReference devObj, DevObjReference devObjRef)
        {
            this.devObj = devObj;

            // The list is freshly created here, so the search returns -1 and ~(-1) = 0 inserts the
            // reference first. A negative result's complement is the sorted insertion point.
            int index = DevObjRefList.BinarySearch(devObjRef);
            if (index < 0)
            {
                DevObjRefList.Insert(~index, devObjRef);
            }
        }

        /// <summary>
        /// Only devObj is compared, so two cross references with the same device object but
        /// different lists compare as equal.
        /// </summary>
        public int CompareTo(DevObjCrossReference other)
        {
            return this.devObj.CompareTo(other.devObj);
        }

        /// <summary>
        /// Return device object reference.
        /// </summary>
        public DevObjReference DevObj
        {
            get
            {
                return devObj;
            }
        }

        /// <summary>
        /// Return list of device object references.
        /// </summary>
        public List<DevObjReference> DevObjRefList
        {
            get
            {
                if (devObjRefList == null)
                {
                    devObjRefList = new List<DevObjReference>();
                }

                return devObjRefList;
            }
        }

        /// <summary>
        /// Return the number of refrences.
        /// </summary>
        public int RefCount
        {
            get
            {
                return DevObjRefList.Count;
            }
        }
    }
}
