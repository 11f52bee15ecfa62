/*
 * Fills two read-only grids on the main form with BACnet device data. The protocol grid pairs each
 * device's stored history record with its current state; DeviceRef.CreateList does the matching,
 * and setRowHistDiffColor then receives the two rows. The services grid lists current devices
 * only, with one row per device and one cell per service flag, each written by
 * fillRowDevicesServices. Both methods clear the grid's rows, call gridBeginUpdate, size the row
 * collection once, and fill every cell as read-only. Each one ends with gridEndUpdate, and that
 * call must stay matched with the begin call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALROREN.Controls;
using ALROREN.Database;
using ALROREN.Trend;
using TenTec.Windows.iGridLib;

namespace ValbeRix;

public partial class MainForm : Form, ITextProvider, ITrendConfig
{




	/// <summary>
	/// Builds the protocol grid as two rows per device: the history side first, then the current
	/// side. Both rows fill the same twelve columns in the same order, so each column can be read
	/// straight across the two rows. Either side of a pair may be null, and each cell checks for
	/// that on its own.
	/// </summary>
	private void fillGridDevicesProtocol(List<BACnetDevice> bacnetDeviceList, HistData histData)
	{
		// Clearing comes before the new count is set, so the grid ends up holding only the rows
		// built below.
		extGridDevicesProtocol.Rows.Clear();
		gridBeginUpdate(extGridDevicesProtocol);
		// Every entry has a HistDevice and a BACnetDevice reference. The code below treats either
		// one as possibly null, for example a device that exists now but has no history record, or
		// the other way round.
		List<DeviceRef> list = DeviceRef.CreateList(bacnetDeviceList, histData);
		// The row count is doubled, so pair i sits at rows 2i and 2i+1. With 3 pairs the grid gets
		// 6 rows, and the pair at i = 2 fills rows 4 and 5.
		extGridDevicesProtocol.Rows.Count = list.Count * 2;
		for (int i = 0; i < list.Count; i++)
		{
			DeviceRef deviceRef = list[i];
			iGRow histRow = extGridDevicesProtocol.Rows[i * 2];
			// Every cell in both rows is string-typed, so numbers are stored as their ToString
			// text rather than as numeric values.
			histRow.Cells[0].ValueType = typeof(string);
			histRow.Cells[0].ReadOnly = iGBool.True;
			// When the history record is missing, only columns 0 and 1 show the IDS_NA resource
			// text. Every later column shows an empty string instead, so the missing side is
			// flagged by its identity columns alone.
			histRow.Cells[0].Value = ((deviceRef.HistDevice == null) ? Properties.Resources.IDS_NA : deviceRef.HistDevice.InstNum.ToString());
			histRow.Cells[1].ValueType = typeof(string);
			histRow.Cells[1].ReadOnly = iGBool.True;
			histRow.Cells[1].Value = ((deviceRef.HistDevice == null) ? Properties.Resources.IDS_NA : deviceRef.HistDevice.VendorName);
			histRow.Cells[2].ValueType = typeof(string);
			histRow.Cells[2].ReadOnly = iGBool.True;
			histRow.Cells[2].Value = ((deviceRef.HistDevice == null) ? "" : deviceRef.HistDevice.ModelName);
			histRow.Cells[3].ValueType = typeof(string);
			histRow.Cells[3].ReadOnly = iGBool.True;
			histRow.Cells[3].Value = ((deviceRef.HistDevice == null) ? "" : deviceRef.HistDevice.FirmwareRevision);
			histRow.Cells[4].ValueType = typeof(string);
			histRow.Cells[4].ReadOnly = iGBool.True;
			// Nullable numeric values go through two checks. A missing device and a value that was
			// never recorded both produce "", so from this column on the cell cannot tell those
			// two cases apart.
			histRow.Cells[4].Value = ((deviceRef.HistDevice == null) ? "" : (deviceRef.HistDevice.ProtocolVersion.HasValue ? deviceRef.HistDevice.ProtocolVersion.Value.ToString() : ""));
			histRow.Cells[5].ValueType = typeof(string);
			histRow.Cells[5].ReadOnly = iGBool.True;
			histRow.Cells[5].Value = ((deviceRef.HistDevice == null) ? "" : (deviceRef.HistDevice.ProtocolRevision.HasValue ? deviceRef.HistDevice.ProtocolRevision.Value.ToString() : ""));
			histRow.Cells[6].ValueType = typeof(string);
			histRow.Cells[6].ReadOnly = iGBool.True;
			histRow.Cells[6].Value = ((deviceRef.HistDevice == null) ? "" : (deviceRef.HistDevice.MaxApduLengthAccepted.HasValue ? deviceRef.HistDevice.MaxApduLengthAccepted.Value.ToString() : ""));
			histRow.Cells[7].ValueType = typeof(string);
			histRow.Cells[7].ReadOnly = iGBool.True;
			// Segmentation is already text, so it is copied as-is, with no HasValue check.
			histRow.Cells[7].Value = ((deviceRef.HistDevice == null) ? "" : deviceRef.HistDevice.SegmentationSupported);
			histRow.Cells[8].ValueType = typeof(string);
			histRow.Cells[8].ReadOnly = iGBool.True;
			histRow.Cells[8].Value = ((deviceRef.HistDevice == null) ? "" : (deviceRef.HistDevice.MaxSegmentsAccepted.HasValue ? deviceRef.HistDevice.MaxSegmentsAccepted.Value.ToString() : ""));
			histRow.Cells[9].ValueType = typeof(string);
			histRow.Cells[9].ReadOnly = iGBool.True;
			histRow.Cells[9].Value = ((deviceRef.HistDevice == null) ? "" : (deviceRef.HistDevice.ApduSegmentTimeout.HasValue ? deviceRef.HistDevice.ApduSegmentTimeout.Value.ToString() : ""));
			histRow.Cells[10].ValueType = typeof(string);
			histRow.Cells[10].ReadOnly = iGBool.True;
			histRow.Cells[10].Value = ((deviceRef.HistDevice == null) ? "" : (deviceRef.HistDevice.ApduTimeout.HasValue ? deviceRef.HistDevice.ApduTimeout.Value.ToString() : ""));
			histRow.Cells[11].ValueType = typeof(string);
			histRow.Cells[11].ReadOnly = iGBool.True;
			histRow.Cells[11].Value = ((deviceRef.HistDevice == null) ? "" : (deviceRef.HistDevice.NumberOfApduRetries.HasValue ? deviceRef.HistDevice.NumberOfApduRetries.Value.ToString() : ""));
			// The odd-indexed row reads the current device. Its properties come through
			// BACnetDeviceObject, but the null test is made on deviceRef.BACnetDevice itself.
			iGRow deviceRow = extGridDevicesProtocol.Rows[i * 2 + 1];
			deviceRow.Cells[0].ValueType = typeof(string);
			deviceRow.Cells[0].ReadOnly = iGBool.True;
			// DeviceNumber goes in column 0, in line with the history row's InstNum, so the two
			// identifiers sit one above the other.
			deviceRow.Cells[0].Value = ((deviceRef.BACnetDevice == null) ? Properties.Resources.IDS_NA : deviceRef.BACnetDevice.DeviceNumber.ToString());
			deviceRow.Cells[1].ValueType = typeof(string);
			deviceRow.Cells[1].ReadOnly = iGBool.True;
			deviceRow.Cells[1].Value = ((deviceRef.BACnetDevice == null) ? Properties.Resources.IDS_NA : deviceRef.BACnetDevice.BACnetDeviceObject.VendorName);
			deviceRow.Cells[2].ValueType = typeof(string);
			deviceRow.Cells[2].ReadOnly = iGBool.True;
			deviceRow.Cells[2].Value = ((deviceRef.BACnetDevice == null) ? "" : deviceRef.BACnetDevice.BACnetDeviceObject.ModelName);
			deviceRow.Cells[3].ValueType = typeof(string);
			deviceRow.Cells[3].ReadOnly = iGBool.True;
			deviceRow.Cells[3].Value = ((deviceRef.BACnetDevice == null) ? "" : deviceRef.BACnetDevice.BACnetDeviceObject.FirmwareRevision);
			deviceRow.Cells[4].ValueType = typeof(string);
			deviceRow.Cells[4].ReadOnly = iGBool.True;
			// These cells follow the history row's rule: "" when the device is absent or the
			// nullable value has no value, otherwise the value's text.
			deviceRow.Cells[4].Value = ((deviceRef.BACnetDevice == null) ? "" : (deviceRef.BACnetDevice.BACnetDeviceObject.ProtocolVersion.HasValue ? deviceRef.BACnetDevice.BACnetDeviceObject.ProtocolVersion.Value.ToString() : ""));
			deviceRow.Cells[5].ValueType = typeof(string);
			deviceRow.Cells[5].ReadOnly = iGBool.True;
			deviceRow.Cells[5].Value = ((deviceRef.BACnetDevice == null) ? "" : (deviceRef.BACnetDevice.BACnetDeviceObject.ProtocolRevision.HasValue ? deviceRef.BACnetDevice.BACnetDeviceObject.ProtocolRevision.Value.ToString() : ""));
			deviceRow.Cells[6].ValueType = typeof(string);
			deviceRow.Cells[6].ReadOnly = iGBool.True;
			deviceRow.Cells[6].Value = ((deviceRef.BACnetDevice == null) ? "" : (deviceRef.BACnetDevice.BACnetDeviceObject.MaxApduLengthAccepted.HasValue ? deviceRef.BACnetDevice.BACnetDeviceObject.MaxApduLengthAccepted.Value.ToString() : ""));
			deviceRow.Cells[7].ValueType = typeof(string);
			deviceRow.Cells[7].ReadOnly = iGBool.True;
			deviceRow.Cells[7].Value = ((deviceRef.BACnetDevice == null) ? "" : deviceRef.BACnetDevice.BACnetDeviceObject.SegmentationSupported);
			deviceRow.Cells[8].ValueType = typeof(string);
			deviceRow.Cells[8].ReadOnly = iGBool.True;
			deviceRow.Cells[8].Value = ((deviceRef.BACnetDevice == null) ? "" : (deviceRef.BACnetDevice.BACnetDeviceObject.MaxSegmentsAccepted.HasValue ? deviceRef.BACnetDevice.BACnetDeviceObject.MaxSegmentsAccepted.Value.ToString() : ""));
			deviceRow.Cells[9].ValueType = typeof(string);
			deviceRow.Cells[9].ReadOnly = iGBool.True;
			deviceRow.Cells[9].Value = ((deviceRef.BACnetDevice == null) ? "" : (deviceRef.BACnetDevice.BACnetDeviceObject.ApduSegmentTimeout.HasValue ? deviceRef.BACnetDevice.BACnetDeviceObject.ApduSegmentTimeout.Value.ToString() : ""));
			deviceRow.Cells[10].ValueType = typeof(string);
			deviceRow.Cells[10].ReadOnly = iGBool.True;
			deviceRow.Cells[10].Value = ((deviceRef.BACnetDevice == null) ? "" : (deviceRef.BACnetDevice.BACnetDeviceObject.ApduTimeout.HasValue ? deviceRef.BACnetDevice.BACnetDeviceObject.ApduTimeout.Value.ToString() : ""));
			deviceRow.Cells[11].ValueType = typeof(string);
			deviceRow.Cells[11].ReadOnly = iGBool.True;
			deviceRow.Cells[11].Value = ((deviceRef.BACnetDevice == null) ? "" : (deviceRef.BACnetDevice.BACnetDeviceObject.NumberOfApduRetries.HasValue ? deviceRef.BACnetDevice.BACnetDeviceObject.NumberOfApduRetries.Value.ToString() : ""));
			// Called once per pair, after all twelve cells of both rows hold their final values.
			// The grid is passed in along with the two rows.
			setRowHistDiffColor(histRow, deviceRow, extGridDevicesProtocol);
		}
		// Matches the gridBeginUpdate call above, and runs after the loop even when the list was
		// empty and no rows were made.
		gridEndUpdate(extGridDevicesProtocol);
	}

	/// <summary>
	/// Builds the services grid with one row per current device, in list order; unlike the protocol
	/// grid, no history data is involved. Columns 0 to 3 are set by index here. Every later column
	/// is written through fillRowDevicesServices, which takes a column identifier and a supported
	/// flag for that service.
	/// </summary>
	private void fillGridDevicesServices(List<BACnetDevice> bacnetDeviceList)
	{
		extGridDevicesServices.Rows.Clear();
		gridBeginUpdate(extGridDevicesServices);
		// One row per device, so an empty list leaves an empty grid, but the begin and end update
		// calls still run.
		extGridDevicesServices.Rows.Count = bacnetDeviceList.Count;
		for (int i = 0; i < bacnetDeviceList.Count; i++)
		{
			BACnetDevice bacnetDevice = bacnetDeviceList[i];
			iGRow row = extGridDevicesServices.Rows[i];
			// This column is typed int and holds DeviceNumber as a number. The protocol grid
			// stores the same kind of value as text.
			row.Cells[0].ValueType = typeof(int);
			row.Cells[0].ReadOnly = iGBool.True;
			row.Cells[0].Value = bacnetDevice.DeviceNumber;
			row.Cells[1].ValueType = typeof(string);
			row.Cells[1].ReadOnly = iGBool.True;
			// This method reads BACnetDeviceObject directly with no null checks, so each device in
			// the list is expected to carry one.
			row.Cells[1].Value = bacnetDevice.BACnetDeviceObject.VendorName;
			row.Cells[2].ValueType = typeof(string);
			row.Cells[2].ReadOnly = iGBool.True;
			row.Cells[2].Value = bacnetDevice.BACnetDeviceObject.ModelName;
			row.Cells[3].ValueType = typeof(string);
			row.Cells[3].ReadOnly = iGBool.True;
			row.Cells[3].Value = bacnetDevice.BACnetDeviceObject.FirmwareRevision;
			// Each call pairs a ColumnTypeGridDevicesServices member with the matching flag from
			// ServicesBits. Each service is written by its own explicit call, so adding a service
			// means adding both a member and a call here.
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.AcknowledgeAlarm, bacnetDevice.ServicesBits.IsAcknowledgeAlarmSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.AddListElement, bacnetDevice.ServicesBits.IsAddListElementSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.AtomicReadFile, bacnetDevice.ServicesBits.IsAtomicReadFileSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.AtomicWriteFile, bacnetDevice.ServicesBits.IsAtomicWriteFileSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.Authenticate, bacnetDevice.ServicesBits.IsAuthenticateSupported);
			// The identifier names and the flag names differ in form, for example
			// ConfirmedCovNotification paired with IsConfCOVNotificationSupported. A new call must
			// pair them by meaning, not by spelling.
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ConfirmedCovNotification, bacnetDevice.ServicesBits.IsConfCOVNotificationSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ConfirmedEventNotification, bacnetDevice.ServicesBits.IsConfEventNotificationSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ConfirmedPrivatTransfer, bacnetDevice.ServicesBits.IsConfPrivateTransferSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ConfirmedTextMessage, bacnetDevice.ServicesBits.IsConfTextMessageSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.CreateObject, bacnetDevice.ServicesBits.IsCreateObjectSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.DeleteObject, bacnetDevice.ServicesBits.IsDeleteObjectSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.DeviceCommunicationControl, bacnetDevice.ServicesBits.IsDeviceCommControlSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.GetAlarmSummary, bacnetDevice.ServicesBits.IsGetAlarmSummarySupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.GetEnrollmentSummary, bacnetDevice.ServicesBits.IsGetEnrollmentSummarySupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.GetEventInformation, bacnetDevice.ServicesBits.IsGetEventInformationSupported);
			// The unconfirmed services such as IAm and IHave sit among the confirmed ones here.
			// The calls run in alphabetical order by identifier, not grouped by service kind.
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.IAm, bacnetDevice.ServicesBits.IsIAmSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.IHave, bacnetDevice.ServicesBits.IsIHaveSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.LifeSafetyOperation, bacnetDevice.ServicesBits.IsLifeSafetyOperationSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ReadProperty, bacnetDevice.ServicesBits.IsReadPropertySupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ReadPropertyConditional, bacnetDevice.ServicesBits.IsReadPropertyConditionalSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ReadPropertyMultiple, bacnetDevice.ServicesBits.IsReadPropertyMultipleSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ReadRange, bacnetDevice.ServicesBits.IsReadRangeSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.ReinitializeDevice, bacnetDevice.ServicesBits.IsReinitializeDeviceSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.RemoveListElement, bacnetDevice.ServicesBits.IsRemoveListElementSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.RequestKey, bacnetDevice.ServicesBits.IsRequestKeySupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.SubscribeCov, bacnetDevice.ServicesBits.IsSubscribeCOVSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.SubscribeCovProperty, bacnetDevice.ServicesBits.IsSubscribeCOVPropertySupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.SubscribeCovPropertyMultiple, bacnetDevice.ServicesBits.IsSubscribeCOVPropertyMultipleSupported);
			// TimeSynchronisation is paired with IsTimeSynchronizationSupported, and
			// UtcTimeSynchronisation with IsUTCTimeSynchronizationSupported below. The two
			// spellings differ, but they refer to the same service.
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.TimeSynchronisation, bacnetDevice.ServicesBits.IsTimeSynchronizationSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.UnconfirmdedCovNotification, bacnetDevice.ServicesBits.IsUnconfCOVNotificationSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.UnconfirmedEventNotification, bacnetDevice.ServicesBits.IsUnconfEventNotificationSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.UnconfirmedPrivateTransfer, bacnetDevice.ServicesBits.IsUnconfPrivateTransferSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.UnconfirmedTextMessage, bacnetDevice.ServicesBits.IsUnconfTextMessageSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.UtcTimeSynchronisation, bacnetDevice.ServicesBits.IsUTCTimeSynchronizationSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.VtClose, bacnetDevice.ServicesBits.IsVTCloseSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.VtData, bacnetDevice.ServicesBits.IsVTDataSupported);
			// The identifier is used as it is declared, Vtopen, beside VtClose and VtData.
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.Vtopen, bacnetDevice.ServicesBits.IsVTOpenSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.WhoHas, bacnetDevice.ServicesBits.IsWhoHasSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.WhoIs, bacnetDevice.ServicesBits.IsWhoIsSupported);
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.WriteProperty, bacnetDevice.ServicesBits.IsWritePropertySupported);
			// This is the last service cell for the row. The loop then moves on, and every row
			// receives the same set of calls.
			fillRowDevicesServices(row, ColumnTypeGridDevicesServices.WritePropertyMultiple, bacnetDevice.ServicesBits.IsWritePropertyMultipleSupported);
		}
		// Closes the update started after the clear, matching the order used in the protocol grid
		// method.
		gridEndUpdate(extGridDevicesServices);
	}
}
