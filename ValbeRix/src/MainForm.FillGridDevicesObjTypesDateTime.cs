/*
 * Fills three read-only device grids on the main form: supported BACnet object types, device date
 * and time settings, and backup/restore details. The object-type fill and the second date/time
 * overload take the discovered devices plus historical data, pair them with DeviceRef.CreateList,
 * and write two rows per pair: the stored record at row 2i and the live device at row 2i+1.
 * setRowHistDiffColor then receives both rows of each pair. The live-only fills write one row per
 * device at row i. Every fill clears the grid, brackets its writes with gridBeginUpdate and
 * gridEndUpdate, and sets the row count before indexing rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using BACnet;
using ALROREN.Controls;
using ALROREN.Database;
using ALROREN.Utils;

namespace ValbeRix
{
    public partial class MainForm : Form
    {
        #region Grid Devices Objects Types

        /// <summary>
        /// Builds the paired object-type grid. For each DeviceRef it fills an identity block and
        /// one cell per object type, first in the historical row and then in the live row. With 3
        /// pairs the grid gets 6 rows, and pair i = 1 lands on rows 2 and 3. An empty device list
        /// with no historical entries leaves an empty grid.
        /// </summary>
        void fillGridDevicesObjTypes(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {
            // Removing the previous fill's rows means the rows created by the Count assignment
            // start fresh. Cells this loop skips, such as the object-type cells of a missing
            // device, stay blank instead of keeping marks from an earlier fill.
            extGridDevicesObjTypes.Rows.Clear();

            // Must stay paired with gridEndUpdate at the end of the method. Any early return added
            // between the two calls still has to reach the end call.
            gridBeginUpdate(extGridDevicesObjTypes);

            // Each entry carries a HistDevice and a BACnetDevice. Either one may be null, as the
            // null checks on both sides below show, so one side of a pair can be absent.
            List<DeviceRef> list = DeviceRef.CreateList(bacnetDeviceList, histData);
            // Twice the pair count, because each pair occupies an even row and the odd row after
            // it. The count must be set before the loop indexes Rows[i * 2 + 1], or that index
            // would fall past the end of the grid.
            extGridDevicesObjTypes.Rows.Count = list.Count * 2;
            for (int i = 0; i < list.Count; i++)
            {
                DeviceRef deviceRef = list[i];

                // Even row: the stored record for pair i.
                TenTec.Windows.iGridLib.iGRow row = extGridDevicesObjTypes.Rows[i * 2];
                // Identity columns are typed as string even for the instance number, which is
                // converted with ToString. This lets the same column hold the IDS_NA resource text
                // when the record is missing.
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // A missing historical record shows IDS_NA in both the instance-number and vendor
                // columns. Model and firmware fall back to an empty string instead, so only the
                // first two columns carry the placeholder.
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.InstNum.ToString() : Properties.Resources.IDS_NA;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.VendorName : Properties.Resources.IDS_NA;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.ModelName : "";
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.FirmwareRevision : "";
                // Object-type cells are written only when a stored record exists. Otherwise they
                // keep the blank state of the freshly created row.
                if (deviceRef.HistDevice != null)
                {
                    // Each flag becomes "X" when supported and an empty string when not, using the
                    // helper that sets no background colour. The column index is the enum value,
                    // so every call pairs one ColumnTypeGridDevicesObjTypes member with the
                    // matching ObjTypesSupported flag. The Average column is fed from IsAveraging.
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Accumulator, deviceRef.HistDevice.ObjTypesSupported.IsAccumulator);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.AnalogInput, deviceRef.HistDevice.ObjTypesSupported.IsAnalogInput);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.AnalogOutput, deviceRef.HistDevice.ObjTypesSupported.IsAnalogOutput);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.AnalogValue, deviceRef.HistDevice.ObjTypesSupported.IsAnalogValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Average, deviceRef.HistDevice.ObjTypesSupported.IsAveraging);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.BinaryInput, deviceRef.HistDevice.ObjTypesSupported.IsBinaryInput);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.BinaryOutput, deviceRef.HistDevice.ObjTypesSupported.IsBinaryOutput);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.BinaryValue, deviceRef.HistDevice.ObjTypesSupported.IsBinaryValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.BitStringValue, deviceRef.HistDevice.ObjTypesSupported.IsBitStringValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Calendar, deviceRef.HistDevice.ObjTypesSupported.IsCalendar);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.CharacterStringValue, deviceRef.HistDevice.ObjTypesSupported.IsCharacterStringValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Command, deviceRef.HistDevice.ObjTypesSupported.IsCommand);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.DateValue, deviceRef.HistDevice.ObjTypesSupported.IsDateValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.DateTimeValue, deviceRef.HistDevice.ObjTypesSupported.IsDateTimeValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Device, deviceRef.HistDevice.ObjTypesSupported.IsDevice);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.EventEnrollment, deviceRef.HistDevice.ObjTypesSupported.IsEventEnrollment);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Eventlog, deviceRef.HistDevice.ObjTypesSupported.IsEventlog);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.File, deviceRef.HistDevice.ObjTypesSupported.IsFile);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.GlobalGroup, deviceRef.HistDevice.ObjTypesSupported.IsGlobalGroup);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Group, deviceRef.HistDevice.ObjTypesSupported.IsGroup);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.IntegerValue, deviceRef.HistDevice.ObjTypesSupported.IsIntegerValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.LargeAnalogValue, deviceRef.HistDevice.ObjTypesSupported.IsLargeAnalogValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.LifeSafetyPoint, deviceRef.HistDevice.ObjTypesSupported.IsLifeSafetyPoint);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.LifeSafetyZone, deviceRef.HistDevice.ObjTypesSupported.IsLifeSafetyZone);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.LightingOutput, deviceRef.HistDevice.ObjTypesSupported.IsLightingOutput);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Loop, deviceRef.HistDevice.ObjTypesSupported.IsLoop);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.MultistateInput, deviceRef.HistDevice.ObjTypesSupported.IsMultistateInput);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.MultistateOutput, deviceRef.HistDevice.ObjTypesSupported.IsMultistateOutput);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.MultistateValue, deviceRef.HistDevice.ObjTypesSupported.IsMultistateValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.NetworkPort, deviceRef.HistDevice.ObjTypesSupported.IsNetworkPort);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.NotificationClass, deviceRef.HistDevice.ObjTypesSupported.IsNotificationClass);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.OctetStringValue, deviceRef.HistDevice.ObjTypesSupported.IsOctetStringValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.PositiveIntegerValue, deviceRef.HistDevice.ObjTypesSupported.IsPositiveIntegerValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Program, deviceRef.HistDevice.ObjTypesSupported.IsProgram);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.PulseConverter, deviceRef.HistDevice.ObjTypesSupported.IsPulseConverter);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Schedule, deviceRef.HistDevice.ObjTypesSupported.IsSchedule);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.StructuredView, deviceRef.HistDevice.ObjTypesSupported.IsStructuredView);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.TimeValue, deviceRef.HistDevice.ObjTypesSupported.IsTimeValue);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.Trendlog, deviceRef.HistDevice.ObjTypesSupported.IsTrendlog);
                    fillRowDevicesObjTypesHist(row, ColumnTypeGridDevicesObjTypes.TrendlogMultiple, deviceRef.HistDevice.ObjTypesSupported.IsTrendlogMultiple);
                }

                // Odd row: the live device for pair i. It is filled in the same column order and
                // with the same fallbacks as the historical row, but it reads DeviceNumber instead
                // of InstNum.
                TenTec.Windows.iGridLib.iGRow liveRow = extGridDevicesObjTypes.Rows[i * 2 + 1];
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.DeviceNumber.ToString() : Properties.Resources.IDS_NA;
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // Vendor, model and firmware come from the device's BACnetDeviceObject, while the
                // instance number comes from the device itself.
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.VendorName : Properties.Resources.IDS_NA;
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.ModelName : "";
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.FirmwareRevision : "";
                // The live row uses the same Hist helper as the stored row, so both rows render
                // supported types as identical "X" or blank text. The two rows of a pair can
                // therefore be compared cell by cell.
                if (deviceRef.BACnetDevice != null)
                {
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Accumulator, deviceRef.BACnetDevice.ObjTypesSupported.IsAccumulator);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.AnalogInput, deviceRef.BACnetDevice.ObjTypesSupported.IsAnalogInput);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.AnalogOutput, deviceRef.BACnetDevice.ObjTypesSupported.IsAnalogOutput);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.AnalogValue, deviceRef.BACnetDevice.ObjTypesSupported.IsAnalogValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Average, deviceRef.BACnetDevice.ObjTypesSupported.IsAveraging);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.BinaryInput, deviceRef.BACnetDevice.ObjTypesSupported.IsBinaryInput);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.BinaryOutput, deviceRef.BACnetDevice.ObjTypesSupported.IsBinaryOutput);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.BinaryValue, deviceRef.BACnetDevice.ObjTypesSupported.IsBinaryValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.BitStringValue, deviceRef.BACnetDevice.ObjTypesSupported.IsBitStringValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Calendar, deviceRef.BACnetDevice.ObjTypesSupported.IsCalendar);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.CharacterStringValue, deviceRef.BACnetDevice.ObjTypesSupported.IsCharacterStringValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Command, deviceRef.BACnetDevice.ObjTypesSupported.IsCommand);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.DateValue, deviceRef.BACnetDevice.ObjTypesSupported.IsDateValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.DateTimeValue, deviceRef.BACnetDevice.ObjTypesSupported.IsDateTimeValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Device, deviceRef.BACnetDevice.ObjTypesSupported.IsDevice);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.EventEnrollment, deviceRef.BACnetDevice.ObjTypesSupported.IsEventEnrollment);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Eventlog, deviceRef.BACnetDevice.ObjTypesSupported.IsEventlog);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.File, deviceRef.BACnetDevice.ObjTypesSupported.IsFile);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.GlobalGroup, deviceRef.BACnetDevice.ObjTypesSupported.IsGlobalGroup);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Group, deviceRef.BACnetDevice.ObjTypesSupported.IsGroup);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.IntegerValue, deviceRef.BACnetDevice.ObjTypesSupported.IsIntegerValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.LargeAnalogValue, deviceRef.BACnetDevice.ObjTypesSupported.IsLargeAnalogValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.LifeSafetyPoint, deviceRef.BACnetDevice.ObjTypesSupported.IsLifeSafetyPoint);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.LifeSafetyZone, deviceRef.BACnetDevice.ObjTypesSupported.IsLifeSafetyZone);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.LightingOutput, deviceRef.BACnetDevice.ObjTypesSupported.IsLightingOutput);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Loop, deviceRef.BACnetDevice.ObjTypesSupported.IsLoop);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.MultistateInput, deviceRef.BACnetDevice.ObjTypesSupported.IsMultistateInput);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.MultistateOutput, deviceRef.BACnetDevice.ObjTypesSupported.IsMultistateOutput);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.MultistateValue, deviceRef.BACnetDevice.ObjTypesSupported.IsMultistateValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.NetworkPort, deviceRef.BACnetDevice.ObjTypesSupported.IsNetworkPort);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.NotificationClass, deviceRef.BACnetDevice.ObjTypesSupported.IsNotificationClass);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.OctetStringValue, deviceRef.BACnetDevice.ObjTypesSupported.IsOctetStringValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.PositiveIntegerValue, deviceRef.BACnetDevice.ObjTypesSupported.IsPositiveIntegerValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Program, deviceRef.BACnetDevice.ObjTypesSupported.IsProgram);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.PulseConverter, deviceRef.BACnetDevice.ObjTypesSupported.IsPulseConverter);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Schedule, deviceRef.BACnetDevice.ObjTypesSupported.IsSchedule);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.StructuredView, deviceRef.BACnetDevice.ObjTypesSupported.IsStructuredView);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.TimeValue, deviceRef.BACnetDevice.ObjTypesSupported.IsTimeValue);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Trendlog, deviceRef.BACnetDevice.ObjTypesSupported.IsTrendlog);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.TrendlogMultiple, deviceRef.BACnetDevice.ObjTypesSupported.IsTrendlogMultiple);
                    fillRowDevicesObjTypesHist(liveRow, ColumnTypeGridDevicesObjTypes.Eventlog, deviceRef.BACnetDevice.ObjTypesSupported.IsEventlog);
                }

                // Runs only after both rows of the pair are fully written, because it is handed
                // both rows together with the grid. Calling it earlier would pass rows whose cells
                // are not yet set.
                setRowHistDiffColor(row, liveRow, extGridDevicesObjTypes);
            }

            // Closes the update bracket opened before the loop.
            gridEndUpdate(extGridDevicesObjTypes);
        }

        /// <summary>
        /// Writes one object-type cell as read-only text. A supported type gets "X" on a LawnGreen
        /// background, and an unsupported one gets an empty string on a Red background. The cell
        /// index is the enum value cast to int, so ColumnTypeGridDevicesObjTypes must list its
        /// members in the grid's column order.
        /// </summary>
        private void fillRowDevicesObjTypes(TenTec.Windows.iGridLib.iGRow row, ColumnTypeGridDevicesObjTypes objType, bool isSupported)
        {
            row.Cells[(int)(objType)].ValueType = typeof(string);
            row.Cells[(int)(objType)].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            row.Cells[(int)(objType)].Value = (isSupported ? "X" : "");
            row.Cells[(int)(objType)].BackColor = (isSupported ? Color.LawnGreen : Color.Red);
        }

        /// <summary>
        /// Same text and read-only setting as fillRowDevicesObjTypes, but the background colour is
        /// left untouched. The paired grid uses this helper for both rows. Example: isSupported =
        /// true writes "X"; false writes "".
        /// </summary>
        private void fillRowDevicesObjTypesHist(TenTec.Windows.iGridLib.iGRow row, ColumnTypeGridDevicesObjTypes objType, bool isSupported)
        {
            row.Cells[(int)(objType)].ValueType = typeof(string);
            row.Cells[(int)(objType)].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            row.Cells[(int)(objType)].Value = (isSupported ? "X" : "");
        }
        #endregion

        #region Grid Devices Date/Time

        /// <summary>
        /// Live-only date/time grid with one row per device at index i. An empty list produces zero
        /// rows. Unlike the paired overload, this version has no null fallbacks: it reads
        /// BACnetDeviceObject directly for every device.
        /// </summary>
        private void fillGridDevicesDateTime(List<BACnetDevice> bacnetDeviceList)
        {
            extGridDevicesDateTime.Rows.Clear();

            gridBeginUpdate(extGridDevicesDateTime);

            // The row count equals the device count and is set before the loop so that Rows[i]
            // exists for each index.
            extGridDevicesDateTime.Rows.Count = bacnetDeviceList.Count;
            for (int i = 0; i < bacnetDeviceList.Count; i++)
            {
                BACnetDevice bacnetDevice = bacnetDeviceList[i];

                TenTec.Windows.iGridLib.iGRow row = extGridDevicesDateTime.Rows[i];
                // The instance number is stored as the int itself rather than text, because this
                // overload never needs a placeholder in this column.
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].Value = bacnetDevice.DeviceNumber;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].Value = bacnetDevice.BACnetDeviceObject.VendorName;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].Value = bacnetDevice.BACnetDeviceObject.ModelName;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].Value = bacnetDevice.BACnetDeviceObject.FirmwareRevision;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // Local date and time are copied from BACnetDeviceObject as they are, into
                // string-typed cells.
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].Value = bacnetDevice.BACnetDeviceObject.LocalDate;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].Value = bacnetDevice.BACnetDeviceObject.LocalTime;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // UtcOffset is nullable. The cast to object gives both branches of the conditional
                // a common type, since int and string alone have none and the expression would not
                // compile. Example: an offset of -60 stores the int -60, and no value stores an
                // empty string.
                row.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].Value = (bacnetDevice.BACnetDeviceObject.UtcOffset.HasValue ? (object)bacnetDevice.BACnetDeviceObject.UtcOffset.Value : "");
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].Value = bacnetDevice.BACnetDeviceObject.DaylightSavingsStatus;
            }

            gridEndUpdate(extGridDevicesDateTime);
        }

        /// <summary>
        /// Paired date/time overload, laid out like the object-type grid: the stored record at row
        /// 2i and the live device at row 2i+1, so 2 pairs give 4 rows. Every column here is typed
        /// as string, including the instance number and UTC offset, so missing data can be shown as
        /// IDS_NA or an empty string.
        /// </summary>
        private void fillGridDevicesDateTime(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {
            extGridDevicesDateTime.Rows.Clear();

            gridBeginUpdate(extGridDevicesDateTime);

            // Pairs live devices with stored records. Either side of an entry may be null, and
            // each cell below checks its own side before reading.
            List<DeviceRef> list = DeviceRef.CreateList(bacnetDeviceList, histData);
            // Set before the loop so that both indices of every pair exist when they are accessed.
            extGridDevicesDateTime.Rows.Count = list.Count * 2;
            for (int i = 0; i < list.Count; i++)
            {
                DeviceRef deviceRef = list[i];

                // Historical row for pair i.
                TenTec.Windows.iGridLib.iGRow row = extGridDevicesDateTime.Rows[i * 2];
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // A missing stored record shows IDS_NA for the instance number and vendor. All
                // other columns fall back to an empty string.
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.InstNum.ToString() : Properties.Resources.IDS_NA;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.VendorName : Properties.Resources.IDS_NA;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.ModelName : "";
                row.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.FirmwareRevision : "";
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // Date, time and daylight-savings status are read from the stored record when it
                // exists.
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.LocalDate : "";
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.LocalTime : "";
                row.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // Two levels of fallback give an empty string both when the record is missing and
                // when it holds no offset. Otherwise the offset is converted to text; for example,
                // 120 becomes "120". Because the value is a string, it matches this grid's
                // string-typed column.
                row.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].Value = (deviceRef.HistDevice != null) ? (deviceRef.HistDevice.UtcOffset.HasValue ? deviceRef.HistDevice.UtcOffset.Value.ToString() : "") : "";
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.DaylightSavingsStatus : "";

                // Live row for pair i, filled in the same column order as the stored row so that
                // setRowHistDiffColor compares matching cells.
                TenTec.Windows.iGridLib.iGRow liveRow = extGridDevicesDateTime.Rows[i * 2 + 1];
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // The live instance number comes from DeviceNumber, while every other live value
                // is read through BACnetDeviceObject.
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.DevInstNum].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.DeviceNumber.ToString() : Properties.Resources.IDS_NA;
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.VendorName].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.VendorName : Properties.Resources.IDS_NA;
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.ModelName].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.ModelName : "";
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.FirmwareRevision].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.FirmwareRevision : "";
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.LocalDate].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.LocalDate : "";
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.LocalTime].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.LocalTime : "";
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // Same two-level fallback as the stored row: a null device or a missing offset
                // gives an empty string, and any other offset becomes its text form.
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.UtcOffset].Value = (deviceRef.BACnetDevice != null) ? (deviceRef.BACnetDevice.BACnetDeviceObject.UtcOffset.HasValue ? deviceRef.BACnetDevice.BACnetDeviceObject.UtcOffset.Value.ToString() : "") : "";
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesDateTime.DaylightSavingsStatus].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.DaylightSavingsStatus : "";

                // Called once both rows of the pair are complete and passes this grid, matching
                // the object-type fill.
                setRowHistDiffColor(row, liveRow, extGridDevicesDateTime);
            }

            // Ends the update bracket opened before the loop.
            gridEndUpdate(extGridDevicesDateTime);
        }
        #endregion

        #region Grid Devices Backup/Restore

        /// <summary>
        /// Live-only backup/restore grid with one row per device at index i, following the same
        /// clear, begin-update, size, fill and end-update sequence as the other grids. An empty
        /// list leaves zero rows.
        /// </summary>
        private void fillGridDevicesBackupRestore(List<BACnetDevice> bacnetDeviceList)
        {
            extGridDevicesBackupRestore.Rows.Clear();

            gridBeginUpdate(extGridDevicesBackupRestore);

            extGridDevicesBackupRestore.Rows.Count = bacnetDeviceList.Count;
            for (int i = 0; i < bacnetDeviceList.Count; i++)
            {
                BACnetDevice bacnetDevice = bacnetDeviceList[i];

                TenTec.Windows.iGridLib.iGRow row = extGridDevicesBackupRestore.Rows[i];
                // The instance number is stored as an int, as in the live-only date/time grid.
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.DevInstNum].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.DevInstNum].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.DevInstNum].Value = bacnetDevice.DeviceNumber;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.VendorName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.VendorName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.VendorName].Value = bacnetDevice.BACnetDeviceObject.VendorName;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.ModelName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.ModelName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.ModelName].Value = bacnetDevice.BACnetDeviceObject.ModelName;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.FirmwareRevision].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.FirmwareRevision].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.FirmwareRevision].Value = bacnetDevice.BACnetDeviceObject.FirmwareRevision;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.LastRestoreTime].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.LastRestoreTime].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // The last restore time is copied from BACnetDeviceObject as it is, into a
                // string-typed cell.
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.LastRestoreTime].Value = bacnetDevice.BACnetDeviceObject.LastRestoreTime;
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.BackupFailureTimeout].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.BackupFailureTimeout].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // BackupFailureTimeout is nullable and is handled like UtcOffset in the live
                // date/time grid. The object cast lets the conditional mix an int with an empty
                // string. Example: a timeout of 300 stores the int 300, and no value stores "".
                row.Cells[(int)ColumnTypeGridDevicesBackupRestore.BackupFailureTimeout].Value = (bacnetDevice.BACnetDeviceObject.BackupFailureTimeout.HasValue ? (object)bacnetDevice.BACnetDeviceObject.BackupFailureTimeout.Value : "");
            }

            gridEndUpdate(extGridDevicesBackupRestore);
        }
        #endregion
    }
}
