/*
 * Fills two read-only grids on the main form with device information. fillGridDevicesServices asks
 * DeviceRef.CreateList for a list of entries, each holding an optional historical device and an
 * optional live device. It writes each entry as two adjacent rows, historical first at an even
 * index and live right after it, then passes both rows to setRowHistDiffColor. Service support in
 * both rows is written as "X" or an empty cell by fillRowDevicesServicesHist.
 * fillGridDevicesObjTypes writes one row per live device, listing its supported object types
 * through fillRowDevicesObjTypes. Both grid fills clear the grid, size the row collection before
 * indexing into it, and wrap all cell writes between gridBeginUpdate and gridEndUpdate.
 */
using BACnet;
using BACnet.Access;
using BACnet.ServiceModel;
using ValbeRix.Properties;
using Lannonex.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TenTec.Windows.iGridLib;
using Microsoft.VisualBasic;
using System.Globalization;
using ALROREN.Controls;
using Microsoft.Web.WebView2.WinForms;
using ALROREN.Database;
using ALROREN.Trend;
using System.Security.AccessControl;
using Lannonex.ScheduleUI;
using System.Xml.XPath;

namespace ValbeRix
{
    public partial class MainForm : Form, ALROREN.Database.ITextProvider, ITrendConfig
    {
        /// <summary>
        /// Rebuilds the services grid from scratch. The live device list and the historical data
        /// are used only to build the DeviceRef list, and that list alone drives the rows. With an
        /// empty result the row count becomes zero, the loop is skipped and the grid is left empty.
        /// </summary>
        private void fillGridDevicesServices(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {
            // Clearing happens before the update bracket opens, so no rows from an earlier call
            // survive with their old cell types, values or colours when the new pairs are written.
            extGridDevicesServices.Rows.Clear();
            // The matching gridEndUpdate is the last statement of the method, so every cell write
            // below falls inside this bracket.
            gridBeginUpdate(extGridDevicesServices);

            // Either side of an entry can be null, and the code below checks both. HistDevice
            // feeds the even row and BACnetDevice feeds the odd row, and a missing side is shown
            // as a placeholder.
            var deviceRefList = DeviceRef.CreateList(bacnetDeviceList, histData);

            // Allocates every row at once, two per entry, because the loop indexes rows directly
            // and they must already exist. For example, 3 entries give 6 rows, and the entry at
            // index 2 writes rows 4 and 5.
            extGridDevicesServices.Rows.Count = deviceRefList.Count * 2;

            for (int i = 0; i < deviceRefList.Count; i++)
            {
                var deviceRef = deviceRefList[i];

                // The even row of each pair holds the historical record. Its partner is always the
                // next row, so pairs stay adjacent whatever the entry count.
                iGRow row = extGridDevicesServices.Rows[i * 2];
                // The instance number is stored as text, not as an int, because the same cell may
                // instead hold the IDS_NA resource string when no historical record exists.
                row.Cells[(int)ColumnTypeGridDevicesServices.DevInstNum].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesServices.DevInstNum].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesServices.DevInstNum].Value = (deviceRef.HistDevice != null) ? 
                                                                               deviceRef.HistDevice.InstNum.ToString() : Resources.IDS_NA;

                row.Cells[(int)ColumnTypeGridDevicesServices.VendorName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesServices.VendorName].ReadOnly = iGBool.True;
                // Vendor name falls back to the IDS_NA text when no historical record exists, in
                // the same way as the instance number.
                row.Cells[(int)ColumnTypeGridDevicesServices.VendorName].Value = (deviceRef.HistDevice != null) ? 
                                                                                 deviceRef.HistDevice.VendorName : Resources.IDS_NA;

                row.Cells[(int)ColumnTypeGridDevicesServices.ModelName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesServices.ModelName].ReadOnly = iGBool.True;
                // Model name and firmware revision fall back to an empty string rather than
                // IDS_NA. As a result, only the instance number and vendor columns show the
                // placeholder text for a missing side.
                row.Cells[(int)ColumnTypeGridDevicesServices.ModelName].Value = (deviceRef.HistDevice != null) ? 
                                                                                deviceRef.HistDevice.ModelName : "";

                row.Cells[(int)ColumnTypeGridDevicesServices.FirmwareRevision].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesServices.FirmwareRevision].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesServices.FirmwareRevision].Value = (deviceRef.HistDevice != null) ? 
                                                                                       deviceRef.HistDevice.FirmwareRevision : "";

