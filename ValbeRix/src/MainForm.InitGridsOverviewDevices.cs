/*
 * Builds the column layouts of six iGrid tables that give overview views of BACnet devices,
 * vendors, addresses, limit and notification settings, versions and protocol settings. Each method
 * joins localized header texts into one comma-separated string, splits it, and pairs header[i] by
 * index with parallel arrays of column keys and widths. Each then clears its grid, adds the
 * columns, aligns each one by casting its position to a column enum, tags it with that enum value,
 * colors the grid lines and keeps the width array in the grid's Tag. Each method writes only to
 * its own grid, so they can run in any order.
 */
using Lannonex.Data;
using BACnet.Types;
using ALROREN.Database;
using ALROREN.Trend;
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ValbeRix {
    public partial class MainForm : Form, ITextProvider, ITrendConfig {
        #region Constants


        #endregion
        #region Types
        /// <summary>
        /// Builds the 14-column device overview grid. Ten BACnet property headers come from the
        /// array below, and four more labels are spliced in while the header string is built:
        /// device instance, network number, MAC address and string type.
        /// </summary>
        private void initGridOverviewDevices()
        {
            // The order of this array fixes the header order, and index 7 (SYSTEM_STATUS) is the
            // point where the loop below inserts extra labels, so inserting or removing an entry
            // shifts that splice point.
            BACnetPropertyID[] _columns = new BACnetPropertyID[]
            {
                BACnetPropertyID.OBJECT_NAME,
                BACnetPropertyID.DESCRIPTION,
                BACnetPropertyID.LOCATION,
                BACnetPropertyID.PROFILE_NAME,
                BACnetPropertyID.VENDOR_NAME,
                BACnetPropertyID.MODEL_NAME,
                BACnetPropertyID.FIRMWARE_REVISION,
                BACnetPropertyID.SYSTEM_STATUS,
                BACnetPropertyID.SERIAL_NUMBER,
                BACnetPropertyID.DEVICE_UUID
            };

            // Trace, taking DevInstNum as 0:
            // "DevInst,ObjName,Descr,Location,Profile,Vendor,Model,Firmware,NetNum,Mac,SystemStatus,StringType,Serial,Uuid",
            // which gives 14 texts to match the 14 keys and widths.
            string tmp = string.Empty;
            for (var i = 0; i < _columns.Length; i++) {
                // The enum value is compared with the loop index, so the device-instance label is
                // placed before the property at that position. With DevInstNum = 0 it becomes the
                // first header.
                if (i == (int)ColumnTypeGridOverviewDevices.DevInstNum)
                    tmp += LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);
                else if (i == 7) {
                    // At i = 7 tmp already holds text, so the leading comma is correct here.
                    // Network number and MAC address are inserted before SYSTEM_STATUS is appended
                    // further down.
                    tmp += ",";
                    tmp += Properties.Resources.IDS_NETWORKNUMBER;
                    tmp += ",";
                    tmp += Properties.Resources.IDS_MACADDRESS;
                }

                BACnetPropertyID property = _columns[i];
                // The comma is added only when something precedes it, which avoids an empty first
                // header. If a preceding text is blank, though, no separator is added and the two
                // texts merge into one header.
                if (!string.IsNullOrWhiteSpace(tmp))
                    tmp += ",";
                tmp += GetBACnetPropertyText(property);

                // Appended after SYSTEM_STATUS, so the string-type column sits between
                // SystemStatus and SerialNumber, matching columns_name.
                if (i == 7) {
                    tmp += ",";
                    tmp += Properties.Resources.IDS_STRINGTYPE;
                }
            }

            // Every resource and property text must be free of commas. An extra comma splits one
            // header into two and moves every later header onto the wrong column.
            string[] header = tmp.Split(',');
            // One width per column, matched by index to header and columns_name. All three arrays
            // must keep the same length and order.
            int[] widths = new int[] { 100, 150, 180, 100, 100, 100, 100, 120, 120, 120, 100, 120, 120, 120 };
            // Keys are the iGrid column keys. Their order must equal the header order built above
            // and the numeric values of ColumnTypeGridOverviewDevices.
            string[] columns_name = new string[] { "DevInstNum", "ObjName", "Descr", "Location", "ProfileName", "VendorName", "ModelName", "FirmwareRevision", "NetworkNumber", "MacAddress", "SystemStatus", "StringType"
                                                 , "SerialNumber", "Uuid"
            };

            extGridOverviewDevices.RowMode = true;
            extGridOverviewDevices.GridLines.ExtendMode = iGGridLinesMode.Both;
            // Removing the existing columns first means that calling this again rebuilds the
            // layout instead of appending a second set.
            extGridOverviewDevices.Cols.Clear();

            // The loop length comes from columns_name. header or widths with fewer entries would
            // throw IndexOutOfRangeException here.
            for (int i = 0; i < columns_name.Length; i++) {
                iGCol column = extGridOverviewDevices.Cols.Add(columns_name[i], header[i], widths[i]);
                column.SortType = iGSortType.Standard;
                column.MinWidth = 30;
                // The cast assumes each enum value equals the column's position. Centered columns
                // are the instance number, firmware, network number and MAC address; all others
                // are left-aligned.
                switch ((ColumnTypeGridOverviewDevices)i) {
                    case ColumnTypeGridOverviewDevices.DevInstNum:
                    case ColumnTypeGridOverviewDevices.FirmwareRevision:
                    case ColumnTypeGridOverviewDevices.NetworkNumber:
                    case ColumnTypeGridOverviewDevices.MacAddress:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                // The tag is the same enum value used for alignment, so a column's tag and its
                // position stay tied together.
                extGridOverviewDevices.Cols[i].Tag = (ColumnTypeGridOverviewDevices)i;
            }

            // ExtendMode is Both, so grid lines are also drawn past the last row and column. The
            // extended and last-row or last-column lines get the same color so the empty area
            // matches the filled part.
            extGridOverviewDevices.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridOverviewDevices.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridOverviewDevices.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridOverviewDevices.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridOverviewDevices.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridOverviewDevices.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGridOverviewDevices.Header.AllowPress = false;

            // The width array is kept on the grid itself. The widths were already copied into each
            // column on Add, so later edits to this array do not resize existing columns.
            extGridOverviewDevices.Tag = widths;
        }

        /// <summary>
        /// Builds a three-column vendor grid: vendor name, vendor identifier and a device count
        /// label. It has no device-instance column, so no enum index check is needed while building
        /// the header.
        /// </summary>
        private void initGridOverviewVendors()
        {
            BACnetPropertyID[] _columns = new BACnetPropertyID[]
            {
                BACnetPropertyID.VENDOR_NAME,
                BACnetPropertyID.VENDOR_IDENTIFIER
            };

            string tmp = string.Empty;

            // The first property gets no comma because tmp is still empty, which gives
            // "VendorName,VendorId".
            foreach (BACnetPropertyID property in _columns) {
                if (!string.IsNullOrWhiteSpace(tmp))
                    tmp += ",";
                tmp += GetBACnetPropertyText(property);
            }

            // The count label is appended unconditionally after the properties, making three
            // header texts for the three keys and widths.
            tmp += ",";
            tmp += Properties.Resources.IDS_COUNT_DEVICES;

            string[] header = tmp.Split(',');
            int[] widths = new int[] { 150, 150, 150 };
            string[] columns_name = new string[] { "VendorName", "VendorId", "Count" };

            extGridOverviewVendors.RowMode = true;
            extGridOverviewVendors.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGridOverviewVendors.Cols.Clear();

            for (int i = 0; i < columns_name.Length; i++) {
                iGCol column = extGridOverviewVendors.Cols.Add(columns_name[i], header[i], widths[i]);
                column.SortType = iGSortType.Standard;
                column.MinWidth = 30;
                // Identifier and count are centered; only the vendor name is left-aligned.
                switch ((ColumnTypeGridOverviewVendors)i) {
                    case ColumnTypeGridOverviewVendors.VendorId:
                    case ColumnTypeGridOverviewVendors.Count:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                extGridOverviewVendors.Cols[i].Tag = (ColumnTypeGridOverviewVendors)i;
            }

            extGridOverviewVendors.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridOverviewVendors.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridOverviewVendors.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridOverviewVendors.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridOverviewVendors.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridOverviewVendors.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGridOverviewVendors.Header.AllowPress = false;

            extGridOverviewVendors.Tag = widths;
        }

        /// <summary>
        /// Builds the seven-column address grid: device instance, IP address, then five property
        /// texts. Sorting by IP address is applied once the columns exist.
        /// </summary>
        private void initGridOverviewAddr()
        {
            // The array starts at LOCATION, and both the device-instance and IP address labels are
            // inserted ahead of it by the loop.
            BACnetPropertyID[] _columns = new BACnetPropertyID[]
            {
                BACnetPropertyID.LOCATION,
                BACnetPropertyID.DESCRIPTION,
                BACnetPropertyID.OBJECT_NAME,
                BACnetPropertyID.VENDOR_NAME,
                BACnetPropertyID.MODEL_NAME
            };

            string tmp = string.Empty;
            for (int i = 0; i < _columns.Length; i++) {
                // At the DevInstNum position (0 if it is the first enum value) two labels are
                // inserted: "DevInst,IpAddress". The comma added on the following line then
                // separates them from LOCATION.
                if (i == (int)ColumnTypeGridOverviewAddr.DevInstNum) {
                    tmp += LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);
                    tmp += ",";
                    tmp += Properties.Resources.IDS_IPADDRESS;
                }
                // Unlike the devices grid, the comma here is added before the property is read, so
                // the order of these two lines does not matter.
                if (!string.IsNullOrWhiteSpace(tmp))
                    tmp += ",";
                BACnetPropertyID property = _columns[i];
                tmp += GetBACnetPropertyText(property);
            }

            // Trace: device instance, IP address, Location, Description, Object name, Vendor,
            // Model, giving 7 texts for the 7 keys and widths.
            string[] header = tmp.Split(',');
            int[] widths = new int[] { 100, 150, 180, 180, 180, 180, 180 };
            string[] columns_name = new string[] { "DevInstNum", "IpAddress", "Location", "Descr", "ObjName", "VendorName", "ModelName" };

            extGridOverviewAddr.RowMode = true;
            extGridOverviewAddr.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGridOverviewAddr.Cols.Clear();

            for (int i = 0; i < columns_name.Length; i++) {
                iGCol column = extGridOverviewAddr.Cols.Add(columns_name[i], header[i], widths[i]);
                column.SortType = iGSortType.Standard;
                column.MinWidth = 30;
                switch ((ColumnTypeGridOverviewAddr)i) {
                    case ColumnTypeGridOverviewAddr.DevInstNum:
                    case ColumnTypeGridOverviewAddr.IpAddress:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                extGridOverviewAddr.Cols[i].Tag = (ColumnTypeGridOverviewAddr)i;
            }

            extGridOverviewAddr.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridOverviewAddr.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridOverviewAddr.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridOverviewAddr.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridOverviewAddr.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridOverviewAddr.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGridOverviewAddr.Tag = widths;

            // Sorts by the column with key "IpAddress", so this must follow the column loop;
            // before it, no column has that key.
            extGridOverviewAddr.SortObject.Add("IpAddress");
            extGridOverviewAddr.Sort();
        }

        /// <summary>
        /// Builds the 13-column limit and notification grid. Each header is appended explicitly
        /// here instead of looping over a property array, so each column's text is visible at its
        /// position.
        /// </summary>
        private void initGridOverviewSwGwNc()
        {
            string tmp = string.Empty;
            tmp += LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);      // 1 = Device Instance number
            // Each header text is preceded by a comma, and the first one is not, so the split
            // yields exactly one text per append.
            tmp += ","+ GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), 8) +")";      // 8 = Device
            tmp += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 0);      // 0 = Object identifier
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME);
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.DESCRIPTION);
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.PRESENT_VALUE);
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.UNITS);
            // The low-limit-enable header reads as the limit-enable property name followed by the
            // low-limit name in parentheses. The high-limit pair two lines down is built the same
            // way.
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.LIMIT_ENABLE) +" ("+ GetBACnetPropertyText(BACnetPropertyID.LOW_LIMIT) + ")";
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.LOW_LIMIT);
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.LIMIT_ENABLE) + " (" + GetBACnetPropertyText(BACnetPropertyID.HIGH_LIMIT) + ")";
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.HIGH_LIMIT);
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.NOTIFICATION_CLASS);
            // The two texts are joined with a space, not a comma, so they form a single 13th
            // header.
            tmp += "," + GetBACnetPropertyText(BACnetPropertyID.NOTIFICATION_CLASS) + " "+ GetBACnetPropertyText(BACnetPropertyID.DESCRIPTION);

            // Trace: 13 appends give 13 texts, matching the 13 widths and 13 keys.
            string[] header = tmp.Split(',');
            int[] widths = new int[] { 120, 180, 120, 180, 180, 100, 60, 140, 70, 140, 70, 120, 180 };
            string[] columns_name = new string[] { "DevInstNum", "DevObjName", "ObjId", "ObjName", "Descr", "PresentValue", "Unit", "LowLimitEnable", "LowLimit", "HighLimitEnable", "HighLimit", "NotificationClass", "NotificationClassDescr" };

            extGridOverviewSwGwNc.RowMode = true;
            extGridOverviewSwGwNc.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGridOverviewSwGwNc.Cols.Clear();

            for (int i = 0; i < columns_name.Length; i++) {
                iGCol column = extGridOverviewSwGwNc.Cols.Add(columns_name[i], header[i], widths[i]);
                column.SortType = iGSortType.Standard;
                column.MinWidth = 30;
                // Three alignments are used here: centered for instance number and both enable
                // flags, right-aligned for present value, limits and notification class, and
                // left-aligned for the rest.
                switch ((ColumnTypeGridOverviewSwGwNc)i) {
                    case ColumnTypeGridOverviewSwGwNc.DevInstNum:
                    case ColumnTypeGridOverviewSwGwNc.LowLimitEnable:
                    case ColumnTypeGridOverviewSwGwNc.HighLimitEnable:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGridOverviewSwGwNc.PresentValue:
                    case ColumnTypeGridOverviewSwGwNc.LowLimit:
                    case ColumnTypeGridOverviewSwGwNc.HighLimit:
                    case ColumnTypeGridOverviewSwGwNc.NotificationClass:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
                        break;
                    default:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                extGridOverviewSwGwNc.Cols[i].Tag = (ColumnTypeGridOverviewAddr)i;
            }

            extGridOverviewSwGwNc.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridOverviewSwGwNc.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridOverviewSwGwNc.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridOverviewSwGwNc.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridOverviewSwGwNc.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridOverviewSwGwNc.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGridOverviewSwGwNc.Tag = widths;
            extGridOverviewSwGwNc.Header.AllowPress = false;
        }

        /// <summary>
        /// Builds the eight-column version grid: device instance followed by seven properties
        /// ending with firmware and application software version.
        /// </summary>
        private void initGridDevicesVersion()
        {
            BACnetPropertyID[] _columns = new BACnetPropertyID[]
            {
                BACnetPropertyID.VENDOR_NAME,
                BACnetPropertyID.VENDOR_IDENTIFIER,
                BACnetPropertyID.MODEL_NAME,
                BACnetPropertyID.OBJECT_NAME,
                BACnetPropertyID.DESCRIPTION,
                BACnetPropertyID.FIRMWARE_REVISION,
                BACnetPropertyID.APPLICATION_SOFTWARE_VERSION
            };

            string tmp = string.Empty;
            for (int i = 0; i < _columns.Length; i++) {
                // Same splice as in the devices grid: with DevInstNum = 0 the instance label comes
                // first and VENDOR_NAME follows after a comma.
                if (i == (int)ColumnTypeGridDevicesVersion.DevInstNum)
                    tmp += LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);

                BACnetPropertyID property = _columns[i];
                if (!string.IsNullOrWhiteSpace(tmp))
                    tmp += ",";
                tmp += GetBACnetPropertyText(property);
            }

            // Trace: 1 label plus 7 properties gives 8 texts for 8 keys and widths. The last key,
            // "AppSoftwareRevision", carries the APPLICATION_SOFTWARE_VERSION header.
            string[] header = tmp.Split(',');
            int[] widths = new int[] { 100, 150, 100, 150, 150, 180, 140, 140 };
            string[] columns_name = new string[] { "DevInstNum", "VendorName", "VendorIdentifier", "ModelName", "ObjName", "Descr", "FirmwareRevision", "AppSoftwareRevision" };

            extGridDevicesVersion.RowMode = true;
            extGridDevicesVersion.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGridDevicesVersion.Cols.Clear();

            for (int i = 0; i < columns_name.Length; i++) {
                iGCol column = extGridDevicesVersion.Cols.Add(columns_name[i], header[i], widths[i]);
                column.SortType = iGSortType.Standard;
                column.MinWidth = 30;
                // Instance number, vendor identifier and both version columns are centered; names
                // and descriptions are left-aligned.
                switch ((ColumnTypeGridDevicesVersion)i) {
                    case ColumnTypeGridDevicesVersion.DevInstNum:
                    case ColumnTypeGridDevicesVersion.VendorIdentifier:
                    case ColumnTypeGridDevicesVersion.FirmwareRevision:
                    case ColumnTypeGridDevicesVersion.AppSoftwareRevision:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                extGridDevicesVersion.Cols[i].Tag = (ColumnTypeGridDevicesVersion)i;
            }

            extGridDevicesVersion.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridDevicesVersion.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridDevicesVersion.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridDevicesVersion.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridDevicesVersion.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridDevicesVersion.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGridDevicesVersion.Header.AllowPress = false;

            extGridDevicesVersion.Tag = widths;
        }

        /// <summary>
        /// Builds the twelve-column protocol grid: device instance, vendor, model and firmware,
        /// then protocol version and revision, and the APDU and segmentation settings.
        /// </summary>
        private void initGridDevicesProtocol()
        {
            BACnetPropertyID[] _columns = new BACnetPropertyID[]
            {
                BACnetPropertyID.VENDOR_NAME,
                BACnetPropertyID.MODEL_NAME,
                BACnetPropertyID.FIRMWARE_REVISION,
                BACnetPropertyID.PROTOCOL_VERSION,
                BACnetPropertyID.PROTOCOL_REVISION,
                BACnetPropertyID.MAX_APDU_LENGTH_ACCEPTED,
                BACnetPropertyID.SEGMENTATION_SUPPORTED,
                BACnetPropertyID.MAX_SEGMENTS_ACCEPTED,
                BACnetPropertyID.APDU_SEGMENT_TIMEOUT,
                BACnetPropertyID.APDU_TIMEOUT,
                BACnetPropertyID.NUMBER_OF_APDU_RETRIES
            };

            string tmp = string.Empty;
            // As in the version grid, the instance label is placed at the DevInstNum position,
            // giving 1 label plus 11 properties, or 12 headers.
            for (int i = 0; i < _columns.Length; i++) {
                if (i == (int)ColumnTypeGridDevicesProtocol.DevInstNum)
                    tmp += LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);

                BACnetPropertyID property = _columns[i];
                if (!string.IsNullOrWhiteSpace(tmp))
                    tmp += ",";
                tmp += GetBACnetPropertyText(property);
            }

            // The header order must match the key order in the next two arrays. For example,
            // position 6 is MAX_APDU_LENGTH_ACCEPTED, with key "MaxApduLengthAccepted" and width
            // 170.
            string[] header = tmp.Split(',');
            int[] widths = new int[] { 100, 150, 150, 140, 100, 100, 170, 140, 140, 140, 100, 140 };
            string[] columns_name = new string[] { "DevInstNum", "VendorName", "ModelName", "FirmwareRevision", "ProtocolVersion", "ProtocolRevision", "MaxApduLengthAccepted", "SegmentationSupported", "MaxSegmentsAccepted", "ApduSegmentTimeout", "ApduTimeout", "NumberOfApduRetries" };

            extGridDevicesProtocol.RowMode = true;
            extGridDevicesProtocol.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGridDevicesProtocol.Cols.Clear();

            for (int i = 0; i < columns_name.Length; i++) {
                iGCol column = extGridDevicesProtocol.Cols.Add(columns_name[i], header[i], widths[i]);
                column.SortType = iGSortType.Standard;
                column.MinWidth = 30;
                // Every column except vendor name, model name and segmentation supported is
                // centered; those three are left-aligned.
                switch ((ColumnTypeGridDevicesProtocol)i) {
                    case ColumnTypeGridDevicesProtocol.DevInstNum:
                    case ColumnTypeGridDevicesProtocol.FirmwareRevision:
                    case ColumnTypeGridDevicesProtocol.ProtocolVersion:
                    case ColumnTypeGridDevicesProtocol.ProtocolRevision:
                    case ColumnTypeGridDevicesProtocol.MaxApduLengthAccepted:
                    case ColumnTypeGridDevicesProtocol.MaxSegmentsAccepted:
                    case ColumnTypeGridDevicesProtocol.ApduSegmentTimeout:
                    case ColumnTypeGridDevicesProtocol.ApduTimeout:
                    case ColumnTypeGridDevicesProtocol.NumberOfApduRetries:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        column.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                extGridDevicesProtocol.Cols[i].Tag = (ColumnTypeGridDevicesProtocol)i;
            }

            extGridDevicesProtocol.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridDevicesProtocol.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridDevicesProtocol.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridDevicesProtocol.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridDevicesProtocol.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridDevicesProtocol.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGridDevicesProtocol.Header.AllowPress = false;

            extGridDevicesProtocol.Tag = widths;
        }
        #endregion

    }
}
