/*
 * Builds the main form's overview grids from a list of discovered BACnet devices. The grids show
 * totals for devices, distinct vendors and objects, per-object-type totals, and a per-device
 * breakdown by object type. Each grid-filling method clears the grid, wraps its edits in
 * gridBeginUpdate/gridEndUpdate and writes read-only label/value cells. The overloads that take
 * HistData fill pairs of adjacent rows: the historical count comes first and the current count
 * follows. When the two counts differ, they pass both count cells to setCellHistDiffColor.
 * fillRowOverviewDevicesObjTypes is the shared helper that writes one object-type count cell of
 * the per-device grid.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.Sockets;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Resources;
using System.IO.Ports;
using System.Collections;
using System.Timers;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using ValbeRix.Properties;
using BACnet;
using BACnet.Types;
using BACnet.Access;
using BACnet.UI;
using ALROREN.Database;
using Lannonex.Data;
using Lannonex.ScheduleUI;
using ALROREN.Utils;
using TenTec.Windows.iGridLib;
using ALROREN.Collections.Generic;
namespace ValbeRix
{
    /// <summary>
    /// Main form for BAC-Tools
    /// </summary>
    public partial class MainForm : Form, ALROREN.Database.ITextProvider, ALROREN.Trend.ITrendConfig
    {
        #region Generic ALROREN.Controls.ExtGrid Grids
        /// <summary>
        /// Fills the general grid with three label/count rows: the device count, the number of
        /// distinct vendor identifiers and the total number of objects over all devices.
        /// </summary>
        private void fillGridOverviewGeneral(List<BACnetDevice> bacnetDeviceList)
        {

            // Old rows are cleared first so that a shorter result never leaves rows from the
            // previous fill behind.
            this.extGridOverviewGeneral.Rows.Clear();
            gridBeginUpdate(extGridOverviewGeneral);

            int deviceCount = bacnetDeviceList.Count;
            // Collects each vendor identifier once, using a linear Contains check, so devices with
            // vendor IDs 5, 5, 8 and null give a vendor count of 2.
            List<uint> vendorIdList = new List<uint>();
            int objectCount = 0;

            foreach (var bacnetDevice in bacnetDeviceList)
            {
                // A device with no vendor identifier still counts as a device and still adds its
                // objects, but it adds nothing to the vendor count.
                if (bacnetDevice.BACnetDeviceObject.VendorIdentifier != null)
                {
                    if (!vendorIdList.Contains(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value))
                    {
                        vendorIdList.Add(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value);
                    }
                }

                objectCount += bacnetDevice.BACnetObjectList.Count;
            }

            // The row count comes from the number of RowTypeGridOverviewGeneral members, but the
            // code below writes rows 0 to 2 by fixed index, so the enum must have at least three
            // members. Any extra rows stay empty.
            this.extGridOverviewGeneral.Rows.Count = Enum.GetValues(typeof(RowTypeGridOverviewGeneral)).Length;

            // resultHeader
            iGRow row = this.extGridOverviewGeneral.Rows[0];
            // Column 0 holds the localized label and column 1 holds an int-typed count. The same
            // cell layout is repeated for every row in these overview grids.
            row.Cells[0].ValueType = typeof(string);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = Resources.IDS_COUNT_DEVICES;
            row.Cells[1].ValueType = typeof(int);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = deviceCount;

            row = this.extGridOverviewGeneral.Rows[1];
            row.Cells[0].ValueType = typeof(string);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = Resources.IDS_COUNT_VENDORS;
            row.Cells[1].ValueType = typeof(int);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = vendorIdList.Count;

            row = this.extGridOverviewGeneral.Rows[2];
            row.Cells[0].ValueType = typeof(string);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = Resources.IDS_COUNT_OBJECTS;
            row.Cells[1].ValueType = typeof(int);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = objectCount;

            gridEndUpdate(extGridOverviewGeneral);
        }
        /// <summary>
        /// Historical comparison variant of the general grid. For each of the three counts it
        /// writes the value from histData on an even row and the value from the current device list
        /// on the row below it, and marks the pair when the two differ.
        /// </summary>
        private void fillGridOverviewGeneral(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {

            this.extGridOverviewGeneral.Rows.Clear();
            gridBeginUpdate(extGridOverviewGeneral);

            // The historical counts follow the same rules as the current ones: a null vendor
            // identifier is skipped, and duplicate vendor IDs count once.
            int deviceCountHist = histData.DeviceList.Count;
            List<uint> vendorIdListHist = new List<uint>();
            int objectCountHist = 0;

            foreach (HistDevice histDevice in histData.DeviceList)
            {
                if (histDevice.VendorIdentifier != null)
                {
                    if (!vendorIdListHist.Contains(histDevice.VendorIdentifier.Value))
                    {
                        vendorIdListHist.Add(histDevice.VendorIdentifier.Value);
                    }
                }

                objectCountHist += histDevice.ObjectList.Count;
            }

            // The current-device counts are computed exactly as in the single-list overload.
            int deviceCount = bacnetDeviceList.Count;
            List<uint> vendorIdList = new List<uint>();
            int objectCount = 0;

            foreach (var bacnetDevice in bacnetDeviceList)
            {
                if (bacnetDevice.BACnetDeviceObject.VendorIdentifier != null)
                {
                    if (!vendorIdList.Contains(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value))
                    {
                        vendorIdList.Add(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value);
                    }
                }

                objectCount += bacnetDevice.BACnetObjectList.Count;
            }

            // Twice the enum length, because every count gets one historical row and one current
            // row.
            this.extGridOverviewGeneral.Rows.Count = Enum.GetValues(typeof(RowTypeGridOverviewGeneral)).Length * 2;

            // resultHeader
            iGRow row = this.extGridOverviewGeneral.Rows[0];
            row.Cells[0].ValueType = typeof(string);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = Resources.IDS_COUNT_DEVICES;
            row.Cells[1].ValueType = typeof(int);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = deviceCountHist;

            // rowBorH always points at the second, current-data row of the pair that row starts.
            iGRow rowBorH = null;

            rowBorH = this.extGridOverviewGeneral.Rows[1];
            rowBorH.Cells[0].ValueType = typeof(string);
            rowBorH.Cells[0].ReadOnly = iGBool.True;
            rowBorH.Cells[0].Value = Resources.IDS_COUNT_DEVICES;
            rowBorH.Cells[1].ValueType = typeof(int);
            rowBorH.Cells[1].ReadOnly = iGBool.True;
            rowBorH.Cells[1].Value = deviceCount;

            // If history has 12 devices and the current list has 11, both count cells are passed
            // to setCellHistDiffColor. Equal counts leave the cells as they are.
            if (deviceCountHist != deviceCount)
            {
                setCellHistDiffColor(row.Cells[1], rowBorH.Cells[1], extGridOverviewGeneral);
            }

            // Rows 2 and 3 form the vendor pair, and rows 4 and 5 below form the object pair. The
            // fixed indexes must stay in this order to keep each pair adjacent.
            row = this.extGridOverviewGeneral.Rows[2];
            row.Cells[0].ValueType = typeof(string);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = Resources.IDS_COUNT_VENDORS;
            row.Cells[1].ValueType = typeof(int);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = vendorIdListHist.Count;

            rowBorH = this.extGridOverviewGeneral.Rows[3];
            rowBorH.Cells[0].ValueType = typeof(string);
            rowBorH.Cells[0].ReadOnly = iGBool.True;
            rowBorH.Cells[0].Value = Resources.IDS_COUNT_VENDORS;
            rowBorH.Cells[1].ValueType = typeof(int);
            rowBorH.Cells[1].ReadOnly = iGBool.True;
            rowBorH.Cells[1].Value = vendorIdList.Count;

            if (vendorIdListHist.Count != vendorIdList.Count)
            {
                setCellHistDiffColor(row.Cells[1], rowBorH.Cells[1], extGridOverviewGeneral);
            }

            row = this.extGridOverviewGeneral.Rows[4];
            row.Cells[0].ValueType = typeof(string);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = Resources.IDS_COUNT_OBJECTS;
            row.Cells[1].ValueType = typeof(int);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = objectCountHist;

            rowBorH = this.extGridOverviewGeneral.Rows[5];
            rowBorH.Cells[0].ValueType = typeof(string);
            rowBorH.Cells[0].ReadOnly = iGBool.True;
            rowBorH.Cells[0].Value = Resources.IDS_COUNT_OBJECTS;
            rowBorH.Cells[1].ValueType = typeof(int);
            rowBorH.Cells[1].ReadOnly = iGBool.True;
            rowBorH.Cells[1].Value = objectCount;

            if (objectCountHist != objectCount)
            {
                setCellHistDiffColor(row.Cells[1], rowBorH.Cells[1], extGridOverviewGeneral);
            }

            gridEndUpdate(extGridOverviewGeneral);
        }
        /// <summary>
        /// Fills the object-type grid with one row per BACnetObjectType value, showing how many
        /// objects of that type exist across all devices, then sorts the rows.
        /// </summary>
        private void fillGridOverviewObjTypes(List<BACnetDevice> bacnetDeviceList)
        {

            this.extGridOverviewObjTypes.Rows.Clear();
            gridBeginUpdate(extGridOverviewObjTypes);

            // The table is seeded with every enum value at 0, so types with no objects still get a
            // row showing 0. Hashtable.Add throws on a repeated key, so this relies on each enum
            // value being distinct.
            Hashtable hash = new Hashtable();
            Array objTypes = Enum.GetValues(typeof(BACnetObjectType));

            foreach (BACnetObjectType objType in objTypes)
            {
                hash.Add(objType, 0);
            }

            foreach (BACnetDevice bacnetDevice in bacnetDeviceList)
            {
                foreach (BACnetObject obj in bacnetDevice.BACnetObjectList)
                {
                    // The Hashtable indexer returns null for a key it does not hold, so an object
                    // whose type value is not a member of the enum is left out of every count.
                    object countObj = hash[obj.ObjId.Type];

                    if (countObj != null)
                    {
                        // Counts are boxed ints, so each increment unboxes the value and stores a
                        // new boxed value under the same key.
                        int count = (int)countObj;
                        hash[obj.ObjId.Type] = count + 1;
                    }
                }
            }

            // One row per seeded type, matching the number of values iterated in the loop below.
            this.extGridOverviewObjTypes.Rows.Count = hash.Count;
            int rowIndex = 0;

            // Rows are written in enum order. The sort afterwards decides the order the user sees.
            foreach (BACnetObjectType objType in objTypes)
            {
                int count = 0;
                count = (int)hash[objType];

                iGRow row = this.extGridOverviewObjTypes.Rows[rowIndex++];
                row.Cells[0].ValueType = typeof(string);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objType);
                row.Cells[1].ValueType = typeof(int);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = count;
            }

            // Sorting by the ObjType column orders the rows by the display strings written into
            // column 0, not by enum value.
            this.extGridOverviewObjTypes.SortObject.Add("ObjType");
            this.extGridOverviewObjTypes.Sort();

            gridEndUpdate(extGridOverviewObjTypes);
        }
        /// <summary>
        /// Historical comparison variant of the object-type grid. Here hash holds the counts from
        /// histData and hashBorH holds the counts from the current devices, and each type gets a
        /// historical row followed by a current row.
        /// </summary>
        private void fillGridOverviewObjTypes(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {

            this.extGridOverviewObjTypes.Rows.Clear();
            gridBeginUpdate(extGridOverviewObjTypes);

            // Both tables are seeded with every enum value at 0, so every type has a key in both
            // tables and the later lookup of hashBorH[hashEntry.Key] always finds a value.
            Hashtable hash = new Hashtable();
            Hashtable hashBorH = new Hashtable();
            Array objTypes = Enum.GetValues(typeof(BACnetObjectType));

            foreach (BACnetObjectType objType in objTypes)
            {
                hash.Add(objType, 0);
                hashBorH.Add(objType, 0);
            }

            // Historical objects carry their type directly as ObjType, while current objects carry
            // it as ObjId.Type. Types outside the enum are skipped in both loops.
            foreach (HistDevice histDevice in histData.DeviceList)
            {
                foreach (HistObject obj in histDevice.ObjectList)
                {
                    object countObj = hash[obj.ObjType];

                    if (countObj != null)
                    {
                        int count = (int)countObj;
                        hash[obj.ObjType] = count + 1;
                    }
                }
            }

            foreach (BACnetDevice bacnetDevice in bacnetDeviceList)
            {
                foreach (BACnetObject obj in bacnetDevice.BACnetObjectList)
                {
                    object countObjBorH = hashBorH[obj.ObjId.Type];

                    if (countObjBorH != null)
                    {
                        int countBorH = (int)countObjBorH;
                        hashBorH[obj.ObjId.Type] = countBorH + 1;
                    }
                }
            }

            // Only historical rows are added here. Hashtable enumeration order is unspecified, so
            // the sort below fixes the display order.
            foreach (DictionaryEntry hashEntry in hash)
            {
                iGRow row = this.extGridOverviewObjTypes.Rows.Add();
                row.Cells[0].ValueType = typeof(string);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)hashEntry.Key);
                row.Cells[1].ValueType = typeof(int);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = hashEntry.Value;
                // The DictionaryEntry is kept on the row so that, after sorting has moved the
                // rows, the loop below can still find the type key and the historical count for
                // each row.
                row.Tag = hashEntry;
            }

            // Sorting happens before the current rows are inserted, so the sort only reorders
            // historical rows and each inserted row then stays directly below its partner.
            this.extGridOverviewObjTypes.SortObject.Add("ObjType");
            this.extGridOverviewObjTypes.Sort();

            // rCount and rowIndex both advance by one for each inserted row, which steps over the
            // new row. With sorted rows A and B, A' is inserted at 1 (index 1, count 3), then the
            // loop moves to B at 2, B' is inserted at 3, and the loop ends at 4.
            int rCount = this.extGridOverviewObjTypes.Rows.Count;
            for (int rowIndex = 0; rowIndex < rCount; rowIndex++)
            {
                iGRow row = this.extGridOverviewObjTypes.Rows[rowIndex];
                // Only historical rows are reached here, because the loop always skips the
                // inserted rows, which have no Tag.
                DictionaryEntry hashEntry = (DictionaryEntry)row.Tag;

                object countObjBorH = hashBorH[hashEntry.Key];
                iGRow rowBorH = this.extGridOverviewObjTypes.Rows.Insert(rowIndex + 1);
                rowIndex += 1;
                rCount += 1;
                rowBorH.Cells[0].ValueType = typeof(string);
                rowBorH.Cells[0].ReadOnly = iGBool.True;
                rowBorH.Cells[0].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)hashEntry.Key);
                rowBorH.Cells[1].ValueType = typeof(int);
                rowBorH.Cells[1].ReadOnly = iGBool.True;
                rowBorH.Cells[1].Value = countObjBorH;

                // Both values are boxed ints, so they are unboxed before comparing. Comparing the
                // boxed objects directly with != would compare references instead of values.
                if ((int)hashEntry.Value != (int)countObjBorH)
                {
                    setCellHistDiffColor(row.Cells[1], rowBorH.Cells[1], extGridOverviewObjTypes);
                }
            }

            gridEndUpdate(extGridOverviewObjTypes);
        }
        /// <summary>
        /// Fills the per-device grid with one row per device, holding its instance number, its
        /// vendor and model, its object name and description, and one count column per supported
        /// object type.
        /// </summary>
        private void fillGridOverviewDevicesObjTypes(List<BACnetDevice> bacnetDeviceList)
        {
            this.extGridOverviewDevicesObjTypes.Rows.Clear();
            gridBeginUpdate(extGridOverviewDevicesObjTypes);

            // Rows are preallocated, so grid row r always belongs to bacnetDeviceList[r].
            this.extGridOverviewDevicesObjTypes.Rows.Count = bacnetDeviceList.Count;

            for (int r = 0; r < bacnetDeviceList.Count; r++)
            {
                BACnetDevice bacnetDevice = bacnetDeviceList[r];
                iGRow row = this.extGridOverviewDevicesObjTypes.Rows[r];

                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.DevInstNum].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.DevInstNum].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.DevInstNum].Value = bacnetDevice.DeviceNumber;

                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.VendorNameModelName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.VendorNameModelName].ReadOnly = iGBool.True;
                // The two values are joined with a newline, aligned top-left, and shown on two
                // lines once AutoHeight resizes the row.
                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.VendorNameModelName].Value = bacnetDevice.BACnetDeviceObject.VendorName + "\n" + bacnetDevice.BACnetDeviceObject.ModelName;
                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.VendorNameModelName].TextAlign = iGContentAlignment.TopLeft;

                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.ObjNameDescr].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.ObjNameDescr].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.ObjNameDescr].Value = bacnetDevice.BACnetDeviceObject.ObjName + "\n" + bacnetDevice.BACnetDeviceObject.Descr;
                row.Cells[(int)ColumnTypeGridOverviewDevicesObjTypes.ObjNameDescr].TextAlign = iGContentAlignment.TopLeft;

                // The Total column passes a null type, which makes the helper count every object.
                // Passing true means the total is always shown and never replaced by the
                // unsupported marker.
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Total, null, true, bacnetDevice.BACnetObjectList);
                // Each remaining call pairs a column with its object type and the device's
                // matching supported-type flag. Adding a new column needs a new
                // ColumnTypeGridOverviewDevicesObjTypes member and one more call here.
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Accumulator, BACnetObjectType.OBJECT_ACCUMULATOR, bacnetDevice.ObjTypesSupported.IsAccumulator, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.AnalogInput, BACnetObjectType.OBJECT_ANALOG_INPUT, bacnetDevice.ObjTypesSupported.IsAnalogInput, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.AnalogOutput, BACnetObjectType.OBJECT_ANALOG_OUTPUT, bacnetDevice.ObjTypesSupported.IsAnalogOutput, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.AnalogValue, BACnetObjectType.OBJECT_ANALOG_VALUE, bacnetDevice.ObjTypesSupported.IsAnalogValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Average, BACnetObjectType.OBJECT_AVERAGING, bacnetDevice.ObjTypesSupported.IsAveraging, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.BinaryInput, BACnetObjectType.OBJECT_BINARY_INPUT, bacnetDevice.ObjTypesSupported.IsBinaryInput, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.BinaryOutput, BACnetObjectType.OBJECT_BINARY_OUTPUT, bacnetDevice.ObjTypesSupported.IsBinaryOutput, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.BinaryValue, BACnetObjectType.OBJECT_BINARY_VALUE, bacnetDevice.ObjTypesSupported.IsBinaryValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.BitStringValue, BACnetObjectType.OBJECT_BITSTRING_VALUE, bacnetDevice.ObjTypesSupported.IsBitStringValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Calendar, BACnetObjectType.OBJECT_CALENDAR, bacnetDevice.ObjTypesSupported.IsCalendar, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.CharacterStringValue, BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE, bacnetDevice.ObjTypesSupported.IsCharacterStringValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Command, BACnetObjectType.OBJECT_COMMAND, bacnetDevice.ObjTypesSupported.IsCommand, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.DateValue, BACnetObjectType.OBJECT_DATE_VALUE, bacnetDevice.ObjTypesSupported.IsDateValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.DateTimeValue, BACnetObjectType.OBJECT_DATETIME_VALUE, bacnetDevice.ObjTypesSupported.IsDateTimeValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Device, BACnetObjectType.OBJECT_DEVICE, bacnetDevice.ObjTypesSupported.IsDevice, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.EventEnrollment, BACnetObjectType.OBJECT_EVENT_ENROLLMENT, bacnetDevice.ObjTypesSupported.IsEventEnrollment, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Eventlog, BACnetObjectType.OBJECT_EVENT_LOG, bacnetDevice.ObjTypesSupported.IsEventlog, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.File, BACnetObjectType.OBJECT_FILE, bacnetDevice.ObjTypesSupported.IsFile, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.GlobalGroup, BACnetObjectType.OBJECT_GLOBAL_GROUP, bacnetDevice.ObjTypesSupported.IsGlobalGroup, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Group, BACnetObjectType.OBJECT_GROUP, bacnetDevice.ObjTypesSupported.IsGroup, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.IntegerValue, BACnetObjectType.OBJECT_INTEGER_VALUE, bacnetDevice.ObjTypesSupported.IsIntegerValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.LargeAnalogValue, BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE, bacnetDevice.ObjTypesSupported.IsLargeAnalogValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.LifeSafetyPoint, BACnetObjectType.OBJECT_LIFE_SAFETY_POINT, bacnetDevice.ObjTypesSupported.IsLifeSafetyPoint, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.LifeSafetyZone, BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE, bacnetDevice.ObjTypesSupported.IsLifeSafetyZone, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.LightingOutput, BACnetObjectType.OBJECT_LIGHTING_OUTPUT, bacnetDevice.ObjTypesSupported.IsLightingOutput, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Loop, BACnetObjectType.OBJECT_LOOP, bacnetDevice.ObjTypesSupported.IsLoop, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.MultistateInput, BACnetObjectType.OBJECT_MULTI_STATE_INPUT, bacnetDevice.ObjTypesSupported.IsMultistateInput, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.MultistateOutput, BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT, bacnetDevice.ObjTypesSupported.IsMultistateOutput, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.MultistateValue, BACnetObjectType.OBJECT_MULTI_STATE_VALUE, bacnetDevice.ObjTypesSupported.IsMultistateValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.NetworkPort, BACnetObjectType.OBJECT_NETWORK_PORT, bacnetDevice.ObjTypesSupported.IsNetworkPort, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.NotificationClass, BACnetObjectType.OBJECT_NOTIFICATION_CLASS, bacnetDevice.ObjTypesSupported.IsNotificationClass, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.OctetStringValue, BACnetObjectType.OBJECT_OCTETSTRING_VALUE, bacnetDevice.ObjTypesSupported.IsOctetStringValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.PositiveIntegerValue, BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE, bacnetDevice.ObjTypesSupported.IsPositiveIntegerValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Program, BACnetObjectType.OBJECT_PROGRAM, bacnetDevice.ObjTypesSupported.IsProgram, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.PulseConverter, BACnetObjectType.OBJECT_PULSE_CONVERTER, bacnetDevice.ObjTypesSupported.IsPulseConverter, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Schedule, BACnetObjectType.OBJECT_SCHEDULE, bacnetDevice.ObjTypesSupported.IsSchedule, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.StructuredView, BACnetObjectType.OBJECT_STRUCTURED_VIEW, bacnetDevice.ObjTypesSupported.IsStructuredView, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.TimeValue, BACnetObjectType.OBJECT_TIME_VALUE, bacnetDevice.ObjTypesSupported.IsTimeValue, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.Trendlog, BACnetObjectType.OBJECT_TRENDLOG, bacnetDevice.ObjTypesSupported.IsTrendlog, bacnetDevice.BACnetObjectList);
                fillRowOverviewDevicesObjTypes(row, ColumnTypeGridOverviewDevicesObjTypes.TrendlogMultiple, BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE, bacnetDevice.ObjTypesSupported.IsTrendlogMultiple, bacnetDevice.BACnetObjectList);

                // Resizes the row after all cells are filled, so the two-line text cells fit.
                row.AutoHeight();
            }
            gridEndUpdate(extGridOverviewDevicesObjTypes);
        }
        /// <summary>
        /// Writes one count cell: either the total object count when objType is null, or the number
        /// of objects of objType. When the device does not report the type as supported, the cell
        /// shows "-/-" instead.
        /// </summary>
        private void fillRowOverviewDevicesObjTypes(iGRow row, ColumnTypeGridOverviewDevicesObjTypes column, BACnetObjectType? objType, bool isSupported, SortedArrayList<BACnetObject> objList)
        {
            int count = 0;

            if (objType == null)
            {
                count = objList.Count;
            }
            else
            {
                // Each column rescans the whole object list, so filling one row costs one full
                // pass over the device's objects for every type column.
                foreach (var obj in objList)
                {
                    if (objType.Value == obj.ObjId.Type)
                    {
                        count++;
                    }
                }
            }

            // The cell is typed as string rather than int because it can hold either a number or
            // the unsupported marker.
            row.Cells[(int)column].ValueType = typeof(string);
            row.Cells[(int)column].ReadOnly = iGBool.True;
            // The support flag decides the display even when objects exist. A device with 3 analog
            // inputs but IsAnalogInput false shows "-/-", and a supported type with none shows
            // "0".
            row.Cells[(int)column].Value = isSupported ? count.ToString() : "-/-";
        }
        #endregion // Generic CA.Controls.ExtGrid Grids

    } // class MainForm...
} // namespace ValbeRix...
