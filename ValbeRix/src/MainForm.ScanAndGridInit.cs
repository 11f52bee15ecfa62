/*
 * Rebuilds the main form's scan tree from the result of a BACnet scan wizard and sets up the
 * column layouts of the overview grids. scanProject runs the wizard dialog and rebuilds the tree
 * under scanTreeNode. It holds the rebuilt tree to the licensed object limit in maxLicensedObjects
 * while counting scanned devices and objects in shared fields. It then calls setDevObjCount, which
 * reads those fields and the tree to write the device and object counts into the status bar.
 * initGrids calls one initializer per grid; those shown give each grid its column keys, localized
 * headers, widths, alignment and an enum column tag by position.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using BACnet.Access;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.UI;
using Lannonex.Data;
using System.Drawing.Printing;
using ALROREN.Controls;
using ALROREN.Database;
using TenTec.Windows.iGridLib;
using Lannonex.ScheduleUI;
using ALROREN.Trend;
using ALROREN.Collections.Generic;
using System.IO.Compression;
using ValbeRix.Properties;

namespace ValbeRix
{
  public partial class MainForm : Form, ALROREN.Database.ITextProvider, ITrendConfig
  {
    private void scanProject()
    {
      // The scan node is selected before the dialog opens, so it is the current node even when the
      // wizard is cancelled.
      this.treeView.SelectedNode = (TreeNode)this.scanTreeNode;
      BACnetObjectWizardForm bacnetObjectWizardForm = new BACnetObjectWizardForm(this.prjInfo.Project, this.appSettings.UserName, BACnetObjectWizardForm.Mode.ImportAll, this.bacVendorList, this.prjSettings.APDUProperties, MainForm.UseDocSettings, true, (BACnetObjectWizardForm.BACnetEdeDevice)null, this.prjSettings.ScanTimeout, this.prjSettings.ScanAlways, this.getBACnetUIDeviceFilterFilePath(), this.getBACnetUIDeviceListFilePath(), this.prjSettings.MaxNrOfPendingRequests);
      // The local IP address is always handed on to the wizard, but the port only when it is
      // non-zero; a zero port leaves the wizard's own port setting in place.
      BACnetObjectWizardForm.LocalIpAddr = MainForm.LocalIpAddr;
      if (MainForm.LocalPort != 0)
        BACnetObjectWizardForm.LocalPort = MainForm.LocalPort;
      // Any result other than OK returns here, before anything is cleared, so a cancelled scan
      // leaves the existing tree and status bar untouched.
      if (bacnetObjectWizardForm.ShowDialog((IWin32Window)this) != DialogResult.OK)
        return;
      // BeginUpdate holds back tree repainting until the matching EndUpdate below, after the old
      // contents are removed and the new branches are added.
      this.treeView.BeginUpdate();
      this.deleteContents();
      this.scanFilter = bacnetObjectWizardForm.ScanFilter;
      this.toolStripStatusLabelFilter.Visible = this.scanFilter.IsActive();
      // One timestamp is taken and written to both the BACnet node and the scan node, so they show
      // the same scan time.
      DateTime now = DateTime.Now;
      this.bacnetTreeNode.UpdateText(new DateTime?(now));
      this.scanTreeNode.UpdateText(new DateTime?(now));
      List<BACnetObjectWizardForm.BACnetDevice> bacnetDevices = bacnetObjectWizardForm.GetBACnetDevices();
      // Counts the objects added to the tree over all devices, both device and process objects,
      // and is compared against the licensed limit.
      int num1 = 0;
      foreach (BACnetObjectWizardForm.BACnetDevice device in bacnetDevices)
      {
        // A device branch is built only while the scan node has no children; once one device with
        // objects has been added, every later device in the list is passed over.
        if (this.scanTreeNode.Nodes.Count <= 0)
        {
          BACnetDevice tag1 = new BACnetDevice(device.DeviceName, device.Descr, device.DeviceNumber, device.Address, device.ServicesBits, device.ObjTypesSupported, device.StringType, device.MaxAPDULengthAccepted);
          // Finds the first object of type device and puts it at the head of the new device's
          // object list, so it always sits at index 0.
          foreach (BACnetObjectWizardForm.BACnetObject bacnetObject in device.BACnetObjectList)
          {
            if (bacnetObject.ObjType == BACnetObjectType.OBJECT_DEVICE)
            {
              // The scanned device and object counters go up even when the license limit stops the
              // object from being added, so they record what the scan found, not what was kept.
              ++this.maxScannedDevices;
              ++this.maxScannedObjects;
              // With a limit set and already reached, the device object is not added and its list
              // stays empty, which then also blocks every process object below.
              if (this.maxLicensedObjects.HasValue && num1 >= this.maxLicensedObjects.Value)
                break;
              BACnetDeviceObject bacnetDeviceObject = new BACnetDeviceObject((BACnetObjectWizardForm.BACnetDeviceObject)bacnetObject, tag1);
              tag1.BACnetObjectList.Add((BACnetObject)bacnetDeviceObject);
              ++num1;
              break;
            }
          }
          // Counts the objects kept so far per object type for this device only, so each device
          // starts again from zero.
          Dictionary<BACnetObjectType, int> dictionary = new Dictionary<BACnetObjectType, int>();
          foreach (BACnetObjectWizardForm.BACnetObject bacnetObject in device.BACnetObjectList)
          {
            // Objects of unknown type are skipped without touching the counters.
            if (BACnetObject.IsKnownObjType(bacnetObject.ObjType))
            {
              if (dictionary.ContainsKey(bacnetObject.ObjType))
              {
                int num2 = dictionary[bacnetObject.ObjType];
                // Keeps at most four objects of each type per device: the first object of a type
                // stores 1, the fourth raises 3 to 4, and the fifth finds 4 and is skipped. Device
                // objects take part in this count but are never added a second time.
                if (num2 >= 4)
                  continue;
                dictionary[bacnetObject.ObjType] = num2 + 1;
              }
              else
                dictionary.Add(bacnetObject.ObjType, 1);
              if (bacnetObject.ObjType != BACnetObjectType.OBJECT_DEVICE)
              {
                ++this.maxScannedObjects;
                // Process objects are added only when the device object was added first, because
                // the list is empty exactly when the licensed limit was hit at the device step.
                if (tag1.BACnetObjectList.Count != 0)
                {
                  // A null maxLicensedObjects means no limit; otherwise an object is added only
                  // while fewer than the limit have been added overall, e.g. with a limit of 3, a
                  // device object and two process objects fill it.
                  if (!this.maxLicensedObjects.HasValue || num1 < this.maxLicensedObjects.Value)
                  {
                    BACnetProcessObject bacnetProcessObject = new BACnetProcessObject((BACnetObjectWizardForm.BACnetProcessObject)bacnetObject, tag1);
                    tag1.BACnetObjectList.Add((BACnetObject)bacnetProcessObject);
                    ++num1;
                  }
                }
              }
            }
          }
          // Devices that end up with no objects get no tree node at all.
          if (tag1.BACnetObjectList.Count > 0)
          {
            BACnetDeviceTreeNode parent = new BACnetDeviceTreeNode(tag1, true, null);
            this.scanTreeNode.Nodes.Add((TreeNode)parent);
            foreach (BACnetObject tag2 in tag1.BACnetObjectList)
            {
              // Each object node is constructed with the device node as its parent; the reference
              // is not kept here.
              BACnetObjectTreeNode bacnetObjectTreeNode = new BACnetObjectTreeNode(tag2, parent, new int?());
            }
          }
        }
      }
      this.scanTreeNode.Expand();
      this.historyTreeNode.SetHistory();
      this.treeView.SelectedNode = (TreeNode)this.scanTreeNode;
      this.treeView.EndUpdate();
      // Both commands are disabled first and re-enabled only if the rebuilt tree has at least one
      // device, so an empty scan leaves them off.
      this.toolStripMenuItemPlausibility.Enabled = false;
      this.toolStripButtonEventViewer.Enabled = false;
      if (this.scanTreeNode.Nodes.Count > 0)
      {
        // The plausibility command also needs the Plausibility bit to be set in the license flags;
        // the event viewer button needs only a non-empty tree.
        if ((this.licenseActivation & LicenseActivationFlags.Plausibility) == LicenseActivationFlags.Plausibility)
          this.toolStripMenuItemPlausibility.Enabled = true;
        this.toolStripButtonEventViewer.Enabled = true;
      }
      this.setDevObjCount();
      // An event viewer window that is already open is told about the new device set; with none
      // open the method simply ends.
      EventViewerForm openEventViewerForm = this.findOpenEventViewerForm();
      if (openEventViewerForm == null)
        return;
      openEventViewerForm.UpdateDevices();
    }

    /// <summary>
    /// Writes "devices: n  objects: m" into the status bar from the current scan tree, and switches
    /// to a longer red-backed text when the object total exceeds the licensed limit.
    /// </summary>
    private void setDevObjCount()
    {
      int num1 = 0;
      int num2 = 0;
      // With no scan node both counts stay 0, giving a label with zero devices and zero objects.
      if (this.scanTreeNode != null)
      {
        // Every child of the scan node is cast to a device tree node and its Tag to a BACnet
        // device, so any other kind of child would throw here.
        foreach (BACnetDeviceTreeNode node in this.scanTreeNode.Nodes)
        {
          BACnetDevice tag = (BACnetDevice)node.Tag;
          num2 += tag.BACnetObjectList.Count;
        }
      }
      if (this.scanTreeNode != null)
        num1 = this.scanTreeNode.Nodes.Count;
      string text1 = "Geräte";
      string text2 = "Objekte";
      string str = string.Format("{0}: {1}  {2}: {3}", (object)text1, (object)num1, (object)text2, (object)num2);
      int? maxLicensedObjects = this.maxLicensedObjects;
      int num3 = num2;
      ref int? local = ref maxLicensedObjects;
      int num4 = num3;
      // True only when a limit is set and it is smaller than the object total: a limit of 3 with 5
      // objects turns the label red, while a null limit or a limit of 5 or more does not.
      if ((local.GetValueOrDefault() < num4 ? (local.HasValue ? 1 : 0) : 0) != 0)
      {
        // The long form shows the device count over maxScannedDevices, and the licensed limit
        // alongside the object total.
        str = string.Format("{0}: {1}/{2}  {3}: {4}/{5}", (object)text1, (object)num1, (object)this.maxScannedDevices, (object)text2, (object)this.maxLicensedObjects, (object)num2);
        this.toolStripStatusLabelDevObj.BackColor = Color.FromArgb((int)byte.MaxValue, 100, 100);
      }
      else
        this.toolStripStatusLabelDevObj.BackColor = Color.FromKnownColor(KnownColor.Control);
      this.toolStripStatusLabelDevObj.Text = str;
    }

    private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
    {
      this.Close();
    }


    private void treeView_MouseClick(object sender, MouseEventArgs e)
    {
      // Right-clicking only moves the selection to the node under the pointer; clicks on empty
      // space leave it unchanged.
      if (e.Button != MouseButtons.Right)
        return;
      // HitTest returns the node at the click point, and the cast assumes every tree node derives
      // from BaseTreeNode.
      BaseTreeNode node = (BaseTreeNode)this.treeView.HitTest(e.Location).Node;
      if (node == null)
        return;
      this.treeView.SelectedNode = (TreeNode)node;
    }

    private void treeView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left)
        return;
      BaseTreeNode node = (BaseTreeNode)this.treeView.HitTest(e.Location).Node;
      if (node == null)
        return;
      // Only BACnet object nodes respond to a left double-click, opening the attribute form for
      // the selected node; all other node types ignore it.
      switch (node.NodeType)
      {
        case BaseTreeNode.TreeNodeType.BACnetObject:
          this.objAttrFormFromTree_Click();
          break;
      }
    }

    /// <summary>
    /// Calls one initializer per grid; each one clears its grid's columns before adding them, so
    /// calling this again rebuilds the columns instead of appending to them.
    /// </summary>
    private void initGrids()
    {
      this.initGridOverviewGeneral();
      this.initGridOverviewObjTypes();
      this.initGridOverviewDevicesObjTypes();
      this.initGridOverviewDevices();
      this.initGridOverviewVendors();
      this.initGridOverviewAddr();
      this.initGridOverviewSwGwNc();
      this.initGridDevicesVersion();
      this.initGridDevicesProtocol();
      this.initGridDevicesServices();
      this.initGridDevicesObjTypes();
      this.initGridDevicesDateTime();
      this.initGridDevicesBackupRestore();
      this.initGridObjectsDefault();
      this.initGridObjectsTrendlog();
      this.initGridObjectsNotificationClassAssigned();
      this.initGridObjectsNotificationClassUnassigned();
      this.initGridObjectsCalendar();
      this.initGridObjectsDevice();
      this.initGridObjectsSchedule();
      this.initGridProperties();
      this.initGridNotificationClassObjects();
    }

    private void initGridOverviewGeneral()
    {
      // The localized header texts come as one comma-separated resource string and are matched to
      // the keys by position, so it needs at least two entries, or the loop throws on the missing
      // index.
      string[] strArray1 = Resources.IDS_OVERVIEWGENERAL_COLS.Split(',');
      // The default column widths in pixels, in the same order as the keys and headers.
      int[] numArray = new int[2] { 150, 100 };
      string[] strArray2 = new string[2] { "Theme", "Count" };
      this.extGridOverviewGeneral.RowMode = true;
      this.extGridOverviewGeneral.GridLines.ExtendMode = iGGridLinesMode.Both;
      this.extGridOverviewGeneral.Cols.Clear();
      for (int index = 0; index < strArray2.Length; ++index)
      {
        iGCol iGcol = this.extGridOverviewGeneral.Cols.Add(strArray2[index], strArray1[index], numArray[index]);
        iGcol.SortType = iGSortType.ByText;
        iGcol.MinWidth = 30;
        // Column 1, the count column, is centered; column 0 is left-aligned.
        if (index == 1)
        {
          iGcol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
          iGcol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
        }
        else
        {
          iGcol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
          iGcol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
        }
        // Each column's Tag holds its position cast to the grid's column enum, so later code can
        // identify a column by its tag, not by its index.
        this.extGridOverviewGeneral.Cols[index].Tag = (object)(MainForm.ColumnTypeGridOverviewGeneral)index;
      }
      this.extGridOverviewGeneral.GridLines.Horizontal.Color = SystemColors.ControlLight;
      this.extGridOverviewGeneral.GridLines.Vertical.Color = SystemColors.ControlLight;
      this.extGridOverviewGeneral.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
      this.extGridOverviewGeneral.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
      this.extGridOverviewGeneral.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
      this.extGridOverviewGeneral.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
      // Column headers cannot be pressed.
      this.extGridOverviewGeneral.Header.AllowPress = false;
      // The default width array is stored on the grid's Tag.
      this.extGridOverviewGeneral.Tag = (object)numArray;
    }

    private void initGridOverviewObjTypes()
    {
      // Built the same way as the general overview grid: two columns, keyed and headed by
      // position, with only column 1 centered.
      string[] strArray1 = Resources.IDS_OVERVIEWOBJTYPES_COLS.Split(',');
      int[] numArray = new int[2] { 150, 100 };
      string[] strArray2 = new string[2] { "ObjType", "Count" };
      this.extGridOverviewObjTypes.RowMode = true;
      this.extGridOverviewObjTypes.GridLines.ExtendMode = iGGridLinesMode.Both;
      this.extGridOverviewObjTypes.Cols.Clear();
      for (int index = 0; index < strArray2.Length; ++index)
      {
        iGCol iGcol = this.extGridOverviewObjTypes.Cols.Add(strArray2[index], strArray1[index], numArray[index]);
        iGcol.SortType = iGSortType.ByText;
        iGcol.MinWidth = 30;
        if (index == 1)
        {
          iGcol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
          iGcol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
        }
        else
        {
          iGcol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
          iGcol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
        }
        // The column enum is tied to position here too, so the key array and the enum must keep
        // the same order.
        this.extGridOverviewObjTypes.Cols[index].Tag = (object)(MainForm.ColumnTypeGridOverviewObjTypes)index;
      }
      this.extGridOverviewObjTypes.GridLines.Horizontal.Color = SystemColors.ControlLight;
      this.extGridOverviewObjTypes.GridLines.Vertical.Color = SystemColors.ControlLight;
      this.extGridOverviewObjTypes.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
      this.extGridOverviewObjTypes.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
      this.extGridOverviewObjTypes.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
      this.extGridOverviewObjTypes.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
      this.extGridOverviewObjTypes.Header.AllowPress = false;
      this.extGridOverviewObjTypes.Tag = (object)numArray;
    }

    private void initGridOverviewDevicesObjTypes()
    {
      string str1 = "";
      // The header text for the first two columns is built from display names; the "\n" makes the
      // vendor and model header, and the object name and description header after it, show on two
      // lines.
      string str2 = str1 + LannonexSequence.GetDisplayStringForType(typeof (LannonexDevObjReference), 1) + "," + this.GetBACnetPropertyText(BACnetPropertyID.PROP_VENDOR_NAME, new uint?()) + "\n" + this.GetBACnetPropertyText(BACnetPropertyID.PROP_MODEL_NAME, new uint?());
      char[] chArray1 = new char[1] { ',' };
      string text1 = str2 + chArray1[0] + this.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, new uint?()) + "\n" + this.GetBACnetPropertyText(BACnetPropertyID.PROP_DESCRIPTION, new uint?());
      char[] chArray3 = new char[1] { ',' };
      // The numeric arguments select object types whose display names become the headers, in the
      // same order as the keys in strArray2 below; adding or moving a type means changing this
      // string, the key array, the width array and the column enum together.
      string text2 = text1 + chArray3[0] + Resources.IDS_TOTAL + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 23) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 0) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 1) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 2) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 18) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 3) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 4) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 5) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 39) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 6) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 40) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 7) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 42) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 44) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 8) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 9) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 25) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 10) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 26) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 11) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 45) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 46) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 21) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 22) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 54) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 12) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 13) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 14) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 19) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 56) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 15) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 47) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 48) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 16) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 24) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 17) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 29) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 50) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 20) + "," + LannonexEnumerated.GetDisplayStringForType(typeof (BACnetObjectType), 27);
      char[] chArray4 = new char[1] { ',' };
      // Splitting on commas must give at least 44 entries, one per key; a display name that
      // contains a comma would shift every later header by one.
      string[] strArray1 = text2.Split(chArray4);
      // The first three columns are wide text columns (100, 200 and 220 pixels); the remaining 41
      // count columns are each 35 pixels wide.
      int[] numArray = new int[44] { 100, 200, 220, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35, 35 };
      string[] strArray2 = new string[44] { "DevInstNum", "VendorNameModelName", "ObjNameDescr", "Total", "Accumulator", "AnalogInput", "AnalogOutput", "AnalogValue", "Averaging", "BinaryInput", "BinaryOutput", "BinaryValue", "BitStringValue", "Calendar", "CharacterStringValue", "Command", "DateValue", "DateTimeValue", "Device", "EventEnrollment", "Eventlog", "File", "GlobalGroup", "Group", "IntegerValue", "LargeAnalogValue", "LifeSafetyPoint", "LifeSafetyZone", "LightingOutput", "Loop", "MultistateInput", "MultistateOutput", "MultistateValue", "NetworkPort", "NotificationClass", "OctetStringValue", "PositiveIntegerValue", "Program", "PulseConverter", "Schedule", "StructuredView", "TimeValue", "Trendlog", "TrendlogMultiple" };
      this.extGridOverviewDevicesObjTypes.RowMode = true;
      this.extGridOverviewDevicesObjTypes.GridLines.ExtendMode = iGGridLinesMode.Both;
      this.extGridOverviewDevicesObjTypes.Cols.Clear();
      for (int index = 0; index < strArray2.Length; ++index)
      {
        iGCol cell = this.extGridOverviewDevicesObjTypes.Cols.Add(strArray2[index], strArray1[index], numArray[index]);
        cell.SortType = iGSortType.ByText;
        cell.MinWidth = 30;
        // The loop index is cast to the column enum, so these cases depend on the enum listing its
        // members in the same order as the key array.
        switch ((MainForm.ColumnTypeGridOverviewDevicesObjTypes)index)
        {
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.DevInstNum:
            cell.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
            cell.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            break;
          // Total and the per-type count columns get vertical, bottom-centered headers so the
          // narrow 35-pixel columns can still show their type names, with the counts centered in
          // the cells.
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Total:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Accumulator:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.AnalogInput:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.AnalogOutput:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.AnalogValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Average:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.BinaryInput:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.BinaryOutput:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.BinaryValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.BitStringValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Calendar:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.CharacterStringValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Command:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.DateValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.DateTimeValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Device:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.EventEnrollment:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Eventlog:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.File:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.GlobalGroup:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Group:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.IntegerValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.LargeAnalogValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.LifeSafetyPoint:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.LifeSafetyZone:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.LightingOutput:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Loop:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.MultistateInput:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.MultistateOutput:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.MultistateValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.NetworkPort:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.NotificationClass:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.OctetStringValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.PositiveIntegerValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Program:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.PulseConverter:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Schedule:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.StructuredView:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.TimeValue:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.Trendlog:
          case MainForm.ColumnTypeGridOverviewDevicesObjTypes.TrendlogMultiple:
            cell.ColHdrStyle.TextAlign = iGContentAlignment.BottomCenter;
            cell.ColHdrStyle.TextFormatFlags = iGStringFormatFlags.DirectionRightToLeft | iGStringFormatFlags.DirectionVertical | iGStringFormatFlags.WordWrap;
            cell.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            break;
          // Only the vendor/model and object name/description columns reach this case and stay
          // left-aligned.
          default:
            cell.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
            cell.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
            break;
        }
        this.extGridOverviewDevicesObjTypes.Cols[index].Tag = (object)(MainForm.ColumnTypeGridOverviewDevicesObjTypes)index;
      }
      this.extGridOverviewDevicesObjTypes.GridLines.Horizontal.Color = SystemColors.ControlLight;
      this.extGridOverviewDevicesObjTypes.GridLines.Vertical.Color = SystemColors.ControlLight;
      this.extGridOverviewDevicesObjTypes.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
      this.extGridOverviewDevicesObjTypes.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
      this.extGridOverviewDevicesObjTypes.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
      this.extGridOverviewDevicesObjTypes.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
      this.extGridOverviewDevicesObjTypes.Header.AllowPress = false;
      // As in the other grids, the widths are kept on the grid's Tag.
      this.extGridOverviewDevicesObjTypes.Tag = (object)numArray;
    }
  }
}
