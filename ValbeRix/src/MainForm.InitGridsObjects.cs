/*
 * Builds the column layout of eight iGrid controls on the main form: six object grids, a property
 * grid and a grid of the objects of a notification class. Each init method follows the same
 * sequence. It splits a comma-separated caption list from the resources, clears the grid's columns
 * and adds one column per entry of a local key array, with its caption and width. It then aligns
 * each column by its enum type, tags the column with that enum value, colours every grid line
 * ControlLight, stores the width array in the grid's Tag and sorts by one key column. The methods
 * share no state except the grid fields and the ObjectsImageIndexCmdPrioSchedule member, which
 * every grid but the properties grid uses as its default row height. The key array, the width
 * array, the resource caption list and the column-type enum are tied together only by the loop
 * index, so they must keep the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ValbeRix.Properties;
using ALROREN.Database;
using ALROREN.Trend;
using ALROREN.Controls;

namespace ValbeRix
{
    public partial class MainForm : Form, ITextProvider, ITrendConfig
    {
        #region Constants

        #region Images
        #endregion

        #endregion

        #region Controls

        // extended grids
        #endregion



        #region Functions

        private void initGridObjectsTrendlog()
        {
            // get the column headers
            string[] colHeaders = Resources.IDS_OBJECTS_TRENDLOG_COLS.Split(',');
            // Widths, keys and captions are matched by position, so these twelve widths must line
            // up with the twelve keys below. The resource caption list must hold at least as many
            // comma-separated entries as there are keys, or colHeaders[i] throws
            // IndexOutOfRangeException.
            int[] colWidths = { 200, 200, 200, 80, 90, 80, 90, 80, 80, 80, 80, 90 };
            // These strings become the column keys, and the ObjId key is looked up again by
            // SortObject.Add at the end of the method.
            string[] colNames = { "ObjId", "ObjName", "Descr", "LogEnable", "LoggingType", "LogInterval", 
                                    "COVIncrement", "Buffersize", "EventState", "StartTime", "StopTime", "StopWhenFull" };

            // Row mode makes the grid select and highlight whole rows instead of single cells.
            extGridObjectsTrendlog.RowMode = true;
            extGridObjectsTrendlog.GridLines.ExtendMode = iGGridLinesMode.Range;

            // Clearing first means a second call rebuilds the layout rather than appending a
            // second set of twelve columns after the first.
            extGridObjectsTrendlog.Cols.Clear();

            // Rows added later take this height from ObjectsImageIndexCmdPrioSchedule, the same
            // member the other object grids in this file use.
            extGridObjectsTrendlog.DefaultRow.Height = ObjectsImageIndexCmdPrioSchedule;

            // The loop count comes from colNames, so colWidths and colHeaders must each have at
            // least colNames.Length entries, because the same i indexes all three.
            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = extGridObjectsTrendlog.Cols.Add(colNames[i], colHeaders[i], colWidths[i]);
                // Auto lets the grid pick the comparison for this column's values when the user
                // sorts by clicking its header.
                col.SortType = iGSortType.Auto;
                // A floor of 30 pixels keeps a column from being dragged so narrow that it can no
                // longer be grabbed and widened again.
                col.MinWidth = 30;

                // The cast turns position i into the enum value, so the switch only hits the
                // intended columns if ColumnTypeGridObjectsTrendlog lists its members in the same
                // order as colNames. For example, i = 3 is the LogEnable key and must be the
                // LogEnable member.
                ColumnTypeGridObjectsTrendlog colType = (ColumnTypeGridObjectsTrendlog)i;
                // LogEnable through StopWhenFull, nine columns, are centred in both header and
                // cells. ObjId, ObjName and Descr reach the default branch and are left-aligned.
                switch (colType)
                {
                    // numeric columns
                    case ColumnTypeGridObjectsTrendlog.LogEnable:
                    case ColumnTypeGridObjectsTrendlog.LoggingType:
                    case ColumnTypeGridObjectsTrendlog.LogInterval:
                    case ColumnTypeGridObjectsTrendlog.COVIncrement:
                    case ColumnTypeGridObjectsTrendlog.Buffersize:
                    case ColumnTypeGridObjectsTrendlog.EventState:
                    case ColumnTypeGridObjectsTrendlog.StartTime:
                    case ColumnTypeGridObjectsTrendlog.StopTime:
                    case ColumnTypeGridObjectsTrendlog.StopWhenFull:
                        // The header and the cell style are set together, so a caption sits above
                        // its values with the same alignment.
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    // string columns
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // add column as tag to extGridObjects
                extGridObjectsTrendlog.Cols[i].Tag = (ColumnTypeGridObjectsTrendlog)i;
            }

            // set grid line colors
            extGridObjectsTrendlog.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridObjectsTrendlog.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridObjectsTrendlog.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridObjectsTrendlog.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            // The last-row and last-column lines get the same colour as the inner lines, so no
            // edge of the grid stands out.
            extGridObjectsTrendlog.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridObjectsTrendlog.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // assign column widths to grid for restoring column widths when switching from trend values
            extGridObjectsTrendlog.Tag = colWidths;

            // The key is fetched through the enum's index into colNames rather than written as a
            // literal, so a renamed key string is still found here.
            extGridObjectsTrendlog.SortObject.Add(colNames[(int)ColumnTypeGridObjectsTrendlog.ObjId]);
            // Sort applies the ObjId ordering set on the line above to the grid.
            extGridObjectsTrendlog.Sort();
        }

        /// <summary>
        /// Sets up the NotificationClassAssigned object grid, which has a two-row header. The first
        /// four columns have header cells spanning both rows, and the six acknowledge and priority
        /// columns sit under two group captions in header row 1.
        /// </summary>
        private void initGridObjectsNotificationClassAssigned()
        {
            // get the column headers
            string[] colHeaders = Resources.IDS_OBJECTS_NOTIFICATIONCLASSASSIGNED_COLS.Split(',');
            // Ten widths for ten keys, matched by position just as in the trendlog grid.
            int[] colWidths = { 200, 200, 200, 100, 90, 90, 90, 90, 90, 90 };
            // Key strings such as AckReqToOffN differ from enum members such as AckReqToOffNormal,
            // so only the position links a key to its enum member, not its text.
            string[] colNames = { "ObjId", "ObjName", "Descr", "NotificationClass", "AckReqToOffN", "AckReqToF", "AckReqToN", "PrioToOffN", "PrioToF", "PrioToN" };

            extGridObjectsNotificationClassAssigned.RowMode = true;
            extGridObjectsNotificationClassAssigned.GridLines.ExtendMode = iGGridLinesMode.Range;

            // Columns are cleared, but the header row is added just below only when exactly one
            // exists, so a repeated call keeps the header at two rows instead of adding a third.
            extGridObjectsNotificationClassAssigned.Cols.Clear();

            // header style
            if (extGridObjectsNotificationClassAssigned.Header.Rows.Count == 1)
                extGridObjectsNotificationClassAssigned.Header.Rows.Add();

            // This grid uses the same default row height as the other object grids.
            extGridObjectsNotificationClassAssigned.DefaultRow.Height = ObjectsImageIndexCmdPrioSchedule;

            // Inside the loop, columns 0 to 3 (ObjId, ObjName, Descr, NotificationClass) get a
            // row-0 header cell spanning both header rows, because only columns 4 to 9 sit under a
            // group caption.
            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = extGridObjectsNotificationClassAssigned.Cols.Add(colNames[i], colHeaders[i], colWidths[i]);
                col.SortType = iGSortType.Auto;
                col.MinWidth = 30;

                // fill header empty cells
                if (i < 4)
                    extGridObjectsNotificationClassAssigned.Header.Cells[0, i].SpanRows = 2;


                ColumnTypeGridObjectsNotificationClassAssigned colType = (ColumnTypeGridObjectsNotificationClassAssigned)i;
                // NotificationClass and the six acknowledge and priority columns are centred.
                // ObjId, ObjName and Descr fall to the default branch and are left-aligned.
                switch (colType)
                {
                    // numeric columns
                    case ColumnTypeGridObjectsNotificationClassAssigned.NotificationClass:
                    case ColumnTypeGridObjectsNotificationClassAssigned.AckReqToOffNormal:
                    case ColumnTypeGridObjectsNotificationClassAssigned.AckReqToFault:
                    case ColumnTypeGridObjectsNotificationClassAssigned.AckReqToNormal:
                    case ColumnTypeGridObjectsNotificationClassAssigned.PrioReqToOffNormal:
                    case ColumnTypeGridObjectsNotificationClassAssigned.PrioReqToFault:
                    case ColumnTypeGridObjectsNotificationClassAssigned.PrioReqToNormal:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    // string columns
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // add column as tag to extGridObjects
                extGridObjectsNotificationClassAssigned.Cols[i].Tag = (ColumnTypeGridObjectsNotificationClassAssigned)i;
            }

            // header style
            extGridObjectsNotificationClassAssigned.Header.Cells[1, 4].SpanCols = 3;
            // The row-1 cell at column 4 spans columns 4 to 6 (AckReqToOffN, AckReqToF, AckReqToN)
            // and shows the acknowledge-required caption. The cell at column 7 does the same for
            // columns 7 to 9 with the priority caption. Both indices depend on the key order in
            // colNames.
            extGridObjectsNotificationClassAssigned.Header.Cells[1, 4].Value = Resources.IDS_ACKNOWLEDGE_REQUIRED;
            extGridObjectsNotificationClassAssigned.Header.Cells[1, 7].SpanCols = 3;
            extGridObjectsNotificationClassAssigned.Header.Cells[1, 7].Value = Resources.IDS_PRIORITY;

            // set grid line colors
            extGridObjectsNotificationClassAssigned.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassAssigned.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassAssigned.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassAssigned.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassAssigned.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassAssigned.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // assign column widths to grid for restoring column widths when switching from trend values
            extGridObjectsNotificationClassAssigned.Tag = colWidths;

            // As in the other object grids, the rows are ordered by the ObjId column.
            extGridObjectsNotificationClassAssigned.SortObject.Add(colNames[(int)ColumnTypeGridObjectsNotificationClassAssigned.ObjId]);
            extGridObjectsNotificationClassAssigned.Sort();
        }

        /// <summary>
        /// Sets up the NotificationClassUnassigned object grid with the same first four columns as
        /// the assigned grid. It has no grouped header, and NotificationClass is the only centred
        /// column.
        /// </summary>
        private void initGridObjectsNotificationClassUnassigned()
        {
            // get the column headers
            string[] colHeaders = Resources.IDS_OBJECTS_NOTIFICATIONCLASSUNASSIGNED_COLS.Split(',');
            // Four widths line up with the four keys and with the captions split from
            // IDS_OBJECTS_NOTIFICATIONCLASSUNASSIGNED_COLS.
            int[] colWidths = { 200, 200, 200, 100 };
            string[] colNames = { "ObjId", "ObjName", "Descr", "NotificationClass" };

            extGridObjectsNotificationClassUnassigned.RowMode = true;
            extGridObjectsNotificationClassUnassigned.GridLines.ExtendMode = iGGridLinesMode.Range;

            // Clearing first lets this method rebuild the grid if it runs again.
            extGridObjectsNotificationClassUnassigned.Cols.Clear();

            extGridObjectsNotificationClassUnassigned.DefaultRow.Height = ObjectsImageIndexCmdPrioSchedule;

            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = extGridObjectsNotificationClassUnassigned.Cols.Add(colNames[i], colHeaders[i], colWidths[i]);
                col.SortType = iGSortType.Auto;
                col.MinWidth = 30;

                // The switch matches the intended column only if the enum lists its members in
                // colNames order, with NotificationClass at index 3.
                ColumnTypeGridObjectsNotificationClassUnassigned colType = (ColumnTypeGridObjectsNotificationClassUnassigned)i;
                switch (colType)
                {
                    // numeric columns
                    case ColumnTypeGridObjectsNotificationClassUnassigned.NotificationClass:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    // string columns
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // add column as tag to extGridObjects
                extGridObjectsNotificationClassUnassigned.Cols[i].Tag = (ColumnTypeGridObjectsNotificationClassUnassigned)i;
            }

            // set grid line colors
            extGridObjectsNotificationClassUnassigned.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassUnassigned.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassUnassigned.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassUnassigned.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassUnassigned.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridObjectsNotificationClassUnassigned.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // assign column widths to grid for restoring column widths when switching from trend values
            extGridObjectsNotificationClassUnassigned.Tag = colWidths;

            // The rows are sorted by ObjId through the enum's index, like the other object grids.
            extGridObjectsNotificationClassUnassigned.SortObject.Add(colNames[(int)ColumnTypeGridObjectsNotificationClassUnassigned.ObjId]);
            extGridObjectsNotificationClassUnassigned.Sort();
        }

        /// <summary>
        /// Sets up the Calendar object grid with four columns. Value is right-aligned here, unlike
        /// the centred numeric columns of the trendlog and notification class grids.
        /// </summary>
        private void initGridObjectsCalendar()
        {
            // get the column headers
            string[] colHeaders = Resources.IDS_OBJECTS_CALENDAR_COLS.Split(',');
            // Three 200-pixel text columns followed by a narrower 100-pixel Value column.
            int[] colWidths = { 200, 200, 200, 100 };
            string[] colNames = { "ObjId", "ObjName", "Descr", "Value" };

            extGridObjectsCalendar.RowMode = true;
            extGridObjectsCalendar.GridLines.ExtendMode = iGGridLinesMode.Range;

            // Cols.Clear makes a repeated call rebuild the four columns instead of adding more.
            extGridObjectsCalendar.Cols.Clear();

            extGridObjectsCalendar.DefaultRow.Height = ObjectsImageIndexCmdPrioSchedule;

            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = extGridObjectsCalendar.Cols.Add(colNames[i], colHeaders[i], colWidths[i]);
                col.SortType = iGSortType.Auto;
                col.MinWidth = 30;

                // The cast relies on the enum order matching colNames, so Value must be member 3.
                ColumnTypeGridObjectsCalendar colType = (ColumnTypeGridObjectsCalendar)i;
                switch (colType)
                {
                    // numeric columns
                    case ColumnTypeGridObjectsCalendar.Value:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
                        break;

                    // string columns
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // add column as tag to extGridObjects
                extGridObjectsCalendar.Cols[i].Tag = (ColumnTypeGridObjectsCalendar)i;
            }

            // set grid line colors
            extGridObjectsCalendar.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridObjectsCalendar.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridObjectsCalendar.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridObjectsCalendar.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridObjectsCalendar.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridObjectsCalendar.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // assign column widths to grid for restoring column widths when switching from trend values
            extGridObjectsCalendar.Tag = colWidths;

            // The rows are ordered by object identifier, as in the other object grids.
            extGridObjectsCalendar.SortObject.Add(colNames[(int)ColumnTypeGridObjectsCalendar.ObjId]);
            extGridObjectsCalendar.Sort();
        }

        /// <summary>
        /// Sets up the Device object grid with nine columns, all left-aligned. It has no switch, so
        /// the enum is used only for the column Tag.
        /// </summary>
        private void initGridObjectsDevice()
        {
            // get the column headers
            string[] colHeaders = Resources.IDS_OBJECTS_DEVICE_COLS.Split(',');
            // Nine widths: three 200-pixel identity columns, three 150-pixel text columns, then
            // 100 for SystemStatus and 120 for each of the last two.
            int[] colWidths = { 200, 200, 200, 150, 150, 150, 100, 120, 120 };
            string[] colNames = { "ObjId", "ObjName", "Descr", "Location", "VendorName", "ModelName", "SystemStatus", "NetworkNumber", "MacAddress" };

            extGridObjectsDevice.RowMode = true;
            extGridObjectsDevice.GridLines.ExtendMode = iGGridLinesMode.Range;

            extGridObjectsDevice.Cols.Clear();

            extGridObjectsDevice.DefaultRow.Height = ObjectsImageIndexCmdPrioSchedule;

            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = extGridObjectsDevice.Cols.Add(colNames[i], colHeaders[i], colWidths[i]);
                col.SortType = iGSortType.Auto;
                col.MinWidth = 30;

                // Every device column, including NetworkNumber, gets the same left alignment in
                // header and cells.
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;

                // add column as tag to extGridObjects
                extGridObjectsDevice.Cols[i].Tag = (ColumnTypeGridObjectsDevice)i;
            }

            // set grid line colors
            extGridObjectsDevice.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridObjectsDevice.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridObjectsDevice.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridObjectsDevice.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridObjectsDevice.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridObjectsDevice.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // assign column widths to grid for restoring column widths when switching from trend values
            extGridObjectsDevice.Tag = colWidths;

            // The rows are sorted by ObjId through the enum's index into colNames.
            extGridObjectsDevice.SortObject.Add(colNames[(int)ColumnTypeGridObjectsDevice.ObjId]);
            extGridObjectsDevice.Sort();
        }

        /// <summary>
        /// Sets up the Schedule object grid. Its widths, keys and alignment match the calendar
        /// grid, and only the grid, resource and enum differ.
        /// </summary>
        private void initGridObjectsSchedule()
        {
            // get the column headers
            string[] colHeaders = Resources.IDS_OBJECTS_SCHEDULE_COLS.Split(',');
            // Four widths for the four keys, with the last, 100-pixel column holding Value.
            int[] colWidths = { 200, 200, 200, 100 };
            string[] colNames = { "ObjId", "ObjName", "Descr", "Value" };

            extGridObjectsSchedule.RowMode = true;
            extGridObjectsSchedule.GridLines.ExtendMode = iGGridLinesMode.Range;

            extGridObjectsSchedule.Cols.Clear();

            extGridObjectsSchedule.DefaultRow.Height = ObjectsImageIndexCmdPrioSchedule;

            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = extGridObjectsSchedule.Cols.Add(colNames[i], colHeaders[i], colWidths[i]);
                col.SortType = iGSortType.Auto;
                col.MinWidth = 30;

                // The enum order must match colNames for Value at index 3 to be right-aligned.
                ColumnTypeGridObjectsSchedule colType = (ColumnTypeGridObjectsSchedule)i;
                switch (colType)
                {
                    // numeric columns
                    case ColumnTypeGridObjectsSchedule.Value:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
                        break;

                    // string columns
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // add column as tag to extGridObjects
                extGridObjectsSchedule.Cols[i].Tag = (ColumnTypeGridObjectsSchedule)i;
            }

            // set grid line colors
            extGridObjectsSchedule.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridObjectsSchedule.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridObjectsSchedule.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridObjectsSchedule.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridObjectsSchedule.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridObjectsSchedule.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // assign column widths to grid for restoring column widths when switching from trend values
            extGridObjectsSchedule.Tag = colWidths;

            // As in the calendar grid, the rows are ordered by ObjId.
            extGridObjectsSchedule.SortObject.Add(colNames[(int)ColumnTypeGridObjectsSchedule.ObjId]);
            extGridObjectsSchedule.Sort();
        }

        /// <summary>
        /// Sets up the property grid. Unlike the object grids, it sets no DefaultRow.Height, so
        /// rows keep the grid's own default height, and it sorts by Name instead of the first
        /// column.
        /// </summary>
        private void initGridProperties()
        {
            // get the column headers
            string[] colHeaders = Resources.IDS_PROPERTIES_COLS.Split(',');
            // The widths add up to 900 pixels, and the 600-pixel Value column takes two thirds of
            // them.
            int[] colWidths = { 100, 200, 600 };
            string[] colNames = { "PropertyId", "Name", "Value" };

            extGridProperties.RowMode = true;
            extGridProperties.GridLines.ExtendMode = iGGridLinesMode.Range;

            // Clearing first lets the three columns be rebuilt on a repeated call.
            extGridProperties.Cols.Clear();

            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = extGridProperties.Cols.Add(colNames[i], colHeaders[i], colWidths[i]);
                col.SortType = iGSortType.Auto;
                col.MinWidth = 30;

                // PropertyId is the only centred column. Name and Value take the default left
                // alignment.
                ColumnTypeGridProperties colType = (ColumnTypeGridProperties)i;
                switch (colType)
                {
                    // numeric columns
                    case ColumnTypeGridProperties.PropertyId:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    // string columns
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // add column as tag to extGridObjects
                extGridProperties.Cols[i].Tag = (ColumnTypeGridProperties)i;
            }

            // set grid line colors
            extGridProperties.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridProperties.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridProperties.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridProperties.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridProperties.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridProperties.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // The width array is kept in Tag like the object grids' arrays, in the same order as
            // the columns.
            extGridProperties.Tag = colWidths;

            // Index 1 via ColumnTypeGridProperties.Name selects the "Name" key, so rows are listed
            // by property name rather than by PropertyId.
            extGridProperties.SortObject.Add(colNames[(int)ColumnTypeGridProperties.Name]);
            extGridProperties.Sort();
        }

        /// <summary>
        /// Sets up the grid of a notification class's objects with three left-aligned columns and
        /// no switch, using the enum only for the column Tag.
        /// </summary>
        private void initGridNotificationClassObjects()
        {
            // get the column headers
            string[] colHeaders = Resources.IDS_NOTIFICATIONCLASS_OBJECTS_COLS.Split(',');
            // Descr gets 400 pixels, twice the width of the two identifier columns, since it is
            // the last and only free-text column.
            int[] colWidths = { 200, 200, 400 };
            string[] colNames = { "ObjId", "ObjName", "Descr" };

            extGridNotificationClassObjects.RowMode = true;
            extGridNotificationClassObjects.GridLines.ExtendMode = iGGridLinesMode.Range;

            extGridNotificationClassObjects.Cols.Clear();

            // Rows share the default height that the object grids use.
            extGridNotificationClassObjects.DefaultRow.Height = ObjectsImageIndexCmdPrioSchedule;

            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = extGridNotificationClassObjects.Cols.Add(colNames[i], colHeaders[i], colWidths[i]);
                col.SortType = iGSortType.Auto;
                col.MinWidth = 30;

                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;

                // add column as tag to extGridObjects
                extGridNotificationClassObjects.Cols[i].Tag = (ColumnTypeGridNotificationClassObjects)i;
            }

            // set grid line colors
            extGridNotificationClassObjects.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGridNotificationClassObjects.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGridNotificationClassObjects.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGridNotificationClassObjects.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGridNotificationClassObjects.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGridNotificationClassObjects.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // The width array is kept in Tag like the other grids' arrays, in column order.
            extGridNotificationClassObjects.Tag = colWidths;

            // The rows are ordered by the ObjId column, which is fetched through the enum's index.
            extGridNotificationClassObjects.SortObject.Add(colNames[(int)ColumnTypeGridNotificationClassObjects.ObjId]);
            extGridNotificationClassObjects.Sort();
        }
        #endregion


    }
}
