/*
 * Handles the main window's menu, toolbar and tab events, the completion callbacks of BACnet
 * property reads, and the conversion of the weekly schedule grid into a printable table. Reading
 * extended properties is a chain. readFirstExtProperties picks the object grid that fits the
 * selected tree node. readNextExtProperties starts an asynchronous PropertiesReader for one grid
 * row and passes the row index as the tag. reader_ReaderCompleted then routes the result to the
 * grid update method for the currently selected node type. Opening or creating a project saves the
 * current layout into prjSettings, clears the trees through deleteContents, and reads fresh
 * settings for the new project. The IsClosing flag set in FormClosing makes the refresh and
 * read-chain entry points stop communication instead of starting new reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Policy;
using System.Windows.Forms;
using Lannonex.Data;
using BACnet;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.Types;
using BACnet.UI;
using ALROREN.Common;
using ALROREN.Common.Assemblies;
using static ALROREN.Common.Reporting.ReportBuilder;
using ALROREN.Controls;
using ALROREN.Database;
using ALROREN.Trend;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public partial class MainForm : Form, ITextProvider, ITrendConfig
    {
        #region Event-Methods

        /// <summary>
        /// Builds a table of string columns from weekCalendarUserControl.IGrid and fills the shared
        /// reportLayout at the same time. Column i of the table, reportLayout.Columns[i] and grid
        /// column i refer to the same column, so the returned table only prints correctly with the
        /// layout as it is left here.
        /// </summary>
        private DataTable createPrintDataSchedule(string tableName, string reportHead_2, string reportHead_3)
        {
            createPrintFooter();


            reportLayout.Landscape = true;


            reportLayout.UseSecondRowColor = false;


            // Styles from an earlier print are removed so that the only cell colours are the ones
            // the row loop below adds for this grid.
            reportLayout.ClearSpecialCellStyles();


            reportLayout.Head_2 = reportHead_2;
            reportLayout.Head_3 = reportHead_3;


            reportLayout.Columns = new Column[weekCalendarUserControl.IGrid.Cols.Count];


            var dtPrint = new DataTable(tableName);


            var totalWidth = 0;
            // IGrid.Tag must hold an int[] with one width per grid column. The sum is the
            // denominator of every percentage width below.
            foreach (var width in (int[]) weekCalendarUserControl.IGrid.Tag) totalWidth += width;


            for (var iCol = 0; iCol < weekCalendarUserControl.IGrid.Cols.Count; iCol++)
            {
                var iGCol = weekCalendarUserControl.IGrid.Cols[iCol];


                var dataColumn = new DataColumn();
                dataColumn.DataType = typeof(string);
                dataColumn.ColumnName = iGCol.Key;
                // The first column is captioned with the displayed year. Every other column joins
                // its two header rows with a space, so header cells "A" and "B" give the caption
                // "A B".
                dataColumn.Caption = iCol == 0
                    ? weekCalendarUserControl.CurYear.ToString()
                    : (string) weekCalendarUserControl.IGrid.Header.Cells[0, iCol].Value + " " + (string)weekCalendarUserControl.IGrid.Header.Cells[1, iCol].Value;
                dtPrint.Columns.Add(dataColumn);


                // Converting to double before dividing keeps the fraction. For widths {100, 50,
                // 50} the total is 200, so column 0 gets 50.0 percent and the other two get 25.0
                // each.
                var widthPercent = ((double) ((int[]) weekCalendarUserControl.IGrid.Tag)[iCol] / totalWidth) * 100;

                var alignment = Alignment.Left;
                // Each alignment group also matches a raw integer value of TextAlign. Any value
                // that matches no group stays Left.
                if (iGCol.ColHdrStyle.TextAlign == iGContentAlignment.TopCenter ||
                    iGCol.ColHdrStyle.TextAlign == iGContentAlignment.MiddleCenter ||
                    (int) iGCol.ColHdrStyle.TextAlign == 512)
                    alignment = Alignment.Center;
                else if (iGCol.ColHdrStyle.TextAlign == iGContentAlignment.TopRight ||
                         iGCol.ColHdrStyle.TextAlign == iGContentAlignment.MiddleRight ||
                         (int) iGCol.ColHdrStyle.TextAlign == 1024)
                    alignment = Alignment.Right;
                else if (iGCol.ColHdrStyle.TextAlign == iGContentAlignment.TopLeft ||
                         iGCol.ColHdrStyle.TextAlign == iGContentAlignment.MiddleLeft ||
                         (int) iGCol.ColHdrStyle.TextAlign == 256)
                    alignment = Alignment.Left;


                reportLayout.Columns[iCol] = new Column(ALROREN.Common.Reporting.ReportBuilder.Orientation.Vertical, widthPercent, alignment);


                // A column whose second header cell has the effective-period colour gets that
                // colour as its printed header background.
                if (weekCalendarUserControl.IGrid.Header.Cells[1, iCol].BackColor ==
                    appSettings.DatelistEffectivePeriodColor)
                    reportLayout.Columns[iCol].HeaderBackColor = appSettings.DatelistEffectivePeriodColor;
            }


            for (var iRow = 0; iRow < weekCalendarUserControl.IGrid.Rows.Count; iRow++)
            {
                var iGRow = weekCalendarUserControl.IGrid.Rows[iRow];
                var row = dtPrint.NewRow();


                for (var iCell = 0; iCell < iGRow.Cells.Count; iCell++)
                {
                    var iGCell = iGRow.Cells[iCell];

                    // Rows are added in grid order with none skipped, so the row and cell indexes
                    // given to AddSpecialCellStyle match the table's row and column indexes.
                    row[iCell] = iGCell.Value;

                    // Only cells with an explicit background colour get a special style. All other
                    // cells print with the layout's default colouring.
                    if (iGCell.BackColor != Color.Empty)
                        reportLayout.AddSpecialCellStyle(iRow, iCell, null, iGCell.BackColor, FontStyle.Regular);
                }

                dtPrint.Rows.Add(row);
            }

            return dtPrint;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsClosing is set first so that any read-chain or refresh call arriving during
            // shutdown stops communication instead of starting a new read.
            IsClosing = true;

            if (Cursor != Cursors.WaitCursor)
                Cursor = Cursors.WaitCursor;


            try
            {
                // A failure while stopping communication is shown as a warning, but closing goes
                // on. e.Cancel is never set in this handler.
                if (communicationHandler != null)
                    communicationHandler.Stop();
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so the dialog does not appear under a
                // wait cursor. The finally block resets it on both paths.
                Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }


            // close all open watch-list forms to close notification-listeners ports
            //
            var watchlistFormList = findOpenWatchlistForms();
            // The try wraps the whole loop, so an exception from one watch-list form skips the
            // forms after it.
            try
            {
                foreach (var f in watchlistFormList)
                    f.Close();
            }
            catch (Exception)
            {
                // ignore errors
            }


            // close event viewer
            //
            try
            {
                var eventViewer = findOpenEventViewerForm();
                if (eventViewer != null)
                    eventViewer.Close();
            }
            catch (Exception)
            {
                // ignore errors
            }


            try
            {
                // Settings are written only after initialization has completed, so closing during
                // startup does not overwrite the stored settings with an incomplete state.
                if (isInitialized)
                {
                    appSettings.Write(prjInfo);

                    prjSettings.MainFrame00 = FormBounds.GetBounds(this);
                    prjSettings.MainSplitterDistance = splitContainer.SplitterDistance;
                    // This runs before prjSettings.Write, the same save order that the file-new
                    // and file-open handlers use.
                    getMainGridLayouts();
                    prjSettings.Write(prjInfo);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Completion callback for PropertiesReader runs. It records the communication state and
        /// applies the property list to the object, even when the read failed. e.Tag is the grid
        /// row index given to StartRead by readNextExtProperties. It is null for the single-object
        /// read started by the refresh button, so the grid updates are skipped in that case.
        /// </summary>
        private void reader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
        {
            if (e.IsError)
                setCommunicationState(CommunicationState.Error);
            else
                setCommunicationState(CommunicationState.Ok);


            // update device object updates bac-enabled scan-tree-nodes
            //
            e.BACnetObject.Update(e.PropertyList);


            // update object type grids
            //
            var selectedBaseTreeNode = (BaseTreeNode) treeView.SelectedNode;


            // The result is routed by the node selected when the read completes, not by the node
            // selected when it started. A selection change while a read is pending therefore sends
            // the result to the new node's branch.
            switch (selectedBaseTreeNode.NodeType)
            {
                case BaseTreeNode.TreeNodeType.BACnetDevice:

                    if (e.Tag != null)
                        updateGridObjectsDefault(e.BACnetObject, e.PropertyList, (int) e.Tag);

                    break;


                case BaseTreeNode.TreeNodeType.BACnetObjectType:

                    var bacnetObjectTypeTreeNode = (BACnetObjectTypeTreeNode) selectedBaseTreeNode;
                    // The object-type mapping here matches the grid choice in
                    // readFirstExtProperties: calendar, device, notification class, both trend-log
                    // types and schedule each have their own grid, and every other type uses the
                    // default grid.
                    switch ((BACnetObjectType) bacnetObjectTypeTreeNode.Tag)
                    {
                        case BACnetObjectType.OBJECT_CALENDAR:
                            if (e.Tag != null)
                                updateGridObjectsCalendar(e.BACnetObject, e.PropertyList, (int) e.Tag);
                            break;

                        case BACnetObjectType.OBJECT_DEVICE:
                            if (e.Tag != null)
                                updateGridObjectsDevice(e.BACnetObject, e.PropertyList, (int) e.Tag);
                            break;

                        case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                            if (e.Tag != null)
                                updateGridObjectsNotificationClassAssigned(e.BACnetObject, e.PropertyList, (int) e.Tag);
                            break;


                        case BACnetObjectType.OBJECT_TRENDLOG:
                        case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                            if (e.Tag != null)
                                updateGridObjectsTrendlog(e.BACnetObject, e.PropertyList, (int) e.Tag);
                            break;


                        case BACnetObjectType.OBJECT_SCHEDULE:
                            if (e.Tag != null)
                                updateGridObjectsSchedule(e.BACnetObject, e.PropertyList, (int) e.Tag);
                            break;


                        default:
                            if (e.Tag != null)
                                updateGridObjectsDefault(e.BACnetObject, e.PropertyList, (int) e.Tag);
                            break;
                    }

                    break;


                case BaseTreeNode.TreeNodeType.BACnetObject:

                    // Only the single-object refresh reaches this branch, so the cursor is reset
                    // here. The properties grid is checked only when the read succeeded.
                    Cursor = Cursors.Default;


                    // update object properties grid
                    //
                    if (!e.IsError)
                        checkGridProperties(e.BACnetObject, e.PropertyList);
                    break;
            }
        }

        /// <summary>
        /// Applies a completed read to the object's description and name only, and returns without
        /// any change when the read failed.
        /// </summary>
        private void reader_ReaderCompleted2(object sender, ReadPropertiesEventArgs e)
        {
            // do nothing in case of an error
            //
            if (e.IsError) return;


            // update descr and obj-name  
            //
            var searchProp = new BACnetProperty(BACnetPropertyID.PROP_DESCRIPTION);
            // BinarySearch finds the entry only if PropertyList is sorted by the same ordering
            // BACnetProperty uses for comparison. A negative result means the property is absent,
            // and it is then skipped.
            var iProp = e.PropertyList.BinarySearch(searchProp);
            if (iProp >= 0)
            {
                searchProp = e.PropertyList[iProp];


                var val = searchProp.Value;
                // Only character-string values are taken. SetUpdateEvent is raised only when the
                // text actually changes, so it fires once for each changed field, up to twice per
                // call.
                if (val != null && val.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                {
                    var value = (LannonexCharString) val;
                    if (value.Value != e.BACnetObject.Descr)
                    {
                        e.BACnetObject.Descr = value.Value;
                        e.BACnetObject.SetUpdateEvent();
                    }
                }
            }


            searchProp = new BACnetProperty(BACnetPropertyID.PROP_OBJECT_NAME);
            iProp = e.PropertyList.BinarySearch(searchProp);
            if (iProp >= 0)
            {
                searchProp = e.PropertyList[iProp];


                var val = searchProp.Value;
                if (val != null && val.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                {
                    var value = (LannonexCharString) val;
                    if (value.Value != e.BACnetObject.ObjName)
                    {
                        e.BACnetObject.ObjName = value.Value;
                        e.BACnetObject.SetUpdateEvent();
                    }
                }
            }


            // fire object attribut info event
            //
            objAttrInfo = new ObjAttrInfo(e.BACnetObject, e.PropertyList);
            FireObjAttrInfoEvent();
        }

        #endregion

        #region UI-Event-Methods

        private void toolStripMenuItemHelpInfo_Click(object sender, EventArgs e)
        {
            var msg = Properties.Resources.IDS_APP_TITLE;

            var aboutForm = new AboutForm(AppVersion.GetFileVersion(), msg);
            aboutForm.ShowDialog(this);
        }

        /// <summary>
        /// While closing, a refresh only stops communication. Otherwise the selected node decides
        /// what is read. Any node type not listed in the switch does nothing.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            if (IsClosing)
            {
                StopCommunication();
                return;
            }


            var selectedBaseTreeNode = (BaseTreeNode) treeView.SelectedNode;
            switch (selectedBaseTreeNode.NodeType)
            {
                case BaseTreeNode.TreeNodeType.BACnetDevice:
                    // A device node has no object type, so passing null makes
                    // readFirstExtProperties use the default object grid.
                    readFirstExtProperties(null);
                    break;


                case BaseTreeNode.TreeNodeType.BACnetObjectType:

                    var bacnetObjectTypeTreeNode = (BACnetObjectTypeTreeNode) selectedBaseTreeNode;
                    var objType = (BACnetObjectType) bacnetObjectTypeTreeNode.Tag;
                    readFirstExtProperties(objType);
                    break;


                case BaseTreeNode.TreeNodeType.BACnetObject:

                    // object properties
                    //
                    var bacnetObjectTreeNode = (BACnetObjectTreeNode) selectedBaseTreeNode;
                    var bacnetObject = (BACnetObject) bacnetObjectTreeNode.Tag;


                    // This reads PROP_ALL for the single object with a null tag. Its completion
                    // therefore takes the BACnetObject branch of reader_ReaderCompleted and
                    // updates the properties grid, not a list grid.
                    var propertiesReader = new PropertiesReader();
                    propertiesReader.ReaderCompleted += reader_ReaderCompleted;
                    propertiesReader.StartRead(bacnetObject,
                        new[] {BACnetPropertyID.PROP_ALL},
                        null);
                    break;
            }
        }

        private void toolStrip_ItemClicked(object sender, EventArgs e)
        {
            // Each toolbar button carries its menu item in Tag, so a button click runs the same
            // handler as the menu entry. The sender has to be a ToolStripButton, and a button
            // without a menu item in Tag does nothing.
            var menuItem = (ToolStripMenuItem) (sender as ToolStripButton).Tag;
            if (menuItem != null)
                menuItem.PerformClick();
        }

        private void toolStripMenuItemViewVendorList_Click(object sender, EventArgs e)
        {
            var vendorListForm = new VendorListForm(this);
            vendorListForm.ShowDialog(this);
        }

        private void toolStripMenuItemFileCreateEde_Click(object sender, EventArgs e)
        {
            // Opens the object wizard in Ede mode with the current project, user, vendor list,
            // APDU and scan settings, and the device filter and device list file paths.
            var form = new BACnetObjectWizardForm(
                prjInfo.Project,
                appSettings.UserName,
                BACnetObjectWizardForm.Mode.Ede,
                bacVendorList,
                prjSettings.APDUProperties,
                UseDocSettings, true, null,
                prjSettings.ScanTimeout,
                prjSettings.ScanAlways,
                getBACnetUIDeviceFilterFilePath(),
                getBACnetUIDeviceListFilePath(),
                prjSettings.MaxNrOfPendingRequests
            );

            form.ShowDialog(this);
        }

        private void toolStripMenuItemExtrasSettingsGenerally_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemExtrasSettingsColorDef_Click(object sender, EventArgs e)
        {
            // After the colours are confirmed, the selection is cleared and then set back. This
            // makes the tree raise its selection events again, so views built on selection are
            // rebuilt with the new colours. Assigning the same node directly would not change the
            // selection.
            var colorDefForm = new ColorDefForm(appSettings);
            if (colorDefForm.ShowDialog(this) == DialogResult.OK)
            {
                var selectedNode = treeView.SelectedNode;
                treeView.SelectedNode = null;
                treeView.SelectedNode = selectedNode;
            }
        }

        private void tabControlProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selTabPage = tabControlProperties.SelectedTab;
            // Printing is enabled for no tab and for the properties, date-list, schedule and
            // notification-class tabs. CSV export is enabled for a narrower set: no tab,
            // properties and notification-class.
            if (selTabPage == null || selTabPage == tabPageProperties || selTabPage == tabPageDatelist ||
                selTabPage == tabPageSchedule || selTabPage == tabPageNotificationClassObjects)
            {
                toolStripMenuItemFilePrint.Enabled = true;
                toolStripButtonPrint.Enabled = true;
            }
            else
            {
                toolStripMenuItemFilePrint.Enabled = false;
                toolStripButtonPrint.Enabled = false;
            }

            if (selTabPage == null || selTabPage == tabPageProperties ||
                selTabPage == tabPageNotificationClassObjects)
            {
                toolStripMenuItemFileCSVExport.Enabled = true;
                toolStripButtonCSVExport.Enabled = true;
            }
            else
            {
                toolStripMenuItemFileCSVExport.Enabled = false;
                toolStripButtonCSVExport.Enabled = false;
            }


            // When the properties tab is opened while an object node is selected, its properties
            // grid is refilled from that object.
            if (selTabPage == tabPageProperties)
            {
                var selectedBaseTreeNode = (BaseTreeNode) treeView.SelectedNode;
                if (selectedBaseTreeNode.NodeType == BaseTreeNode.TreeNodeType.BACnetObject)
                {
                    var bacnetObject = (BACnetObject) ((BACnetObjectTreeNode) selectedBaseTreeNode).Tag;
                    fillGridProperties(bacnetObject);
                }
            }
        }

        private void toolStripMenuItemHistLoad_Click(object sender, EventArgs e)
        {
            try
            {
                var histFolder = prjInfo.GetHistoryPath();
                // The history folder is created if it does not exist, so the load dialog always
                // has a folder to open.
                if (!Directory.Exists(histFolder)) Directory.CreateDirectory(histFolder);

                var histLoadForm = new HistLoadForm(histFolder);
                if (histLoadForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The current history is removed as soon as the dialog returns OK. If
                    // GetHistData then fails or yields null, the history node is left empty.
                    historyTreeNode.DeleteHistory();

                    HistData histData = null;
                    if (!histLoadForm.GetHistData(out histData)) return;
                    if (histData == null) return;

                    historyTreeNode.SetHistory(histData);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        private void toolStripMenuItemHistSave_Click(object sender, EventArgs e)
        {
            try
            {
                var devList = new List<BACnetDevice>();
                // Every child of the scan node is cast to BACnetDeviceTreeNode, and its
                // BACnetDevice is collected. The save dialog receives all scanned devices together
                // with the active scan filter.
                foreach (BACnetDeviceTreeNode deviceTreeNode in scanTreeNode.Nodes)
                {
                    var device = (BACnetDevice) deviceTreeNode.Tag;
                    devList.Add(device);
                }

                var dt = DateTime.Now;
                var histFolder = prjInfo.GetHistoryPath();
                if (!Directory.Exists(histFolder)) Directory.CreateDirectory(histFolder);
                // The timestamp name sorts by time, for example ValbeRix_20240305_091502.bth. Two
                // saves within the same second get the same name.
                var histFile = string.Format("{0}\\ValbeRix_{1:D4}{2:D2}{3:D2}_{4:D2}{5:D2}{6:D2}.bth",
                    histFolder, dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
                var histSaveForm = new HistSaveForm(histFile, dt, scanFilter, devList);
                histSaveForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        // read exended properties of bacnet-objects of the device or the bacnet-object-type
        //
        private void readFirstExtProperties(BACnetObjectType? objType)
        {
            // The in-progress flag stays true until readNextExtProperties reaches a row it cannot
            // read.
            readExtPropertiesInProgress = true;


            // Starting at row 0 also makes readNextExtProperties put the grid into update mode.
            var rowIndex = 0;


            if (!objType.HasValue)
                readNextExtProperties(rowIndex, extGridObjectsDefault);
            else
                switch (objType.Value)
                {
                    case BACnetObjectType.OBJECT_CALENDAR:
                        readNextExtProperties(rowIndex, extGridObjectsCalendar);
                        break;

                    case BACnetObjectType.OBJECT_DEVICE:
                        readNextExtProperties(rowIndex, extGridObjectsDevice);
                        break;

                    case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                        readNextExtProperties(rowIndex, extGridObjectsNotificationClassAssigned);
                        break;


                    case BACnetObjectType.OBJECT_TRENDLOG:
                    case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                        readNextExtProperties(rowIndex, extGridObjectsTrendlog);
                        break;


                    case BACnetObjectType.OBJECT_SCHEDULE:
                        readNextExtProperties(rowIndex, extGridObjectsSchedule);
                        break;

                    default:
                        readNextExtProperties(rowIndex, extGridObjectsDefault);
                        break;
                }
        }

        // read exended properties of bacnet-objects of the device or the bacnet-object-type
        //
        private void readNextExtProperties(int rowIndex, iGrid grid)
        {
            // During shutdown the chain stops here instead of issuing another read.
            if (IsClosing)
            {
                StopCommunication();
                return;
            }


            var hasNext = false;


            // Update mode begins only at row 0 and ends only on the call that starts no read, so
            // the grid stays in update mode across all the asynchronous reads of the chain.
            if (rowIndex == 0) gridBeginUpdate(grid);


            // For a grid with 3 rows, a call with rowIndex 3 fails this test and ends the chain. A
            // row whose object has no extended property ids also ends the chain, even if later
            // rows exist.
            if (grid.Rows.Count > rowIndex)
            {
                var bacnetObject = (BACnetObject) grid.Rows[rowIndex].Tag;


                // oject properties
                //
                var propertyIds = bacnetObject.GetExtPropertyIds();
                if (propertyIds.Length > 0)
                {
                    hasNext = true;


                    var reader = new PropertiesReader();
                    reader.ReaderCompleted += reader_ReaderCompleted;
                    // rowIndex goes in as the reader tag. reader_ReaderCompleted passes it on as
                    // the row its grid update method fills.
                    reader.StartRead(bacnetObject, propertyIds, rowIndex);
                }
            }


            if (!hasNext)
            {
                gridEndUpdate(grid);
                readExtPropertiesInProgress = false;
            }
        }

        private void toolStripMenuItemExtrasSettingsBACnetStackConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // The executable is started by bare name. Any start failure is reported with the
                // start-process message.
                Process.Start("BACstack.Config.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_STARTPROCESSFormat(ex.Message),
                    Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void toolStripMenuItemHelpThemes_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "ValbeRix.chm", HelpNavigator.TableOfContents, "");
        }

        private void toolStripMenuItemFileNew_Click(object sender, EventArgs e)
        {
            // close all open watchlist-forms before loading new project
            if (findOpenWatchlistForms().Count > 0)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_WATCHLISTS_OPEN, Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The current project's window bounds, splitter position and grid layouts are saved
            // before the dialog opens, so they are stored even if the user cancels.
            prjSettings.MainFrame00 = FormBounds.GetBounds(this);
            prjSettings.MainSplitterDistance = splitContainer.SplitterDistance;
            getMainGridLayouts();
            prjSettings.Write(prjInfo);

            var newPrjForm = new NewProjectForm(prjInfo);
            if (newPrjForm.ShowDialog(this) == DialogResult.OK)
            {
                // The old project's trees and lists are cleared before prjInfo switches, then
                // settings are read fresh for the new project. This handler does not call
                // adjustMainFrames or setMainGridLayouts.
                deleteContents();

                // activate the selected project
                prjInfo.Project = newPrjForm.Project;
                updateTitle();

                prjSettings = new PrjSettings();
                prjSettings.Read(prjInfo);

                // update comboBoxMainWLNames
                fillWatchlistComboBox();


                // read od-attributes
                readOdbCmdPrio();


                // update ValbeRix title
                updateTitle();


                // create log file
                createLogFile();
            }
        }

        /// <summary>
        /// Follows the same sequence as the file-new handler, but with project selection instead of
        /// creation.
        /// </summary>
        private void toolStripMenuItemFileOpen_Click(object sender, EventArgs e)
        {
            // close all open watchlist-forms before loading new project
            if (findOpenWatchlistForms().Count > 0)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_WATCHLISTS_OPEN, Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            prjSettings.MainFrame00 = FormBounds.GetBounds(this);
            prjSettings.MainSplitterDistance = splitContainer.SplitterDistance;
            getMainGridLayouts();
            prjSettings.Write(prjInfo);

            var selPrjForm = new SelectProjectForm(prjInfo);
            if (selPrjForm.ShowDialog(this) == DialogResult.OK)
            {
                deleteContents();

                // activate the selected project
                prjInfo.Project = selPrjForm.Project;
                updateTitle();

                prjSettings = new PrjSettings();
                prjSettings.Read(prjInfo);

                // update comboBoxMainWLNames
                fillWatchlistComboBox();


                // read od-attributes
                readOdbCmdPrio();

                updateTitle();

                // The frames and grid layouts are applied only after prjSettings.Read, so they
                // come from the opened project's stored settings.
                adjustMainFrames();
                setMainGridLayouts();

                // create log file
                createLogFile();
            }
        }

        private void toolStripMenuItemFileDelete_Click(object sender, EventArgs e)
        {
            // A separate PrjInfo holds the selection, so choosing a project to delete leaves the
            // active prjInfo unchanged.
            var promptPrjInfo = new PrjInfo();
            var selProject = new SelectProjectForm(promptPrjInfo);
            if (selProject.ShowDialog(this) != DialogResult.OK) return;
            promptPrjInfo.Project = selProject.Project;


            // active project can't be deleted!
            if (string.Compare(promptPrjInfo.Project, prjInfo.Project, true) == 0)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_DELETE_ACTIVEPROJECT, Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            if (MessageBox.Show(this, Properties.Resources.IDS_QUERY_DELETEPROJECTFormat(promptPrjInfo.Project),
                Properties.Resources.IDS_APP_TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;


            promptPrjInfo.GetProjectPath();

            // The project directory is deleted recursively with all its contents. A directory that
            // does not exist is skipped without any message.
            try
            {
                var projPath = promptPrjInfo.GetProjectPath();
                if (Directory.Exists(projPath))
                    Directory.Delete(projPath, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_STARTPROCESSFormat(ex.Message),
                    Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Resets everything tied to the scanned network: the scan filter, history, scan tree,
        /// cross-reference lists and device and object counters. It then selects the root BACnet
        /// node so no node of a removed device stays selected.
        /// </summary>
        private void deleteContents()
        {
            scanFilter = new ScanFilter();
            toolStripStatusLabelFilter.Visible = false;


            historyTreeNode.DeleteHistory();
            scanTreeNode.Nodes.Clear();
            bacnetTreeNode.UpdateText(null);
            scanTreeNode.UpdateText(null);

            TrendDevObjCrossRefList = new List<DevObjCrossReference>();
            ScheduleDevObjCrossRefList = new List<DevObjCrossReference>();

            treeView.SelectedNode = bacnetTreeNode;
            toolStripMenuItemPlausibility.Enabled = false;

            maxScannedDevices = 0;
            maxScannedObjects = 0;
            // The counters are zeroed before setDevObjCount, so the displayed counts reflect the
            // cleared state.
            setDevObjCount();
        }

        /// <summary>
        /// Both object-attribute menu items share the same action.
        /// </summary>
        private void toolStripMenuItemObjAttrForm_Click(object sender, EventArgs e)
        {
            objAttrFormFromTree_Click();
        }

        private void toolStripMenuItemObjAttrForm4_Click(object sender, EventArgs e)
        {
            objAttrFormFromTree_Click();
        }

        #endregion

        /// <summary>
        /// Raises ObjAttrInfoEvent with the objAttrInfo currently stored in the field, and does
        /// nothing when no handler is attached. reader_ReaderCompleted2 calls it after storing new
        /// attribute information.
        /// </summary>
        public void FireObjAttrInfoEvent()
        {
            if (ObjAttrInfoEvent != null)
                ObjAttrInfoEvent(this, new ObjAttrInfoEventArgs(objAttrInfo));
        }
    }
}
