/*
 * Lists the Trend Log and Trend Log Multiple objects found under the device nodes of the main
 * form's scan tree in a checkable grid, and writes the buffer of each checked object to its own
 * CSV file in a folder the user picks. An export groups the checked rows by device instance number
 * and starts one read chain per device. Each reader's completion handler writes the file, marks
 * the row's Result cell, then reads that device's next row or, when the device has none left,
 * checks whether every device is done. The checked set, folder, file-name option, window bounds
 * and grid layout are kept in MainForm.Current.PrjSettings, so they carry over to the next opening
 * of the form. Rows carry their BACnet object in Tag, and cells are addressed by fixed indexes
 * that follow the column enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BACnet;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.Types;
using ValbeRix.Properties;
using Lannonex.Data;
using ALROREN.Common;
using static ALROREN.Common.Reporting.ReportBuilder;
using ALROREN.Controls;
using ALROREN.Database;
using TenTec.Windows.iGridLib;


namespace ValbeRix
{
    /// <summary>
    /// Form to Export the "Trend Log" or "Trend Log Multiple" objects to the .CSV files
    /// </summary>
    public partial class TrendLogExportForm : Form
    {
        /// <summary>
        /// Error back color
        /// </summary>
        private static Color errorBackColor = Color.Red;

        #region Grid Constants

        /// <summary>
        /// Constant of grid column types
        /// </summary>
        private enum ColumnTypeGrid
        {
            /// <summary>
            /// The declaration order is the column order. initGrid casts each column index to this
            /// enum, and the cell indexes used in fillGrid, the export click and the completion
            /// handlers assume Checked is 0, ObjInst is 5 and Result is 8. Inserting or reordering
            /// a member shifts every one of those indexes.
            /// </summary>
            Checked,
            DevInst,
            VendorName,
            ModelName,
            Device,
            ObjInst,
            ObjName,
            Descr,
            Result
        }

        #endregion

        #region Fields

        /// <summary>
        /// Export data for devices dictionary
        /// </summary>
        Dictionary<int, TrendLogExportDevice> exportDeviceDictionary;

        /// <summary>
        /// Object for lock
        /// </summary>
        object lockObject;

        /// <summary>
        /// Exported file count
        /// </summary>
        int fileCount;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the TrendLogExportForm.
        /// </summary>
        public TrendLogExportForm()
        {
            // InitializeComponent must run first, because the lines below use extGrid and the
            // labels it creates.
            InitializeComponent();

            // Guards the step at the end of both reader completion handlers that either reads a
            // device's next row or checks whether the whole run is done.
            lockObject = new object();

            // Counts only the files actually written in the current export. It is reset at each
            // Export click and reported in the final message.
            fileCount = 0;

            // Keyed by device instance number. It is rebuilt at each Export click and read by the
            // completion handlers, export, exportMultiple and checkCompleted to find a row's
            // device entry.
            exportDeviceDictionary = new Dictionary<int, TrendLogExportDevice>();

            ActiveControl = extGrid;

            // At this point the grid has neither columns nor rows, so updateButtons takes its
            // empty branch and disables All, None and Export until fillGrid runs on Load.
            initControls();
        }

        #endregion

        #region Private Functions - UI

        /// <summary>
        /// Initializes the Controls.
        /// </summary>
        private void initControls()
        {
            updateButtons();
        }

        /// <summary>
        /// Updates the buttons.
        /// </summary>
        private void updateButtons()
        {
            // Recomputes both counters and the three button states from the grid alone. Every
            // handler that changes checks calls it afterwards.
            int rowCount = extGrid.Rows.Count;

            // The total row count is shown whether or not any rows are checked.
            labelCount.Text = rowCount.ToString();

            // With no rows the selected count is zero by definition, so the loop and its bool
            // casts are skipped and every button is disabled.
            if (rowCount == 0)
            {
                buttonAll.Enabled = false;
                buttonNo.Enabled = false;
                buttonExport.Enabled = false;
                labelSelected.Text = rowCount.ToString();

                return;
            }

            int selectedCount = 0;

            // Counts the checked rows. Each Checked cell must hold a bool, which fillGrid sets for
            // every row; otherwise the unboxing cast throws.
            foreach (iGRow row in extGrid.Rows)
            {
                if ((bool)row.Cells[0].Value)
                {
                    selectedCount++;
                }
            }

            labelSelected.Text = selectedCount.ToString();

            // Example: with 10 of 10 rows checked, All is disabled while None and Export are
            // enabled. With 4 of 10, all three are enabled. With 0 of 10, only All is enabled, so
            // an export can never start with nothing checked.
            if (selectedCount > 0)
            {
                if (selectedCount == rowCount)
                {
                    buttonAll.Enabled = false;
                }
                else
                {
                    buttonAll.Enabled = true;
                }

                buttonNo.Enabled = true;
                buttonExport.Enabled = true;
            }
            else
            {
                buttonAll.Enabled = true;
                buttonNo.Enabled = false;
                buttonExport.Enabled = false;
            }
        }

        #endregion

        #region Private Functions - Form 

        /// <summary>
        /// Handles the Load event of the TrendLogExportForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TrendLogExportForm_Load(object sender, EventArgs e)
        {
            // Restores the file-name option saved in the project settings before the grid is
            // built.
            checkBoxObjNameInFileName.Checked = MainForm.Current.PrjSettings.TrendLogExportObjNameInFileName;

            if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.TrendLogExportFrame))
            {
                // Only a non-blank saved bounds string is applied; otherwise the form keeps its
                // designer size and position.
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.TrendLogExportFrame);
            }

            // The columns are created before the saved layout is applied and before rows are
            // added, since SetLayout and fillGrid both work on the columns initGrid defines.
            initGrid();

            if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.TrendLogExportGridColumns))
            {
                // A blank saved layout leaves the default widths and order from initGrid in place.
                extGrid.SetLayout(MainForm.Current.PrjSettings.TrendLogExportGridColumns);
            }

            // Rows are filled last, so the layout and the default sort decision in fillGrid see
            // the finished columns.
            fillGrid();
        }

        #endregion        

        #region Private Functions - Grid

        /// <summary>
        /// Initializes the Grid.
        /// </summary>
        private void initGrid()
        {
            // Starts empty and prefixes every caption with a comma, so the split below yields nine
            // entries whose first is empty. The Checked column therefore gets no header text, and
            // entries 1 to 8 line up with DevInst through Result. A caption text that itself
            // contains a comma would add an entry and shift every later caption by one.
            string captionText = "";

            captionText += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.VENDOR_NAME, null);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.MODEL_NAME, null);
            // The device-name caption is the object-name property text followed by the device
            // object type text in parentheses; texts N and D give "N (D)".
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME, null) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE) + ")";
            captionText += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 0);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME, null);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.DESCRIPTION, null);
            captionText += "," + Resources.IDS_RESULT;

            string[] captions = captionText.Split(',');

            // Initial widths, in the same order as colNames and the enum. Each column also gets a
            // minimum width of 30 in the loop below.
            int[] colWidths = new int[] {
                30, // Check
                100, // Dev Inst No
                150, // Vendor Name
                150, // Model Name
                160, // Device Name
                140, // Object Identifier
                200, // Object Name               
                200, // Descr
                100 // Result
            };

            // The column keys are the enum member names, so fillGrid can address a column by name,
            // as in the default sort on "DevInst".
            string[] colNames = new string[] {
                ColumnTypeGrid.Checked.ToString(),
                ColumnTypeGrid.DevInst.ToString(),
                ColumnTypeGrid.VendorName.ToString(),
                ColumnTypeGrid.ModelName.ToString(),
                ColumnTypeGrid.Device.ToString(),
                ColumnTypeGrid.ObjInst.ToString(),
                ColumnTypeGrid.ObjName.ToString(),
                ColumnTypeGrid.Descr.ToString(),
                ColumnTypeGrid.Result.ToString()
            };

            // Row mode plus grid lines on both axes, with the colors set after the loop.
            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            // Clearing first makes the method rebuild the column set from scratch instead of
            // appending a second set.
            extGrid.Cols.Clear();

            for (int colNdx = 0; colNdx < colNames.Length; colNdx++)
            {
                // The three arrays are indexed together, so each must have exactly nine entries in
                // enum order.
                iGCol col = extGrid.Cols.Add(colNames[colNdx], captions[colNdx], colWidths[colNdx]);

                // Every column sorts by cell value, so the identifier column sorts by its
                // GridObjectIdentifier value rather than by displayed text.
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;

                switch ((ColumnTypeGrid)colNdx)
                {
                    case ColumnTypeGrid.Checked:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        // The Checked column is drawn as a check box; its cells hold the bool
                        // values read by updateButtons and the export click.
                        col.CellStyle.Type = iGCellType.Check;
                        break;

                    case ColumnTypeGrid.DevInst:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    case ColumnTypeGrid.Result:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        break;

                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // Each column's Tag holds its ColumnTypeGrid value, giving the column a type that
                // does not depend on its display position.
                extGrid.Cols[colNdx].Tag = (ColumnTypeGrid)colNdx;
            }

            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // The default width array is kept on the grid's Tag.
            extGrid.Tag = colWidths;
        }

        /// <summary>
        /// Fills the Grid.
        /// </summary>
        private void fillGrid()
        {
            // Rebuilds all rows from scratch rather than merging with earlier rows.
            extGrid.Rows.Clear();

            try
            {
                // Walks the main form's scan tree three levels deep: device nodes, their
                // object-type nodes, and the object nodes under the two trend log types. Every
                // device child is cast to BACnetObjectTypeTreeNode and every type node's Tag to
                // BACnetObjectType. Any other kind of child throws, which the catch below reports
                // while keeping the rows added so far.
                foreach (var deviceTreeNode in MainForm.Current.ScanTreeNode.Nodes)
                {
                    foreach (BACnetObjectTypeTreeNode bacnetObjectTypeTreeNode in ((ValbeRix.BACnetDeviceTreeNode)deviceTreeNode).Nodes)
                    {
                        BACnetObjectType objectType = (BACnetObjectType)bacnetObjectTypeTreeNode.Tag;

                        // Only these two object types produce rows; nodes of every other type are
                        // skipped whole.
                        bool isTrendLog = objectType == BACnetObjectType.OBJECT_TRENDLOG;
                        bool isTrendLogMultiple = objectType == BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE;

                        if (isTrendLog || isTrendLogMultiple)
                        {
                            foreach (var bacnetObjectTreeNode in bacnetObjectTypeTreeNode.Nodes)
                            {
                                BACnetObject bacnetObject = (BACnetObject)((BACnetObjectTreeNode)bacnetObjectTreeNode).Tag;

                                // The key pairs the object's identifier with its device's
                                // identifier, so the same instance number on two devices gives two
                                // distinct entries. It must be built the same way as in the export
                                // click for the saved checks to be found again.
                                LannonexDevObjReference objReference = new LannonexDevObjReference(
                                    new LannonexObjectIdentifier(bacnetObject.ObjId.Identifier),
                                    new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, bacnetObject.BACnetDevice.DeviceNumber));

                                // Grows the grid by one row, then fills that new last row.
                                extGrid.Rows.Count += 1;
                                iGRow row = extGrid.Rows[extGrid.Rows.Count - 1];
                                row.Cells[0].ValueType = typeof(bool);
                                row.Cells[0].ReadOnly = iGBool.False;
                                // The check box is the only editable cell. Its start value is
                                // whether this object was in the checked set saved by the last
                                // export.
                                row.Cells[0].Value = MainForm.Current.PrjSettings.TrendLogExportObjectHashSet.Contains(objReference);
                                row.Cells[1].ValueType = typeof(string);
                                row.Cells[1].ReadOnly = iGBool.True;
                                row.Cells[1].Value = bacnetObject.BACnetDevice.DeviceNumber.ToString();
                                row.Cells[2].ValueType = typeof(string);
                                row.Cells[2].ReadOnly = iGBool.True;
                                row.Cells[2].Value = bacnetObject.BACnetDevice.BACnetDeviceObject.VendorName;
                                row.Cells[3].ValueType = typeof(string);
                                row.Cells[3].ReadOnly = iGBool.True;
                                row.Cells[3].Value = bacnetObject.BACnetDevice.BACnetDeviceObject.ModelName;
                                row.Cells[4].ValueType = typeof(string);
                                row.Cells[4].ReadOnly = iGBool.True;
                                row.Cells[4].Value = bacnetObject.BACnetDevice.DeviceName;
                                row.Cells[5].ValueType = typeof(GridObjectIdentifier);
                                row.Cells[5].ReadOnly = iGBool.True;
                                // The identifier cell holds a GridObjectIdentifier rather than
                                // text.
                                row.Cells[5].Value = new GridObjectIdentifier(bacnetObject.ObjId, null, null);
                                row.Cells[6].ValueType = typeof(string);
                                row.Cells[6].ReadOnly = iGBool.True;
                                row.Cells[6].Value = bacnetObject.ObjName;
                                row.Cells[7].ValueType = typeof(string);
                                row.Cells[7].ReadOnly = iGBool.True;
                                row.Cells[7].Value = bacnetObject.Descr;
                                row.Cells[8].ValueType = typeof(string);
                                row.Cells[8].ReadOnly = iGBool.True;
                                // Result starts blank with no image. The completion handlers later
                                // set either an error text with a red back color, or image 0 of
                                // imageListGrid on success.
                                row.Cells[8].Value = null;
                                row.Cells[8].ImageIndex = -1;
                                // The row's Tag carries the BACnetObject. The export click and
                                // both completion handlers cast it back to BACnetObject, and
                                // readNext casts it to BACnetProcessObject.
                                row.Tag = bacnetObject;
                            }
                        }
                    }
                }

                // If no sort order is set yet, rows are sorted by device instance; an existing
                // sort order is kept.
                if (extGrid.SortObject.Count == 0)
                {
                    extGrid.SortObject.Add(ColumnTypeGrid.DevInst.ToString());
                }

                extGrid.Sort();
            }
            catch (Exception err)
            {
                // An exception at any point stops the fill, and the rows already added stay.
                // updateButtons in finally still aligns the counters and buttons with those rows.
                MessageBox.Show(this, err.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                updateButtons();
            }
        }

        /// <summary>
        /// Handles the AfterCommitEdit event of the extGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs"/> instance containing the event data.</param>
        private void extGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // Runs after the user commits a check box change, keeping the counters and buttons
            // current.
            updateButtons();
        }

        /// <summary>
        /// Handles the Click event of the buttonAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            foreach (iGRow row in extGrid.Rows)
            {
                // Only editable check cells are set. fillGrid makes every Checked cell editable,
                // so this checks all rows.
                if (row.Cells[0].ReadOnly == iGBool.False)
                {
                    row.Cells[0].Value = true;
                }
            }

            updateButtons();
        }

        /// <summary>
        /// Handles the Click event of the buttonNo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonNo_Click(object sender, EventArgs e)
        {
            // Unlike buttonAll, this clears every row without looking at ReadOnly.
            foreach (iGRow row in extGrid.Rows)
            {
                row.Cells[0].Value = false;
            }

            updateButtons();
        }

        /// <summary>
        /// Handles the Opening event of the contextMenuStrip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {            
            // The context menu items act on the highlighted rows, not on the checked ones, so both
            // items are disabled when no row is highlighted.
            if (extGrid.SelectedRows.Count == 0)
            {
                toolStripMenuItemAll.Enabled = false;
                toolStripMenuItemNo.Enabled = false;
            }
            else
            {
                toolStripMenuItemAll.Enabled = true;
                toolStripMenuItemNo.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the toolStripMenuItemAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripMenuItemAll_Click(object sender, EventArgs e)
        {
            // Checks every highlighted row; with MultiExtended selection that can be any set of
            // rows.
            foreach (iGRow row in extGrid.SelectedRows)
            {
                row.Cells[0].Value = true;
            }

            updateButtons();
        }

        /// <summary>
        /// Handles the Click event of the toolStripMenuItemNo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void toolStripMenuItemNo_Click(object sender, EventArgs e)
        {
            foreach (iGRow row in extGrid.SelectedRows)
            {
                row.Cells[0].Value = false;
            }

            updateButtons();
        }

        #endregion        

        /// <summary>
        /// Starts an export run. It picks the folder, resets the last run's state, collects the
        /// checked rows per device, and starts one read chain per device. The remaining work
        /// happens in the completion handlers, and the button stays disabled until checkCompleted
        /// finds every device entry completed.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Open the "Browse For Folder" dialog.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.Description = Resources.IDS_FOLDERDIALOG_DESCRIPTION;
            folderBrowserDialog.ShowNewFolderButton = true;

            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.TrendLogExportPath))
            {
                // The dialog opens at the last export folder, or at the user's documents folder
                // when none is saved.
                folderBrowserDialog.SelectedPath = MainForm.Current.PrjSettings.TrendLogExportPath;
            }
            else
            {
                folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // Cancelling leaves the settings and the results shown from the last run untouched.
            if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // Both values are stored before reading starts. The completion handlers build the file
            // path from TrendLogExportPath, and prepareObjNameForFileName reads the stored flag
            // rather than the check box.
            MainForm.Current.PrjSettings.TrendLogExportPath = folderBrowserDialog.SelectedPath;
            MainForm.Current.PrjSettings.TrendLogExportObjNameInFileName = checkBoxObjNameInFileName.Checked;

            // Disable the export button.
            buttonExport.Enabled = false;

            // Removes the previous run's entries; the dictionary must be rebuilt before any
            // handler looks up a device in it.
            exportDeviceDictionary.Clear();

            fileCount = 0;

            // The wait cursor stays until checkCompleted restores it.
            Cursor = Cursors.WaitCursor;

            // The rows to be dealt with is collected, allocated to their respective devices.
            MainForm.Current.PrjSettings.TrendLogExportObjectHashSet.Clear();

            // Every row's Result cell, image and back color are reset, including unchecked rows,
            // so marks from an earlier run do not remain.
            foreach (iGRow row in extGrid.Rows)
            {
                row.Cells[8].Value = null;
                row.CellStyle.BackColor = Color.White;
                row.Cells[8].ImageIndex = -1;

                // The saved checked set was cleared above and is refilled here from the current
                // checks. After this loop it holds exactly the rows being exported.
                if ((bool)row.Cells[0].Value)
                {
                    // Rows from fillGrid always carry a BACnetObject in Tag, so this cast matches.
                    BACnetObject bacnetObject = (BACnetObject)row.Tag;

                    LannonexDevObjReference objReference = new LannonexDevObjReference(
                        new LannonexObjectIdentifier(bacnetObject.ObjId.Identifier),
                        new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, bacnetObject.BACnetDevice.DeviceNumber));

                    if (!MainForm.Current.PrjSettings.TrendLogExportObjectHashSet.Contains(objReference))
                    {
                        MainForm.Current.PrjSettings.TrendLogExportObjectHashSet.Add(objReference);
                    }

                    TrendLogExportDevice exportDevice = null;

                    // Rows are grouped by device instance number. The first checked row of a
                    // device creates its entry, and later rows of the same device are appended to
                    // its RowList in grid order. Example: checked rows of devices 10, 10 and 20
                    // give two entries, one with two rows and one with a single row.
                    if (!exportDeviceDictionary.TryGetValue(bacnetObject.BACnetDevice.DeviceNumber, out exportDevice))
                    {
                        exportDevice = new TrendLogExportDevice(bacnetObject.BACnetDevice.DeviceNumber);
                        exportDeviceDictionary.Add(exportDevice.DevInstNum, exportDevice);
                    }

                    exportDevice.RowList.Add(row);
                }
            }

            // Export .CSV file for the first "Trend Log" or "Trend Log Multiple".
            foreach (TrendLogExportDevice exportDevice in exportDeviceDictionary.Values)
            {
                // One chain per device starts here. Chains of different devices run side by side,
                // while each chain reads its own rows one after another through the completion
                // handlers.
                readNext(exportDevice);
            }
        }

        /// <summary>
        /// Reads the selected trend log objects in turn.
        /// </summary>
        /// <param name="exportDevice">TrendLogExportDevice</param>
        private async void readNext(TrendLogExportDevice exportDevice)
        {
            // Yields before touching the device, so the rest runs as a later continuation. Called
            // from the UI thread, it resumes there through the Windows Forms synchronization
            // context. When a completion handler calls it, the handler returns first instead of
            // nesting the next read inside itself.
            await Task.Delay(1);

            // Advances the device's row cursor before indexing, so each call reads the next row of
            // that device's RowList.
            iGRow row = exportDevice.RowList[++exportDevice.CurRowListIndex];

            BACnetProcessObject bacnetObject = (BACnetProcessObject)row.Tag;

            // Rebuilt from the object's type and instance number for the reader and for the type
            // switch below.
            LannonexObjectIdentifier objId = new LannonexObjectIdentifier(bacnetObject.ObjId.Type, bacnetObject.ObjId.InstNum);

            // Ensure valid cached "Device Object Property Reference Objects".
            exportDevice.ReadUnknownRefObjects();

            // Only the two trend log types are handled. fillGrid adds no other types, so every row
            // reaching here matches one case.
            switch (objId.Type)
            {
                case BACnetObjectType.OBJECT_TRENDLOG:
                    BACnetLogBufferReader logBufferReader = new BACnetLogBufferReader(new BACnetAddress(bacnetObject.BACnetDevice.Address), objId);
                    // The grid row travels in the reader's Tag, so the completion handler can find
                    // the row, its object and its device again.
                    logBufferReader.Tag = row;
                    // A new reader and a new handler subscription are made for each object. This
                    // handler writes a single-value log file through export.
                    logBufferReader.ReaderCompleted += logBufferReader_ReaderCompleted;
                    logBufferReader.Start(128);
                    break;

                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                    BACnetLogMultipleBufferReader bacnetLogMultipleBufferReader = new BACnetLogMultipleBufferReader(new BACnetAddress(bacnetObject.BACnetDevice.Address), objId);
                    bacnetLogMultipleBufferReader.Tag = row;
                    // Same pattern as the single-log case, but the completion handler writes
                    // through exportMultiple.
                    bacnetLogMultipleBufferReader.ReaderCompleted += logMultipleBufferReader_ReaderCompleted;
                    bacnetLogMultipleBufferReader.Start(128);
                    break;
            }
        }

        #region BACnetLogBufferReader

        /// <summary>
        /// Handles the ReaderCompleted event of the logBufferReader control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BACnet.ServiceModel.BACnetLogBufferReaderCompletedEventArgs"/> instance containing the event data.</param>
        private void logBufferReader_ReaderCompleted(object sender, BACnetLogBufferReaderCompletedEventArgs e)
        {
            // Once the form is closed or has no window handle, the result is dropped, so no later
            // read or message is started for it.
            if (IsDisposed || !IsHandleCreated)
                return;
            // Readers may complete on another thread. Invoke runs this same handler again on the
            // UI thread and waits for it, and the else branch does the work there because it
            // touches grid cells and form state.
            if (InvokeRequired)
            {
                LogBufferReaderCompletedDelegate method = new LogBufferReaderCompletedDelegate(logBufferReader_ReaderCompleted);

                Invoke(method, new object[] { sender, e });
            }
            else
            {
                // Recovers the row from the reader's Tag and the device entry from the object's
                // device number. The entry exists because the export click created it before
                // starting the read.
                iGRow row = (iGRow)((BACnetLogBufferReader)sender).Tag;

                BACnetObject bacnetObject = (BACnetObject)row.Tag;

                TrendLogExportDevice exportDevice = exportDeviceDictionary[bacnetObject.BACnetDevice.DeviceNumber];

                // A failed read shows the error details, when present, in Result and paints the
                // row red. No file is written and fileCount is unchanged.
                if (!e.Succeeded)
                {
                    if (e.ErrorDetails != null)
                    {
                        row.Cells[8].Value = e.ErrorDetails.ToString();
                    }

                    row.CellStyle.BackColor = errorBackColor;
                    row.Cells[8].ImageIndex = -1;
                }
                else if (e.LogRecords.Length > 0)
                {
                    try
                    {
                        // The file name spans the timestamps of the first and last records, taken
                        // in buffer order and converted to local time.
                        DateTime begin = e.LogRecords[0].TimeStamp.ToDateTime(DateTimeKind.Local);
                        DateTime end = e.LogRecords[e.LogRecords.Length - 1].TimeStamp.ToDateTime(DateTimeKind.Local);

                        // Yields either an empty string or a sanitized name ending in "_",
                        // depending on the stored option.
                        string objName = prepareObjNameForFileName(bacnetObject);

                        // Name pattern: optional object-name prefix, then "TLExp", the device
                        // number, "_TL" and the object instance, then begin and end as year,
                        // month, day, hour and minute. D4 and D2 zero-pad, so hour 8 and minute 5
                        // become "0805". Example: with no prefix, device 100 and instance 3, the
                        // name starts "TLExp100_TL3_", followed by the two stamps joined by "-"
                        // and ".csv". Two exports of the same object over the same range produce
                        // the same name.
                        string fileName = string.Format("{0}TLExp{1}_TL{2}_{3:D4}{4:D2}{5:D2}{6:D2}{7:D2}-{8:D4}{9:D2}{10:D2}{11:D2}{12:D2}.csv",
                            objName,
                            exportDevice.DevInstNum,
                            bacnetObject.ObjId.InstNum,
                            begin.Year,
                            begin.Month,
                            begin.Day,
                            begin.Hour,
                            begin.Minute,
                            end.Year,
                            end.Month,
                            end.Day,
                            end.Hour,
                            end.Minute);

                        // The file goes straight into the folder chosen at the Export click.
                        string exportPath = Path.Combine(MainForm.Current.PrjSettings.TrendLogExportPath, fileName);

                        // Any exception from building or writing the file lands in the catch
                        // below, which puts its message in Result and paints the row red.
                        export(exportPath, e.LogRecords, (BACnetProcessObject)bacnetObject);

                        // Counted only after export returned without throwing.
                        fileCount++;

                        // Image 0 of imageListGrid marks success.
                        row.Cells[8].ImageIndex = 0;
                    }
                    catch (Exception err)
                    {
                        row.Cells[8].Value = err.Message;

                        row.CellStyle.BackColor = errorBackColor;
                        row.Cells[8].ImageIndex = -1;
                    }
                }
                else
                {
                    // A successful read with an empty buffer writes no file and is shown as an
                    // error.
                    row.Cells[8].Value = "no log records!";

                    row.CellStyle.BackColor = errorBackColor;
                    row.Cells[8].ImageIndex = -1;
                }

                // Whatever this row's outcome, the chain continues. Either the device's next row
                // is read, or, when the device reports completed, checkCompleted decides whether
                // the whole run is over. Both handlers share this lock.
                lock (lockObject)
                {
                    if (!exportDevice.IsCompleted)
                    {
                        readNext(exportDevice);
                    }
                    else
                    {
                        checkCompleted();
                    }
                }
            }
        }

        #endregion
        #region BACnetLogMultipleBufferReader

        /// <summary>
        /// Handles the ReaderCompleted event of the logMultipleBufferReader control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BACnet.ServiceModel.BACnetLogMultipleBufferReaderCompletedEventArgs"/> instance containing the event data.</param>
        private void logMultipleBufferReader_ReaderCompleted(object sender, BACnetLogMultipleBufferReaderCompletedEventArgs e)
        {
            // Same guard as in the single-log handler: results arriving after the form is gone are
            // dropped.
            if (IsDisposed || !IsHandleCreated)
                return;
            if (InvokeRequired)
            {
                // Marshals to the UI thread the same way as the single-log handler, re-entering
                // this method through Invoke.
                LogMultipleBufferReaderCompletedDelegate method = new LogMultipleBufferReaderCompletedDelegate(logMultipleBufferReader_ReaderCompleted);

                Invoke(method, new object[] { sender, e });
            }
            else
            {
                var row = (iGRow)((BACnetLogMultipleBufferReader)sender).Tag;

                BACnetObject bacnetObject = (BACnetObject)row.Tag;

                TrendLogExportDevice exportDevice = exportDeviceDictionary[bacnetObject.BACnetDevice.DeviceNumber];

                // Failure, empty buffer and success are handled as in the single-log handler; only
                // the name tag and the export method differ.
                if (!e.Succeeded)
                {
                    if (e.ErrorDetails != null)
                    {
                        row.Cells[8].Value = e.ErrorDetails.ToString();
                    }

                    row.CellStyle.BackColor = errorBackColor;
                    row.Cells[8].ImageIndex = -1;
                }
                else if (e.LogRecords.Length > 0)
                {
                    try
                    {
                        DateTime begin = e.LogRecords[0].TimeStamp.ToDateTime(DateTimeKind.Local);
                        DateTime end = e.LogRecords[e.LogRecords.Length - 1].TimeStamp.ToDateTime(DateTimeKind.Local);

                        string objName = prepareObjNameForFileName(bacnetObject);

                        // Same pattern as the single-log file name, except "_TLM" before the
                        // instance. For example, device 100 and instance 7 without a prefix give a
                        // name starting "TLExp100_TLM7_".
                        string fileName = string.Format("{0}TLExp{1}_TLM{2}_{3:D4}{4:D2}{5:D2}{6:D2}{7:D2}-{8:D4}{9:D2}{10:D2}{11:D2}{12:D2}.csv",
                            objName,
                            exportDevice.DevInstNum,
                            bacnetObject.ObjId.InstNum,
                            begin.Year,
                            begin.Month,
                            begin.Day,
                            begin.Hour,
                            begin.Minute,
                            end.Year,
                            end.Month,
                            end.Day,
                            end.Hour,
                            end.Minute);

                        string exportPath = Path.Combine(MainForm.Current.PrjSettings.TrendLogExportPath, fileName);

                        // exportMultiple throws when the device has no cached references, so such
                        // an object ends with that message in Result and no file.
                        exportMultiple(exportPath, e.LogRecords, (BACnetProcessObject)bacnetObject);

                        fileCount++;

                        row.Cells[8].ImageIndex = 0;
                    }
                    catch (Exception err)
                    {
                        row.Cells[8].Value = err.Message;

                        row.CellStyle.BackColor = errorBackColor;
                        row.Cells[8].ImageIndex = -1;
                    }
                }
                else
                {
                    row.Cells[8].Value = "no log records!";

                    row.CellStyle.BackColor = errorBackColor;
                    row.Cells[8].ImageIndex = -1;
                }

                // Continues the device's chain exactly as the single-log handler does.
                lock (lockObject)
                {
                    if (!exportDevice.IsCompleted)
                    {
                        readNext(exportDevice);
                    }
                    else
                    {
                        checkCompleted();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Checks all trendlogs exported.
        /// </summary>         
        private void checkCompleted()
        {
            // Called when a device reports completed. The run counts as over only when every
            // device entry reports completed.
            bool isAllCompleted = true;

            foreach (TrendLogExportDevice exportDevice in exportDeviceDictionary.Values)
            {
                if (!exportDevice.IsCompleted)
                {
                    isAllCompleted = false;
                    break;
                }
            }

            if (isAllCompleted)
            {
                // Restores what the export click changed: the cursor and the Export button.
                Cursor = Cursors.Default;
                buttonExport.Enabled = true;

                // The message reports fileCount, which counts files written without error rather
                // than rows attempted.
                MessageBox.Show(this, Resources.IDS_TRENDLOG_EXPORT_OKFormat(fileCount), Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Handles the FormClosing event of the TrendLogExportForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void TrendLogExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window bounds and grid layout for Load to restore next time. This happens
            // on every close, including a close in the middle of an export.
            MainForm.Current.PrjSettings.TrendLogExportFrame = ALROREN.Common.FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.TrendLogExportGridColumns = extGrid.GetLayout();
        }

        #region Export .CSV file

        /// <summary>
        /// Exports the LogRecords.
        /// </summary>
        /// <param name="filePath">Destination full file path.</param>
        /// <param name="logRecords">Trend log records.</param>
        /// <param name="bacnetObject">Trend log object.</param>
        private void export(string filePath, LannonexLogRecord[] logRecords, BACnetProcessObject bacnetObject)
        {
            // Looks up the device entry again from the object's device number. The entry holds the
            // cached property references and objects used below.
            TrendLogExportDevice exportDevice = exportDeviceDictionary[bacnetObject.BACnetDevice.DeviceNumber];

            // Create temporary BACnetObject array assigned to ExportDevice.TrendDevObjPropRefs.            
            BACnetObject[] logRefObjects = createLogRefObjects(exportDevice, bacnetObject);

            // Save TypeOfFile to restore it later.
            Layout reportLayout = MainForm.Current.ReportLayout;

            // ReportLayout belongs to the main form and is shared. TypeOfFile is swapped for this
            // export and put back in finally, even when writing fails. Head_2, Head_3 and Columns
            // are set here and are not put back.
            string originalTypeOfFile = reportLayout.CSV.TypeOfFile;

            reportLayout.CSV.TypeOfFile = "ValbeRix Trend Log-Export";

            // Head_2 is one semicolon-separated line: device number, object type text, instance,
            // name and description, then logging type, log interval and record count formatted
            // through the object. Each of the last three is left empty when the object lacks it.
            try
            {
                // Header 2
                reportLayout.Head_2 = string.Format("{0};{1};{2};{3};{4};{5};{6};{7}",
                    bacnetObject.BACnetDevice.DeviceNumber,
                    LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type),
                    bacnetObject.ObjId.InstNum,
                    bacnetObject.ObjName,
                    bacnetObject.Descr,
                    bacnetObject.LoggingType != null ?
                        bacnetObject.FormatDisplayObject(BACnetPropertyID.LOGGING_TYPE, new LannonexEnumerated(bacnetObject.LoggingType.Value), null) :
                        "",
                    bacnetObject.LogInterval != null ?
                        bacnetObject.FormatDisplayObject(BACnetPropertyID.LOG_INTERVAL, new LannonexUnsigned((uint)bacnetObject.LogInterval), null) :
                        "",
                    bacnetObject.RecordCount != null ?
                        bacnetObject.FormatDisplayObject(BACnetPropertyID.RECORD_COUNT, new LannonexUnsigned((uint)bacnetObject.RecordCount), null) :
                        "");

                // Header 3
                BACnetEngineeringUnits? unitId = null;

                // Unit and header names come from the first referenced object, when the references
                // and that object were found. Without them t is null and those header fields stay
                // empty.
                BACnetProcessObject t = logRefObjects != null ? logRefObjects[0] as BACnetProcessObject : null;

                if (t != null)
                {
                    unitId = t.UnitId;
                }

                // Head_3 holds the trend log's own property reference as display text, followed by
                // the referenced object's name, description, numeric unit and short unit text.
                reportLayout.Head_3 = string.Format("{0};{1};{2};{3};{4}",
                    bacnetObject.TrendlogDeviceObjProp != null ? MainForm.FormatDevObjPropRefDisplayString(bacnetObject.TrendlogDeviceObjProp) : "",
                    t != null ? t.ObjName : "",
                    t != null ? t.Descr : "",
                    unitId != null ? ((int)unitId).ToString() : "",
                    unitId != null ? MainForm.Current.GetUnitTextShort((BACnetEngineeringUnits)unitId) : "");

                // Cells
                reportLayout.Columns = new Column[4];

                // Four plain left-aligned character columns, for date, time, value and status
                // flags, matching row[0] to row[3] below.
                for (int colIndex = 0; colIndex < 4; colIndex++)
                {
                    reportLayout.Columns[colIndex] = new Column(ALROREN.Common.Reporting.ReportBuilder.Orientation.Left, 0, Alignment.Left, false, ColumnType.Character);
                }

                // Data
                DataTable dataTable = new DataTable("ValbeRix Trend Log-Export");

                // The column names come from a comma-separated resource string, which must hold at
                // least four names; only the first four are used.
                string[] colNames = Resources.IDS_TRENDLOG_EXPORT_COLS.Split(',');

                for (int colIndex = 0; colIndex < 4; colIndex++)
                {
                    DataColumn dataColumn = new DataColumn();

                    dataColumn.DataType = typeof(string);
                    dataColumn.ColumnName = colNames[colIndex];
                    dataColumn.Caption = colNames[colIndex];
                    dataTable.Columns.Add(dataColumn);
                }

                BACnetPropertyID? property = null;

                if (exportDevice.TrendDevObjPropRefs != null)
                {
                    // The first reference's property decides how values are formatted. For
                    // example, PRESENT_VALUE of an analog input goes through the resolution rule
                    // in getDisplayValueText.
                    property = exportDevice.TrendDevObjPropRefs[0].PropertyID;
                }

                foreach (LannonexLogRecord logRecord in logRecords)
                {
                    String valueText = "";

                    // Values go through getDisplayValueText only when both the referenced object
                    // and its property are known and the datum is enumerated, real, signed or
                    // unsigned. Every other datum type uses the datum's own "T" text.
                    if ((t != null) && property != null)
                    {
                        if ((logRecord.LogDatum.Tag == BACnetLogRecordType.EnumValue) ||
                            (logRecord.LogDatum.Tag == BACnetLogRecordType.RealValue) ||
                            (logRecord.LogDatum.Tag == BACnetLogRecordType.SignedValue) ||
                            (logRecord.LogDatum.Tag == BACnetLogRecordType.UnsignedValue))
                        {
                            object value = null;

                            switch (logRecord.LogDatum.Tag)
                            {
                                case BACnetLogRecordType.EnumValue:
                                    value = logRecord.LogDatum.EnumValue;
                                    break;

                                case BACnetLogRecordType.RealValue:
                                    value = logRecord.LogDatum.RealValue;
                                    break;

                                case BACnetLogRecordType.SignedValue:
                                    value = logRecord.LogDatum.SignedValue;
                                    break;

                                case BACnetLogRecordType.UnsignedValue:
                                    value = logRecord.LogDatum.UnsignedValue;
                                    break;

                                default:
                                    // Not reachable, because the enclosing condition admits only
                                    // the four cases above.
                                    throw new InvalidOperationException();
                            }

                            // The boxed value keeps its numeric type; getDisplayValueText converts
                            // it as each case needs.
                            valueText = getDisplayValueText(t, (BACnetPropertyID)property, value);
                        }
                        else
                        {
                            valueText = logRecord.LogDatum.ToString("T", null);
                        }
                    }
                    else
                    {
                        valueText = logRecord.LogDatum.ToString("T", null);
                    }

                    DataRow row = dataTable.NewRow();
                    // The date comes from the local-time conversion and the time from the BACnet
                    // time's own display text. Status flags are empty for records that have none.
                    row[0] = logRecord.TimeStamp.ToDateTime(DateTimeKind.Local).ToShortDateString();
                    row[1] = logRecord.TimeStamp.Time.FormatDisplayString();
                    row[2] = valueText;
                    row[3] = logRecord.HasStatusFlags ? logRecord.StatusFlags.FormatDisplayString() : "";

                    dataTable.Rows.Add(row);
                }

                // Writes the CSV through the main form's report export, using the table and the
                // layout set above. Its exceptions reach the catch here, which passes them on to
                // the completion handler.
                MainForm.Current.ExportReportCSV(dataTable, this, null, filePath, false, null);
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                // Runs on both success and failure, so later reports of the main form use their
                // own file type text.
                reportLayout.CSV.TypeOfFile = originalTypeOfFile;
            }
        }

        /// <summary>
        /// Exports the LogRecordMultiples.
        /// </summary>
        /// <param name="filePath">Destination full file path.</param>
        /// <param name="logRecords">Trend log multiple records.</param>
        /// <param name="bacnetObject">Trend log multiple object.</param>
        private void exportMultiple(string filePath, LannonexLogRecordMultiple[] logRecords, BACnetProcessObject bacnetObject)
        {
            // Unlike export, this needs the device's references for every column beyond date and
            // time, so the check below comes first.
            TrendLogExportDevice exportDevice = exportDeviceDictionary[bacnetObject.BACnetDevice.DeviceNumber];

            // Without cached references, no columns or headers can be built, so the method throws
            // without writing a file.
            if (exportDevice.TrendDevObjPropRefs == null)
            {
                // The handler's catch turns this into the message in the row's Result cell.
                throw new InvalidOperationException("no log references!");
            }

            // Create temporary BACnetObject array assigned to ExportDevice.TrendDevObjPropRefs            
            BACnetObject[] logRefObjects = createLogRefObjects(exportDevice, bacnetObject);

            // Save TypeOfFile to restore it later.
            Layout reportLayout = MainForm.Current.ReportLayout;

            string originalTypeOfFile = reportLayout.CSV.TypeOfFile;

            reportLayout.CSV.TypeOfFile = "ValbeRix Trend Log-Export";

            try
            {
                // Header 2.
                List<string> headers = new List<string>();

                // The first header line has the same fields as Head_2 in export. Here the lines
                // are collected in a list and passed to ExportReportCSV instead of being set on
                // the layout.
                headers.Add(string.Format("{0};{1};{2};{3};{4};{5};{6};{7}",
                    bacnetObject.BACnetDevice.DeviceNumber,
                    LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type),
                    bacnetObject.ObjId.InstNum,
                    bacnetObject.ObjName,
                    bacnetObject.Descr,
                    bacnetObject.LoggingType != null ?
                        bacnetObject.FormatDisplayObject(BACnetPropertyID.LOGGING_TYPE, new LannonexEnumerated(bacnetObject.LoggingType.Value), null) :
                        "",
                    bacnetObject.LogInterval != null ?
                        bacnetObject.FormatDisplayObject(BACnetPropertyID.LOG_INTERVAL, new LannonexUnsigned((uint)bacnetObject.LogInterval), null) :
                        "",
                    bacnetObject.RecordCount != null ?
                        bacnetObject.FormatDisplayObject(BACnetPropertyID.RECORD_COUNT, new LannonexUnsigned((uint)bacnetObject.RecordCount), null) :
                        ""));

                // Header 3-
                for (int refIndex = 0; refIndex < logRefObjects.Length; refIndex++)
                {
                    // Adds one header line per reference, in reference order, with the same fields
                    // as Head_3 in export. A reference whose object was not found keeps only its
                    // reference text.
                    BACnetEngineeringUnits? unitId = null;

                    BACnetProcessObject logRef = logRefObjects[refIndex] as BACnetProcessObject;

                    if (logRef != null)
                    {
                        unitId = logRef.UnitId;
                    }

                    headers.Add(string.Format("{0};{1};{2};{3};{4}",
                        MainForm.FormatDevObjPropRefDisplayString(exportDevice.TrendDevObjPropRefs[refIndex]),
                        logRef != null ? logRef.ObjName : "",
                        logRef != null ? logRef.Descr : "",
                        unitId != null ? ((int)unitId).ToString() : "",
                        unitId != null ? MainForm.Current.GetUnitTextShort((BACnetEngineeringUnits)unitId) : ""));
                }

                // Cells
                int colCount = 2 + exportDevice.TrendDevObjPropRefs.Length;

                // Two leading columns for date and time plus one per reference. Example: three
                // references give five columns, with data in row[2] to row[4].
                reportLayout.Columns = new Column[colCount];

                for (int colIndex = 0; colIndex < colCount; colIndex++)
                {
                    reportLayout.Columns[colIndex] = new Column(ALROREN.Common.Reporting.ReportBuilder.Orientation.Left, 0, Alignment.Left, false, ColumnType.Character);
                }

                // Data
                DataTable dataTable = new DataTable("ValbeRix Trend Log-Export");

                // The resource supplies the leading names, and one name per reference is appended.
                // With exactly two resource names, column 2 + i is named after reference i. Column
                // names must be unique within a DataTable, so two references with the same
                // description make the column add throw, and the row reports that error.
                List<string> colNames = Resources.IDS_TRENDLOG_EXPORTMULTIPLE_COLS.Split(',').ToList();

                // Cell names are replaced by Object descriptions or names.
                // If both are empty, they are replaced by object identifiers.
                for (int refIndex = 0; refIndex < logRefObjects.Length; refIndex++)
                {
                    BACnetProcessObject logRef = logRefObjects[refIndex] as BACnetProcessObject;

                    string valueText = "";

                    if (logRef != null)
                    {
                        // A reference column is named by the description, else by the object name,
                        // else by the referenced object identifier as display text. The last
                        // fallback also covers references whose object was not found.
                        valueText = logRef.Descr;

                        if (string.IsNullOrWhiteSpace(valueText))
                        {
                            valueText = logRef.ObjName;
                        }
                    }
                    if (string.IsNullOrWhiteSpace(valueText))
                    {
                        valueText = exportDevice.TrendDevObjPropRefs[refIndex].ObjectID.FormatDisplayString();
                    }

                    colNames.Add(valueText);
                }

                for (int colIndex = 0; colIndex < colCount; colIndex++)
                {
                    DataColumn dataColumn = new DataColumn();
                    dataColumn.DataType = typeof(string);
                    dataColumn.ColumnName = colNames[colIndex];
                    dataColumn.Caption = colNames[colIndex];
                    dataTable.Columns.Add(dataColumn);
                }

                // One CSV row per record, in buffer order.
                for (int logRecordIndex = 0; logRecordIndex < logRecords.Length; logRecordIndex++)
                {
                    LannonexLogRecordMultiple logRecord = logRecords[logRecordIndex];

                    DataRow row = dataTable.NewRow();
                    row[0] = logRecord.TimeStamp.ToDateTime(DateTimeKind.Local).ToShortDateString();
                    row[1] = logRecord.TimeStamp.Time.FormatDisplayString();

                    switch (logRecord.LogDatum.Tag)
                    {
                        // A data record carries one entry per logged reference, written to column
                        // 2 + index. Each entry is formatted as single-log values are, but using
                        // its own reference's property.
                        case BACnetLogRecordMultipleType.LogData:
                            LannonexArray<LannonexLogRecordMultipleEntry> entries = logRecord.LogDatum.DataEntries;

                            for (int refIndex = 0; refIndex < entries.Items.Count; refIndex++)
                            {
                                LannonexLogRecordMultipleEntry entry = entries.Items[refIndex];

                                string valueText = "";

                                // Entries whose referenced object was not found, or that have no
                                // matching reference, fall back to the entry's "T" text.
                                if ((logRefObjects[refIndex] != null) && (exportDevice.TrendDevObjPropRefs.Length > refIndex))
                                {
                                    if ((entry.Tag == BACnetLogRecordMultipleDataType.EnumValue) ||
                                       (entry.Tag == BACnetLogRecordMultipleDataType.RealValue) ||
                                       (entry.Tag == BACnetLogRecordMultipleDataType.SignedValue) ||
                                       (entry.Tag == BACnetLogRecordMultipleDataType.UnsignedValue))
                                    {
                                        object value = null;

                                        switch (entry.Tag)
                                        {
                                            case BACnetLogRecordMultipleDataType.EnumValue:
                                                value = entry.EnumValue;
                                                break;

                                            case BACnetLogRecordMultipleDataType.RealValue:
                                                value = entry.RealValue;
                                                break;

                                            case BACnetLogRecordMultipleDataType.SignedValue:
                                                value = entry.SignedValue;
                                                break;

                                            case BACnetLogRecordMultipleDataType.UnsignedValue:
                                                value = entry.UnsignedValue;
                                                break;

                                            default:
                                                // Not reachable, because the enclosing condition
                                                // admits only the four cases above.
                                                throw new InvalidOperationException();
                                        }

                                        valueText = getDisplayValueText(logRefObjects[refIndex], exportDevice.TrendDevObjPropRefs[refIndex].PropertyID, value);
                                    }
                                    else
                                    {
                                        valueText = entry.ToString("T", null);
                                    }
                                }
                                else
                                {
                                    valueText = entry.ToString("T", null);
                                }

                                row[2 + refIndex] = valueText;
                            }
                            break;

                        // A time-change record has no per-reference data, so its text is repeated
                        // in every reference column.
                        case BACnetLogRecordMultipleType.TimeChange:
                            for (int refIndex = 0; refIndex < exportDevice.TrendDevObjPropRefs.Length; refIndex++)
                            {
                                row[2 + refIndex] = logRecord.LogDatum.ToString("T", null);
                            }
                            break;

                        default:
                            // Any other record type stops the file with this exception, which the
                            // handler reports in Result.
                            throw new ArgumentException("invalid LogDatum");
                    }

                    dataTable.Rows.Add(row);
                }

                // Unlike export, the header lines are passed in as the last argument.
                MainForm.Current.ExportReportCSV(dataTable, this, null, filePath, false, headers);
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                reportLayout.CSV.TypeOfFile = originalTypeOfFile;
            }
        }

        /// <summary>
        /// Creates the log reference objects.
        /// </summary>
        /// <param name="exportDevice">Export data of the device.</param>
        /// <param name="bacnetObject">BACnetProcessObject of "Trend Log" or "Trend Log Multiple"</param>
        /// <returns>The log reference objects. If not found, its value will be null.</returns>
        private BACnetObject[] createLogRefObjects(TrendLogExportDevice exportDevice, BACnetProcessObject bacnetObject)
        {
            // Stays null when the device has no cached references. export handles a null result,
            // while exportMultiple throws before calling this.
            BACnetObject[] logRefObjects = null;

            if (exportDevice.TrendDevObjPropRefs != null)
            {
                logRefObjects = new BACnetObject[exportDevice.TrendDevObjPropRefs.Length];
            }

            for (int i = 0; logRefObjects != null && i < logRefObjects.Length; i++)
            {
                LannonexDevObjPropReference refDevObjProp = exportDevice.TrendDevObjPropRefs[i];

                // An object already held in UnknownBACnetObjects at the same index is used as is;
                // the scan tree is searched only otherwise.
                if (exportDevice.UnknownBACnetObjects[i] != null)
                {
                    logRefObjects[i] = exportDevice.UnknownBACnetObjects[i];
                    continue;
                }

                foreach (BACnetDeviceTreeNode deviceTreeNode in MainForm.Current.ScanTreeNode.Nodes)
                {
                    BACnetDevice device = (BACnetDevice)deviceTreeNode.Tag;

                    // A reference without a device identifier points into the trend log's own
                    // device. For example, a reference to analog input 1 from a trend log on
                    // device 100 is looked up on device 100.
                    int devInstNum = bacnetObject.BACnetDevice.DeviceNumber;

                    if (refDevObjProp.HasDeviceID)
                    {
                        devInstNum = refDevObjProp.DeviceID.InstNum;
                    }

                    // The search stops at the first device node with that number, and inside it at
                    // the first type node of the reference's object type, whether or not the
                    // instance is found there. An unmatched reference leaves null at its index.
                    if (devInstNum == device.DeviceNumber)
                    {
                        foreach (BACnetObjectTypeTreeNode objTypeNode in deviceTreeNode.Nodes)
                        {
                            if ((BACnetObjectType)objTypeNode.Tag == refDevObjProp.ObjectID.Type)
                            {
                                foreach (BACnetObjectTreeNode objNode in objTypeNode.Nodes)
                                {
                                    BACnetObject t = (BACnetObject)objNode.Tag;

                                    // Both type and instance must match; the first match ends the
                                    // object loop.
                                    if ((t.ObjId.Type == refDevObjProp.ObjectID.Type) && (t.ObjId.InstNum == refDevObjProp.ObjectID.InstNum))
                                    {
                                        logRefObjects[i] = t;
                                        break;
                                    }
                                }

                                break;
                            }
                        }

                        break;
                    }
                }
            }

            // The array length equals the reference count, with null wherever nothing was found.
            return logRefObjects;
        }

        /// <summary>
        /// Gets the display value text.        
        /// </summary>
        /// <param name="bacnetLogRefObject">BACnetProcessObject of "Trend Log Object Property Reference".</param>
        /// <param name="logRefPropertyId">"Trend Log Object Property Reference".PropertyIdentifier</param>
        /// <param name="value">Value of trend log record.</param>
        /// <returns>The value text.</returns>
        /// <remarks>
        /// This base code is refered from TrendForm.fillPointsTGrid(), TrendViewForm.fetchHistoryData().
        /// </remarks>
        private string getDisplayValueText(BACnetObject bacnetLogRefObject, BACnetPropertyID logRefPropertyId, object value)
        {
            string text = "";

            try
            {
                // Formatting depends first on the referenced property and, for PRESENT_VALUE, on
                // the referenced object's type. Every other combination falls back to the value's
                // own ToString.
                switch (logRefPropertyId)
                {
                    case BACnetPropertyID.ELAPSED_ACTIVE_TIME:
                        // Divides the number by 3600; for example, 5400 gives 1.5.
                        text = (Convert.ToDouble(value) / 3600.0).ToString();
                        break;

                    case BACnetPropertyID.PRESENT_VALUE:
                        switch (bacnetLogRefObject.ObjId.Type)
                        {
                            case BACnetObjectType.OBJECT_ANALOG_INPUT:
                            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                            case BACnetObjectType.OBJECT_ANALOG_VALUE:
                            case BACnetObjectType.OBJECT_LOOP:
                            case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                                BACnetProcessObject bacnetObject = (BACnetProcessObject)bacnetLogRefObject;

                                double analogValue = Convert.ToDouble(value);
                                // The object's own Resolution wins over the application default.
                                // Either one goes to OdbObject.GetDisplayValueTextAnalog along
                                // with the value as a double.
                                double? resolution = MainForm.Current.AppSettings.DefaultResolution;

                                if (bacnetObject.Resolution != null)
                                {
                                    resolution = bacnetObject.Resolution;
                                }

                                text = OdbObject.GetDisplayValueTextAnalog(analogValue, resolution);
                                break;

                            case BACnetObjectType.OBJECT_BINARY_INPUT:
                            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                            case BACnetObjectType.OBJECT_BINARY_VALUE:
                                BACnetProcessObject binaryObject = (BACnetProcessObject)bacnetLogRefObject;
                                uint binaryValue = Convert.ToUInt32(value);

                                // Binary values index the state texts from zero, so value 1 with
                                // two texts gives the second text. A value beyond the list shows
                                // the number itself.
                                if ((binaryObject.StateTextList != null) && (binaryObject.StateTextList.Count > binaryValue))
                                {
                                    text = binaryObject.StateTextList[(int)binaryValue];
                                }
                                else
                                {
                                    text = value.ToString();
                                }

                                // An empty state text is shown as the value in brackets, for
                                // example "[1]".
                                if (string.IsNullOrWhiteSpace(text))
                                {
                                    text = string.Format("[{0}]", binaryValue);
                                }
                                break;

                            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                BACnetProcessObject multiStateObject = (BACnetProcessObject)bacnetLogRefObject;
                                uint multiStateValue = Convert.ToUInt32(value);

                                // Multi-state values count from one, so value 3 with three texts
                                // gives the third text, at index 2. A value of 0 passes the count
                                // test and gives index -1, which is no valid position; the catch
                                // below then yields the raw number.
                                if ((multiStateObject.StateTextList != null) && (multiStateObject.StateTextList.Count >= multiStateValue))
                                {
                                    text = multiStateObject.StateTextList[(int)multiStateValue - 1];
                                }
                                else
                                {
                                    text = value.ToString();
                                }

                                if (string.IsNullOrWhiteSpace(text))
                                {
                                    text = string.Format("[{0}]", multiStateValue);
                                }
                                break;

                            default:
                                // PRESENT_VALUE of any other object type is written as the raw
                                // value text.
                                text = value.ToString();
                                break;
                        }
                        break;

                    default:
                        text = value.ToString();
                        break;
                }
            }
            catch (Exception)
            {
                // Any failure in a conversion or lookup, such as a value Convert cannot turn into
                // a number, falls back to the raw value text, so one record cannot stop the file.
                text = value.ToString();
            }

            return text;
        }

        /// <summary>
        /// Prepares the object name for file name.
        /// </summary>
        /// <param name="bacnetObject">BACnetObject of "Trend Log" or "Trend Log Multiple" object.</param>
        /// <returns>Object name for file name.</returns>
        private string prepareObjNameForFileName(BACnetObject bacnetObject)
        {
            string objName = bacnetObject.ObjName;

            // The stored setting decides here; the export click copied it from the check box
            // before reading started.
            if (!MainForm.Current.PrjSettings.TrendLogExportObjNameInFileName)
            {
                objName = "";
            }

            if (objName == null)
            {
                objName = "";
            }

            // A null name or a disabled option gives an empty prefix. A name made only of
            // whitespace is returned unchanged, without the separator.
            if (!string.IsNullOrWhiteSpace(objName))
            {
                char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();

                int charIndex = -1;

                // Replaces each invalid file-name character with "_" one at a time until none is
                // left. For example, "Hall/North" becomes "Hall_North", then "Hall_North_" once
                // the separator is added below.
                while ((charIndex = objName.IndexOfAny(invalidChars)) != -1)
                {
                    objName = objName.Remove(charIndex, 1);
                    objName = objName.Insert(charIndex, "_");
                }

                // The trailing "_" separates the prefix from "TLExp" in the file name.
                objName += "_";
            }

            return objName;
        }

        #endregion

        #region LogRecord Read Delegates

        /// <summary>
        /// Delegate method for BACnetTrendlogReadCompletedEventHandler.
        /// </summary>
        private delegate void LogBufferReaderCompletedDelegate(object sender, BACnetLogBufferReaderCompletedEventArgs e);

        /// <summary>
        /// Delegate method for BACnetTrendlogMultipleReadCompletedEventHandler.
        /// </summary>
        private delegate void LogMultipleBufferReaderCompletedDelegate(object sender, BACnetLogMultipleBufferReaderCompletedEventArgs e);



        #endregion
    }
}
