/*
 * Turns whatever grid or calendar is showing for the selected tree node into a report, either as a
 * PDF preview or as a CSV export. setupReportBuilder picks the data source from the node type and
 * the active tab, then calls one of the CreatePrintData methods. Each of those fills the shared
 * reportLayout field (footer, headings, column widths, alignments, per-cell styles) and returns a
 * DataTable of string or int columns. ShowReportBuilder then renders that table with reportLayout
 * and shows the PDF. Because reportLayout outlives each report, every builder resets the parts it
 * uses, and ShowReportBuilder clears the second header row and CSV extras once rendering is done.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BACnet.Access;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using Lannonex.ScheduleUI;
using ALROREN.Common.Reporting;
using static ALROREN.Common.Reporting.ReportBuilder;
using ALROREN.Controls;
using ALROREN.Database;
using ALROREN.Trend;
using TenTec.Windows.iGridLib;
using Orientation = ALROREN.Common.Reporting.ReportBuilder.Orientation;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

namespace ValbeRix
{
    public partial class MainForm : Form, ALROREN.Database.ITextProvider, ITrendConfig
    {
        #region class EventViewerTreeNode

        #endregion

        #region class DateListTreeNode

        #endregion

        #region class EventViewerEntriesRowType

        #endregion

        #region class PropertyFilter

        #endregion

        #region Print

        #region ShowReportBuilder

        /// <summary>
        /// Renders the table into a PDF in the temp folder and shows it in a modal ReportForm. It
        /// relies on reportLayout having been filled by a CreatePrintData call for the same table.
        /// The caller's imageList is used for image-index columns if given, otherwise
        /// imageListGridObjects.
        /// </summary>
        public void ShowReportBuilder(DataTable dataTable, IWin32Window owner, ImageList imageList = null)
        {
            try
            {
                // Path.GetTempPath ends with a separator, so plain concatenation works: a table
                // named "OverviewVendors" gives "<temp><app title>_OverviewVendors.pdf". Printing
                // the same table again writes to the same file name.
                string pdfFile = string.Format("{0}{1}_{2}.pdf", Path.GetTempPath(), Properties.Resources.IDS_APP_TITLE, dataTable.TableName);
                ReportBuilder reportBuilder = new ReportBuilder();
                reportBuilder.Render(reportLayout, (imageList != null) ? imageList : imageListGridObjects, dataTable, pdfFile);

                ReportForm reportForm = new ReportForm(pdfFile);
                reportForm.ShowDialog(owner);
            }
            catch (Exception ex)
            {
                // Any failure from rendering or from the viewer is shown as a warning box and goes
                // no further, so callers never see the exception.
                MessageBox.Show(owner, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs on both success and failure. CreatePrintDataDefault only assigns
                // ColumnHeader2 for two-row headers, so without this reset a later single-row
                // report would still carry the previous report's second header row.
                reportLayout.ColumnHeader1Height = 0;
                reportLayout.ColumnHeader2Height = 0;
                reportLayout.ColumnHeader2 = null;
                reportLayout.CSV.AdditionalInfos = null;
            }
        }

        #endregion

        #region setupReportBuilder

        /// <summary>
        /// Entry point for both printing and exporting: print true opens the PDF preview, false
        /// hands the same table to ExportReportCSV. It does nothing when no tree node is selected.
        /// </summary>
        private void setupReportBuilder(bool print)
        {
            BaseTreeNode node = (BaseTreeNode)treeView.SelectedNode;
            if (node == null)
                return;

            // Communication is stopped here and restarted at the end. This covers both building
            // the table and the modal preview.
            StopCommunication();

            DataTable dataTable = null;

            switch (node.NodeType)
            {
                case BaseTreeNode.TreeNodeType.OverviewGeneral:
                    // The last argument false gives portrait pages for these narrower overview
                    // grids; the other cases keep the default landscape.
                    dataTable = CreatePrintDataDefault("OverviewGeneral", extGridOverviewGeneral, Properties.Resources.IDS_OVERVIEW, Properties.Resources.IDS_OVERVIEW_GENERAL, false);
                    break;
                case BaseTreeNode.TreeNodeType.OverviewObjTypes:
                    dataTable = CreatePrintDataDefault("OverviewObjTypes", extGridOverviewObjTypes, Properties.Resources.IDS_OVERVIEW, Properties.Resources.IDS_OVERVIEW_OBJTYPES, false);
                    break;
                case BaseTreeNode.TreeNodeType.OverviewDevicesObjTypes:
                    dataTable = CreatePrintDataDefault("OverviewDevicesObjTypes", extGridOverviewDevicesObjTypes, Properties.Resources.IDS_OVERVIEW, Properties.Resources.IDS_OVERVIEW_DEVICES_OBJTYPES);
                    break;
                case BaseTreeNode.TreeNodeType.OverviewDevices:
                    dataTable = CreatePrintDataDefault("OverviewDevices", extGridOverviewDevices, Properties.Resources.IDS_OVERVIEW, Properties.Resources.IDS_OVERVIEW_DEVICES);
                    break;
                case BaseTreeNode.TreeNodeType.OverviewVendors:
                    dataTable = CreatePrintDataDefault("OverviewVendors", extGridOverviewVendors, Properties.Resources.IDS_OVERVIEW, Properties.Resources.IDS_OVERVIEW_VENDORS, false);
                    break;
                case BaseTreeNode.TreeNodeType.OverviewAddr:
                    dataTable = CreatePrintDataDefault("OverviewAddr", extGridOverviewAddr, Properties.Resources.IDS_OVERVIEW, Properties.Resources.IDS_OVERVIEW_ADDR);
                    break;
                case BaseTreeNode.TreeNodeType.OverviewSwGwNc:
                    dataTable = CreatePrintDataDefault("OverviewSwGwNc", extGridOverviewSwGwNc, Properties.Resources.IDS_OVERVIEW, Properties.Resources.IDS_OVERVIEW_SWGWNC);
                    break;
                case BaseTreeNode.TreeNodeType.DevicesVersion:
                    dataTable = CreatePrintDataDefault("DevicesVersion", extGridDevicesVersion, Properties.Resources.IDS_DEVICES, Properties.Resources.IDS_DEVICES_VERSION);
                    break;
                case BaseTreeNode.TreeNodeType.DevicesProtocol:
                    dataTable = CreatePrintDataDefault("DevicesProtocol", extGridDevicesProtocol, Properties.Resources.IDS_DEVICES, Properties.Resources.IDS_DEVICES_PROTOCOL);
                    break;
                case BaseTreeNode.TreeNodeType.DevicesServices:
                    dataTable = CreatePrintDataDefault("DevicesServices", extGridDevicesServices, Properties.Resources.IDS_DEVICES, Properties.Resources.IDS_DEVICES_SERVICES);
                    break;
                case BaseTreeNode.TreeNodeType.DevicesObjTypes:
                    dataTable = CreatePrintDataDefault("DevicesObjTypes", extGridDevicesObjTypes, Properties.Resources.IDS_DEVICES, Properties.Resources.IDS_DEVICES_OBJTYPES);
                    break;
                case BaseTreeNode.TreeNodeType.DevicesDateTime:
                    dataTable = CreatePrintDataDefault("DevicesDateTime", extGridDevicesDateTime, Properties.Resources.IDS_DEVICES, Properties.Resources.IDS_DEVICES_DATETIME);
                    break;
                case BaseTreeNode.TreeNodeType.DevicesBackupRestore:
                    dataTable = CreatePrintDataDefault("DevicesBackupRestore", extGridDevicesBackupRestore, Properties.Resources.IDS_DEVICES, Properties.Resources.IDS_DEVICES_BACKUPRESTORE);
                    break;
                case BaseTreeNode.TreeNodeType.BACnetDevice:
                    // A device node's Tag holds its BACnetDevice.
                    BACnetDevice bacnetDevice = (BACnetDevice)((BACnetDeviceTreeNode)node).Tag;
                    dataTable = CreatePrintDataDefault("Objects", extGridObjectsDefault, Properties.Resources.IDS_OBJECTSFormat(bacnetDevice.Descr, bacnetDevice.DeviceName), "");
                    break;
                case BaseTreeNode.TreeNodeType.BACnetObjectType:
                    // An object-type node sits directly under its device node, so its parent's Tag
                    // is the BACnetDevice.
                    BACnetDevice bacnetObjectTypeBacnetDevice = (BACnetDevice)((BACnetDeviceTreeNode)node.Parent).Tag;
                    BACnetObjectTypeTreeNode bacnetObjectTypeTreeNode = (BACnetObjectTypeTreeNode)node;
                    BACnetObjectType bacnetObjectTypeTag = (BACnetObjectType)bacnetObjectTypeTreeNode.Tag;

                    switch (bacnetObjectTypeTag)
                    {
                        case BACnetObjectType.OBJECT_CALENDAR:
                            dataTable = CreatePrintDataDefault("Objects", extGridObjectsCalendar, Properties.Resources.IDS_OBJECTSFormat(bacnetObjectTypeBacnetDevice.DeviceName, bacnetObjectTypeBacnetDevice.Descr), bacnetObjectTypeTreeNode.Text);
                            break;
                        case BACnetObjectType.OBJECT_DEVICE:
                            dataTable = CreatePrintDataDefault("Objects", extGridObjectsDevice, Properties.Resources.IDS_OBJECTSFormat(bacnetObjectTypeBacnetDevice.DeviceName, bacnetObjectTypeBacnetDevice.Descr), bacnetObjectTypeTreeNode.Text);
                            break;
                        case BACnetObjectType.OBJECT_SCHEDULE:
                            dataTable = CreatePrintDataDefault("Objects", extGridObjectsSchedule, Properties.Resources.IDS_OBJECTSFormat(bacnetObjectTypeBacnetDevice.DeviceName, bacnetObjectTypeBacnetDevice.Descr), bacnetObjectTypeTreeNode.Text);
                            break;
                        case BACnetObjectType.OBJECT_TRENDLOG:
                        // Both trend log object types share the trendlog grid.
                        case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                            dataTable = CreatePrintDataDefault("Objects", extGridObjectsTrendlog, Properties.Resources.IDS_OBJECTSFormat(bacnetObjectTypeBacnetDevice.DeviceName, bacnetObjectTypeBacnetDevice.Descr), bacnetObjectTypeTreeNode.Text);
                            break;
                        case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                            // Prints the grid of whichever notification-class tab is active. If
                            // neither tab is selected, dataTable stays null and nothing is
                            // produced.
                            if (tabControlObjectsNotificationClass.SelectedTab == tabPageObjectsNotificationClassAssigned)
                                dataTable = CreatePrintDataDefault("Objects", extGridObjectsNotificationClassAssigned, Properties.Resources.IDS_OBJECTSFormat(bacnetObjectTypeBacnetDevice.DeviceName, bacnetObjectTypeBacnetDevice.Descr), bacnetObjectTypeTreeNode.Text);
                            else if (tabControlObjectsNotificationClass.SelectedTab == tabPageObjectsNotificationClassUnassigned)
                                dataTable = CreatePrintDataDefault("Objects", extGridObjectsNotificationClassUnassigned, Properties.Resources.IDS_OBJECTSFormat(bacnetObjectTypeBacnetDevice.DeviceName, bacnetObjectTypeBacnetDevice.Descr), bacnetObjectTypeTreeNode.Text);
                            break;
                        default:
                            dataTable = CreatePrintDataDefault("Objects", extGridObjectsDefault, Properties.Resources.IDS_OBJECTSFormat(bacnetObjectTypeBacnetDevice.DeviceName, bacnetObjectTypeBacnetDevice.Descr), bacnetObjectTypeTreeNode.Text);
                            break;
                    }
                    break;
                case BaseTreeNode.TreeNodeType.BACnetObject:
                    // An object node is two levels below its device (device, then object type,
                    // then object), so its grandparent holds the BACnetDevice.
                    BACnetDevice bacnetObjectBacnetDevice = (BACnetDevice)((BACnetDeviceTreeNode)node.Parent.Parent).Tag;
                    BACnetObjectTreeNode bacnetObjectTreeNode = (BACnetObjectTreeNode)node;
                    BACnetObject bacnetObject = (BACnetObject)bacnetObjectTreeNode.Tag;

                    if (tabControlProperties.SelectedTab == tabPageProperties)
                    {
                        // All three filters print the same extGridProperties. They differ only in
                        // table name (which also ends up in the PDF file name) and in the heading
                        // text.
                        PropertyFilter propertyFilter = (PropertyFilter)comboBoxPropertyFilter.SelectedItem;
                        switch (propertyFilter.Filter)
                        {
                            case LannonexPropertyFilter.All:
                                dataTable = CreatePrintDataDefault("ObjectProperties",
                                                                   extGridProperties,
                                                                   Properties.Resources.IDS_OBJECTFormat(bacnetObjectBacnetDevice.DeviceName, bacnetObjectBacnetDevice.Descr),
                                                                   string.Format("{0} {1} {2}", Properties.Resources.IDS_PROPERTIES, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type), bacnetObjectTreeNode.Text));
                                break;
                            case LannonexPropertyFilter.Standard:
                                dataTable = CreatePrintDataDefault("ObjectProperties Standard",
                                                                   extGridProperties,
                                                                   Properties.Resources.IDS_OBJECTFormat(bacnetObjectBacnetDevice.DeviceName, bacnetObjectBacnetDevice.Descr),
                                                                   string.Format("{0} {1} {2}", Properties.Resources.IDS_PROPERTIES_STANDARD, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type), bacnetObjectTreeNode.Text));
                                break;
                            case LannonexPropertyFilter.Proprietary:
                                dataTable = CreatePrintDataDefault("ObjectProperties proprietär",
                                                                   extGridProperties,
                                                                   Properties.Resources.IDS_OBJECTFormat(bacnetObjectBacnetDevice.DeviceName, bacnetObjectBacnetDevice.Descr),
                                                                   string.Format("{0} {1} {2}", Properties.Resources.IDS_PROPERTIES_PROPRIETARY, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type), bacnetObjectTreeNode.Text));
                                break;
                        }
                    }
                    else if (tabControlProperties.SelectedTab == tabPageDatelist)
                    {
                        // The datelist and schedule tabs are built from their calendar controls
                        // rather than from an iGrid, so they use dedicated builders.
                        dataTable = createPrintDataDatelist("ObjectDatelist",
                                                            Properties.Resources.IDS_OBJECTFormat(bacnetObjectBacnetDevice.DeviceName, bacnetObjectBacnetDevice.Descr),
                                                            string.Format("{0} {1}", LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type), bacnetObjectTreeNode.Text));
                    }
                    else if (tabControlProperties.SelectedTab == tabPageSchedule)
                    {
                        dataTable = createPrintDataSchedule("ObjectSchedule",
                                                             Properties.Resources.IDS_OBJECTFormat(bacnetObjectBacnetDevice.DeviceName, bacnetObjectBacnetDevice.Descr),
                                                            string.Format("{0} {1}", LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type), bacnetObjectTreeNode.Text));
                    }
                    else if (tabControlProperties.SelectedTab == tabPageNotificationClassObjects)
                    {
                        dataTable = CreatePrintDataDefault("ObjectObjects",
                                                           extGridNotificationClassObjects,
                                                           Properties.Resources.IDS_OBJECTFormat(bacnetObjectBacnetDevice.DeviceName, bacnetObjectBacnetDevice.Descr),
                                                           string.Format("{0} {1} {2}", Properties.Resources.IDS_PROPERTIES, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type), bacnetObjectTreeNode.Text));
                    }
                    break;
            }

            // dataTable is null for node types not listed above, or when no matching tab is
            // active. In that case nothing is printed or exported, but communication is still
            // restarted below.
            if (dataTable != null)
            {
                if (print)
                    ShowReportBuilder(dataTable, this);
                else
                    ExportReportCSV(dataTable, this);
            }

            StartCommunication();
        }

        #endregion

        #region createPrintFooter

        /// <summary>
        /// Fills the three footer rows shared by every report. The project row shows the project
        /// description when it is not blank, otherwise the project name. The third row is cleared
        /// so text from an earlier report cannot remain.
        /// </summary>
        private void createPrintFooter()
        {
            reportLayout.Foot_1_1 = Properties.Resources.IDS_PROJECT + ": ";
            reportLayout.Foot_1_2 = (!string.IsNullOrWhiteSpace(prjSettings.ProjectDescr)) ? prjSettings.ProjectDescr : prjInfo.Project;
            reportLayout.Foot_2_1 = Properties.Resources.IDS_USERNAME + ": ";
            reportLayout.Foot_2_2 = appSettings.UserName;
            reportLayout.Foot_3_1 = "";
            reportLayout.Foot_3_2 = "";
        }

        #endregion

        #region CreatePrintData...

        /// <summary>
        /// Copies an iGrid into a DataTable and configures reportLayout to match it. The grid's Tag
        /// must be an int[] of default widths with one entry per column; these become percentage
        /// widths. Column keys become DataColumn names and header texts become captions. Most
        /// columns are strings, except image-index columns, which become ints.
        /// </summary>
        public DataTable CreatePrintDataDefault(string tableName, iGrid grid, string reportHead_2, string reportHead_3, bool landscape = true)
        {
            createPrintFooter();

            reportLayout.Landscape = landscape;
            reportLayout.UseSecondRowColor = true;
            // Special cell styles are added per cell further down, so the previous report's styles
            // must be removed first.
            reportLayout.ClearSpecialCellStyles();

            reportLayout.Head_2 = reportHead_2;
            reportLayout.Head_3 = reportHead_3;

            reportLayout.Columns = new Column[grid.Cols.Count];

            DataTable dataTable = new DataTable(tableName);

            int defaultWidthSum = 0;
            int[] defaultColWidths = (int[])grid.Tag;
            foreach (int defaultColWidth in defaultColWidths)
                defaultWidthSum += defaultColWidth;

            // With a two-row header, this first pass counts the groups in header row 1 to size
            // ColumnHeader2. Example: 5 columns where cell [1,1] spans 3 gives z = 0→1, 1→4, 4→5,
            // so 3 groups.
            int headerRowCount = grid.Header.Rows.Count;

            if (headerRowCount == 2)
            {
                int countHeaderRow1Cols = 0;
                int z = 0;
                while (z < grid.Cols.Count)
                {
                    countHeaderRow1Cols++;
                    // A SpanCols of 0 is treated as a single column.
                    if (grid.Header.Cells[1, z].SpanCols == 0)
                        z++;
                    else
                        z += grid.Header.Cells[1, z].SpanCols;
                }

                reportLayout.ColumnHeader2 = new HeaderColumn[countHeaderRow1Cols];
            }

            int zi = 0;
            int spannedCols = 0;

            for (int i = 0; i < grid.Cols.Count; i++)
            {
                iGCol iGCol = grid.Cols[i];
                // The width is this column's share of all default widths. For widths {100, 50,
                // 50}, the sum is 200, giving 50, 25 and 25 percent.
                double columnWidth = (double)defaultColWidths[i] / (double)defaultWidthSum * 100;

                DataColumn dataColumn = new DataColumn();
                dataColumn.DataType = typeof(string);
                dataColumn.ColumnName = iGCol.Key;
                dataColumn.Caption = (string)iGCol.Text;
                dataTable.Columns.Add(dataColumn);

                if (headerRowCount == 2)
                {
                    int spanCol = 1;
                    if (grid.Header.Cells[1, i].SpanCols > 1)
                        spanCol = grid.Header.Cells[1, i].SpanCols;

                    // A spanning header cell becomes one HeaderColumn whose width is the sum of
                    // the spanned columns. spannedCols counts the columns covered so far, so
                    // columns inside a span are skipped. Continuing the 5-column example: i=0
                    // gives an empty header; i=1 covers cols 1–3 and spannedCols becomes 4; i=2
                    // and 3 are skipped; i=4 gives an empty header. zi ends at 3, matching the
                    // count.
                    if (spanCol > 1)
                    {
                        double rowHeaderWidth = 0;

                        for (int j = 0; j < spanCol; j++)
                        {
                            rowHeaderWidth += ((double)defaultColWidths[i + j] / (double)defaultWidthSum) * 100;
                        }

                        spannedCols += grid.Header.Cells[1, i].SpanCols;
                        // The spanning header cell must have a non-null Value, since ToString is
                        // called on it.
                        reportLayout.ColumnHeader2[zi++] = new HeaderColumn(grid.Header.Cells[1, i].Value.ToString(), Orientation.Normal, rowHeaderWidth, spanCol, Alignment.Center);
                    }
                    else if (spannedCols <= i)
                    {
                        spannedCols++;
                        reportLayout.ColumnHeader2[zi++] = new HeaderColumn("", Orientation.Normal, columnWidth, spanCol, Alignment.Center);
                    }
                }

                // Vertical header text maps to RotatedLeft orientation. isRotatedText is also
                // passed on its own and may be cleared below while the orientation stays rotated.
                bool isRotatedText = (((iGStyleBase)iGCol.ColHdrStyle).TextFormatFlags & iGStringFormatFlags.DirectionVertical) == iGStringFormatFlags.DirectionVertical;
                Orientation orientation = isRotatedText ? Orientation.RotatedLeft : Orientation.Normal;
                // Any of the three centre header alignments maps to Center and any right alignment
                // maps to Right; everything else stays Left.
                Alignment alignment = Alignment.Left;
                if ((iGCol.ColHdrStyle.TextAlign == iGContentAlignment.TopCenter) ||
                    (iGCol.ColHdrStyle.TextAlign == iGContentAlignment.BottomCenter) ||
                    (iGCol.ColHdrStyle.TextAlign == iGContentAlignment.MiddleCenter))
                {
                    alignment = Alignment.Center;
                }
                else if ((iGCol.ColHdrStyle.TextAlign == iGContentAlignment.TopRight) ||
                    (iGCol.ColHdrStyle.TextAlign == iGContentAlignment.BottomRight) ||
                    (iGCol.ColHdrStyle.TextAlign == iGContentAlignment.MiddleRight))
                {
                    alignment = Alignment.Right;
                }

                // The rotated flag is cleared when the selected node's grandparent is a History
                // node, or when the selected node is OverviewDevicesObjTypes. This depends only on
                // the selection, yet it is re-evaluated for every column.
                BaseTreeNode treeNode = null;
                if (treeView.SelectedNode != null && treeView.SelectedNode.Parent != null)
                    treeNode = (BaseTreeNode)treeView.SelectedNode.Parent.Parent;
                if (treeNode != null)
                {
                    if (treeNode.NodeType == BaseTreeNode.TreeNodeType.History)
                        isRotatedText = false;
                }

                if (treeView.SelectedNode != null)
                {
                    if (((BaseTreeNode)treeView.SelectedNode).NodeType == BaseTreeNode.TreeNodeType.OverviewDevicesObjTypes)
                        isRotatedText = false;
                }

                // use index as column data and set corresponding image in report layout
                ColumnType columnType = ColumnType.None;

                // For the default objects grid, each column's Tag must be a
                // ColumnTypeGridObjectsDefault. Columns whose value is 6–12, 14 or 15 carry image
                // indices: they become int columns of type Index, so the report draws the image
                // from the image list instead of text.
                if (grid == extGridObjectsDefault)
                {
                    ColumnTypeGridObjectsDefault cig = (ColumnTypeGridObjectsDefault)iGCol.Tag;
                    int columnTag = (int)cig;

                    if ((columnTag >= 6 && columnTag <= 12) ||
                        (columnTag == 14) ||
                        (columnTag == 15))
                    {
                        columnType = ColumnType.Index;
                        dataColumn.DataType = typeof(int);
                    }
                    else
                    {
                        columnType = ColumnType.None;
                    }
                }
                else
                if (tableName == "Watchlist" || tableName == "EventViewer")
                {
                    if (iGCol.SortType == iGSortType.ValueIndex)
                    {
                        columnType = ColumnType.Index;
                        dataColumn.DataType = typeof(int);
                    }
                }

                reportLayout.Columns[i] = new Column(orientation, columnWidth, alignment, isRotatedText, columnType);
            }

            // Each cell is converted by the first rule that applies: image-index column, formatted
            // value, check box, image-only cell, then plain text.
            for (int rowIndex = 0; rowIndex < grid.Rows.Count; rowIndex++)
            {
                iGRow iGRow = grid.Rows[rowIndex];

                DataRow dataRow = dataTable.NewRow();

                FontStyle fontStyle = FontStyle.Regular;

                // fontStyle is created once per row and only ever gains Bold. So a bold row style,
                // or a bold cell, makes that cell and every later cell in the same row record a
                // bold special style.
                if ((iGRow.CellStyle.Font != null) && (iGRow.CellStyle.Font.Bold))
                    fontStyle |= FontStyle.Bold;

                // Cells are matched to reportLayout.Columns and the DataRow by position, so each
                // row is expected to have as many cells as the grid has columns.
                for (int j = 0; j < iGRow.Cells.Count; j++)
                {
                    iGCell iGCell = iGRow.Cells[j];

                    if (reportLayout.Columns[j].ColumnType == ColumnType.Index)
                    {
                        // The raw ImageIndex is stored as an int, including -1 when the cell has
                        // no image.
                        dataRow[j] = iGCell.ImageIndex;
                    }
                    else
                    if (iGCell.Value != null && !string.IsNullOrWhiteSpace(iGCell.Col.CellStyle.FormatString))
                    {
                        // The column's format string is applied to the raw value. For example,
                        // "{0:F2}" with 3.14159 gives "3.14".
                        dataRow[j] = string.Format(iGCell.Col.CellStyle.FormatString, iGCell.Value);
                    }
                    else
                    if (iGCell.Col.CellStyle.Type == iGCellType.Check)
                    {
                        // A check-box cell's Value is cast straight to bool: true prints "X",
                        // false prints an empty string.
                        dataRow[j] = (bool)iGCell.Value ? "X" : "";
                    }
                    else
                    if ((iGCell.Value == null) && (iGCell.ImageIndex != -1))
                    {
                        // A cell with no value but an image is printed as an "X" marker.
                        dataRow[j] = "X";
                    }
                    else
                    {
                        dataRow[j] = iGCell.Text;
                    }

                    if (iGCell.Font != null && iGCell.Font.Bold)
                        fontStyle |= FontStyle.Bold;

                    Color? foreColor = null;
                    if (iGCell.ForeColor != Color.Empty)
                        foreColor = iGCell.ForeColor;

                    // Only cells that differ from regular black text record a special style, keyed
                    // by row and column index.
                    if (fontStyle != FontStyle.Regular || foreColor != null)
                    {
                        reportLayout.AddSpecialCellStyle(rowIndex, j, foreColor: foreColor, fontStyle: fontStyle);
                    }
                }

                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }

        /// <summary>
        /// Builds the known-devices report from plain arrays instead of a grid. defaultColWidths,
        /// colAligns and headerTexts are read by the same index, so they need at least
        /// headerTexts.Length entries. Columns are named "0", "1" and so on. The report is always
        /// landscape and has an empty third heading.
        /// </summary>
        private DataTable createPrintDataKnownDevices(int[] defaultColWidths, HorizontalAlignment[] colAligns, string[] headerTexts, string[][] entries)
        {
            createPrintFooter();

            reportLayout.Landscape = true;
            reportLayout.UseSecondRowColor = true;
            reportLayout.ClearSpecialCellStyles();
            reportLayout.Head_2 = Properties.Resources.IDS_KNOWNDEVICES;
            reportLayout.Head_3 = "";

            reportLayout.Columns = new Column[headerTexts.Length];

            DataTable dataTable = new DataTable("KnownDevices");

            int defaultWidthSum = 0;
            foreach (int defaultColWidth in defaultColWidths)
                defaultWidthSum += defaultColWidth;

            for (int i = 0; i < headerTexts.Length; i++)
            {
                string headerText = headerTexts[i];
                double columnWidth = (double)defaultColWidths[i] / (double)defaultWidthSum * 100;

                DataColumn dataColumn = new DataColumn();
                dataColumn.DataType = typeof(string);
                dataColumn.ColumnName = i.ToString();
                dataColumn.Caption = headerText;
                dataTable.Columns.Add(dataColumn);

                Alignment alignment = Alignment.Left;
                HorizontalAlignment itemAlign = colAligns[i];
                if (itemAlign == HorizontalAlignment.Center) alignment = Alignment.Center;
                else if (itemAlign == HorizontalAlignment.Right) alignment = Alignment.Right;

                reportLayout.Columns[i] = new Column(Orientation.Normal, columnWidth, alignment, false, ColumnType.None);
            }

            // For the jagged entries array, GetLength(0) is the number of rows. Each row fills
            // cells from the left, so a shorter row leaves its remaining cells empty.
            for (int i = 0; i < entries.GetLength(0); i++)
            {
                string[] entry = entries[i];
                DataRow dataRow = dataTable.NewRow();
                for (int j = 0; j < entry.Length; j++)
                    dataRow[j] = entry[j];
                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }

        /// <summary>
        /// Builds a year calendar from yearCalendarUserControl, with one row per month and columns
        /// from GetColumnHeaderCells. Row colouring is off; weekend and active-day colours come
        /// from the control instead.
        /// </summary>
        private DataTable createPrintDataDatelist(string tableName, string reportHead_2, string reportHead_3)
        {
            createPrintFooter();

            reportLayout.Landscape = true;
            reportLayout.UseSecondRowColor = false;
            reportLayout.ClearSpecialCellStyles();

            CellInfo[] cells = YearCalendarUserControl.GetColumnHeaderCells();
            reportLayout.Head_2 = reportHead_2;
            reportLayout.Head_3 = reportHead_3;

            reportLayout.Columns = new Column[cells.Length];

            DataTable dataTable = new DataTable(tableName);

            int defaultWidthSum = 0;
            int[] defaultColWidths = new int[cells.Length];

            // The first column gets weight 100 and every other column 30. With 38 header cells,
            // for example, the sum is 1210, so the first column is about 8.26 percent and each day
            // column about 2.48 percent.
            for (int i = 0; i < cells.Length; i++)
            {
                if (i == 0)
                    defaultColWidths[i] = 100;
                else
                    defaultColWidths[i] = 30;

                defaultWidthSum += defaultColWidths[i];
            }

            // CurYear supplies both the first column's caption and the year for every month's
            // cells.
            int year = yearCalendarUserControl.CurYear;

            for (int i = 0; i < cells.Length; i++)
            {
                CellInfo cellInfo = (CellInfo)cells[i];

                DataColumn dataColumn = new DataColumn();
                dataColumn.DataType = typeof(string);
                dataColumn.ColumnName = i.ToString();
                // The first column's caption shows the year instead of that cell's own text.
                dataColumn.Caption = (i == 0) ? year.ToString() : cellInfo.Text;

                dataTable.Columns.Add(dataColumn);

                double columnWidth = (double)defaultColWidths[i] / (double)defaultWidthSum * 100;

                Alignment alignment = Alignment.Left;
                if (i == 0)
                    alignment = Alignment.Left;
                else
                    alignment = Alignment.Center;

                reportLayout.Columns[i] = new Column(Orientation.Normal, columnWidth, alignment, false, ColumnType.None);

                // Saturday columns get the Saturday background; Sunday columns get both the Sunday
                // background and foreground colours. Any other day type besides Default throws
                // ArgumentException, and no table is returned.
                switch (cellInfo.DayType)
                {
                    case CellInfo.CellType.Saturday:
                        reportLayout.Columns[i].HeaderBackColor = yearCalendarUserControl.SaturdayBackColor;
                        reportLayout.Columns[i].BackColor = yearCalendarUserControl.SaturdayBackColor;
                        break;
                    case CellInfo.CellType.Sunday:
                        reportLayout.Columns[i].HeaderBackColor = yearCalendarUserControl.SundayBackColor;
                        reportLayout.Columns[i].HeaderForeColor = yearCalendarUserControl.SundayForeColor;
                        reportLayout.Columns[i].BackColor = yearCalendarUserControl.SundayBackColor;
                        reportLayout.Columns[i].ForeColor = yearCalendarUserControl.SundayForeColor;
                        break;
                    case CellInfo.CellType.Default:
                        break;
                    default:
                        throw new ArgumentException("cellInfo.DayType");
                }

                // Applied after the weekend colours, so an active day's background replaces a
                // Saturday or Sunday background while the Sunday foreground remains.
                if (cellInfo.ActiveDay)
                {
                    reportLayout.Columns[i].BackColor = yearCalendarUserControl.ActiveCellBackColor;
                }
            }

            for (int month = 1; month <= 12; month++)
            {
                // The calendar entries are read from the control's Tag, which must hold a LannonexArray
                // of LannonexCalendarEntry.
                CellInfo[] dayCells = YearCalendarUserControl.GetMonthCells(new DateTime(year, month, 1), (LannonexArray<LannonexCalendarEntry>)yearCalendarUserControl.Tag);

                DataRow dataRow = dataTable.NewRow();

                // Day cells are written by position into the row, so a month is expected to yield
                // no more cells than there are header columns.
                for (int i = 0; i < dayCells.Length; i++)
                {
                    CellInfo cellInfo = (CellInfo)dayCells[i];

                    dataRow[i] = cellInfo.Text;

                    if (cellInfo.ActiveDay)
                    {
                        // Rows are added in month order, so month - 1 is the row index: March, for
                        // example, is row 2.
                        reportLayout.AddSpecialCellStyle(month - 1, i, backColor: yearCalendarUserControl.ActiveCellBackColor);
                    }
                }

                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }


        #endregion

        #endregion
    }
}
