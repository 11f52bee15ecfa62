/*
 * Sets up the devices/services grid on the main form: one row per device, with identity columns
 * and one narrow column per BACnet service. initGridDevicesServices builds a comma-separated
 * header string, splits it, and pairs each piece by index with a key from sarText and a width from
 * intAr to create the columns. The cast of the loop index to ColumnTypeGridDevicesServices assumes
 * that enum follows the same column order, and it picks each column's alignment and header
 * orientation. Each column's Tag holds its enum value, and the grid's Tag holds the width array.
 */
namespace ValbeRix {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Xml.Serialization;
    using Lannonex.Data;
    using BACnet.Types;
    using TenTec.Windows.iGridLib;

    using ALROREN.Controls;
    using ALROREN.Database;

    using Lannonex.ScheduleUI;
    using BACnet.UI;

    public partial class MainForm : Form, ALROREN.Database.ITextProvider, ALROREN.Trend.ITrendConfig {

        /// <summary>
        /// Rebuilds every column of extGridDevicesServices from scratch. Its correctness depends on
        /// four sequences staying in the same order and length: the header pieces in r, the widths
        /// in intAr, the keys in sarText, and the members of ColumnTypeGridDevicesServices. Today
        /// there are 45 entries each: 4 identity columns plus 41 service columns. Adding or moving
        /// a column means editing all four together, or headers, widths and styles will land on the
        /// wrong columns.
        /// </summary>
        private void initGridDevicesServices() {
            // Identity properties whose display texts form header pieces 2 to 4, after the
            // device-instance piece added in the first pass of the loop.
            BACnetPropertyID[] bACnetPropertyIDs = {
                BACnetPropertyID.PROP_VENDOR_NAME,
                BACnetPropertyID.PROP_MODEL_NAME,
                BACnetPropertyID.PROP_FIRMWARE_REVISION
            };
            // Accumulates the header texts as one comma-separated string, which is split again
            // before the columns are built.
            string r = "";
            for (var i = 0; i < bACnetPropertyIDs.Length; i++) {
                // Prepends the device-instance header only on the first pass, so it becomes piece
                // 0 ahead of the three property texts.
                if (i == 0) {
                    r += LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);
                }
                var bACnetPropertyID = bACnetPropertyIDs[i];
                // Puts a comma between pieces. The check only matters on the first pass: if the
                // device-instance text is "X", r becomes "X," and then "X,VendorText". If that
                // text were blank, no separator would be added before the first property, and
                // every later header would sit one position earlier.
                if (!string.IsNullOrWhiteSpace(r)) {
                    r += ",";
                }
                // GetBACnetPropertyText belongs to this form. Its result must contain no comma, or
                // the split below would produce extra pieces.
                r += GetBACnetPropertyText(bACnetPropertyID);
            }
            // From here on each service adds one piece with a leading comma. The 41 lines must
            // follow the same order as the service entries in sarText and the
            // ColumnTypeGridDevicesServices cases. For example, piece 4 is the Acknowledge Alarm
            // text from this line, and it pairs with sarText[4], "AcknowledgeAlarm".
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_ACKNOWLEDGE_ALARM);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_ADD_LIST_ELEMENT);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_ATOMIC_READ_FILE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_ATOMIC_WRITE_FILE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_AUTHENTICATE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_CONFIRMED_COV_NOTIFICATION);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_CONFIRMED_EVENT_NOTIFICATION);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_CONFIRMED_PRIVATE_TRANSFER);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_CONFIRMED_TEXT_MESSAGE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_CREATE_OBJECT);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_DELETE_OBJECT);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_DEVICE_COMMUNICATION_CONTROL);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_GET_ALARM_SUMMARY);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_GET_ENROLLMENT_SUMMARY);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_GET_EVENT_INFORMATION);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_I_AM);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_I_HAVE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_LIFE_SAFETY_OPERATION);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_READ_PROPERTY);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_READ_PROPERTY_CONDITIONAL);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_READ_PROPERTY_MULTIPLE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_READ_RANGE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_REINITIALIZE_DEVICE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_REMOVE_LIST_ELEMENT);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_REQUEST_KEY);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_SUBSCRIBE_COV);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_SUBSCRIBE_COV_PROPERTY);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_SUBSCRIBE_COV_PROPERTY_MULTIPLE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_TIME_SYNCHRONISATION);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_UNCONFIRMED_COV_NOTIFICATION);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_UNCONFIRMED_EVENT_NOTIFICATION);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_UNCONFIRMED_PRIVATE_TRANSFER);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_UNCONFIRMED_TEXT_MESSAGE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_UTC_TIME_SYNCHRONISATION);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_VT_CLOSE);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_VT_DATA);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_VT_OPEN);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_WHO_HAS);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_WHO_IS);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_WRITE_PROPERTY);
            r += "," + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)BACnetServicesBits.BACNET_SERVICE_WRITE_PROPERTY_MULTIPLE);
            // Splitting on ',' gives one header per column. sar is indexed by the column loop
            // below, so it needs at least as many pieces as sarText. A display text that contains
            // a comma would shift all headers after it.
            var sar = r.Split(new[] { ',' });
            // Initial column widths in column order. The four identity columns get fixed widths of
            // 100, 150, 150 and 140, and all 41 service columns share gridColVerticalWidth. That
            // width is enough for a narrow column because service headers are drawn vertically.
            var intAr = new int[] {
                100,
                150,
                150,
                140,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth,
                gridColVerticalWidth
            };
            // Short alias for the grid control. Every setting below applies to it.
            var Ctrl = extGridDevicesServices;
            // Column keys passed to Cols.Add. They match the ColumnTypeGridDevicesServices member
            // names spelled exactly as they stand, including "ConfirmedPrivatTransfer",
            // "UnconfirmdedCovNotification" and "Vtopen".
            var sarText = new[] {
                "DevInstNum",
                "VendorName",
                "ModelName",
                "FirmwareRevision",
                "AcknowledgeAlarm",
                "AddListElement",
                "AtomicReadFile",
                "AtomicWriteFile",
                "Authenticate",
                "ConfirmedCovNotification",
                "ConfirmedEventNotification",
                "ConfirmedPrivatTransfer",
                "ConfirmedTextMessage",
                "CreateObject",
                "DeleteObject",
                "DeviceCommunicationControl",
                "GetAlarmSummary",
                "GetEnrollmentSummary",
                "GetEventInformation",
                "IAm",
                "IHave",
                "LifeSafetyOperation",
                "ReadProperty",
                "ReadPropertyConditional",
                "ReadPropertyMultiple",
                "ReadRange",
                "ReinitializeDevice",
                "RemoveListElement",
                "RequestKey",
                "SubscribeCov",
                "SubscribeCovProperty",
                "SubscribeCovPropertyMultiple",
                "TimeSynchronisation",
                "UnconfirmdedCovNotification",
                "UnconfirmedEventNotification",
                "UnconfirmedPrivateTransfer",
                "UnconfirmedTextMessage",
                "UtcTimeSynchronisation",
                "VtClose",
                "VtData",
                "Vtopen",
                "WhoHas",
                "WhoIs",
                "WriteProperty",
                "WritePropertyMultiple"
            };
            // Puts the grid into row mode before the columns are added.
            Ctrl.RowMode = true;
            // Extends the grid lines in both directions past the last row and column into the
            // empty area of the control.
            Ctrl.GridLines.ExtendMode = iGGridLinesMode.Both;
            // Clearing first means a repeated call replaces the columns instead of appending a
            // second set.
            Ctrl.Cols.Clear();
            // The loop runs over sarText, so its length sets the column count. sar and intAr are
            // indexed with the same i and must be at least as long.
            for (var i = 0; i < sarText.Length; i++) {
                // Creates the column from its key, its header text and its initial width, all
                // taken from the same index.
                var iCol = Ctrl.Cols.Add(sarText[i], sar[i], intAr[i]);
                // Every column sorts by its displayed text, including the device-instance and
                // service columns.
                iCol.SortType = iGSortType.ByText;
                // Keeps any column from being narrowed below 30 pixels when the user resizes it.
                iCol.MinWidth = 30;
                // The integer index is cast straight to the enum, so the case chosen here is only
                // right while the enum's values run 0 to 44 in sarText order.
                switch ((ColumnTypeGridDevicesServices)i) {
                    // Device instance and firmware revision are short values, so both their header
                    // and cells are centered.
                    case ColumnTypeGridDevicesServices.DevInstNum:
                    case ColumnTypeGridDevicesServices.FirmwareRevision:
                        iCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        iCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    // All 41 service columns share one style: a vertical, bottom-aligned header
                    // that wraps, with centered cells. Their text stays readable in the narrow
                    // gridColVerticalWidth column.
                    case ColumnTypeGridDevicesServices.AcknowledgeAlarm:
                    case ColumnTypeGridDevicesServices.AddListElement:
                    case ColumnTypeGridDevicesServices.AtomicReadFile:
                    case ColumnTypeGridDevicesServices.AtomicWriteFile:
                    case ColumnTypeGridDevicesServices.Authenticate:
                    case ColumnTypeGridDevicesServices.ConfirmedCovNotification:
                    case ColumnTypeGridDevicesServices.ConfirmedEventNotification:
                    case ColumnTypeGridDevicesServices.ConfirmedPrivatTransfer:
                    case ColumnTypeGridDevicesServices.ConfirmedTextMessage:
                    case ColumnTypeGridDevicesServices.CreateObject:
                    case ColumnTypeGridDevicesServices.DeleteObject:
                    case ColumnTypeGridDevicesServices.DeviceCommunicationControl:
                    case ColumnTypeGridDevicesServices.GetAlarmSummary:
                    case ColumnTypeGridDevicesServices.GetEnrollmentSummary:
                    case ColumnTypeGridDevicesServices.GetEventInformation:
                    case ColumnTypeGridDevicesServices.IAm:
                    case ColumnTypeGridDevicesServices.IHave:
                    case ColumnTypeGridDevicesServices.LifeSafetyOperation:
                    case ColumnTypeGridDevicesServices.ReadProperty:
                    case ColumnTypeGridDevicesServices.ReadPropertyConditional:
                    case ColumnTypeGridDevicesServices.ReadPropertyMultiple:
                    case ColumnTypeGridDevicesServices.ReadRange:
                    case ColumnTypeGridDevicesServices.ReinitializeDevice:
                    case ColumnTypeGridDevicesServices.RemoveListElement:
                    case ColumnTypeGridDevicesServices.RequestKey:
                    case ColumnTypeGridDevicesServices.SubscribeCov:
                    case ColumnTypeGridDevicesServices.SubscribeCovProperty:
                    case ColumnTypeGridDevicesServices.SubscribeCovPropertyMultiple:
                    case ColumnTypeGridDevicesServices.TimeSynchronisation:
                    case ColumnTypeGridDevicesServices.UnconfirmdedCovNotification:
                    case ColumnTypeGridDevicesServices.UnconfirmedEventNotification:
                    case ColumnTypeGridDevicesServices.UnconfirmedPrivateTransfer:
                    case ColumnTypeGridDevicesServices.UnconfirmedTextMessage:
                    case ColumnTypeGridDevicesServices.UtcTimeSynchronisation:
                    case ColumnTypeGridDevicesServices.VtClose:
                    case ColumnTypeGridDevicesServices.VtData:
                    case ColumnTypeGridDevicesServices.Vtopen:
                    case ColumnTypeGridDevicesServices.WhoHas:
                    case ColumnTypeGridDevicesServices.WhoIs:
                    case ColumnTypeGridDevicesServices.WriteProperty:
                    case ColumnTypeGridDevicesServices.WritePropertyMultiple:
                        iCol.ColHdrStyle.TextAlign = iGContentAlignment.BottomCenter;
                        // Combining the vertical and right-to-left direction flags controls how
                        // the rotated header text is drawn. WordWrap lets a long service name wrap
                        // onto more than one vertical line.
                        iCol.ColHdrStyle.TextFormatFlags = iGStringFormatFlags.DirectionRightToLeft | iGStringFormatFlags.DirectionVertical | iGStringFormatFlags.WordWrap;
                        iCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    // Reached by VendorName and ModelName, and by any index not named above. These
                    // columns get left-aligned header and cell text.
                    default:
                        iCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        iCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                // Stores the column's enum value on the column itself, so the column's kind can be
                // read from its Tag rather than from its position.
                Ctrl.Cols[i].Tag = (ColumnTypeGridDevicesServices)i;
            }
            // Gives all six kinds of grid line the same light system color, including the extended
            // lines and the last-row and last-column lines enabled by ExtendMode above.
            Ctrl.GridLines.Horizontal.Color = SystemColors.ControlLight;
            Ctrl.GridLines.Vertical.Color = SystemColors.ControlLight;
            Ctrl.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            Ctrl.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            Ctrl.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            Ctrl.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // Turns off pressing of the column headers.
            Ctrl.Header.AllowPress = false;
            // Keeps the initial width array on the grid itself, in column order. Anything reading
            // the grid's Tag gets these 45 widths in the same order as the columns.
            Ctrl.Tag = intAr;
        }
    }
}