                // Service columns are written only when a historical record exists. Otherwise this
                // method leaves every service cell of the row untouched, so none of them shows
                // "X".
                if (deviceRef.HistDevice != null)
                {
                    // Each call names its column explicitly, so the order of the calls has no
                    // effect on the result. The live block below repeats the same column list. A
                    // column left out of one block stays unwritten in that row only, which breaks
                    // the column-by-column pairing of the two rows.
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.AcknowledgeAlarm, deviceRef.HistDevice.ServicesBits.IsAcknowledgeAlarmSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.AddListElement, deviceRef.HistDevice.ServicesBits.IsAddListElementSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.AtomicReadFile, deviceRef.HistDevice.ServicesBits.IsAtomicReadFileSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.AtomicWriteFile, deviceRef.HistDevice.ServicesBits.IsAtomicWriteFileSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.Authenticate, deviceRef.HistDevice.ServicesBits.IsAuthenticateSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ConfirmedCovNotification, deviceRef.HistDevice.ServicesBits.IsConfCOVNotificationSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ConfirmedEventNotification, deviceRef.HistDevice.ServicesBits.IsConfEventNotificationSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ConfirmedPrivatTransfer, deviceRef.HistDevice.ServicesBits.IsConfPrivateTransferSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ConfirmedTextMessage, deviceRef.HistDevice.ServicesBits.IsConfTextMessageSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.CreateObject, deviceRef.HistDevice.ServicesBits.IsCreateObjectSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.DeleteObject, deviceRef.HistDevice.ServicesBits.IsDeleteObjectSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.DeviceCommunicationControl, deviceRef.HistDevice.ServicesBits.IsDeviceCommControlSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.GetAlarmSummary, deviceRef.HistDevice.ServicesBits.IsGetAlarmSummarySupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.GetEnrollmentSummary, deviceRef.HistDevice.ServicesBits.IsGetEnrollmentSummarySupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.GetEventInformation, deviceRef.HistDevice.ServicesBits.IsGetEventInformationSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.IAm, deviceRef.HistDevice.ServicesBits.IsIAmSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.IHave, deviceRef.HistDevice.ServicesBits.IsIHaveSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.LifeSafetyOperation, deviceRef.HistDevice.ServicesBits.IsLifeSafetyOperationSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ReadProperty, deviceRef.HistDevice.ServicesBits.IsReadPropertySupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ReadPropertyConditional, deviceRef.HistDevice.ServicesBits.IsReadPropertyConditionalSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ReadPropertyMultiple, deviceRef.HistDevice.ServicesBits.IsReadPropertyMultipleSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ReadRange, deviceRef.HistDevice.ServicesBits.IsReadRangeSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.ReinitializeDevice, deviceRef.HistDevice.ServicesBits.IsReinitializeDeviceSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.RemoveListElement, deviceRef.HistDevice.ServicesBits.IsRemoveListElementSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.RequestKey, deviceRef.HistDevice.ServicesBits.IsRequestKeySupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.SubscribeCov, deviceRef.HistDevice.ServicesBits.IsSubscribeCOVSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.SubscribeCovProperty, deviceRef.HistDevice.ServicesBits.IsSubscribeCOVPropertySupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.SubscribeCovPropertyMultiple, deviceRef.HistDevice.ServicesBits.IsSubscribeCOVPropertyMultipleSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.TimeSynchronisation, deviceRef.HistDevice.ServicesBits.IsTimeSynchronizationSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.UnconfirmdedCovNotification, deviceRef.HistDevice.ServicesBits.IsUnconfCOVNotificationSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.UnconfirmedEventNotification, deviceRef.HistDevice.ServicesBits.IsUnconfEventNotificationSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.UnconfirmedPrivateTransfer, deviceRef.HistDevice.ServicesBits.IsUnconfPrivateTransferSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.UnconfirmedTextMessage, deviceRef.HistDevice.ServicesBits.IsUnconfTextMessageSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.UtcTimeSynchronisation, deviceRef.HistDevice.ServicesBits.IsUTCTimeSynchronizationSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.VtClose, deviceRef.HistDevice.ServicesBits.IsVTCloseSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.VtData, deviceRef.HistDevice.ServicesBits.IsVTDataSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.Vtopen, deviceRef.HistDevice.ServicesBits.IsVTOpenSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.WhoHas, deviceRef.HistDevice.ServicesBits.IsWhoHasSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.WhoIs, deviceRef.HistDevice.ServicesBits.IsWhoIsSupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.WriteProperty, deviceRef.HistDevice.ServicesBits.IsWritePropertySupported);
                    fillRowDevicesServicesHist(row, ColumnTypeGridDevicesServices.WritePropertyMultiple, deviceRef.HistDevice.ServicesBits.IsWritePropertyMultipleSupported);
                }

                // The odd row right after the historical row holds the live device for the same
                // entry, at index i * 2 + 1.
                iGRow liveRow = extGridDevicesServices.Rows[i * 2 + 1];
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.DevInstNum].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.DevInstNum].ReadOnly = iGBool.True;
                // The device number is converted to text so the cell matches the string ValueType
                // set just above, which also allows the IDS_NA placeholder in the same column.
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.DevInstNum].Value = (deviceRef.BACnetDevice != null) ? 
                                                                                deviceRef.BACnetDevice.DeviceNumber.ToString() : Resources.IDS_NA;
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.VendorName].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.VendorName].ReadOnly = iGBool.True;
                // When BACnetDevice is non-null, its BACnetDeviceObject is read without a check. A
                // live device must therefore carry a device object here, or the fill stops with a
                // NullReferenceException before gridEndUpdate runs.
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.VendorName].Value = (deviceRef.BACnetDevice != null) ? 
                                                                                  deviceRef.BACnetDevice.BACnetDeviceObject.VendorName : Resources.IDS_NA;
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.ModelName].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.ModelName].ReadOnly = iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.ModelName].Value = (deviceRef.BACnetDevice != null) ? 
                                                                                 deviceRef.BACnetDevice.BACnetDeviceObject.ModelName : "";
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.FirmwareRevision].ValueType = typeof(string);
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.FirmwareRevision].ReadOnly = iGBool.True;
                liveRow.Cells[(int)ColumnTypeGridDevicesServices.FirmwareRevision].Value = (deviceRef.BACnetDevice != null) ? 
                                                                                        deviceRef.BACnetDevice.BACnetDeviceObject.FirmwareRevision : "";

                // The live row is filled through the same Hist variant as the historical row, so
                // this step gives neither row a background colour from service support. Only the
                // "X" or empty text differs.
                if (deviceRef.BACnetDevice != null)
                {
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.AcknowledgeAlarm, deviceRef.BACnetDevice.ServicesBits.IsAcknowledgeAlarmSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.AddListElement, deviceRef.BACnetDevice.ServicesBits.IsAddListElementSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.AtomicReadFile, deviceRef.BACnetDevice.ServicesBits.IsAtomicReadFileSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.AtomicWriteFile, deviceRef.BACnetDevice.ServicesBits.IsAtomicWriteFileSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.Authenticate, deviceRef.BACnetDevice.ServicesBits.IsAuthenticateSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ConfirmedCovNotification, deviceRef.BACnetDevice.ServicesBits.IsConfCOVNotificationSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ConfirmedEventNotification, deviceRef.BACnetDevice.ServicesBits.IsConfEventNotificationSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ConfirmedPrivatTransfer, deviceRef.BACnetDevice.ServicesBits.IsConfPrivateTransferSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ConfirmedTextMessage, deviceRef.BACnetDevice.ServicesBits.IsConfTextMessageSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.CreateObject, deviceRef.BACnetDevice.ServicesBits.IsCreateObjectSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.DeleteObject, deviceRef.BACnetDevice.ServicesBits.IsDeleteObjectSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.DeviceCommunicationControl, deviceRef.BACnetDevice.ServicesBits.IsDeviceCommControlSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.GetAlarmSummary, deviceRef.BACnetDevice.ServicesBits.IsGetAlarmSummarySupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.GetEnrollmentSummary, deviceRef.BACnetDevice.ServicesBits.IsGetEnrollmentSummarySupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.GetEventInformation, deviceRef.BACnetDevice.ServicesBits.IsGetEventInformationSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.IAm, deviceRef.BACnetDevice.ServicesBits.IsIAmSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.IHave, deviceRef.BACnetDevice.ServicesBits.IsIHaveSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.LifeSafetyOperation, deviceRef.BACnetDevice.ServicesBits.IsLifeSafetyOperationSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ReadProperty, deviceRef.BACnetDevice.ServicesBits.IsReadPropertySupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ReadPropertyConditional, deviceRef.BACnetDevice.ServicesBits.IsReadPropertyConditionalSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ReadPropertyMultiple, deviceRef.BACnetDevice.ServicesBits.IsReadPropertyMultipleSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ReadRange, deviceRef.BACnetDevice.ServicesBits.IsReadRangeSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.ReinitializeDevice, deviceRef.BACnetDevice.ServicesBits.IsReinitializeDeviceSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.RemoveListElement, deviceRef.BACnetDevice.ServicesBits.IsRemoveListElementSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.RequestKey, deviceRef.BACnetDevice.ServicesBits.IsRequestKeySupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.SubscribeCov, deviceRef.BACnetDevice.ServicesBits.IsSubscribeCOVSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.SubscribeCovProperty, deviceRef.BACnetDevice.ServicesBits.IsSubscribeCOVPropertySupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.SubscribeCovPropertyMultiple, deviceRef.BACnetDevice.ServicesBits.IsSubscribeCOVPropertyMultipleSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.TimeSynchronisation, deviceRef.BACnetDevice.ServicesBits.IsTimeSynchronizationSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.UnconfirmdedCovNotification, deviceRef.BACnetDevice.ServicesBits.IsUnconfCOVNotificationSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.UnconfirmedEventNotification, deviceRef.BACnetDevice.ServicesBits.IsUnconfEventNotificationSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.UnconfirmedPrivateTransfer, deviceRef.BACnetDevice.ServicesBits.IsUnconfPrivateTransferSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.UnconfirmedTextMessage, deviceRef.BACnetDevice.ServicesBits.IsUnconfTextMessageSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.UtcTimeSynchronisation, deviceRef.BACnetDevice.ServicesBits.IsUTCTimeSynchronizationSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.VtClose, deviceRef.BACnetDevice.ServicesBits.IsVTCloseSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.VtData, deviceRef.BACnetDevice.ServicesBits.IsVTDataSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.Vtopen, deviceRef.BACnetDevice.ServicesBits.IsVTOpenSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.WhoHas, deviceRef.BACnetDevice.ServicesBits.IsWhoHasSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.WhoIs, deviceRef.BACnetDevice.ServicesBits.IsWhoIsSupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.WriteProperty, deviceRef.BACnetDevice.ServicesBits.IsWritePropertySupported);
                    fillRowDevicesServicesHist(liveRow, ColumnTypeGridDevicesServices.WritePropertyMultiple, deviceRef.BACnetDevice.ServicesBits.IsWritePropertyMultipleSupported);
                }

                // Runs only after both rows of the pair are fully written, so it receives the
                // final cell values of the historical row and the live row together with the grid
                // that owns them.
                setRowHistDiffColor(row, liveRow, extGridDevicesServices);
            }

            // Closes the bracket opened by gridBeginUpdate once every pair has been written and
            // coloured.
            gridEndUpdate(extGridDevicesServices);
        }

        /// <summary>
        /// Writes one service cell as read-only text and also colours it. A supported service
        /// becomes "X" on LawnGreen, and an unsupported one becomes an empty cell on Red. It
        /// differs from fillRowDevicesServicesHist only in setting BackColor.
        /// </summary>
        private void fillRowDevicesServices(iGRow row, ColumnTypeGridDevicesServices service, bool isSupported)
        {
            row.Cells[(int)service].ValueType = typeof(string);
            row.Cells[(int)service].ReadOnly = iGBool.True;
            row.Cells[(int)service].Value = (isSupported) ? "X" : "";
            // For example, isSupported true gives the text "X" on LawnGreen, and false gives an
            // empty cell on Red. Both outcomes overwrite any background the cell had before.
            row.Cells[(int)service].BackColor = (isSupported) ? Color.LawnGreen : Color.Red;
        }

        /// <summary>
        /// Writes the same read-only "X" or empty text as fillRowDevicesServices but never touches
        /// BackColor. The cell therefore keeps whatever background it already had or is given
        /// later, for example by setRowHistDiffColor after the pair is filled.
        /// </summary>
        private void fillRowDevicesServicesHist(iGRow row, ColumnTypeGridDevicesServices service, bool isSupported)
        {
            row.Cells[(int)service].ValueType = typeof(string);
            row.Cells[(int)service].ReadOnly = iGBool.True;
            // A supported service yields "X" and an unsupported one an empty string. Both are
            // strings, which matches the ValueType set two lines above, so a cell never holds a
            // bool.
            row.Cells[(int)service].Value = (isSupported) ? "X" : "";
        }

        /// <summary>
        /// Fills the object-type grid with one row per live device, with no historical comparison
        /// and no row pairing. Every list entry and its BACnetDeviceObject are dereferenced without
        /// checks, so none may be null. An empty list leaves the grid with zero rows.
        /// </summary>
        private void fillGridDevicesObjTypes(List<BACnetDevice> bacnetDeviceList)
        {
            extGridDevicesObjTypes.Rows.Clear();
            gridBeginUpdate(extGridDevicesObjTypes);

            // Sizes the grid to exactly one row per device before the loop, so row i always
            // belongs to device i and indexing Rows[i] cannot run past the end.
            extGridDevicesObjTypes.Rows.Count = bacnetDeviceList.Count;
            for (int i = 0; i < bacnetDeviceList.Count; i++)
            {
                var device = bacnetDeviceList[i];
                iGRow row = extGridDevicesObjTypes.Rows[i];
                // Here the instance number is stored as an int, unlike the text column in the
                // services grid. Every row in this grid comes from a live device, so no
                // placeholder text ever has to share the column.
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.DevInstNum].Value = device.DeviceNumber;

                row.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.VendorName].Value = device.BACnetDeviceObject.VendorName;
                // The ValueType lines for ModelName and FirmwareRevision sit at the end of the
                // preceding groups but configure the next cell. Property writes on different cells
                // are independent, so this grouping has no effect on the result.
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].ValueType = typeof(string);

                row.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.ModelName].Value = device.BACnetDeviceObject.ModelName;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].ValueType = typeof(string);

                row.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridDevicesObjTypes.FirmwareRevision].Value = device.BACnetDeviceObject.FirmwareRevision;

                // Each object-type flag from ObjTypesSupported is passed together with its own
                // column. Call order therefore does not matter, but each flag must be paired with
                // the column that displays it.
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Accumulator, device.ObjTypesSupported.IsAccumulator);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.AnalogInput, device.ObjTypesSupported.IsAnalogInput);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.AnalogOutput, device.ObjTypesSupported.IsAnalogOutput);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.AnalogValue, device.ObjTypesSupported.IsAnalogValue);
                // The Average column takes the IsAveraging flag. The column and flag names differ,
                // so a search for one name will not find the other.
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Average, device.ObjTypesSupported.IsAveraging);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.BinaryInput, device.ObjTypesSupported.IsBinaryInput);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.BinaryOutput, device.ObjTypesSupported.IsBinaryOutput);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.BinaryValue, device.ObjTypesSupported.IsBinaryValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.BitStringValue, device.ObjTypesSupported.IsBitStringValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Calendar, device.ObjTypesSupported.IsCalendar);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.CharacterStringValue, device.ObjTypesSupported.IsCharacterStringValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Command, device.ObjTypesSupported.IsCommand);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.DateValue, device.ObjTypesSupported.IsDateValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.DateTimeValue, device.ObjTypesSupported.IsDateTimeValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Device, device.ObjTypesSupported.IsDevice);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.EventEnrollment, device.ObjTypesSupported.IsEventEnrollment);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Eventlog, device.ObjTypesSupported.IsEventlog);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.File, device.ObjTypesSupported.IsFile);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.GlobalGroup, device.ObjTypesSupported.IsGlobalGroup);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Group, device.ObjTypesSupported.IsGroup);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.IntegerValue, device.ObjTypesSupported.IsIntegerValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.LargeAnalogValue, device.ObjTypesSupported.IsLargeAnalogValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.LifeSafetyPoint, device.ObjTypesSupported.IsLifeSafetyPoint);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.LifeSafetyZone, device.ObjTypesSupported.IsLifeSafetyZone);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.LightingOutput, device.ObjTypesSupported.IsLightingOutput);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Loop, device.ObjTypesSupported.IsLoop);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.MultistateInput, device.ObjTypesSupported.IsMultistateInput);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.MultistateOutput, device.ObjTypesSupported.IsMultistateOutput);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.MultistateValue, device.ObjTypesSupported.IsMultistateValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.NetworkPort, device.ObjTypesSupported.IsNetworkPort);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.NotificationClass, device.ObjTypesSupported.IsNotificationClass);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.OctetStringValue, device.ObjTypesSupported.IsOctetStringValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.PositiveIntegerValue, device.ObjTypesSupported.IsPositiveIntegerValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Program, device.ObjTypesSupported.IsProgram);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.PulseConverter, device.ObjTypesSupported.IsPulseConverter);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Schedule, device.ObjTypesSupported.IsSchedule);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.StructuredView, device.ObjTypesSupported.IsStructuredView);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.TimeValue, device.ObjTypesSupported.IsTimeValue);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.Trendlog, device.ObjTypesSupported.IsTrendlog);
                fillRowDevicesObjTypes(row, ColumnTypeGridDevicesObjTypes.TrendlogMultiple, device.ObjTypesSupported.IsTrendlogMultiple);
            }

            // Closes the update bracket opened at the start, after the last device row has all its
            // object-type cells written.
            gridEndUpdate(extGridDevicesObjTypes);
        }
    }
}
