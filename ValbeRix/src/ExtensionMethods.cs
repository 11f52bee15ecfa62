/*
 * Adds two helpers. One copies the run of objects of a single type out of a sorted object list.
 * The other decides whether a grid allows any header or column interaction.
 */
using System;
using BACnet.Types;
using ALROREN.Collections.Generic;
using ALROREN.Controls;

namespace ValbeRix
{
    public static class ExtensionMethods
    {
        public static SortedArrayList<BACnetObject> GetObjTypeList(this SortedArrayList<BACnetObject> bacnetObjectList, BACnetObjectType objType)
        {
            SortedArrayList<BACnetObject> typeObjList = new SortedArrayList<BACnetObject>(false);

            BACnetObject bacnetObj = null;

            // Instance 0 of the requested type serves as the search probe, built as a device
            // object for the device type and as a process object otherwise.
            if (objType == BACnetObjectType.OBJECT_DEVICE)
            {
                bacnetObj = new BACnetDeviceObject(new Lannonex.Data.LannonexObjectIdentifier(objType, 0));
            }
            else
            {
                bacnetObj = new BACnetProcessObject(new Lannonex.Data.LannonexObjectIdentifier(objType, 0));
            }

            int index = bacnetObjectList.BinarySearch(bacnetObj);

            if (index < 0)
            {
                // If the probe isn't found, its complement is its insertion point, e.g. -4 becomes
                // 3, and the scan starts there.
                index = ~index;
            }

            int count = bacnetObjectList.Count;

            for (int i = index; i < count; i++)
            {
                bacnetObj = bacnetObjectList[i];

                // Scanning stops at the first object of another type, so only a contiguous run is
                // collected. No matches gives an empty list.
                if (bacnetObj.ObjId.Type != objType)
                {
                    break;
                }

                typeObjList.Add(bacnetObj);
            }

            return typeObjList;
        }

        public static bool UseLayout(this ExtGrid extGrid)
        {
            // This is false without a header, or when header pressing, column moving and column
            // sizing are all disabled. Any one of them enabled gives true.
            if (extGrid.Header == null || (!extGrid.Header.AllowPress && !extGrid.DefaultCol.AllowMoving && !extGrid.DefaultCol.AllowSizing))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
