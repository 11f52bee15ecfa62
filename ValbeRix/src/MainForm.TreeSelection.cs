/*
 * Rebuilds the main view whenever a tree node is selected, then wires two scan menu items to the
 * project scan. The selection handler first resets shared state: it stops communication, hides
 * every grid and panel, disables print, export and refresh, and clears the current device, object
 * attributes and property list. It then switches on the node type and turns back on only the
 * controls that node needs. Overview and device-information nodes fill their grid from
 * getBACnetDeviceList, either live or with historyTreeNode.HistData, depending on the node's
 * grandparent. Device, object-type and object nodes set curBACnetDevice, fill their view and call
 * StartCommunication; object nodes also start a PropertiesReader whose result arrives later
 * through reader_ReaderCompleted.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;
using System.IO.Compression;
using TenTec.Windows.iGridLib;
using ALROREN.Trend;
using ALROREN.Utils;
using System.Management;
using System.Xml.Linq;
using Lannonex.Data;
using BACnet.Access;
using BACnet.ServiceModel;
using ALROREN.Database;
using System.Reflection.Emit;



namespace ValbeRix
{
    public partial class MainForm : Form, ITextProvider, ITrendConfig
    {
        #region Tree View event handler

        /// <summary>
        /// Handles every tree selection in two phases. The reset phase runs first because each case
        /// below only switches its own controls on and relies on everything else being hidden,
        /// disabled and cleared. Moving a case's work ahead of the reset, or skipping the reset,
        /// would leave grids, legends, toolbar buttons or the previous device visible alongside the
        /// new view. The context menu is the one thing the reset does not clear; each case assigns
        /// it itself.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            #region ---> Start
            // While the form is closing, only communication is stopped and the handler returns. No
            // control is touched and no new communication or read is started.
            if (IsClosing)
            {
                StopCommunication();
                return;
            }
            // RefreshTime is in seconds and the timer wants milliseconds, so 5 becomes 5000. The
            // cast happens before the multiplication, so a fractional setting would lose its
            // fraction first: 2.5 gives 2000, not 2500. The interval is set on every selection, so
            // a changed setting takes effect the next time a node is selected.
            refreshTimer.Interval = (int)appSettings.RefreshTime * 1000;
            // Stops whatever the previous selection started. Only the device, object-type and
            // object cases call StartCommunication again, so overview, history and scan nodes
            // leave communication stopped.
            StopCommunication();

            // panelEmpty starts visible as the fallback view; every case that shows a grid or the
            // properties panel sets it back to hidden. Every grid, the notification class tab
            // control, the properties panel and the history legend are hidden so that at most the
            // views a case enables remain visible.
            panelEmpty.Visible = true;
            extGridOverviewGeneral.Visible = false;
            extGridOverviewObjTypes.Visible = false;
            extGridOverviewDevicesObjTypes.Visible = false;
            extGridOverviewDevices.Visible = false;
            extGridOverviewVendors.Visible = false;
            extGridOverviewAddr.Visible = false;
            extGridOverviewSwGwNc.Visible = false;
            extGridDevicesVersion.Visible = false;
            extGridDevicesProtocol.Visible = false;
            extGridDevicesServices.Visible = false;
            extGridDevicesObjTypes.Visible = false;
            extGridDevicesDateTime.Visible = false;
            extGridDevicesBackupRestore.Visible = false;
            extGridObjectsDefault.Visible = false;
            extGridObjectsTrendlog.Visible = false;
            tabControlObjectsNotificationClass.Visible = false;
            extGridObjectsCalendar.Visible = false;
            extGridObjectsDevice.Visible = false;
            extGridObjectsSchedule.Visible = false;
            panelProperties.Visible = false;
            histLegendUserControl.Visible = false;

            // Print, CSV export and refresh start disabled. Overview and device-information cases
            // re-enable print and export only, while device, object-type and object cases also
            // enable refresh.
            toolStripMenuItemFilePrint.Enabled = false;
            toolStripMenuItemFileCSVExport.Enabled = false;
            toolStripButtonPrint.Enabled = false;
            toolStripButtonCSVExport.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            // The container for the grids and legend is hidden here and shown again only by the
            // overview and device-information cases. Device, object-type and object nodes leave it
            // hidden.
            panelGridsWithLegend.Visible = false;

            // Delete is hidden by default and is made visible only for object nodes of type
            // calendar, schedule, notification class, command, event enrollment, multi-state
            // value, trendlog or trend log multiple.
            toolStripMenuItemDelete.Visible = false;

            // Both user controls are re-initialised on every selection, whatever the node type, so
            // they never carry content over from the previous node.
            weekCalendarUserControl.Init(appSettings);
            loopUserControl.Init();

            // This grid is refilled only by the notification class object case through
            // fillGridNotificationClassObjects. Every other selection leaves it empty.
            extGridNotificationClassObjects.Rows.Clear();

            // Per-selection state is cleared. objAttrInfo stays null unless an object node is
            // chosen, and curBACnetDevice stays null unless a device, object-type or object node
            // is chosen; overview nodes leave both null.
            objAttrInfo = null;
            curBACnetDevice = null;
            curPropertyList.Clear();

            // NotAvailable is the default state. Only the device, object-type and object cases
            // move it to Unknown before they start communicating.
            setCommunicationState(CommunicationState.NotAvailable);
            #endregion

            #region ---> Select tree node
            // Every node in the tree must be a BaseTreeNode; any other node type makes this cast
            // throw InvalidCastException. The NodeType value chooses the branch below.
            var treeNode = (BaseTreeNode)e.Node;
            var treeNodeType = treeNode.NodeType;
            switch (treeNodeType)
            {
                #region ---> BACnetTreeNode
                // The root BACnet node shows no grid; it keeps the empty panel and only sets the
                // history-save context menu.
                case (BaseTreeNode.TreeNodeType.BACnet):
                    {
                        {
                            treeView.ContextMenuStrip = contextMenuStripTreeHistSave;
                            // History save is offered only once the scan node exists and has at
                            // least one child. A null scan node or one with no children disables
                            // it.
                            if (scanTreeNode != null && scanTreeNode.Nodes.Count > 0)
                            {
                                toolStripMenuItemHistSave.Enabled = true;
                            }
                            else
                            {
                                toolStripMenuItemHistSave.Enabled = false;
                            }
                        }
                        break;
                    }
                #endregion

                #region ---> OverviewGeneral
                // This case shows the pattern shared by all overview and device-information nodes.
                // It shows one grid, applies the odd-row colour, clears the context menu and
                // enables print and export. The node's grandparent then decides the data source.
                // Under bacnetTreeNode the grid is filled from live data. Under historyTreeNode it
                // gets HistData plus the legend. Under any other grandparent the grid is shown but
                // not filled. These nodes must sit at least two levels deep; otherwise
                // Parent.Parent throws.
                case (BaseTreeNode.TreeNodeType.OverviewGeneral):
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridOverviewGeneral.Visible = true;
                        // The odd-row colour is read from the settings on every selection, so a
                        // colour change shows the next time the grid is selected, without
                        // restarting.
                        extGridOverviewGeneral.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        // The device list is fetched before the grandparent test, so it is fetched
                        // even when neither branch uses it.
                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridOverviewGeneral(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            // The legend is shown and initialised with the same odd-row colour
                            // before the grid is filled. Only the history branch shows it; the
                            // live branch leaves it hidden from the reset.
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            // The historical overload receives both the current device list and
                            // the stored HistData, while the live overload gets the device list
                            // alone.
                            fillGridOverviewGeneral(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> OverviewObjTypes
                // Object-type overview follows the same live-or-history pattern as the general
                // overview, with its own grid and fill method.
                case BaseTreeNode.TreeNodeType.OverviewObjTypes:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridOverviewObjTypes.Visible = true;
                        extGridOverviewObjTypes.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridOverviewObjTypes(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridOverviewObjTypes(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> OverviewDevicesObjTypes
                // Only the live branch fills this grid. Under historyTreeNode the grid is shown
                // empty and no legend appears, because this case has no history branch.
                case BaseTreeNode.TreeNodeType.OverviewDevicesObjTypes:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridOverviewDevicesObjTypes.Visible = true;
                        extGridOverviewDevicesObjTypes.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridOverviewDevicesObjTypes(deviceList);
                        }
                        break;
                    }
                #endregion

                #region ---> OverviewDevices
                // Device overview follows the same live-or-history pattern, with the legend shown
                // only for historical data.
                case BaseTreeNode.TreeNodeType.OverviewDevices:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridOverviewDevices.Visible = true;
                        extGridOverviewDevices.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridOverviewDevices(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridOverviewDevices(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> OverviewVendors
                // Vendor overview follows the same live-or-history pattern as the other overview
                // cases.
                case BaseTreeNode.TreeNodeType.OverviewVendors:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridOverviewVendors.Visible = true;
                        extGridOverviewVendors.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                            var deviceList = getBACnetDeviceList();
                            if (treeNode.Parent.Parent == bacnetTreeNode)
                            {
                                fillGridOverviewVendors(deviceList);
                            }
                            else if (treeNode.Parent.Parent == historyTreeNode)
                            {
                                histLegendUserControl.Visible = true;
                                histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                                fillGridOverviewVendors(deviceList, historyTreeNode.HistData);
                            }
                            break;
                    }
                #endregion

                #region ---> OverviewAddr
                // Like the devices-per-object-type case, the address overview is filled only under
                // bacnetTreeNode. Under historyTreeNode the grid is shown empty without a legend.
                case BaseTreeNode.TreeNodeType.OverviewAddr:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridOverviewAddr.Visible = true;
                        extGridOverviewAddr.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridOverviewAddr(deviceList);
                        }
                        break;
                    }
                #endregion

                #region ---> OverviewSwGwNc
                // Unlike the other overview cases, the context menu is cleared only inside the two
                // branches. With any other grandparent the tree keeps whatever context menu the
                // previous selection assigned.
                case BaseTreeNode.TreeNodeType.OverviewSwGwNc:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridOverviewSwGwNc.Visible = true;
                        extGridOverviewSwGwNc.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();

                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            treeView.ContextMenuStrip = null;
                            fillGridOverviewSwGwNc(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            treeView.ContextMenuStrip = null;
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridOverviewSwGwNc(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> DevicesVersion
                // The device-information nodes (version, protocol, services, object types,
                // date/time, backup/restore) each follow the same live-or-history pattern, each
                // with its own grid and fill method.
                case BaseTreeNode.TreeNodeType.DevicesVersion:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridDevicesVersion.Visible = true;
                        extGridDevicesVersion.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridDevicesVersion(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridDevicesVersion(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> DevicesProtocol
                // Protocol grid follows the same live-or-history pattern, passing HistData only
                // when the grandparent is historyTreeNode.
                case BaseTreeNode.TreeNodeType.DevicesProtocol:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridDevicesProtocol.Visible = true;
                        extGridDevicesProtocol.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridDevicesProtocol(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridDevicesProtocol(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> DevicesServices
                // Services grid follows the same live-or-history pattern with its own fill
                // overloads.
                case BaseTreeNode.TreeNodeType.DevicesServices:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridDevicesServices.Visible = true;
                        extGridDevicesServices.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridDevicesServices(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridDevicesServices(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> DevicesObjTypes
                // Per-device object-type grid follows the same live-or-history pattern with its
                // own fill overloads.
                case BaseTreeNode.TreeNodeType.DevicesObjTypes:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridDevicesObjTypes.Visible = true;
                        extGridDevicesObjTypes.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridDevicesObjTypes(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridDevicesObjTypes(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> DevicesDateTime
                // Date/time grid follows the same live-or-history pattern. Communication stays
                // stopped here, because only the device, object-type and object cases call
                // StartCommunication.
                case BaseTreeNode.TreeNodeType.DevicesDateTime:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridDevicesDateTime.Visible = true;
                        extGridDevicesDateTime.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridDevicesDateTime(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridDevicesDateTime(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> DevicesBackupRestore
                // Backup/restore grid follows the same live-or-history pattern; both branches show
                // the grid and enable print and export.
                case BaseTreeNode.TreeNodeType.DevicesBackupRestore:
                    {
                        panelEmpty.Visible = false;
                        panelGridsWithLegend.Visible = true;
                        extGridDevicesBackupRestore.Visible = true;
                        extGridDevicesBackupRestore.BackColorOddRows = appSettings.ListOddRowsBackColor;
                        treeView.ContextMenuStrip = null;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        var deviceList = getBACnetDeviceList();
                        if (treeNode.Parent.Parent == bacnetTreeNode)
                        {
                            fillGridDevicesBackupRestore(deviceList);
                        }
                        else if (treeNode.Parent.Parent == historyTreeNode)
                        {
                            histLegendUserControl.Visible = true;
                            histLegendUserControl.Init(appSettings.ListOddRowsBackColor);
                            fillGridDevicesBackupRestore(deviceList, historyTreeNode.HistData);
                        }
                        break;
                    }
                #endregion

                #region ---> HistoryTreeNode, ScanTreeNode
                // History and scan container nodes show only the empty panel. Each provides its
                // own context menu: load for history, scan for the scan node.
                case BaseTreeNode.TreeNodeType.History:
                    {
                        panelEmpty.Visible = true;
                        treeView.ContextMenuStrip = contextMenuStripTreeHistLoad;
                        break;
                    }
                case BaseTreeNode.TreeNodeType.Scan:
                    {
                        panelEmpty.Visible = true;
                        treeView.ContextMenuStrip = contextMenuStripTreeScan;
                        break;
                    }
                #endregion

                #region ---> BACnetDevice
                // Device node lists every object of the device in the default grid, then starts
                // communicating. ContextMenuStrip is set to null and later to the device menu; the
                // later assignment is the one that stays.
                case BaseTreeNode.TreeNodeType.BACnetDevice:
                    {
                        panelEmpty.Visible = false;
                        extGridObjectsDefault.Visible = true;
                        treeView.ContextMenuStrip = null;
                        toolStripButtonRefresh.Enabled = true;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        setCommunicationState(CommunicationState.Unknown);
                        extGridObjectsDefault.Rows.Clear();
                        treeView.ContextMenuStrip = contextMenuStripTreeDevice;

                        // The node's Tag must hold a BACnetDevice. That device becomes
                        // curBACnetDevice, which later calls in this form read as the device now
                        // in view.
                        BACnetDeviceTreeNode bacnetDeviceTreeNode = (BACnetDeviceTreeNode)treeNode;
                        BACnetDevice bacnetDevice = (BACnetDevice)bacnetDeviceTreeNode.Tag;
                        curBACnetDevice = bacnetDevice;
                        var bacnetObjectList = new List<BACnetObject>();
                        // Objects are gathered two levels down: object-type nodes, then their
                        // object nodes, in tree order. For example, type nodes holding 3 and 4
                        // objects give a list of 7. Each foreach casts its children, so a child of
                        // another node type throws InvalidCastException.
                        foreach (BACnetObjectTypeTreeNode bacnetObjectTypeTreeNode in bacnetDeviceTreeNode.Nodes)
                        {
                            foreach (BACnetObjectTreeNode objectTreeNode in bacnetObjectTypeTreeNode.Nodes)
                            {
                                bacnetObjectList.Add((BACnetObject)objectTreeNode.Tag);
                            }
                        }
                        // The grid is filled before StartCommunication and the first
                        // extended-property read, so those steps run with the rows already
                        // present.
                        fillGridObjectsDefault(bacnetDevice.DeviceNumber, bacnetObjectList);
                        StartCommunication();
                        // Passes null where the object-type case passes its object type.
                        readFirstExtProperties(null);

                        break;
                    }
                #endregion

                #region ---> BACnetObjectType -> grids for objects

                // Object-type node picks a grid by the type stored in the node's Tag, then lists
                // that type's objects and starts communicating. The default grid is cleared first
                // even when the inner switch shows a different grid.
                case BaseTreeNode.TreeNodeType.BACnetObjectType:
                    {
                        panelEmpty.Visible = false;
                        treeView.ContextMenuStrip = null;
                        toolStripButtonRefresh.Enabled = true;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        setCommunicationState(CommunicationState.Unknown);
                        extGridObjectsDefault.Rows.Clear();

                        BACnetObjectTypeTreeNode bacnetObjectTypeTreeNode = (BACnetObjectTypeTreeNode)treeNode;
                        BACnetObjectType bacnetObjectType = (BACnetObjectType)bacnetObjectTypeTreeNode.Tag;
                        switch (bacnetObjectType)
                        {
                            // Trendlog and trend log multiple share the trendlog grid and the
                            // new-object context menu.
                            case BACnetObjectType.OBJECT_TRENDLOG:
                                {
                                    extGridObjectsTrendlog.Visible = true;
                                    treeView.ContextMenuStrip = contextMenuStripObjectNew;
                                    break;
                                }

                            case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                                {
                                    extGridObjectsTrendlog.Visible = true;
                                    treeView.ContextMenuStrip = contextMenuStripObjectNew;
                                    break;
                                }

                            // Notification class uses a tab control instead of a single grid, with
                            // the new-object menu.
                            case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                                {

                                    tabControlObjectsNotificationClass.Visible = true;
                                    treeView.ContextMenuStrip = contextMenuStripObjectNew;
                                    break;
                                }

                            case BACnetObjectType.OBJECT_CALENDAR:
                                {
                                    extGridObjectsCalendar.Visible = true;
                                    treeView.ContextMenuStrip = contextMenuStripObjectNew;
                                    break;
                                }

                            // The device type gets its own grid but no context menu, so the tree
                            // keeps the null menu set at the top of this case.
                            case BACnetObjectType.OBJECT_DEVICE:
                                {
                                    extGridObjectsDevice.Visible = true;
                                    break;
                                }

                            case BACnetObjectType.OBJECT_SCHEDULE:
                                {
                                    extGridObjectsSchedule.Visible = true;
                                    treeView.ContextMenuStrip = contextMenuStripObjectNew;
                                    break;
                                }

                            // Event enrollment, command and multi-state value use the default grid
                            // but, unlike the default branch, also offer the new-object context
                            // menu.
                            case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                                {
                                    extGridObjectsDefault.Visible = true;
                                    treeView.ContextMenuStrip = contextMenuStripObjectNew;
                                    break;
                                }

                            case BACnetObjectType.OBJECT_COMMAND:
                                {
                                    extGridObjectsDefault.Visible = true;
                                    treeView.ContextMenuStrip = contextMenuStripObjectNew;
                                    break;
                                }

                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                {
                                    extGridObjectsDefault.Visible = true;
                                    treeView.ContextMenuStrip = contextMenuStripObjectNew;
                                    break;
                                }

                            // Any other object type shows the default grid with no context menu.
                            default:
                                {
                                    extGridObjectsDefault.Visible = true;
                                    break;
                                }
                        }


                        // An object-type node must be a direct child of a device node whose Tag
                        // holds a BACnetDevice; otherwise the casts throw InvalidCastException.
                        BACnetDeviceTreeNode bacnetDeviceTreeNode = (BACnetDeviceTreeNode)treeNode.Parent;
                        BACnetDevice bacnetDevice = (BACnetDevice)bacnetDeviceTreeNode.Tag;
                        curBACnetDevice = bacnetDevice;
                        var bacnetObjectList = new List<BACnetObject>();
                        // Only the direct children of this type node are collected, so a type node
                        // with 5 object nodes gives 5 entries.
                        foreach (BACnetObjectTreeNode objectTreeNode in bacnetObjectTypeTreeNode.Nodes)
                        {
                            bacnetObjectList.Add((BACnetObject)objectTreeNode.Tag);
                        }

                        // Unlike the device case, the fill method also receives the object type.
                        // The same type is passed to readFirstExtProperties after communication
                        // starts.
                        fillGridObjects(bacnetObjectType, bacnetDevice.DeviceNumber, bacnetObjectList);
                        StartCommunication();
                        readFirstExtProperties(bacnetObjectType);
                        break;
                    }

                #endregion

                #region ---> BACnetObject -> Properties

                // Object node shows the properties panel with tab pages chosen by the object's
                // type, then starts an asynchronous read of all its properties.
                case BaseTreeNode.TreeNodeType.BACnetObject:
                    {
                        panelEmpty.Visible = false;
                        panelProperties.Visible = true;
                        treeView.ContextMenuStrip = null;
                        toolStripButtonRefresh.Enabled = true;
                        toolStripMenuItemFilePrint.Enabled = true;
                        toolStripButtonPrint.Enabled = true;
                        toolStripMenuItemFileCSVExport.Enabled = true;
                        toolStripButtonCSVExport.Enabled = true;

                        setCommunicationState(CommunicationState.Unknown);

                        var bacnetObjectTreeNode = ((BACnetObjectTreeNode)treeNode);
                        var bacnetObject = (BACnetObject)bacnetObjectTreeNode.Tag;
                        // The current device comes from the object's own BACnetDevice property,
                        // not from the parent nodes in the tree.
                        curBACnetDevice = bacnetObject.BACnetDevice;
                        // objAttrInfo starts with an empty property list for this object,
                        // replacing the null set during the reset.
                        objAttrInfo = new ObjAttrInfo(bacnetObject, new List<BACnetProperty>());
                        labelObjName.Text = bacnetObject.Text;
                        // Tab pages are cleared and re-added on every selection, so the properties
                        // tab is always first and type-specific tabs follow it.
                        tabControlProperties.TabPages.Clear();

                        switch (bacnetObject.ObjId.Type)
                        {
                            // Standard object types get only the properties tab and the
                            // object-attribute context menu; Delete stays hidden for them.
                            case BACnetObjectType.OBJECT_ANALOG_INPUT:
                            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                            case BACnetObjectType.OBJECT_ANALOG_VALUE:
                            case BACnetObjectType.OBJECT_BINARY_INPUT:
                            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                            case BACnetObjectType.OBJECT_BINARY_VALUE:
                            case BACnetObjectType.OBJECT_DEVICE:
                            case BACnetObjectType.OBJECT_FILE:
                            case BACnetObjectType.OBJECT_GROUP:
                            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                            case BACnetObjectType.OBJECT_PROGRAM:
                            case BACnetObjectType.OBJECT_AVERAGING:
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                            case BACnetObjectType.OBJECT_ACCUMULATOR:
                            case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                            case BACnetObjectType.OBJECT_EVENT_LOG:
                            case BACnetObjectType.LoadControl:
                            case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
                            case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                            case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                            case BACnetObjectType.OBJECT_DATE_VALUE:
                            case BACnetObjectType.OBJECT_DATETIME_VALUE:
                            case BACnetObjectType.OBJECT_INTEGER_VALUE:
                            case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                            case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                            case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                            case BACnetObjectType.OBJECT_TIME_VALUE:
                            case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                            case BACnetObjectType.OBJECT_NETWORK_PORT:
                                {
                                    tabControlProperties.TabPages.Add(tabPageProperties);
                                    treeView.ContextMenuStrip = contextMenuStripTreeObjAttr;
                                    break;
                                }

                            // Calendar adds the date-list tab and makes Delete visible.
                            case BACnetObjectType.OBJECT_CALENDAR:
                                {
                                    tabControlProperties.TabPages.Add(tabPageProperties);
                                    tabControlProperties.TabPages.Add(tabPageDatelist);
                                    treeView.ContextMenuStrip = contextMenuStripTreeObjAttr;
                                    toolStripMenuItemDelete.Visible = true;
                                    break;
                                }
                            // Schedule adds the schedule tab and makes Delete visible.
                            case BACnetObjectType.OBJECT_SCHEDULE:
                                {
                                    tabControlProperties.TabPages.Add(tabPageProperties);
                                    tabControlProperties.TabPages.Add(tabPageSchedule);
                                    treeView.ContextMenuStrip = contextMenuStripTreeObjAttr;
                                    toolStripMenuItemDelete.Visible = true;
                                    break;
                                }
                            // Loop adds the loop tab but, unlike calendar and schedule, leaves
                            // Delete hidden.
                            case BACnetObjectType.OBJECT_LOOP:
                                {
                                    tabControlProperties.TabPages.Add(tabPageProperties);
                                    tabControlProperties.TabPages.Add(tabPageLoop);
                                    treeView.ContextMenuStrip = contextMenuStripTreeObjAttr;
                                    break;
                                }
                            // Notification class adds its objects tab and fills that grid right
                            // away. objAttrInfo and curBACnetDevice are already set for this
                            // object when the fill runs.
                            case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                                {
                                    tabControlProperties.TabPages.Add(tabPageProperties);
                                    tabControlProperties.TabPages.Add(tabPageNotificationClassObjects);
                                    fillGridNotificationClassObjects();
                                    treeView.ContextMenuStrip = contextMenuStripTreeObjAttr;
                                    toolStripMenuItemDelete.Visible = true;
                                    break;
                                }
                            // These types get only the properties tab, like the standard group,
                            // but also make Delete visible.
                            case BACnetObjectType.OBJECT_COMMAND:
                            case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                            case BACnetObjectType.OBJECT_TRENDLOG:
                            case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                                {
                                    tabControlProperties.TabPages.Add(tabPageProperties);
                                    treeView.ContextMenuStrip = contextMenuStripTreeObjAttr;
                                    toolStripMenuItemDelete.Visible = true;
                                    break;
                                }
                            // Any type not listed gets the properties tab with no context menu and
                            // no Delete.
                            default:
                                {
                                    tabControlProperties.TabPages.Add(tabPageProperties);
                                    break;
                                }
                        }

                        // The property grid is cleared before the read starts, so rows from the
                        // previously selected object never mix with the new results.
                        extGridProperties.Rows.Clear();
                        extGridProperties.BackColorOddRows = appSettings.ListOddRowsBackColor;

                        // The wait cursor is set before the read starts; nothing in this handler
                        // restores it.
                        Cursor = Cursors.WaitCursor;
                        var reader = new PropertiesReader();
                        // The handler is attached before StartRead, so a completion raised during
                        // or after the call still reaches reader_ReaderCompleted. A new reader is
                        // created on every object selection.
                        reader.ReaderCompleted += reader_ReaderCompleted;
                        // A one-element array holding PROP_ALL requests every property of the
                        // object in one read; the third argument is passed as null.
                        reader.StartRead(bacnetObject, new BACnetPropertyID[] { BACnetPropertyID.PROP_ALL }, null);

                        // Communication starts after the read has been launched rather than before
                        // it, unlike the device and object-type cases, where the grid is filled
                        // first.
                        StartCommunication();
                        break;
                    }

                #endregion

                // Any other node type shows only the empty panel and removes the context menu.
                default:
                    {
                        panelEmpty.Visible = true;
                        treeView.ContextMenuStrip = null;
                        break;
                    }
            }
            #endregion
        }
        #endregion


        /// <summary>
        /// Both scan menu items run the same scanProject call.
        /// </summary>
        private void toolStripMenuItemFileScan_Click(object sender, EventArgs e)
        {
            scanProject();
        }

        /// <summary>
        /// Second entry point into scanProject; it behaves the same as the first scan item.
        /// </summary>
        private void toolStripMenuItemFileScan2_Click(object sender, EventArgs e)
        {
            scanProject();
        }
    }
}
