/*
 * Builds the column layouts of four iGrid tables on the main form: three device grids (object
 * types, date and time, backup and restore) and one default object grid. Each init method follows
 * the same steps: it builds the header texts, a parallel array of default widths and a parallel
 * array of column keys, then clears the grid and adds one column per key. It casts each column's
 * position to the matching enum member to choose its alignment and to tag the column. The enum
 * order, header order, width order and key order must therefore agree position by position. The
 * methods share the form's grid fields, gridColVerticalWidth, GetBACnetPropertyText and, for the
 * object grid, odbUnitList, which should be filled before initGridObjectsDefault runs.
 */
using BACnet.Types;
using Lannonex.Data;
using ALROREN.Controls;
using ALROREN.Database;
using ALROREN.Trend;
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public partial class MainForm : Form, ITextProvider, ITrendConfig
    {
        #region Grid Columns Enums and Fields

        #region Grid Devices - Objects Types

        /// <summary>
        /// Column positions of the device object-types grid. initGridDevicesObjTypes casts the loop
        /// index to this enum, so the declared order must match the order of the header, width and
        /// key arrays: four device description columns first, then one column per object type.
        /// </summary>
        enum ColumnTypeGridDevicesObjTypes
        {
            /// <summary>
            /// The first four members also lead the date-time and backup-restore enums, so those
            /// three device grids share the same leading columns in the same positions.
            /// </summary>
            DevInstNum,
            VendorName,
            ModelName,
            FirmwareRevision,

            /// <summary>
            /// From here on each member is one object-type column. The switch in
            /// initGridDevicesObjTypes lists all of them, and all of them get vertical headers.
            /// </summary>
            Accumulator,
            AnalogInput,
            AnalogOutput,
            AnalogValue,
            /// <summary>
            /// This member is named Average, but its header comes from BACnetObjectType.OBJECT_AVERAGING
            /// and its column key is the literal "Averaging". So Average.ToString() does not match
            /// this column's key.
            /// </summary>
            Average,
            BinaryInput,
            BinaryOutput,
            BinaryValue,
            BitStringValue,
            Calendar,
            CharacterStringValue,
            Command,
            DateValue,
            DateTimeValue,
            Device,
            EventEnrollment,
            Eventlog,
            File,
            GlobalGroup,
            Group,
            IntegerValue,
            LargeAnalogValue,
            LifeSafetyPoint,
            LifeSafetyZone,
            LightingOutput,
            Loop,
            MultistateInput,
            MultistateOutput,
            MultistateValue,
            NetworkPort,
            NotificationClass,
            OctetStringValue,
            PositiveIntegerValue,
            Program,
            PulseConverter,
            Schedule,
            StructuredView,
            TimeValue,
            Trendlog,
            TrendlogMultiple
        }

        /// <summary>
        /// Rebuilds extGridDevicesObjTypes: four device columns followed by one narrow column per
        /// BACnet object type, with rotated header text. Cell values are not set here, only
        /// columns, their styles and their tags.
        /// </summary>
        void initGridDevicesObjTypes()
        {
            // Order matters: these properties give the headers of columns 1 to 3, so they must
            // follow VendorName, ModelName, FirmwareRevision as in the enum.
            BACnetPropertyID[] usedProps = { BACnetPropertyID.VendorName, BACnetPropertyID.ModelName, BACnetPropertyID.FirmwareRevision };
            // The first header is the display string of the second field of LannonexDevObjReference. It
            // is the only header not taken from the property list or object types, and it labels
            // the DevInstNum column.
            string sCols =
                    Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);

            // Appends each property's display text after a comma. After this loop sCols holds four
            // comma-separated headers, assuming the first one is not blank.
            for (int i = 0; i < usedProps.Length; i++)
            {
                BACnetPropertyID propId = usedProps[i];
                // The separator is added only once sCols holds something. A blank first header
                // would make the vendor text element 0 and leave one element fewer than there are
                // keys, so cols[i] would run short in the column loop.
                if (string.IsNullOrWhiteSpace(sCols) == false)
                    sCols += ",";
                sCols += GetBACnetPropertyText(propId);
            }

            // Each object-type header is the display string of a BACnetObjectType value and is
            // always prefixed with a comma. These lines must stay in the same order as the
            // object-type enum members and the keys below.
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_ACCUMULATOR);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_ANALOG_INPUT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_ANALOG_OUTPUT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_ANALOG_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_AVERAGING);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_BINARY_INPUT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_BINARY_OUTPUT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_BINARY_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_BITSTRING_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_CALENDAR);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_COMMAND);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DATE_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DATETIME_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_EVENT_ENROLLMENT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_EVENT_LOG);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_FILE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_GLOBAL_GROUP);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_GROUP);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_INTEGER_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_LIFE_SAFETY_POINT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_LIGHTING_OUTPUT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_LOOP);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_MULTI_STATE_INPUT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_MULTI_STATE_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_NETWORK_PORT);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_NOTIFICATION_CLASS);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_OCTETSTRING_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_PROGRAM);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_PULSE_CONVERTER);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_SCHEDULE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_STRUCTURED_VIEW);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_TIME_VALUE);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_TRENDLOG);
            sCols += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE);

            // Splitting on commas only lines up with the keys if no header text itself contains a
            // comma. One that did would push every later header one column to the right.
            string[] cols = sCols.Split(',');

            // Default widths by position. The four device columns have fixed pixel widths, and
            // every object-type column uses gridColVerticalWidth, which suits rotated headers.
            // There must be at least as many entries as keys, because the loop indexes this array
            // with the same i.
            int[] colsWidth =
            {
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
            };
            // Column keys by position. Apart from "Averaging", each key is the enum member's name,
            // so a column can be found by key with ToString() on the enum.
            string[] idsCols =
            {
                    ColumnTypeGridDevicesObjTypes.DevInstNum.ToString(),
                    ColumnTypeGridDevicesObjTypes.VendorName.ToString(),
                    ColumnTypeGridDevicesObjTypes.ModelName.ToString(),
                    ColumnTypeGridDevicesObjTypes.FirmwareRevision.ToString(),

                    ColumnTypeGridDevicesObjTypes.Accumulator.ToString(),
                    ColumnTypeGridDevicesObjTypes.AnalogInput.ToString(),
                    ColumnTypeGridDevicesObjTypes.AnalogOutput.ToString(),
                    ColumnTypeGridDevicesObjTypes.AnalogValue.ToString(),
                    "Averaging",
                    ColumnTypeGridDevicesObjTypes.BinaryInput.ToString(),
                    ColumnTypeGridDevicesObjTypes.BinaryOutput.ToString(),
                    ColumnTypeGridDevicesObjTypes.BinaryValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.BitStringValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.Calendar.ToString(),
                    ColumnTypeGridDevicesObjTypes.CharacterStringValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.Command.ToString(),
                    ColumnTypeGridDevicesObjTypes.DateValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.DateTimeValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.Device.ToString(),
                    ColumnTypeGridDevicesObjTypes.EventEnrollment.ToString(),
                    ColumnTypeGridDevicesObjTypes.Eventlog.ToString(),
                    ColumnTypeGridDevicesObjTypes.File.ToString(),
                    ColumnTypeGridDevicesObjTypes.GlobalGroup.ToString(),
                    ColumnTypeGridDevicesObjTypes.Group.ToString(),
                    ColumnTypeGridDevicesObjTypes.IntegerValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.LargeAnalogValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.LifeSafetyPoint.ToString(),
                    ColumnTypeGridDevicesObjTypes.LifeSafetyZone.ToString(),
                    ColumnTypeGridDevicesObjTypes.LightingOutput.ToString(),
                    ColumnTypeGridDevicesObjTypes.Loop.ToString(),
                    ColumnTypeGridDevicesObjTypes.MultistateInput.ToString(),
                    ColumnTypeGridDevicesObjTypes.MultistateOutput.ToString(),
                    ColumnTypeGridDevicesObjTypes.MultistateValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.NetworkPort.ToString(),
                    ColumnTypeGridDevicesObjTypes.NotificationClass.ToString(),
                    ColumnTypeGridDevicesObjTypes.OctetStringValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.PositiveIntegerValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.Program.ToString(),
                    ColumnTypeGridDevicesObjTypes.PulseConverter.ToString(),
                    ColumnTypeGridDevicesObjTypes.Schedule.ToString(),
                    ColumnTypeGridDevicesObjTypes.StructuredView.ToString(),
                    ColumnTypeGridDevicesObjTypes.TimeValue.ToString(),
                    ColumnTypeGridDevicesObjTypes.Trendlog.ToString(),
                    ColumnTypeGridDevicesObjTypes.TrendlogMultiple.ToString(),
            };

            // RowMode makes the grid select whole rows. ExtendBoth draws grid lines past the last
            // row and column, and those extended lines are colored at the end of the method.
            extGridDevicesObjTypes.RowMode = true;
            extGridDevicesObjTypes.GridLines.ExtendMode = iGGridLinesMode.ExtendBoth;
            // Clearing first makes the method rebuild the columns when called again, instead of
            // adding a second set after the first.
            extGridDevicesObjTypes.Cols.Clear();

            // One pass per key. Header, width, key and enum member are all taken at position i,
            // which is why the four sequences must agree.
            for (int i = 0; i < idsCols.Length; i++)
            {
                // Adds the column with its key, header text and default width, then gives every
                // column integer sorting and a 30-pixel minimum width as the baseline.
                var iGCol = extGridDevicesObjTypes.Cols.Add(idsCols[i], cols[i], colsWidth[i]);
                iGCol.SortType = iGSortType.Integer;
                iGCol.MinWidth = 30;

                // The column style is chosen by casting i to the enum. For example, i = 8 becomes
                // Average, the "Averaging" column, and gets the vertical header style.
                switch ((ColumnTypeGridDevicesObjTypes)i)
                {
                    // The instance number and firmware revision are centered. VendorName and
                    // ModelName have no case and fall to the left-aligned default.
                    case ColumnTypeGridDevicesObjTypes.DevInstNum:
                    case ColumnTypeGridDevicesObjTypes.FirmwareRevision:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    // Every object-type column gets the same treatment, so a new object type needs
                    // a case here as well as an enum member, a header line and a key. Without the
                    // case it would get the default left-aligned style.
                    case ColumnTypeGridDevicesObjTypes.Accumulator:
                    case ColumnTypeGridDevicesObjTypes.AnalogInput:
                    case ColumnTypeGridDevicesObjTypes.AnalogOutput:
                    case ColumnTypeGridDevicesObjTypes.AnalogValue:
                    case ColumnTypeGridDevicesObjTypes.Average:
                    case ColumnTypeGridDevicesObjTypes.BinaryInput:
                    case ColumnTypeGridDevicesObjTypes.BinaryOutput:
                    case ColumnTypeGridDevicesObjTypes.BinaryValue:
                    case ColumnTypeGridDevicesObjTypes.BitStringValue:
                    case ColumnTypeGridDevicesObjTypes.Calendar:
                    case ColumnTypeGridDevicesObjTypes.CharacterStringValue:
                    case ColumnTypeGridDevicesObjTypes.Command:
                    case ColumnTypeGridDevicesObjTypes.DateValue:
                    case ColumnTypeGridDevicesObjTypes.DateTimeValue:
                    case ColumnTypeGridDevicesObjTypes.Device:
                    case ColumnTypeGridDevicesObjTypes.EventEnrollment:
                    case ColumnTypeGridDevicesObjTypes.Eventlog:
                    case ColumnTypeGridDevicesObjTypes.File:
                    case ColumnTypeGridDevicesObjTypes.GlobalGroup:
                    case ColumnTypeGridDevicesObjTypes.Group:
                    case ColumnTypeGridDevicesObjTypes.IntegerValue:
                    case ColumnTypeGridDevicesObjTypes.LargeAnalogValue:
                    case ColumnTypeGridDevicesObjTypes.LifeSafetyPoint:
                    case ColumnTypeGridDevicesObjTypes.LifeSafetyZone:
                    case ColumnTypeGridDevicesObjTypes.LightingOutput:
                    case ColumnTypeGridDevicesObjTypes.Loop:
                    case ColumnTypeGridDevicesObjTypes.MultistateInput:
                    case ColumnTypeGridDevicesObjTypes.MultistateOutput:
                    case ColumnTypeGridDevicesObjTypes.MultistateValue:
                    case ColumnTypeGridDevicesObjTypes.NetworkPort:
                    case ColumnTypeGridDevicesObjTypes.NotificationClass:
                    case ColumnTypeGridDevicesObjTypes.OctetStringValue:
                    case ColumnTypeGridDevicesObjTypes.PositiveIntegerValue:
                    case ColumnTypeGridDevicesObjTypes.Program:
                    case ColumnTypeGridDevicesObjTypes.PulseConverter:
                    case ColumnTypeGridDevicesObjTypes.Schedule:
                    case ColumnTypeGridDevicesObjTypes.StructuredView:
                    case ColumnTypeGridDevicesObjTypes.TimeValue:
                    case ColumnTypeGridDevicesObjTypes.Trendlog:
                    case ColumnTypeGridDevicesObjTypes.TrendlogMultiple:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.BottomCenter;
                        // Rotates the header text vertically, reading upward from the bottom edge,
                        // so the long type names fit in the narrow columns. LineLimit keeps lines
                        // that don't fully fit from being drawn.
                        iGCol.ColHdrStyle.TextFormatFlags = iGStringFormatFlags.Vertical | iGStringFormatFlags.DirectionRightToLeft | iGStringFormatFlags.LineLimit;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    // Reached here only by VendorName and ModelName, the two text columns that
                    // read best left-aligned.
                    default:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }


                // The enum member is stored on the column so handlers can identify it by type,
                // whatever its key string. For the averaging column this is the only value that
                // matches the enum.
                extGridDevicesObjTypes.Cols[i].Tag = (ColumnTypeGridDevicesObjTypes)i;
            }

            // All six kinds of grid line, the extended ones included, share the light system
            // control color, so lines drawn past the data look the same as those between cells.
            extGridDevicesObjTypes.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridDevicesObjTypes.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridDevicesObjTypes.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridDevicesObjTypes.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridDevicesObjTypes.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridDevicesObjTypes.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // Header presses are turned off, so clicking a header gives no pressed look. The same
            // is done on the other device grids.
            extGridDevicesObjTypes.Header.AllowPress = false;
            // Keeps the default width array on the grid itself, in column order, for any code that
            // later needs the starting widths.
            extGridDevicesObjTypes.Tag = colsWidth;
        }

        #endregion

        #region Grid Devices - Date Time
        /// <summary>
        /// Column positions of the device date-time grid. The same four leading device columns are
        /// followed by the device's local date, local time, UTC offset and daylight-savings status.
        /// </summary>
        enum ColumnTypeGridDevicesDateTime
        {
            DevInstNum,
            VendorName,
            ModelName,
            FirmwareRevision,
            LocalDate,
            LocalTime,
            UtcOffset,
            DaylightSavingsStatus
        }

        /// <summary>
        /// Rebuilds extGridDevicesDateTime the same way as the object-types grid: the headers come
        /// from the device-reference display string plus the property texts, and there are no
        /// object-type columns.
        /// </summary>
        void initGridDevicesDateTime()
        {
            // Each property gives the header of enum position 1 to 7 in turn, so this list must
            // follow the enum order after DevInstNum.
            BACnetPropertyID[] usedProps = {
                BACnetPropertyID.VendorName,
                BACnetPropertyID.ModelName,
                BACnetPropertyID.FirmwareRevision,
                BACnetPropertyID.LocalDate,
                BACnetPropertyID.LocalTime,
                BACnetPropertyID.UtcOffset,
                BACnetPropertyID.DaylightSavingsStatus,
            };
            // Header of column 0, as in the object-types grid.
            string sCols =
                    Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);

            for (int i = 0; i < usedProps.Length; i++)
            {
                BACnetPropertyID propId = usedProps[i];
                // As before, the comma is added only after a non-blank header, so with a normal
                // first header there are eight comma-separated headers.
                if (string.IsNullOrWhiteSpace(sCols) == false)
                    sCols += ",";
                sCols += GetBACnetPropertyText(propId);
            }

            // Yields one header per enum member, provided no property text contains a comma.
            string[] cols = sCols.Split(',');

            // Width per position: for example, the local date gets 150 pixels and the local time
            // and UTC offset 100 each.
            int[] colsWidth =
            {
                100,
                150,
                150,
                140,
                150,
                100,
                100,
                140
            };
            // Keys are plain enum names, so every key here matches ToString() on its enum member.
            string[] idsCols =
            {
             ColumnTypeGridDevicesDateTime.DevInstNum.ToString(),
             ColumnTypeGridDevicesDateTime.VendorName.ToString(),
             ColumnTypeGridDevicesDateTime.ModelName.ToString(),
             ColumnTypeGridDevicesDateTime.FirmwareRevision.ToString(),
             ColumnTypeGridDevicesDateTime.LocalDate.ToString(),
             ColumnTypeGridDevicesDateTime.LocalTime.ToString(),
             ColumnTypeGridDevicesDateTime.UtcOffset.ToString(),
             ColumnTypeGridDevicesDateTime.DaylightSavingsStatus.ToString()
            };

            extGridDevicesDateTime.RowMode = true;
            extGridDevicesDateTime.GridLines.ExtendMode = iGGridLinesMode.ExtendBoth;
            extGridDevicesDateTime.Cols.Clear();

            // Same per-column setup as the object-types grid: key, header and width by position,
            // integer sorting and a 30-pixel minimum.
            for (int i = 0; i < idsCols.Length; i++)
            {
                var iGCol = extGridDevicesDateTime.Cols.Add(idsCols[i], cols[i], colsWidth[i]);
                iGCol.SortType = iGSortType.Integer;
                iGCol.MinWidth = 30;
                // Without vertical-header columns this grid needs only two styles, centered or
                // left-aligned.
                switch ((ColumnTypeGridDevicesDateTime)i)
                {
                    // Short values (number, revision, offset, status) are centered. Vendor, model,
                    // date and time fall to the left-aligned default.
                    case ColumnTypeGridDevicesDateTime.DevInstNum:
                    case ColumnTypeGridDevicesDateTime.FirmwareRevision:
                    case ColumnTypeGridDevicesDateTime.UtcOffset:
                    case ColumnTypeGridDevicesDateTime.DaylightSavingsStatus:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }


                // Stores the enum member on the column for handlers, as in the other grids.
                extGridDevicesDateTime.Cols[i].Tag = (ColumnTypeGridDevicesDateTime)i;
            }

            extGridDevicesDateTime.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridDevicesDateTime.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridDevicesDateTime.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridDevicesDateTime.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridDevicesDateTime.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridDevicesDateTime.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            extGridDevicesDateTime.Header.AllowPress = false;
            // Keeps the eight default widths on the grid, in column order.
            extGridDevicesDateTime.Tag = colsWidth;
        }

        #endregion

        #region Grid Devices - Backup Restore
        /// <summary>
        /// Column positions of the device backup-restore grid: the four device columns, then the
        /// last restore time and the backup failure timeout.
        /// </summary>
        enum ColumnTypeGridDevicesBackupRestore
        {
            DevInstNum,
            VendorName,
            ModelName,
            FirmwareRevision,
            LastRestoreTime,
            BackupFailureTimeout
        }

        /// <summary>
        /// Rebuilds extGridDevicesBackupRestore using the same pattern as the other two device
        /// grids.
        /// </summary>
        void initGridDevicesBackupRestore()
        {
            // Property order gives the headers of enum positions 1 to 5.
            BACnetPropertyID[] usedProps = {
                BACnetPropertyID.VendorName,
                BACnetPropertyID.ModelName,
                BACnetPropertyID.FirmwareRevision,
                BACnetPropertyID.LastRestoreTime,
                BACnetPropertyID.BackupFailureTimeout,
            };
            string sCols =
                    Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);

            for (int i = 0; i < usedProps.Length; i++)
            {
                BACnetPropertyID propId = usedProps[i];
                // The separator rule is the same as in the other device grids: a comma is added
                // only after a non-blank header.
                if (string.IsNullOrWhiteSpace(sCols) == false)
                    sCols += ",";
                // The property text is appended as returned, so a comma inside it would split into
                // two headers and shift the later ones.
                string prop = GetBACnetPropertyText(propId);
                sCols += prop;
            }

            string[] cols = sCols.Split(',');

            // The last restore time gets the widest column, 200 pixels. The others reuse the
            // device-column widths.
            int[] colsWidth =
            {
                100,
                150,
                150,
                140,
                200,
                140,
            };
            // Keys equal the enum names, as in the date-time grid.
            string[] idsCols =
            {
             ColumnTypeGridDevicesBackupRestore.DevInstNum.ToString(),
             ColumnTypeGridDevicesBackupRestore.VendorName.ToString(),
             ColumnTypeGridDevicesBackupRestore.ModelName.ToString(),
             ColumnTypeGridDevicesBackupRestore.FirmwareRevision.ToString(),
             ColumnTypeGridDevicesBackupRestore.LastRestoreTime.ToString(),
             ColumnTypeGridDevicesBackupRestore.BackupFailureTimeout.ToString(),
            };

            extGridDevicesBackupRestore.RowMode = true;
            extGridDevicesBackupRestore.GridLines.ExtendMode = iGGridLinesMode.ExtendBoth;
            extGridDevicesBackupRestore.Cols.Clear();

            // Per-column setup identical in form to the other device grids.
            for (int i = 0; i < idsCols.Length; i++)
            {
                var iGCol = extGridDevicesBackupRestore.Cols.Add(idsCols[i], cols[i], colsWidth[i]);
                iGCol.SortType = iGSortType.Integer;
                iGCol.MinWidth = 30;
                // Chooses the alignment from the enum member at position i.
                switch ((ColumnTypeGridDevicesBackupRestore)i)
                {
                    // Both the restore time and the timeout column are centered along with the
                    // number and revision. Only the vendor and model use the left-aligned default.
                    case ColumnTypeGridDevicesBackupRestore.DevInstNum:
                    case ColumnTypeGridDevicesBackupRestore.FirmwareRevision:
                    case ColumnTypeGridDevicesBackupRestore.LastRestoreTime:
                    case ColumnTypeGridDevicesBackupRestore.BackupFailureTimeout:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }


                extGridDevicesBackupRestore.Cols[i].Tag = (ColumnTypeGridDevicesBackupRestore)i;
            }

            extGridDevicesBackupRestore.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridDevicesBackupRestore.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridDevicesBackupRestore.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridDevicesBackupRestore.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridDevicesBackupRestore.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridDevicesBackupRestore.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            extGridDevicesBackupRestore.Header.AllowPress = false;
            // Keeps this grid's six default widths on its Tag, as the other grids do.
            extGridDevicesBackupRestore.Tag = colsWidth;
        }
        #endregion

        #region Grid Objects - Default
        /// <summary>
        /// Column positions of the default objects grid. initGridObjectsDefault casts the loop
        /// index to this enum, so its order must match the resource header list, the widths and the
        /// keys. Several keys there are short forms that differ from these names.
        /// </summary>
        enum ColumnTypeGridObjectsDefault
        {
            /// <summary>
            /// ObjId is also the key used for the initial sort at the end of
            /// initGridObjectsDefault.
            /// </summary>
            ObjId,
            ObjName,
            Descr,
            Value,
            Unit,
            ElapsedActiveTime,
            CmdPrio,
            InAlarm,
            Fault,
            Overridden,
            OutOfService,
            EventDetectionEnable,
            EventAlgorithmInhibit,
            ObjType,
            Trend,
            Schedule
        }

        /// <summary>
        /// Rebuilds extGridObjectsDefault with one column per enum member and sets per-column
        /// sorting, alignment and formats. Unlike the device grids, its headers come from a
        /// resource string and it finishes by sorting on the object-id column.
        /// </summary>
        void initGridObjectsDefault()
        {
            // The headers come as one comma-separated resource string, which must list exactly the
            // headers in enum order. A missing entry makes cols[i] run short in the loop below.
            string[] cols = ValbeRix.Properties.Resources.IDS_OBJECTS_DEFAULT_COLS.Split(',');

            // Widths by position: the seven flag columns from InAlarm to EventAlgorithmInhibit use
            // gridColVerticalWidth, the priority column 50 and trend and schedule 60 each.
            int[] colsWidth = new int[] { 200, 200, 200,   100,     100, 100, 50 ,   gridColVerticalWidth, gridColVerticalWidth, gridColVerticalWidth, gridColVerticalWidth, gridColVerticalWidth, gridColVerticalWidth,   100   , 60, 60 };
            // The keys are short literals, not enum names. For example, position 6 is CmdPrio in
            // the enum but has the key "Pr", so code that finds columns by key must use these
            // strings.
            string[] idsCols = { "ObjId", "ObjName", "Descr", "Value", "Unit", "ElapsedActiveTime", "Pr", "InAl", "Flt", "Ovr", "Oos", "Ede", "Eai", "ObjType", "Trend", "Sched" };

            extGridObjectsDefault.RowMode = true;
            extGridObjectsDefault.GridLines.ExtendMode = iGGridLinesMode.ExtendBoth;
            extGridObjectsDefault.Cols.Clear();
            // Sets a fixed default height of 19 pixels for rows added later.
            extGridObjectsDefault.DefaultRow.Height = 19;

            for (int i = 0; i < idsCols.Length; i++)
            {
                var iGCol = extGridObjectsDefault.Cols.Add(idsCols[i], cols[i], colsWidth[i]);
                iGCol.SortType = iGSortType.Integer;
                iGCol.MinWidth = 30;
                // Integer sorting is the baseline set above. Some cases below replace it, so the
                // order of these two steps matters.
                switch ((ColumnTypeGridObjectsDefault)i)
                {
                    // The elapsed-active-time column shows a number with two decimals followed by
                    // the short text of the hours unit.
                    case ColumnTypeGridObjectsDefault.ElapsedActiveTime:
                        // A temporary OdbUnit for hours serves as the search key. If no match is
                        // found, it also serves as the fallback whose TextS1 is used.
                        OdbUnit obj = new OdbUnit(BACnetEngineeringUnits.Hours);
                        // BinarySearch only gives a correct result if odbUnitList is sorted by the
                        // same ordering it uses to compare these units. A negative result means no
                        // match.
                        int index = odbUnitList.BinarySearch(obj);
                        // On a match, the list's own entry replaces the temporary one, so the
                        // header uses the unit text loaded there.
                        if (index >= 0) obj = odbUnitList[index];
                        string _t = obj.TextS1;
                        // For a cell value of 3.5, "{0:0.00}" gives "3.50", followed by a space
                        // and the unit text. The format is always fixed to two decimals.
                        iGCol.CellStyle.FormatString = "{0:0.00} " + _t;

                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
                        break;

                    // Priority, the status flags, trend and schedule all use iGrid's Heaps sort
                    // type instead of Integer, and center both text and images.
                    case ColumnTypeGridObjectsDefault.CmdPrio:
                    case ColumnTypeGridObjectsDefault.InAlarm:
                    case ColumnTypeGridObjectsDefault.Fault:
                    case ColumnTypeGridObjectsDefault.Overridden:
                    case ColumnTypeGridObjectsDefault.OutOfService:
                    case ColumnTypeGridObjectsDefault.EventDetectionEnable:
                    case ColumnTypeGridObjectsDefault.EventAlgorithmInhibit:
                    case ColumnTypeGridObjectsDefault.Trend:
                    case ColumnTypeGridObjectsDefault.Schedule:
                        iGCol.SortType = iGSortType.Heaps;
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        // Image alignment is set as well as text alignment, so any image in the
                        // header or the cells of these columns sits centered.
                        iGCol.ColHdrStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        iGCol.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        break;

                    // Value uses AlphaHeaps sorting and is right-aligned, like the elapsed time,
                    // so numbers line up at their right edge.
                    case ColumnTypeGridObjectsDefault.Value:
                        iGCol.SortType = iGSortType.AlphaHeaps;

                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
                        break;

                    default:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }


                // The tag is the only link from a column to its enum member here, since most keys
                // are abbreviations rather than enum names.
                extGridObjectsDefault.Cols[i].Tag = (ColumnTypeGridObjectsDefault)i;
            }

            extGridObjectsDefault.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridObjectsDefault.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridObjectsDefault.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridObjectsDefault.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridObjectsDefault.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridObjectsDefault.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // This grid keeps its width array on its Tag but does not turn off header presses,
            // unlike the device grids.
            extGridObjectsDefault.Tag = colsWidth;
            // Adds the object-id column to the sort criteria by its key. The key "ObjId" equals
            // ObjId.ToString(), so the lookup matches the first column.
            extGridObjectsDefault.SortObject.Add(ColumnTypeGridObjectsDefault.ObjId.ToString());
            // Sorts once here so the initial order follows the ObjId sort criterion.
            extGridObjectsDefault.Sort();
        }


        #endregion

        #endregion
    }
}
