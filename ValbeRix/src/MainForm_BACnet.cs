/*
 * Handles MainForm's menu commands for watchlists, BACnet lookups, CSV export, grid-layout
 * persistence and the settings dialogs. Watchlists are XML files in the project's watchlist
 * folder, and findWatchlistFiles feeds every selection dialog and the toolbar combo box. Opening
 * always goes through openWatchlist, which allows only one watchlist window at a time, except when
 * CreateNewWatchlist shows a new one directly. Modal dialogs that touch the bus are bracketed by
 * StopCommunication and StartCommunication. Grid column layouts are collected recursively from
 * splitContainer.Panel2 into PrjSettings.MainGridColumnsDictionary, keyed by a name derived from
 * each grid's control name, and are restored the same way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lannonex.Data;
using BACnet;
using BACnet.UI;
using ValbeRix.Properties;
using ALROREN.Controls;
using ALROREN.Database;
using System.Collections.Generic;
using System.Linq;
using ALROREN.Collections.Generic;
using ALROREN.Common.Reporting;
using System.Data;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    #region MainForm
    public partial class MainForm : Form, ITextProvider, ALROREN.Trend.ITrendConfig
    {
        private void toolStripMenuItemExtrasConnectionTest_Click(object sender, EventArgs e)
        {
            // Communication is halted while the modal test dialog runs and restarted only after
            // ShowDialog returns.
            StopCommunication();

            ConnectionTestForm dlg = new ConnectionTestForm();
            dlg.ShowDialog(this);

            StartCommunication();
        }

        #region watchlists

        private void toolStripMenuItemExtrasWatchlistShow_Click(object sender, EventArgs e)
        {
            // All watchlist files are offered, none is marked as open, and the last opened one is
            // preselected; on OK the chosen list is opened or brought to front.
            List<string> watchlistList = findWatchlistFiles();

            WatchlistSelectForm watchlistSelectForm = new WatchlistSelectForm(watchlistList, new List<string>(), prjSettings.LastOpenedWatchlist, true);
            if (watchlistSelectForm.ShowDialog(this) == DialogResult.OK)
            {
                openWatchlist(watchlistSelectForm.WatchlistName);
            }
        }

        private void toolStripMenuItemExtrasWatchlistNew_Click(object sender, EventArgs e)
        {
            // The chosen name is returned through the ref argument, but this menu command does not
            // use it.
            string dummy = null;
            CreateNewWatchlist(true, ref dummy);
        }

        /// <summary>
        /// Watchlist erzeugen.
        /// Öffnet einen Dialog zur Eingabe des Watchlist-Namens.
        /// </summary>
        /// <param name="newWatchlistName">Neuer Watchlistname</param>
        /// <returns>true: ok; false: nicht ok</returns>
        public bool CreateNewWatchlist(bool showWatchlist, ref string newWatchlistName)
        {
            // The existing names are passed to WatchlistNewForm along with the dialog.
            List<string> watchlistList = findWatchlistFiles();

            WatchlistNewForm watchlistNewForm = new WatchlistNewForm(watchlistList);
            if (watchlistNewForm.ShowDialog(this) == DialogResult.OK)
            {
                // The name is assigned before the blank check, so the caller sees whatever was
                // entered even when false is returned.
                newWatchlistName = watchlistNewForm.WatchlistName;

                if (string.IsNullOrWhiteSpace(newWatchlistName))
                {
                    return false;
                }

                try
                {
                    // An empty settings object is written under the new name;
                    // fillWatchlistComboBox then rereads the folder so the new file appears in the
                    // combo box.
                    WatchlistSettings ws = new WatchlistSettings();
                    ws.Write(newWatchlistName, prjInfo);

                    fillWatchlistComboBox();

                    // The new form is shown directly with the in-memory settings rather than
                    // through openWatchlist, and the name is recorded as last opened.
                    if (showWatchlist)
                    {
                        WatchlistForm watchlistForm = new WatchlistForm(newWatchlistName, ws);
                        watchlistForm.Show();

                        prjSettings.LastOpenedWatchlist = newWatchlistName;
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // A failure while writing or showing is reported as a warning and falls
                    // through to return false.
                    MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return false;
        }

        private void toolStripMenuItemExtrasWatchlistDelete_Click(object sender, EventArgs e)
        {
            List<string> watchlistList = findWatchlistFiles();
            // Names of currently open watchlist windows go to the dialog as its second argument,
            // and nothing is preselected.
            List<WatchlistForm> watchlistFormList = findOpenWatchlistForms();

            List<string> openWatchlistList = new List<string>();
            foreach (WatchlistForm watchlistForm in watchlistFormList)
            {
                openWatchlistList.Add(watchlistForm.WatchlistName);
            }

            WatchlistSelectForm watchlistSelectForm = new WatchlistSelectForm(watchlistList, openWatchlistList, null, false);
            if (watchlistSelectForm.ShowDialog(this) == DialogResult.OK)
            {
                // Anything other than Yes in the confirmation aborts without deleting.
                if (MessageBox.Show(this, Resources.IDS_QUERY_DELETE_WATCHLISTFormat(watchlistSelectForm.WatchlistName), Resources.IDS_APP_TITLE,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                try
                {
                    WatchlistSettings.Delete(watchlistSelectForm.WatchlistName, prjInfo);
                    // The combo box is refreshed after the file is removed, so the deleted name
                    // disappears from it.
                    fillWatchlistComboBox();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns the base names of *.xml files directly in the watchlist folder, in enumeration
        /// order, without sorting. A missing folder gives an empty list, and any exception returns
        /// whatever was collected so far.
        /// </summary>
        private List<string> findWatchlistFiles()
        {
            List<string> lst = new List<string>();
            try
            {
                string path = prjInfo.GetWatchlistPath();
                if (!System.IO.Directory.Exists(path))
                {
                    return lst;
                }

                var fileNames = System.IO.Directory.EnumerateFiles(path, string.Format("*.xml"), System.IO.SearchOption.TopDirectoryOnly).ToList();
                foreach (string fileName in fileNames)
                {
                    lst.Add(System.IO.Path.GetFileNameWithoutExtension(fileName));
                }
            }
            catch(Exception)
            {
            }

            return lst;
        }

        /// <summary>
        /// Collects every open WatchlistForm from Application.OpenForms; exceptions are swallowed
        /// and leave the list as built so far.
        /// </summary>
        private List<WatchlistForm> findOpenWatchlistForms()
        {
            List<WatchlistForm> lst = new List<WatchlistForm>();

            try
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is WatchlistForm)
                    {
                        lst.Add((WatchlistForm)frm);
                    }
                }
            }
            catch(Exception)
            {
            }

            return lst;
        }

        private void contextMenuStripTreeObjAttr_Opening(object sender, CancelEventArgs e)
        {
            // The entry starts disabled and is enabled only for a BACnet object node whose type
            // passes IsValidWatchlistObjType.
            toolStripMenuItemAddToWatchlist.Enabled = false;

            BaseTreeNode selNode = (BaseTreeNode)treeView.SelectedNode;
            if (selNode.NodeType != BaseTreeNode.TreeNodeType.BACnetObject)
            {
                return;
            }

            if (IsValidWatchlistObjType(((BACnetObject)((BACnetObjectTreeNode)selNode).Tag).ObjId.Type))
            {
                toolStripMenuItemAddToWatchlist.Enabled = true;
            }
        }

        /// <summary>
        /// Accepts exactly the fifteen object types listed; every other type, including device
        /// objects, returns false.
        /// </summary>
        public static bool IsValidWatchlistObjType(BACnet.Types.BACnetObjectType objType)
        {
            if (objType == BACnet.Types.BACnetObjectType.OBJECT_ANALOG_INPUT ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_ANALOG_OUTPUT ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_ANALOG_VALUE ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_BINARY_INPUT ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_BINARY_OUTPUT ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_BINARY_VALUE ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_LOOP ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_MULTI_STATE_INPUT ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_MULTI_STATE_VALUE ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_PULSE_CONVERTER ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_INTEGER_VALUE ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE ||
                objType == BACnet.Types.BACnetObjectType.OBJECT_LIGHTING_OUTPUT)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the object of the selected tree node, preselecting the watchlist last used for
        /// adding.
        /// </summary>
        private void toolStripMenuItemAddToWatchlist_Click(object sender, EventArgs e)    // Aus BACnetObject heraus
        {
            List<string> watchlistList = findWatchlistFiles();
            string dummy = null;

            WatchlistSelectForm watchlistSelectForm = new WatchlistSelectForm(watchlistList, new List<string>(), prjSettings.LastAddToWatchlist, true);
            if (watchlistSelectForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // Despite its name, dummy carries the chosen watchlist name into addToWatchlist.
            dummy = watchlistSelectForm.WatchlistName;

            BACnetObject bacnetObject = (BACnetObject)((BACnetObjectTreeNode)(BaseTreeNode)this.treeView.SelectedNode).Tag;
            List<BACnetObject> objects = new List<BACnetObject>();
            objects.Add(bacnetObject);
            addToWatchlist(dummy, objects);
        }

        /// <summary>
        /// Adds every selected row of the grid the context menu was opened on; each row's Tag holds
        /// its BACnetObject.
        /// </summary>
        private void toolStripMenuItemAddToWatchlist2_Click(object sender, EventArgs e)   // aus extGrid heraus
        {
            List<string> watchlistList = findWatchlistFiles();
            string dummy = null;

            WatchlistSelectForm watchlistSelectForm = new WatchlistSelectForm(watchlistList, new List<string>(), prjSettings.LastAddToWatchlist, true);
            if (watchlistSelectForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            dummy = watchlistSelectForm.WatchlistName;

            // SourceControl of the owning ContextMenuStrip identifies which ExtGrid raised the
            // menu, so one handler serves several grids.
            ExtGrid extGrid = (ExtGrid)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl;
            List<BACnetObject> objects = new List<BACnetObject>();
            foreach (iGRow iGRow in extGrid.SelectedRows)
            {
                BACnetObject bacnetObject = (BACnetObject)iGRow.Tag;
                objects.Add(bacnetObject);
            }
            addToWatchlist(dummy, objects);
        }

        /// <summary>
        /// An empty list does nothing. If openWatchlist returns null (blank name, another watchlist
        /// already open, or a read error), nothing is added and LastAddToWatchlist stays unchanged.
        /// </summary>
        private void addToWatchlist(string watchlistName, List<BACnetObject> objectList)
        {
            if (objectList.Count == 0)
            {
                return;
            }

            WatchlistForm watchlistForm = openWatchlist(watchlistName);
            if (watchlistForm == null)
            {
                return;
            }

            // A false result from AddObjects means duplicates; a single object is named in the
            // message, while several get the generic duplicates text.
            if (!watchlistForm.AddObjects(objectList))
            {
                if (objectList.Count == 1)
                {
                    MessageBox.Show(this, Resources.IDS_W_WATCHLIST_DUPLICATEFormat(objectList[0].ObjName), Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, Resources.IDS_W_WATCHLIST_DUPLICATES, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // The name is remembered even when some objects were rejected as duplicates.
            prjSettings.LastAddToWatchlist = watchlistName;
        }

        private void fillWatchlistComboBox()
        {
            List<string> items = new List<string>();
            foreach (string watchlistName in findWatchlistFiles())
            {
                items.Add(watchlistName);
            }

            // SetItems takes an object array, so the names are copied into one.
            object[] itemArray = items.ToArray();
            defaultTextToolStripComboBoxWatchlist.SetItems(itemArray);
        }

        private void defaultTextToolStripComboBoxWatchlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            string watchlistName = (string)defaultTextToolStripComboBoxWatchlist.SelectedItem;
            // Choosing an entry opens that watchlist; while a different one is open, openWatchlist
            // returns null and nothing happens.
            openWatchlist(watchlistName);
        }

        private WatchlistForm openWatchlist(string watchlistName)
        {
            // A blank or null name returns null without touching any settings.
            if (string.IsNullOrWhiteSpace(watchlistName))
            {
                return null;
            }

            WatchlistForm watchlistForm = null;
            List<WatchlistForm> openForms = findOpenWatchlistForms();

            try
            {
                // An already open window with the same name is reused and brought to front instead
                // of loading the file again.
                foreach (WatchlistForm frm in openForms)
                {
                    if (frm.WatchlistName == watchlistName)
                    {
                        watchlistForm = frm;
                        break;
                    }
                }

                if (watchlistForm != null)
                {
                    watchlistForm.BringToFront();
                }
                else
                {
                    // nur eine Watchlist gleichzeitig geöffnet
                    if (openForms.Count > 0)
                    {
                        return null;
                    }

                    WatchlistSettings ws = new WatchlistSettings();
                    ws.Read(watchlistName, prjInfo);

                    watchlistForm = new WatchlistForm(watchlistName, ws);
                    watchlistForm.Show();
                }

                // Only reached when a form was found or opened without an exception.
                prjSettings.LastOpenedWatchlist = watchlistName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // After a caught exception this is null unless the form was already constructed.
            return watchlistForm;
        }

        #endregion

        #region BACnet



        /// <summary>
        /// Finds the device node whose DeviceNumber equals the reference's device instance number,
        /// then binary searches that device's object list. The list must be sorted by the comparer
        /// BACnetObject uses, otherwise the search can miss.
        /// </summary>
        public BACnetObject FindBACnetObject(LannonexDevObjPropReference devObjPropRef)
        {
            BACnetObject retObject = null;

            foreach (BACnetDeviceTreeNode deviceNode in scanTreeNode.Nodes)
            {
                BACnetDevice device = (BACnetDevice)deviceNode.Tag;
                if (device.DeviceNumber == devObjPropRef.DeviceID.InstNum)
                {
                    BACnetObject tmpObject = null;
                    // The probe object must be a device object or a process object matching the
                    // searched type so the comparison orders it correctly.
                    if (devObjPropRef.ObjectID.Type == BACnet.Types.BACnetObjectType.OBJECT_DEVICE)
                    {
                        tmpObject = new BACnetDeviceObject(devObjPropRef.ObjectID);
                    }
                    else
                    {
                        tmpObject = new BACnetProcessObject(devObjPropRef.ObjectID);
                    }
                    int index = device.BACnetObjectList.BinarySearch(tmpObject);
                    if (index < 0)
                    {
                        // Searching stops at the first device with a matching number even when the
                        // object is not in its list, so null is returned.
                        break;
                    }

                    retObject = device.BACnetObjectList[index];
                    break;
                }
            }

            return retObject;
        }

        /// <summary>
        /// Changing the property filter refills the property grid only when an object node is
        /// selected; other node types are ignored.
        /// </summary>
        private void comboBoxPropertyFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            BaseTreeNode selNode = (BaseTreeNode)treeView.SelectedNode;
            if (selNode == null)
            {
                return;
            }

            if (selNode.NodeType == BaseTreeNode.TreeNodeType.BACnetObject)
            {
                BACnetObject bacObj = (BACnetObject)((BACnetObjectTreeNode)selNode).Tag;
                fillGridProperties(bacObj);
            }
        }

        private void toolStripMenuItemViewDeviceAddressBindings_Click(object sender, EventArgs e)
        {
            StopCommunication();

            Dictionary<int, BACnetDevice> devices = new Dictionary<int, BACnetDevice>();
            // Devices are keyed by device number; two device nodes with the same number would make
            // Dictionary.Add throw ArgumentException.
            foreach (BACnetDeviceTreeNode deviceNode in scanTreeNode.Nodes)
            {
                BACnetDevice device = (BACnetDevice)deviceNode.Tag;
                devices.Add(device.DeviceNumber, device);
            }

            DeviceAddressBindingsForm dlg = new DeviceAddressBindingsForm(devices);
            dlg.ShowDialog(this);

            StartCommunication();
        }

        /// <summary>
        /// Binary searches bacVendorList with a probe holding only the ID, so the list must be
        /// sorted by vendor ID. An unknown ID or a blank name yields the ID in brackets, for
        /// example 999 gives "[999]".
        /// </summary>
        public string GetVendorName(uint vendorId)
        {
            string vendorName = "";

            BACnet.UI.BACnetObjectWizardForm.BACnetVendor searchVendor = new BACnet.UI.BACnetObjectWizardForm.BACnetVendor((int)vendorId);
            int index = bacVendorList.BinarySearch(searchVendor);
            if (index >= 0)
            {
                vendorName = bacVendorList[index].Name;
            }

            if (string.IsNullOrWhiteSpace(vendorName))
            {
                vendorName = string.Format("[{0}]", vendorId);
            }

            return vendorName;
        }

        private void toolStripMenuItemViewTrendlogExport_Click(object sender, EventArgs e)
        {
            // Communication is paused for the trend log export dialog and resumed after it closes.
            StopCommunication();

            TrendLogExportForm dlg = new TrendLogExportForm();
            dlg.ShowDialog(this);

            StartCommunication();
        }

        #endregion

        #region export

        private void toolStripMenuItemFileCSVExport_Click(object sender, EventArgs e)
        {
            setupReportBuilder(false);
        }

        /// <summary>
        /// Without filePath, a save dialog opens in the project's export folder with the table name
        /// as the default file name, and cancel or an empty name returns without exporting.
        /// </summary>
        public void ExportReportCSV(DataTable dataTable, IWin32Window owner, List<string> exportImageTextList = null, string filePath = null, bool showMessageBox = true, List<string> additionalInfos = null)
        {
            if (filePath == null)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = Current.PrjInfo.GetExportPath();
                saveFileDialog.FileName = dataTable.TableName;
                saveFileDialog.Filter = Resources.IDS_SAVE_CSV;
                if (saveFileDialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(saveFileDialog.FileName))
                {
                    return;
                }

                filePath = saveFileDialog.FileName;
            }

            try
            {
                List<string[]> infos = new List<string[]>();
                reportLayout.CSV.AdditionalInfos = infos;
                // The first three info rows are always project, generation time and user, with
                // labels in German as written in the CSV.
                infos.Add(new string[] { "Projekt", string.Format("[{0}] {1}", Current.PrjInfo.Project, Current.PrjSettings.ProjectDescr) });
                infos.Add(new string[] { "Generiert am", DateTime.Now.ToString() });
                infos.Add(new string[] { "Benutzer", Current.AppSettings.UserName });

                // Caller-supplied infos replace the layout heads entirely. For example, ["x","y"]
                // become "Info 1" x and "Info 2" y, and an empty list yields no info rows at all.
                if (additionalInfos != null)
                {
                    for (int i = 0; i < additionalInfos.Count; i++)
                    {
                        infos.Add(new string[] { string.Format("Info {0}", i + 1), additionalInfos[i] });
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(reportLayout.Head_2))
                    {
                        infos.Add(new string[] { "Info 1", reportLayout.Head_2 });
                    }
                    if (!string.IsNullOrWhiteSpace(reportLayout.Head_3))
                    {
                        infos.Add(new string[] { "Info 2", reportLayout.Head_3 });
                    }
                }

                // Without an explicit list, the form's own priority texts are used.
                List<string> imageTexts = exportImageTextList ?? this.exportImageTextList;
                ALROREN.Common.Reporting.ReportBuilder reportBuilder = new ALROREN.Common.Reporting.ReportBuilder();
                reportBuilder.ExportCSV(reportLayout, imageTexts, dataTable, filePath);

                // With showMessageBox false, the call is silent: no success message, and any
                // exception is rethrown to the caller.
                if (showMessageBox)
                {
                    MessageBox.Show(owner, Resources.IDS_CSV_EXPORT_OKFormat(dataTable.Rows.Count), Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                if (!showMessageBox)
                {
                    throw;
                }

                MessageBox.Show(owner, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Clears the column-header settings and info rows on the shared reportLayout,
                // whether or not the export succeeded, so they do not carry over to its later use.
                reportLayout.ColumnHeader1Height = 0;
                reportLayout.ColumnHeader2Height = 0;
                reportLayout.ColumnHeader2 = null;
                reportLayout.CSV.AdditionalInfos = null;
            }
        }

        /// <summary>
        /// Copies the texts of up to 16 command priorities into exportImageTextList at index
        /// prio-1. With only 10 priorities configured, slots 0 to 9 are updated and slots 10 to 15
        /// keep their old texts.
        /// </summary>
        private void updateExportImageTextList()
        {
            for (int prio = 1; prio <= 16; prio++)
            {
                if (prjSettings.OdbCmdPrioList.Count < prio)
                {
                    continue;
                }

                OdbCmdPrio cmdPrio = prjSettings.OdbCmdPrioList[prio - 1];
                exportImageTextList[prio - 1] = cmdPrio.Text;
            }
        }

        #endregion

        #region layout

        /// <summary>
        /// Returns the last EventViewerForm found among open forms, or null if there is none or
        /// enumeration fails.
        /// </summary>
        private EventViewerForm findOpenEventViewerForm()
        {
            EventViewerForm eventViewerForm = null;

            try
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is EventViewerForm)
                    {
                        eventViewerForm = (EventViewerForm)frm;
                    }
                }
            }
            catch (Exception)
            {
            }

            return eventViewerForm;
        }

        private void adjustMainFrames()
        {
            // Stored bounds are applied only when a non-blank string was saved.
            if (!string.IsNullOrWhiteSpace(Current.PrjSettings.MainFrame00))
            {
                ALROREN.Common.FormBounds.ApplyBounds(this, Current.PrjSettings.MainFrame00);
            }

            // A stored splitter distance of 20 or less, including an unset 0, leaves the
            // designer's distance in place.
            if (Current.PrjSettings.MainSplitterDistance > 20)
            {
                splitContainer.SplitterDistance = Current.PrjSettings.MainSplitterDistance;
            }
        }

        private void getMainGridLayouts()
        {
            // The dictionary is cleared first, so layouts of grids that no longer exist are
            // dropped when settings are saved.
            Current.PrjSettings.MainGridColumnsDictionary.Clear();
            getMainGridLayouts(splitContainer.Panel2);
        }

        /// <summary>
        /// Descends into every non-grid container but not into grids themselves. Grids that opt out
        /// through UseLayout are skipped, and the first grid found for a layout name wins.
        /// </summary>
        private void getMainGridLayouts(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                ExtGrid extGrid = control as ExtGrid;
                if (extGrid == null)
                {
                    getMainGridLayouts(control);
                    continue;
                }

                if (!extGrid.UseLayout())
                {
                    continue;
                }

                string layoutName = getMainGridLayoutName(extGrid);
                if (Current.PrjSettings.MainGridColumnsDictionary.ContainsKey(layoutName))
                {
                    continue;
                }

                // Übersichts-Grids werden nicht gespeichert
                if (extGrid == extGridOverviewDevicesObjTypes || extGrid == extGridDevicesServices || extGrid == extGridDevicesObjTypes)
                {
                    continue;
                }

                // Stores the layout string that setMainGridLayouts later hands back to SetLayout.
                Current.PrjSettings.MainGridColumnsDictionary.Add(layoutName, extGrid.GetLayout());
            }
        }

        private void setMainGridLayouts()
        {
            setMainGridLayouts(splitContainer.Panel2);
        }

        /// <summary>
        /// Walks the same control tree as the save path, so names line up, and only applies layouts
        /// that exist and are non-blank.
        /// </summary>
        private void setMainGridLayouts(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                ExtGrid extGrid = control as ExtGrid;
                if (extGrid == null)
                {
                    setMainGridLayouts(control);
                    continue;
                }

                if (!extGrid.UseLayout())
                {
                    continue;
                }

                string layout;
                string layoutName = getMainGridLayoutName(extGrid);
                if (Current.PrjSettings.MainGridColumnsDictionary.TryGetValue(layoutName, out layout) && !string.IsNullOrWhiteSpace(layout))
                {
                    extGrid.SetLayout(layout);
                }
            }
        }

        /// <summary>
        /// Maps a grid name to its settings key, for example "extGridDevices" becomes
        /// "MainDevicesGridColumns". A name without the prefix throws InvalidOperationException
        /// during both saving and restoring.
        /// </summary>
        private string getMainGridLayoutName(ExtGrid extGrid)
        {
            const string prefix = "extGrid";
            if (!extGrid.Name.StartsWith(prefix))
            {
                throw new InvalidOperationException("extGrid-Name must start with 'extGrid'");
            }

            return string.Format("Main{0}GridColumns", extGrid.Name.Remove(0, prefix.Length));
        }

        #endregion

        #region settings

        /// <summary>
        /// Keeps a single event viewer: an existing one is brought to front, otherwise a new one is
        /// shown and only then told to load devices.
        /// </summary>
        private void toolStripMenuItemViewEventViewer_Click(object sender, EventArgs e)
        {
            EventViewerForm eventViewerForm = findOpenEventViewerForm();
            if (eventViewerForm != null)
            {
                eventViewerForm.BringToFront();
                return;
            }

            eventViewerForm = new EventViewerForm();
            eventViewerForm.Show();
            eventViewerForm.UpdateDevices();
        }

        private void toolStripMenuItemExtrasSettingsValbeRix_Click(object sender, EventArgs e)
        {
            // Communication keeps running while this dialog is open.
            SettingsForm settingsForm = new SettingsForm(appSettings, prjSettings);
            if (settingsForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            updateTitle();
            // RefreshTime is in seconds; for example 5 gives a timer interval of 5000 ms.
            refreshTimer.Interval = appSettings.RefreshTime * 1000;

            BaseTreeNode.TreeNodeType nodeType = ((BaseTreeNode)treeView.SelectedNode).NodeType;
            // Communication is restarted only when the selected node is a device, an object type
            // or an object, so new settings take effect for the current view.
            if (nodeType == BaseTreeNode.TreeNodeType.BACnetDevice ||
                nodeType == BaseTreeNode.TreeNodeType.BACnetObjectType ||
                nodeType == BaseTreeNode.TreeNodeType.BACnetObject)
            {
                StopCommunication();
                StartCommunication();
            }
        }

        private void toolStripMenuItemExtrasSettingsBACnet_Click(object sender, EventArgs e)
        {
            // Communication stays stopped for the whole dialog and is restarted whether or not the
            // user confirms.
            StopCommunication();

            BACnetSettingsForm settingsForm = new BACnetSettingsForm();
            if (settingsForm.ShowDialog(this) == DialogResult.OK)
            {
                // On OK the export texts are refreshed from the priority list, and an existing
                // communication handler is reset with the tree selection moved to bacnetTreeNode.
                updateExportImageTextList();

                if (communicationHandler != null)
                {
                    communicationHandler.Reset();
                    treeView.SelectedNode = bacnetTreeNode;
                }
            }

            StartCommunication();
        }

        #endregion

    }

    #endregion

}
