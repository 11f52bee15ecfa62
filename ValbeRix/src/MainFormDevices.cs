/*
 * Fills the device grids of the main form from live BACnet device lists and, where given, from
 * historical data. fillGridOverviewSwGwNc and the two-argument fillGridDevicesVersion pair each
 * historical entry with its live counterpart, giving two adjacent rows: the historical row first,
 * then the live row. Each pair is then passed to setRowHistDiffColor. The single-argument
 * fillGridDevicesVersion and fillGridDevicesProtocol show live devices only, with one row per
 * device. Each fill method clears the grid's rows, then calls gridBeginUpdate before writing cells
 * and gridEndUpdate after. FormatIpAddr is a standalone static helper that formats address bytes
 * as zero-padded decimal groups.
 */
using ValbeRix.Properties;
using Lannonex.Data;
using BACnet.Types;
using ALROREN.Controls;
using ALROREN.Database;
using ALROREN.Trend;
using TenTec.Windows.iGridLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ValbeRix
{
    public partial class MainForm : Form, ITextProvider, ITrendConfig
    {
        /// <summary>
        /// Builds the overview grid with two rows per object reference, first the historical values
        /// and then the live BACnet values. Object types not on the switch list get no rows at all.
        /// Every cell is read-only, and a side that is absent shows null, an empty string or the
        /// N/A text.
        /// </summary>
        private void fillGridOverviewSwGwNc(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {
            // The old rows are cleared before the update bracket opens, and rows are added one at
            // a time with Rows.Add, so no row count is set up front.
            extGridOverviewSwGwNc.Rows.Clear();
            gridBeginUpdate(extGridOverviewSwGwNc);

            // Each device reference may carry a historical device, a live device or both, which is
            // why every cell below checks HistDevice and BACnetDevice for null on its own.
            var devRefList = DeviceRef.CreateList(bacnetDeviceList, histData);
            foreach (var devRef in devRefList)
            {
                // The object references of one device likewise hold HistObject and/or
                // BACnetObject, and they feed the historical and live rows of each pair.
                var objectRefList = ObjectRef.CreateList(devRef);
                foreach (var objRef in objectRefList)
                {
                    // The live object's type wins when both sides exist; the historical type is
                    // used only when the object is not present live.
                    var type = objRef.BACnetObject != null ? (BACnetObjectType?)objRef.BACnetObject.ObjId.Type : objRef.HistObject != null ? (BACnetObjectType?)objRef.HistObject.ObjType : null; 
                    // In C#, break only leaves the switch and lets the listed types fall through
                    // to row creation, while continue in the default branch skips straight to the
                    // next object reference in the foreach.
                    switch (type.Value)
                    {
                        case BACnetObjectType.OBJECT_ANALOG_INPUT:
                        case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                        case BACnetObjectType.OBJECT_ANALOG_VALUE:
                        case BACnetObjectType.OBJECT_BINARY_INPUT:
                        case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                        case BACnetObjectType.OBJECT_BINARY_VALUE:
                        case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                        case BACnetObjectType.OBJECT_LOOP:
                        case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                        case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                        case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                        case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                        case BACnetObjectType.OBJECT_TRENDLOG:
                        case BACnetObjectType.OBJECT_ACCUMULATOR:
                        case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                        case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                            break;
                        default:
                            continue;
                    }

                    // The historical row is added first and the live row directly after it, so a
                    // pair always sits in adjacent rows.
                    var row = extGridOverviewSwGwNc.Rows.Add();
                    // Tag holds the historical device, or null when the device exists only live,
                    // so later handlers can tell which source a row belongs to.
                    row.Tag = devRef.HistDevice != null ? devRef.HistDevice : null;

                    // device number
                    row.Cells[0].ValueType = typeof(string);
                    row.Cells[0].ReadOnly = iGBool.True;
                    // With no historical device, the N/A resource text is shown instead of an
                    // instance number.
                    row.Cells[0].Value = devRef.HistDevice != null ? devRef.HistDevice.InstNum.ToString() : Resources.IDS_NA;

                    // device name
                    row.Cells[1].ValueType = typeof(string);
                    row.Cells[1].ReadOnly = iGBool.True;
                    row.Cells[1].Value = devRef.HistDevice != null ? devRef.HistDevice.ObjName : null;

                    // object identifier
                    row.Cells[2].ValueType = typeof(GridObjectIdentifier);
                    row.Cells[2].ReadOnly = iGBool.True;
                    // The identifier is rebuilt from the historical type and instance number,
                    // while the live row uses the live ObjId directly.
                    row.Cells[2].Value = objRef.HistObject != null ? new GridObjectIdentifier(new LannonexObjectIdentifier(objRef.HistObject.ObjType, objRef.HistObject.InstNum), null, null) : null;

                    // object name
                    row.Cells[3].ValueType = typeof(string);
                    row.Cells[3].ReadOnly = iGBool.True;
                    row.Cells[3].Value = objRef.HistObject != null ? objRef.HistObject.ObjName : null;

                    // object description
                    row.Cells[4].ValueType = typeof(string);
                    row.Cells[4].ReadOnly = iGBool.True;
                    // An absent historical object gives an empty string here, but null in the name
                    // column above.
                    row.Cells[4].Value = objRef.HistObject != null ? objRef.HistObject.Descr : "";

                    // present value
                    row.Cells[5].ValueType = typeof(string);
                    row.Cells[5].ReadOnly = iGBool.True;
                    // The historical present value is placed as stored, while the live row formats
                    // its value through FormatDisplayObject.
                    row.Cells[5].Value = objRef.HistObject != null ? objRef.HistObject.PresentValue : "";

                    // unit id
                    row.Cells[6].ValueType = typeof(string);
                    row.Cells[6].ReadOnly = iGBool.True;
                    // The stored unit number is cast to BACnetEngineeringUnits for
                    // GetUnitTextShort; the cell is null if there is no historical object or no
                    // unit.
                    row.Cells[6].Value = objRef.HistObject != null ? objRef.HistObject.UnitId.HasValue ? GetUnitTextShort((BACnetEngineeringUnits)objRef.HistObject.UnitId.Value) : null : null;

                    // low limit enable
                    row.Cells[7].ValueType = typeof(string);
                    row.Cells[7].ReadOnly = iGBool.True;
                    // An enabled low limit is marked with "X", and a disabled one leaves the cell
                    // empty.
                    row.Cells[7].Value = objRef.HistObject != null ? objRef.HistObject.LowLimitEnable ? "X" : null : null;

                    // low limit
                    row.Cells[8].ValueType = typeof(double);
                    row.Cells[8].ReadOnly = iGBool.True;
                    // The cell is null when the object is absent, the limit has no value, or the
                    // limit is NaN; for example, 12.5 shows as 12.5 but NaN shows blank. The
                    // object cast lets the double branch share a type with null.
                    row.Cells[8].Value = objRef.HistObject != null ? objRef.HistObject.LowLimit.HasValue ? !double.IsNaN(objRef.HistObject.LowLimit.Value) ? (object)objRef.HistObject.LowLimit.Value : null : null : null;

                    // high limit enable
                    row.Cells[9].ValueType = typeof(string);
                    row.Cells[9].ReadOnly = iGBool.True;
                    row.Cells[9].Value = objRef.HistObject != null ? objRef.HistObject.HighLimitEnable ? "X" : null : null;

                    // high limit
                    row.Cells[10].ValueType = typeof(double);
                    row.Cells[10].ReadOnly = iGBool.True;
                    row.Cells[10].Value = objRef.HistObject != null ? objRef.HistObject.HighLimit.HasValue ? !double.IsNaN(objRef.HistObject.HighLimit.Value) ? (object)objRef.HistObject.HighLimit.Value : null : null : null;

                    // notification class
                    row.Cells[11].ValueType = typeof(int);
                    row.Cells[11].ReadOnly = iGBool.True;
                    // A present class number is cast to int, and the (object)null cast gives both
                    // branches of the inner conditional a common type.
                    row.Cells[11].Value = objRef.HistObject != null ? objRef.HistObject.NotificationClass.HasValue ? (int)objRef.HistObject.NotificationClass.Value : (object)null : null;

                    // notification class name
                    row.Cells[12].ValueType = typeof(string);
                    row.Cells[12].ReadOnly = iGBool.True;
                    // The class name is looked up in the live device's object list even for the
                    // historical row, so no name appears when the device is not present live.
                    if (objRef.HistObject != null && objRef.HistObject.NotificationClass.HasValue && devRef.BACnetDevice != null)
                    {
                        // A probe object with the notification-class type and the referenced
                        // instance number is built only to search the list, where a binary search
                        // relies on the list being kept in sorted order.
                        var searchObj = new BACnetProcessObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)objRef.HistObject.NotificationClass.Value));
                        // A non-negative index means a match, and a negative one means no such
                        // notification-class object was found.
                        int index = devRef.BACnetDevice.BACnetObjectList.BinarySearch(searchObj);
                        if (index >= 0)
                        {
                            // The matched entry is cast to BACnetProcessObject, and its
                            // description, not its object name, fills the class-name column.
                            var bacObj = (BACnetProcessObject)devRef.BACnetDevice.BACnetObjectList[index];
                            row.Cells[12].Value = bacObj.Descr;
                        }
                        else
                        {
                            row.Cells[12].Value = null;
                        }
                    }
                    else
                    {
                        row.Cells[12].Value = null;
                    }

                    // bacnet row
                    var rowBac = extGridOverviewSwGwNc.Rows.Add();
                    // The live row's Tag holds the live device, or null when the device is known
                    // only from historical data.
                    rowBac.Tag = devRef.BACnetDevice != null ? devRef.BACnetDevice : null;
                    // The live object is cast once to BACnetProcessObject so that present value,
                    // units, limits and notification class can be read below; it stays null when
                    // the object exists only historically.
                    BACnetProcessObject bacnetObject = null;
                    if (objRef.BACnetObject != null)
                        bacnetObject = (BACnetProcessObject)objRef.BACnetObject;

                    // device number
                    rowBac.Cells[0].ValueType = typeof(string);
                    rowBac.Cells[0].ReadOnly = iGBool.True;
                    // This uses the live device number, with N/A when there is no live device.
                    rowBac.Cells[0].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.DeviceNumber.ToString() : Resources.IDS_NA;

                    // device name
                    rowBac.Cells[1].ValueType = typeof(string);
                    rowBac.Cells[1].ReadOnly = iGBool.True;
                    rowBac.Cells[1].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.DeviceName : null;

                    // object identifier
                    rowBac.Cells[2].ValueType = typeof(GridObjectIdentifier);
                    rowBac.Cells[2].ReadOnly = iGBool.True;
                    rowBac.Cells[2].Value = objRef.BACnetObject != null ? new GridObjectIdentifier(objRef.BACnetObject.ObjId, null, null) : null;

                    // object name
                    rowBac.Cells[3].ValueType = typeof(string);
                    rowBac.Cells[3].ReadOnly = iGBool.True;
                    rowBac.Cells[3].Value = objRef.BACnetObject != null ? objRef.BACnetObject.ObjName : null;

                    // object description
                    rowBac.Cells[4].ValueType = typeof(string);
                    rowBac.Cells[4].ReadOnly = iGBool.True;
                    rowBac.Cells[4].Value = objRef.BACnetObject != null ? objRef.BACnetObject.Descr : "";

                    // present value
                    rowBac.Cells[5].ValueType = typeof(string);
                    rowBac.Cells[5].ReadOnly = iGBool.True;
                    // The raw present value is wrapped in a PID_PRESENT_VALUE property so that
                    // FormatDisplayObject renders it as display text; the cell stays null when
                    // there is no object or no value.
                    rowBac.Cells[5].Value = bacnetObject != null && bacnetObject.PresentValue != null ? bacnetObject.FormatDisplayObject(new BACnetProperty(BACnetPropertyID.PID_PRESENT_VALUE, bacnetObject.PresentValue), null) : null;

                    // unit id
                    rowBac.Cells[6].ValueType = typeof(string);
                    rowBac.Cells[6].ReadOnly = iGBool.True;
                    // The live unit is already typed, so no cast is needed before
                    // GetUnitTextShort.
                    rowBac.Cells[6].Value = bacnetObject != null ? bacnetObject.UnitId.HasValue ? GetUnitTextShort(bacnetObject.UnitId.Value) : null : null;

                    // low limit enable
                    rowBac.Cells[7].ValueType = typeof(string);
                    rowBac.Cells[7].ReadOnly = iGBool.True;
                    rowBac.Cells[7].Value = bacnetObject != null ? bacnetObject.LowLimitEnable ? "X" : null : null;

                    // low limit
                    rowBac.Cells[8].ValueType = typeof(double);
                    rowBac.Cells[8].ReadOnly = iGBool.True;
                    // Same rule as the historical low limit: a missing object, missing value or
                    // NaN leaves the cell null.
                    rowBac.Cells[8].Value = bacnetObject != null ? bacnetObject.LowLimit.HasValue ? !double.IsNaN(bacnetObject.LowLimit.Value) ? (object)bacnetObject.LowLimit.Value : null : null : null;

                    // high limit enable
                    rowBac.Cells[9].ValueType = typeof(string);
                    rowBac.Cells[9].ReadOnly = iGBool.True;
                    rowBac.Cells[9].Value = bacnetObject != null ? bacnetObject.HighLimitEnable ? "X" : null : null;

                    // high limit
                    rowBac.Cells[10].ValueType = typeof(double);
                    rowBac.Cells[10].ReadOnly = iGBool.True;
                    // A missing object, missing value or NaN high limit leaves the cell null, the
                    // same as the low limit.
                    rowBac.Cells[10].Value = bacnetObject != null ? bacnetObject.HighLimit.HasValue ? !double.IsNaN(bacnetObject.HighLimit.Value) ? (object)bacnetObject.HighLimit.Value : null : null : null;

                    // notification class
                    rowBac.Cells[11].ValueType = typeof(int);
                    rowBac.Cells[11].ReadOnly = iGBool.True;
                    rowBac.Cells[11].Value = bacnetObject != null ? bacnetObject.NotificationClass.HasValue ? (int)bacnetObject.NotificationClass.Value : (object)null : null;

                    // notification class name
                    rowBac.Cells[12].ValueType = typeof(string);
                    rowBac.Cells[12].ReadOnly = iGBool.True;
                    // Same lookup as for the historical row, but keyed by the live object's
                    // notification class.
                    if (bacnetObject != null && bacnetObject.NotificationClass.HasValue && devRef.BACnetDevice != null)
                    {
                        var searchObj = new BACnetProcessObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)bacnetObject.NotificationClass.Value));
                        int index = devRef.BACnetDevice.BACnetObjectList.BinarySearch(searchObj);
                        if (index >= 0)
                        {
                            var bacObj = (BACnetProcessObject)devRef.BACnetDevice.BACnetObjectList[index];
                            rowBac.Cells[12].Value = bacObj.Descr;
                        }
                        else
                        {
                            rowBac.Cells[12].Value = null;
                        }
                    }
                    else
                    {
                        rowBac.Cells[12].Value = null;
                    }

                    #region Hist Diff Color

                    // Called only after both rows of the pair are fully filled, so it sees the
                    // final cell values on both sides.
                    setRowHistDiffColor(row, rowBac, extGridOverviewSwGwNc);

                    #endregion

                }
            }

            // Closes the update bracket opened at the start of the method.
            gridEndUpdate(extGridOverviewSwGwNc);
        }

        #region IP Address 

        public static string FormatIpAddr(System.Net.IPAddress ipAddr)
        {
            string name = "";
            byte[] bytes = ipAddr.GetAddressBytes();
            for (int i = 0; i < bytes.Length; ++i)
            {
                // A dot goes before every group except the first, so the text has no leading or
                // trailing separator.
                if (i > 0)
                {
                    name += ".";
                }
                // The D3 format pads with zeros to three digits, so 7 becomes "007" and every
                // group has the same width.
                name += string.Format("{0:D3}", bytes[i]);
            }

            return (name);
        }

        #endregion

        /// <summary>
        /// Fills the version grid from live devices only, with row i taken from list element i
        /// until the grid is sorted at the end.
        /// </summary>
        private void fillGridDevicesVersion(List<BACnetDevice> bacnetDeviceList)
        {
            //
            // source: bacnetDeviceList
            // serve: gridDevicesVersion
            //

            extGridDevicesVersion.Rows.Clear();
            gridBeginUpdate(extGridDevicesVersion);
            // Setting the row count in advance creates all rows at once, so each one can be
            // reached by index in the loop.
            extGridDevicesVersion.Rows.Count = bacnetDeviceList.Count;

            //
            // 3. Zeilen
            //
            for (int i = 0; i < bacnetDeviceList.Count; ++i)
            {
                BACnetDevice bacnetDevice = bacnetDeviceList[i];
                iGRow row = extGridDevicesVersion.Rows[i];

                // device number
                row.Cells[0].ValueType = typeof(int);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = bacnetDevice.DeviceNumber;

                // vendor
                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                // Vendor, model, names and revisions all come from the device object of each live
                // device.
                row.Cells[1].Value = bacnetDevice.BACnetDeviceObject.VendorName;

                // vendor id
                row.Cells[2].ValueType = typeof(int);
                row.Cells[2].ReadOnly = iGBool.True;
                // The numeric vendor identifier is boxed when present; otherwise the cell gets an
                // empty string.
                row.Cells[2].Value = bacnetDevice.BACnetDeviceObject.VendorIdentifier.HasValue ? (object)bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value : "";

                // model name
                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                row.Cells[3].Value = bacnetDevice.BACnetDeviceObject.ModelName;

                // object name
                row.Cells[4].ValueType = typeof(string);
                row.Cells[4].ReadOnly = iGBool.True;
                row.Cells[4].Value = bacnetDevice.BACnetDeviceObject.ObjName;

                // object description (Location)
                row.Cells[5].ValueType = typeof(string);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = bacnetDevice.BACnetDeviceObject.Descr;

                // firmware revision
                row.Cells[6].ValueType = typeof(string);
                row.Cells[6].ReadOnly = iGBool.True;
                row.Cells[6].Value = bacnetDevice.BACnetDeviceObject.FirmwareRevision;

                // application software version
                row.Cells[7].ValueType = typeof(string);
                row.Cells[7].ReadOnly = iGBool.True;
                row.Cells[7].Value = bacnetDevice.BACnetDeviceObject.AppSoftwareVersion;
            }

            // After filling, rows are sorted by vendor identifier, then model name, then firmware
            // revision, so the final row order no longer follows the order of bacnetDeviceList.
            extGridDevicesVersion.SortObject.Clear();
            extGridDevicesVersion.SortObject.Add("VendorIdentifier");
            extGridDevicesVersion.SortObject.Add("ModelName");
            extGridDevicesVersion.SortObject.Add("FirmwareRevision");
            extGridDevicesVersion.Sort();

            gridEndUpdate(extGridDevicesVersion);
        }

        /// <summary>
        /// Historical variant of the version grid, with two rows per device reference: the
        /// historical row at an even index and the live row at the next odd index. For example,
        /// reference 3 uses rows 6 and 7. No sort follows, so each pair stays adjacent.
        /// </summary>
        private void fillGridDevicesVersion(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {
            //
            // source: bacnetDeviceList, columns: bacnetId from data table
            // serve: gridDevicesVersion
            //

            extGridDevicesVersion.Rows.Clear();

            gridBeginUpdate(extGridDevicesVersion);

            var devRefList = DeviceRef.CreateList(bacnetDeviceList, histData);
            // Exactly two rows are created per device reference, matching the index arithmetic
            // used in the loop.
            extGridDevicesVersion.Rows.Count = devRefList.Count * 2;

            //
            // 3. Zeilen
            //
            for (int i = 0; i < devRefList.Count; ++i)
            {
                var devRef = devRefList[i];

                iGRow row = extGridDevicesVersion.Rows[i * 2 + 0];

                // device number
                row.Cells[0].ValueType = typeof(string);
                row.Cells[0].ReadOnly = iGBool.True;
                // The columns here are typed as string, not int as in the live-only overload,
                // because a cell may hold the N/A text instead of a number.
                row.Cells[0].Value = devRef.HistDevice != null ? devRef.HistDevice.InstNum.ToString() : Resources.IDS_NA;

                // vendor
                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = devRef.HistDevice != null ? devRef.HistDevice.VendorName : Resources.IDS_NA;

                // vendor id
                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                // The vendor identifier is turned into text, and an empty string covers both a
                // missing device and a missing identifier.
                row.Cells[2].Value = devRef.HistDevice != null ? devRef.HistDevice.VendorIdentifier.HasValue ? devRef.HistDevice.VendorIdentifier.Value.ToString() : "" : "";

                // model name
                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                row.Cells[3].Value = devRef.HistDevice != null ? devRef.HistDevice.ModelName : "";

                // object name
                row.Cells[4].ValueType = typeof(string);
                row.Cells[4].ReadOnly = iGBool.True;
                row.Cells[4].Value = devRef.HistDevice != null ? devRef.HistDevice.ObjName : "";

                // object description
                row.Cells[5].ValueType = typeof(string);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = devRef.HistDevice != null ? devRef.HistDevice.Descr : "";

                // firmware revision
                row.Cells[6].ValueType = typeof(string);
                row.Cells[6].ReadOnly = iGBool.True;
                row.Cells[6].Value = devRef.HistDevice != null ? devRef.HistDevice.FirmwareRevision : "";

                // application software version
                row.Cells[7].ValueType = typeof(string);
                row.Cells[7].ReadOnly = iGBool.True;
                row.Cells[7].Value = devRef.HistDevice != null ? devRef.HistDevice.AppSoftwareVersion : "";


                // The odd row directly after the historical one carries the live device's values.
                iGRow rowBac = extGridDevicesVersion.Rows[i * 2 + 1];

                // device number
                rowBac.Cells[0].ValueType = typeof(string);
                rowBac.Cells[0].ReadOnly = iGBool.True;
                // The live device number is shown as text, or N/A when the device is known only
                // historically.
                rowBac.Cells[0].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.DeviceNumber.ToString() : Resources.IDS_NA;

                // vendor
                rowBac.Cells[1].ValueType = typeof(string);
                rowBac.Cells[1].ReadOnly = iGBool.True;
                rowBac.Cells[1].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.BACnetDeviceObject.VendorName : Resources.IDS_NA;

                // vendor id
                rowBac.Cells[2].ValueType = typeof(string);
                rowBac.Cells[2].ReadOnly = iGBool.True;
                // The live identifier is converted to text the same way as the historical one, so
                // the two rows can be compared as equal strings.
                rowBac.Cells[2].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.BACnetDeviceObject.VendorIdentifier.HasValue ? devRef.BACnetDevice.BACnetDeviceObject.VendorIdentifier.Value.ToString() : "" : "";

                // model name
                rowBac.Cells[3].ValueType = typeof(string);
                rowBac.Cells[3].ReadOnly = iGBool.True;
                rowBac.Cells[3].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.BACnetDeviceObject.ModelName : "";

                // object name
                rowBac.Cells[4].ValueType = typeof(string);
                rowBac.Cells[4].ReadOnly = iGBool.True;
                rowBac.Cells[4].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.BACnetDeviceObject.ObjName : "";

                // object description
                rowBac.Cells[5].ValueType = typeof(string);
                rowBac.Cells[5].ReadOnly = iGBool.True;
                rowBac.Cells[5].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.BACnetDeviceObject.Descr : "";

                // firmware revision
                rowBac.Cells[6].ValueType = typeof(string);
                rowBac.Cells[6].ReadOnly = iGBool.True;
                rowBac.Cells[6].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.BACnetDeviceObject.FirmwareRevision : "";

                // application software version
                rowBac.Cells[7].ValueType = typeof(string);
                rowBac.Cells[7].ReadOnly = iGBool.True;
                rowBac.Cells[7].Value = devRef.BACnetDevice != null ? devRef.BACnetDevice.BACnetDeviceObject.AppSoftwareVersion : "";

                #region Hist Diff Color

                // Both rows of the pair are complete at this point, so the colouring sees final
                // values.
                setRowHistDiffColor(row, rowBac, extGridDevicesVersion);

                #endregion

            }

            gridEndUpdate(extGridDevicesVersion);
        }

        /// <summary>
        /// Fills the protocol grid from live devices, with one row per device in list order and no
        /// sort afterwards.
        /// </summary>
        private void fillGridDevicesProtocol(List<BACnetDevice> bacnetDeviceList)
        {
            //
            // source: bacnetDeviceList
            // serve: gridDevicesProtocol
            //

            extGridDevicesProtocol.Rows.Clear();
            gridBeginUpdate(extGridDevicesProtocol);
            // The row count is preset so that rows can be addressed by the device's list index.
            extGridDevicesProtocol.Rows.Count = bacnetDeviceList.Count;

            //
            // 3. Zeilen
            //
            for (int i = 0; i < bacnetDeviceList.Count; ++i)
            {
                BACnetDevice bacnetDevice = bacnetDeviceList[i];
                iGRow row = extGridDevicesProtocol.Rows[i];

                // device number
                row.Cells[0].ValueType = typeof(int);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = bacnetDevice.DeviceNumber;

                // vendor
                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetDevice.BACnetDeviceObject.VendorName;

                // model name
                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetDevice.BACnetDeviceObject.ModelName;

                // firmware
                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                row.Cells[3].Value = bacnetDevice.BACnetDeviceObject.FirmwareRevision;

                // protocol version
                row.Cells[4].ValueType = typeof(int);
                row.Cells[4].ReadOnly = iGBool.True;
                // Protocol version, protocol revision and the APDU and segment settings below each
                // show their number when present and an empty string otherwise.
                row.Cells[4].Value = bacnetDevice.BACnetDeviceObject.ProtocolVersion.HasValue ? (object)bacnetDevice.BACnetDeviceObject.ProtocolVersion.Value : "";

                // protocol revision
                row.Cells[5].ValueType = typeof(int);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = bacnetDevice.BACnetDeviceObject.ProtocolRevision.HasValue ? (object)bacnetDevice.BACnetDeviceObject.ProtocolRevision.Value : "";

                // MaxApduLengthAccepted
                row.Cells[6].ValueType = typeof(int);
                row.Cells[6].ReadOnly = iGBool.True;
                row.Cells[6].Value = bacnetDevice.BACnetDeviceObject.MaxApduLengthAccepted.HasValue ? (object)bacnetDevice.BACnetDeviceObject.MaxApduLengthAccepted.Value : "";

                // SegmentationSupported
                row.Cells[7].ValueType = typeof(string);
                row.Cells[7].ReadOnly = iGBool.True;
                // The segmentation-support value is assigned straight from the device object to a
                // string cell.
                row.Cells[7].Value = bacnetDevice.BACnetDeviceObject.SegmentationSupported;

                // MaxSegmentsAccepted
                row.Cells[8].ValueType = typeof(int);
                row.Cells[8].ReadOnly = iGBool.True;
                row.Cells[8].Value = bacnetDevice.BACnetDeviceObject.MaxSegmentsAccepted.HasValue ? (object)bacnetDevice.BACnetDeviceObject.MaxSegmentsAccepted.Value : "";

                // ApduSegmentTimeout
                row.Cells[9].ValueType = typeof(int);
                row.Cells[9].ReadOnly = iGBool.True;
                row.Cells[9].Value = bacnetDevice.BACnetDeviceObject.ApduSegmentTimeout.HasValue ? (object)bacnetDevice.BACnetDeviceObject.ApduSegmentTimeout.Value : "";

                // ApduTimeout
                row.Cells[10].ValueType = typeof(int);
                row.Cells[10].ReadOnly = iGBool.True;
                row.Cells[10].Value = bacnetDevice.BACnetDeviceObject.ApduTimeout.HasValue ? (object)bacnetDevice.BACnetDeviceObject.ApduTimeout.Value : "";

                // ApduRetries
                row.Cells[11].ValueType = typeof(int);
                row.Cells[11].ReadOnly = iGBool.True;
                row.Cells[11].Value = bacnetDevice.BACnetDeviceObject.NumberOfApduRetries.HasValue ? (object)bacnetDevice.BACnetDeviceObject.NumberOfApduRetries.Value : "";
            }

            // Closes the update bracket opened at the start of the method, after all rows are
            // written.
            gridEndUpdate(extGridDevicesProtocol);
        }
    }
}
