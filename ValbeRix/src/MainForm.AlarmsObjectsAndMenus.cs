/*
 * Handles MainForm's menu commands, grid mouse events and several BACnet object operations,
 * working from tree nodes and grid rows whose Tag fields hold the BACnetObject, BACnetDevice or
 * object type they stand for. Several commands that open a modal dialog call StopCommunication
 * before it and StartCommunication after it. Object deletion instead leaves communication stopped
 * until the asynchronous request's completion handler restarts it. The maxScannedObjects counter
 * is checked against maxLicensedObjects before an object is created, moves up or down after a
 * successful create or delete, and is shown through setDevObjCount. The ITrendConfig members
 * forward to the application settings, and the static helpers find objects by reference and build
 * default state texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
using System.Linq;

using TenTec.Windows.iGridLib;

using Lannonex.Data;
using BACnet;
using BACnet.Types;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.UI;

using ALROREN.Database;
using ALROREN.Common.License;

using Lannonex.ScheduleUI;


using ValbeRix.Properties;
using ALROREN.Trend;

using ALROREN.Common.License.Vendor;

namespace ValbeRix {
   public partial class MainForm : Form, ALROREN.Database.ITextProvider, ITrendConfig {
      #region ITrendConfig
      /// <summary>
      /// The ITrendConfig members keep no state of their own; each getter and setter reads or
      /// writes the matching field of appSettings.TrendConfig, so changes go straight into the
      /// application settings object.
      /// </summary>
      public Color GridColor {
         get { return appSettings.TrendConfig.GridColor; }
         set { appSettings.TrendConfig.GridColor = value; }
      }
      public bool PrintBackground {
         get { return appSettings.TrendConfig.PrintBackground; }
         set { appSettings.TrendConfig.PrintBackground = value; }
      }
      public bool PrintTrackingData {
         get { return appSettings.TrendConfig.PrintTrackingData; }
         set { appSettings.TrendConfig.PrintTrackingData = value; }
      }
      public bool ShowWidgets {
         get { return appSettings.TrendConfig.ShowWidgets; }
         set { appSettings.TrendConfig.ShowWidgets = value; }
      }
      #endregion
      #region Alarm/Event
      //***************
      // Alarm/Event
      //***************
      private void toolStripMenuItemAckAlarmToOffNormal_Click(object sender, EventArgs e)
      {
         // Each single-transition menu item passes one flag, so ackAlarms only considers that
         // transition on every selected row.
         ackAlarms(BACnetEventTransitions.toOffNormal);
      }

      private void toolStripMenuItemAckAlarmToFault_Click(object sender, EventArgs e)
      {
         ackAlarms(BACnetEventTransitions.toFault);
      }

      private void toolStripMenuItemAckAlarmToNormal_Click(object sender, EventArgs e)
      {
         ackAlarms(BACnetEventTransitions.toNormal);
      }

      private void toolStripMenuItemAckAlarmAll_Click(object sender, EventArgs e)
      {
         // Combining all three flags makes ackAlarms acknowledge every transition that is still
         // unacknowledged on each selected object.
         ackAlarms(BACnetEventTransitions.toOffNormal | BACnetEventTransitions.toFault | BACnetEventTransitions.toNormal);
      }

      /// <summary>
      /// Walks the selected rows of the default object grid and starts one AckAlarmWriter for each
      /// requested transition the object has not yet acknowledged. Writers run on their own, so
      /// this method returns without waiting for any acknowledgement result.
      /// </summary>
      private void ackAlarms(BACnetEventTransitions ackedTransitions)
      {
         try {
            foreach (iGRow row in extGridObjectsDefault.SelectedRows) {
               // Row tags hold the BACnetObject shown in that row.
               BACnetObject bacnetObject = (BACnetObject)row.Tag;
               // Device rows are skipped, and every other row is cast to BACnetProcessObject
               // below, so non-device rows must hold that type.
               if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_DEVICE)
                  continue;

               BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetObject;
               // Objects without exactly three event time stamps are skipped, because indices 0, 1
               // and 2 are read below as the to-offnormal, to-fault and to-normal stamps, the
               // order BACnet uses for Event_Time_Stamps.
               if (bacnetProcessObject.EventTimeStamps == null || bacnetProcessObject.EventTimeStamps.Items.Count != 3)
                  continue;

               // A transition is acknowledged only if it was requested and its bit in the object's
               // AckedTransitions is still clear. For example, requesting all three on an object
               // that has only toFault acknowledged starts writers for OffNormal and Normal only.
               if ((ackedTransitions & BACnetEventTransitions.toOffNormal) == BACnetEventTransitions.toOffNormal && (bacnetProcessObject.AckedTransitions & BACnetEventTransitions.toOffNormal) == 0) {
                  LannonexTimestamp toOffNormalTimestamp = bacnetProcessObject.EventTimeStamps.Items[0];
                  AckAlarmWriter writer = new AckAlarmWriter();
                  // The writer gets the object, the event state that matches the transition, the
                  // stored time stamp and the user name from appSettings.
                  writer.Start(bacnetObject, BACnetEventState.OffNormal, toOffNormalTimestamp, appSettings.UserName);
               }

               if ((ackedTransitions & BACnetEventTransitions.toFault) == BACnetEventTransitions.toFault && (bacnetProcessObject.AckedTransitions & BACnetEventTransitions.toFault) == 0) {
                  // Index 1 holds the to-fault time stamp.
                  LannonexTimestamp toFaultTimestamp = bacnetProcessObject.EventTimeStamps.Items[1];
                  AckAlarmWriter writer = new AckAlarmWriter();
                  writer.Start(bacnetObject, BACnetEventState.Fault, toFaultTimestamp, appSettings.UserName);
               }

               if ((ackedTransitions & BACnetEventTransitions.toNormal) == BACnetEventTransitions.toNormal && (bacnetProcessObject.AckedTransitions & BACnetEventTransitions.toNormal) == 0) {
                  // Index 2 holds the to-normal time stamp.
                  LannonexTimestamp toNormalTimestamp = bacnetProcessObject.EventTimeStamps.Items[2];
                  AckAlarmWriter writer = new AckAlarmWriter();
                  writer.Start(bacnetObject, BACnetEventState.Normal, toNormalTimestamp, appSettings.UserName);
               }
            }
         } catch (Exception exc) {
            // The first exception ends the whole loop, so rows after the failing one get no
            // acknowledgement. The message is shown as a warning.
            MessageBox.Show(this, exc.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
      }

      #endregion
      #region Object
      //***************
      // Object
      //***************
      private void toolStripMenuItemObjectNew_Click(object sender, EventArgs e) {
         // maxLicensedObjects is nullable, and null means no limit is checked. Otherwise creation
         // is refused once the counted objects reach the licensed number; for example, 500 counted
         // against 500 licensed shows the limit message and returns before communication is
         // stopped.
         if (maxLicensedObjects != null && maxScannedObjects >= maxLicensedObjects) {
            MessageBox.Show(this, Resources.IDS_E_LICADDRLIMITFormat(maxLicensedObjects.Value), Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }

         // Communication stays stopped while the creation dialog is open and is restarted at the
         // end of this method whatever the dialog result.
         StopCommunication();

         // The selected node must be an object-type node whose parent is the device node. Its Tag
         // holds the BACnetObjectType that selects the dialog.
         BACnetObjectTypeTreeNode objTypeTreeNode = (BACnetObjectTypeTreeNode)treeView.SelectedNode;
         BACnetDeviceTreeNode deviceTreeNode = (BACnetDeviceTreeNode)objTypeTreeNode.Parent;

         DialogResult dlgResult = DialogResult.None;

         // Each handled type opens its own creation dialog for the device. The event enrollment
         // dialog also receives this form.
         switch ((BACnetObjectType)objTypeTreeNode.Tag) {
            case BACnetObjectType.OBJECT_TRENDLOG:
               NewTrendlogForm newTrendlogForm = new NewTrendlogForm(deviceTreeNode);
               dlgResult = newTrendlogForm.ShowDialog(this);
               break;
            case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
               NewTrendlogMultipleForm newTrendlogMultipleForm = new NewTrendlogMultipleForm(deviceTreeNode);
               dlgResult = newTrendlogMultipleForm.ShowDialog(this);
               break;
            case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
               NewNotificationClassForm newNotificationClassForm = new NewNotificationClassForm(deviceTreeNode);
               dlgResult = newNotificationClassForm.ShowDialog(this);
               break;
            case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
               NewEventEnrollmentForm newEventEnrollmentForm = new NewEventEnrollmentForm(deviceTreeNode, this);
               dlgResult = newEventEnrollmentForm.ShowDialog(this);
               break;
            case BACnetObjectType.OBJECT_SCHEDULE:
               NewScheduleForm newScheduleForm = new NewScheduleForm(deviceTreeNode);
               dlgResult = newScheduleForm.ShowDialog(this);
               break;
            case BACnetObjectType.OBJECT_CALENDAR:
               NewCalendarForm newCalendarForm = new NewCalendarForm(deviceTreeNode);
               dlgResult = newCalendarForm.ShowDialog(this);
               break;
            case BACnetObjectType.OBJECT_COMMAND:
               NewCommandForm newCommandForm = new NewCommandForm(deviceTreeNode);
               dlgResult = newCommandForm.ShowDialog(this);
               break;
            case BACnetObjectType.OBJECT_AVERAGING:
               NewAveragingForm newAveragingForm = new NewAveragingForm(deviceTreeNode);
               dlgResult = newAveragingForm.ShowDialog(this);
               break;
            // Device, program and multi-state value nodes, like any type not listed, open no
            // dialog. dlgResult stays None, so the object count does not change.
            case BACnetObjectType.OBJECT_DEVICE:
            case BACnetObjectType.OBJECT_PROGRAM:
            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
               break;
         }

         // Only a dialog closed with OK counts as a created object; the counter rises by one and
         // the display is refreshed.
         if (dlgResult == DialogResult.OK) {
            ++maxScannedObjects;
            setDevObjCount();
         }

         StartCommunication();
      }

      private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
      {
         // The selected node must be an object node; its Tag holds the object to delete.
         BACnetObjectTreeNode objectTreeNode = (BACnetObjectTreeNode)treeView.SelectedNode;
         BACnetObject bacnetObject = (BACnetObject)objectTreeNode.Tag;

         // The question shows the node text. Any answer other than Yes returns before
         // communication is touched.
         if (MessageBox.Show(this, Resources.IDS_QUERY_DELETE_OBJECTFormat(objectTreeNode.Text), Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

         // Communication is stopped here but not restarted in this method;
         // deleteObjectRequest_Completed restarts it on both success and failure.
         StopCommunication();
         deleteObject();
      }

      /// <summary>
      /// Reads the tree selection again instead of taking parameters, so the selection must still
      /// be the object node when this runs. The node's grandparent, above the object-type node, is
      /// the device node that supplies the target address.
      /// </summary>
      private void deleteObject()
      {
         BACnetDevice bacnetDevice = (BACnetDevice)((BACnetDeviceTreeNode)treeView.SelectedNode.Parent.Parent).Tag;
         BACnetObjectTreeNode objectTreeNode = (BACnetObjectTreeNode)treeView.SelectedNode;
         BACnetObject bacnetObject = (BACnetObject)objectTreeNode.Tag;

         // A new BACnetObjectID is built from the object's type and instance number, used for the
         // request, and disposed when this block ends.
         using (BACnetObjectID objectID = new BACnetObjectID(bacnetObject.ObjId.Type, bacnetObject.ObjId.InstNum)) {
            BACnetDeleteObjectRequest request = new BACnetDeleteObjectRequest(new BACnetAddress(bacnetDevice.Address), objectID);
            // The result is handled asynchronously in deleteObjectRequest_Completed.
            request.Completed += new BACnetRequest.CompletionHandler(deleteObjectRequest_Completed);
            // The request receives the synchronization context of the calling UI thread. The
            // handler shows message boxes and edits the tree.
            request.SyncContext = SynchronizationContext.Current;
            // APDU settings are limited by the target device's accepted APDU length through
            // BuildBACnetAPDUProperties.
            request.APDUProperties = Current.BuildBACnetAPDUProperties(bacnetObject.BACnetDevice.MaxAPDULengthAccepted);
            // The tree node travels in Tag so the completion handler knows which node and object
            // to remove.
            request.Tag = objectTreeNode;

            // The request is only queued here, so deleteObject returns before the device answers.
            BACnetSession.RequestHandler.EnqueueRequest(request);
         }
      }

      /// <summary>
      /// Finishes an object deletion. On failure it shows the error and restarts communication. On
      /// success it removes the object from the device model and the tree, lowers the object count
      /// and then restarts communication.
      /// </summary>
      private void deleteObjectRequest_Completed(BACnetRequest sender) {
         BACnetDeleteObjectRequest request = (BACnetDeleteObjectRequest)sender;

         // A failed request leaves the tree, the object list and the counter unchanged.
         if (!request.Succeeded) {
            MessageBox.Show(this, request.GetErrorDetails().FormatDisplayString(), Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            StartCommunication();
            return;
         }

         // The node stored in Tag gives the object, its object-type node and, one level higher,
         // the device.
         BACnetObjectTreeNode objectTreeNode = (BACnetObjectTreeNode)request.Tag;
         BACnetObject bacnetObject = (BACnetObject)objectTreeNode.Tag;
         BACnetObjectTypeTreeNode objTypeTreeNode = (BACnetObjectTypeTreeNode)objectTreeNode.Parent;
         BACnetDevice bacnetDevice = (BACnetDevice)((BACnetDeviceTreeNode)objTypeTreeNode.Parent).Tag;

         // The object is removed from both the device's object list and the tree so the two stay
         // in step, and the count drops by one to match the earlier increment on creation.
         bacnetDevice.BACnetObjectList.Remove(bacnetObject);
         objTypeTreeNode.Nodes.Remove(objectTreeNode);
         --maxScannedObjects;
         setDevObjCount();

         StartCommunication();
      }

      #endregion
      #region grid customizing
      //***************
      // grid customizing
      //***************
      private void gridBeginUpdate(iGrid grid) {
      }

      private void gridEndUpdate(iGrid grid) {
      }
      #endregion
      #region Communication
      //***************
      // Communication
      //***************
      private void setCommunicationState(CommunicationState communicationState) {
         // Setting the state it already has does nothing, so the status image is not reassigned.
         if (this.communicationState == communicationState)
            return;

         // While the state is Unknown, calls with Ok or Error are ignored, so the LED stays off.
         // Only Ok and Error states can move to another state here.
         if (this.communicationState == CommunicationState.Unknown && communicationState != CommunicationState.Unknown)
            return;

         this.communicationState = communicationState;

         // Ok shows a green LED and Error a red one. Unknown and any other value show the LED off.
         switch (communicationState) {
            case CommunicationState.Ok:
               toolStripStatusLabelCommunicationState.Image = Resources.LED_green;
               break;
            case CommunicationState.Error:
               toolStripStatusLabelCommunicationState.Image = Resources.LED_red;
               break;
            case CommunicationState.Unknown:
            default:
               toolStripStatusLabelCommunicationState.Image = Resources.LED_off1;
               break;
         }
      }
      #endregion
      #region license
      //***************
      // license
      //***************
      private void toolStripMenuItemExtrasLicenseInfo_Click(object sender, EventArgs e) {
         try {
            // Opens the license dialog on the shared VendorLicenseManager instance. Any exception
            // from building or showing it is reported as a message box instead of being passed on.
            ALROREN.Common.License.Vendor.Control178Form licenseForm = new ALROREN.Common.License.Vendor.Control178Form(VendorLicenseManager.Instance);
            licenseForm.ShowDialog(this);
         } catch (Exception exc) {
            MessageBox.Show(this, exc.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }
      #endregion
      #region menu events
      //***************
      // menu events
      //***************
      private void toolStripMenuItemFile_DropDownOpening(object sender, EventArgs e) {
      }

      private void toolStripMenuItemEdit_DropDownOpening(object sender, EventArgs e) {
         // Find/Replace is enabled only when the scan tree holds at least one device node.
         if (scanTreeNode.Nodes.Count > 0) {
            toolStripMenuItemEditFindReplace.Enabled = true;
         } else {
            toolStripMenuItemEditFindReplace.Enabled = false;
         }
      }

      private void toolStripMenuItemView_DropDownOpening(object sender, EventArgs e) {
         // The View items that work on scanned devices are enabled only when the scan tree has
         // child nodes and disabled otherwise, each time the menu opens.
         if (scanTreeNode.Nodes.Count > 0) {
            toolStripMenuItemViewCrossRef.Enabled = true;
            toolStripMenuItemViewDeviceAddressBindings.Enabled = true;
            toolStripMenuItemViewReadBdt.Enabled = true;
            toolStripMenuItemViewReadFdt.Enabled = true;
            toolStripMenuItemViewEventViewer.Enabled = true;
            toolStripMenuItemViewTrendlogExport.Enabled = true;
         } else {
            toolStripMenuItemViewCrossRef.Enabled = false;
            toolStripMenuItemViewDeviceAddressBindings.Enabled = false;
            toolStripMenuItemViewReadBdt.Enabled = false;
            toolStripMenuItemViewReadFdt.Enabled = false;
            toolStripMenuItemViewEventViewer.Enabled = false;
            toolStripMenuItemViewTrendlogExport.Enabled = false;
         }
      }

      private void toolStripMenuItemExtras_DropDownOpening(object sender, EventArgs e) {
      }

      private void toolStripMenuItemPlausibility_DropDownOpening(object sender, EventArgs e) {
         // The plausibility checks all need scanned data, so they are enabled and disabled
         // together based on whether the scan tree has children.
         if (scanTreeNode.Nodes.Count > 0) {
            toolStripMenuItemPlausibilityTextLength.Enabled = true;
            toolStripMenuItemPlausibilityObjName.Enabled = true;
            toolStripMenuItemPlausibilityNC.Enabled = true;
            toolStripMenuItemPlausibilityApdu.Enabled = true;
            toolStripMenuItemPlausibilityCovIncrement.Enabled = true;
            toolStripMenuItemPlausibilityClientCovIncrement.Enabled = true;
         } else {
            toolStripMenuItemPlausibilityTextLength.Enabled = false;
            toolStripMenuItemPlausibilityObjName.Enabled = false;
            toolStripMenuItemPlausibilityNC.Enabled = false;
            toolStripMenuItemPlausibilityApdu.Enabled = false;
            toolStripMenuItemPlausibilityCovIncrement.Enabled = false;
            toolStripMenuItemPlausibilityClientCovIncrement.Enabled = false;
         }
      }

      private void toolStripMenuItemViewWatchlist_DropDownOpening(object sender, EventArgs e) {
         // Both watchlist items start disabled and are enabled only when findWatchlistFiles
         // returns at least one entry.
         toolStripMenuItemExtrasWatchlistShow.Enabled = false;
         toolStripMenuItemExtrasWatchlistDelete.Enabled = false;

         if (findWatchlistFiles().Count > 0) {
            toolStripMenuItemExtrasWatchlistShow.Enabled = true;
            toolStripMenuItemExtrasWatchlistDelete.Enabled = true;
         }
      }

      private void toolStripMenuItemViewCrossRef_Click(object sender, EventArgs e)
      {
         StopCommunication();
         // Scanned devices are keyed by device number. Dictionary.Add throws ArgumentException if
         // two device nodes share a number.
         Dictionary<int, BACnetDevice> scannedDevices = new Dictionary<int, BACnetDevice>();
         foreach (BACnetDeviceTreeNode deviceTreeNode in scanTreeNode.Nodes) {
            BACnetDevice device = (BACnetDevice)deviceTreeNode.Tag;
            scannedDevices.Add(device.DeviceNumber, device);
         }
         // The cross-reference dialog runs modally while communication is stopped.
         CrossRefForm crossRefForm = new CrossRefForm(scannedDevices);
         crossRefForm.ShowDialog(this);
         StartCommunication();
      }

      private void toolStripMenuItemEditFindReplace_Click(object sender, EventArgs e) {
         StopCommunication();

         // The find/replace dialog gets no data from here and runs while communication is stopped.
         FindReplaceFilterForm dlg = new FindReplaceFilterForm();
         dlg.ShowDialog(this);

         StartCommunication();
      }

      #endregion
      #region file path
      //***************
      // file functions
      //***************
      private string getBACnetUIDeviceFilterFilePath() {
         // The file name is joined to the project path with a backslash; a project path P gives
         // P\BACnetUIDeviceFilter.xml.
         string prjPath = prjInfo.GetProjectPath();
         string fileName = string.Format(@"{0}\BACnetUIDeviceFilter.xml", prjPath);
         return fileName;
      }

      private string getBACnetUIDeviceListFilePath() {
         // Built the same way as the filter path; a project path P gives P\BACnetUIDeviceList.xml.
         string prjPath = prjInfo.GetProjectPath();
         string fileName = string.Format(@"{0}\BACnetUIDeviceList.xml", prjPath);
         return fileName;
      }
      #endregion

      #region static BACnet Object related functions
      //******************************************
      // static BACnet Object related functions
      //******************************************

      public static BACnetObject FindBACnetObject(LannonexDevObjReference lannonexDevObjRef, BACnetDevice bacnetDevice) {
         // Looks up the scanned object a device-object reference points to, returning null when
         // none matches. Without a device ID in the reference, only the given device's list is
         // searched. With one, every scanned device whose number matches the ID is searched in
         // tree order.
         BACnetObject foundBACnetObject = null;

         // Without a device ID the reference is taken as local to bacnetDevice; in the other
         // branch that parameter is not used.
         if (!lannonexDevObjRef.HasDeviceID) {
            BACnetObject bacnetObject = null;
            // A probe object of the matching class is built from the reference's object ID only so
            // it can be passed to BinarySearch.
            if (lannonexDevObjRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
               bacnetObject = new BACnetDeviceObject(lannonexDevObjRef.ObjectID);
            else
               bacnetObject = new BACnetProcessObject(lannonexDevObjRef.ObjectID);
            // List.BinarySearch needs BACnetObjectList to be sorted by the same comparison the
            // objects use. It returns a negative index when nothing matches, which leaves the
            // result null.
            int foundIndex = bacnetDevice.BACnetObjectList.BinarySearch(bacnetObject);
            if (foundIndex >= 0)
               foundBACnetObject = bacnetDevice.BACnetObjectList[foundIndex];
         } else {
            // Scans the device nodes under the current form's scan tree, comparing each device
            // number with the instance number of the reference's device ID.
            foreach (BACnetDeviceTreeNode deviceTreeNode in Current.ScanTreeNode.Nodes) {
               BACnetDevice device = (BACnetDevice)deviceTreeNode.Tag;

               if (device.DeviceNumber == lannonexDevObjRef.DeviceID.InstNum) {
                  BACnetObject bacnetObject = null;
                  if (lannonexDevObjRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
                     bacnetObject = new BACnetDeviceObject(lannonexDevObjRef.ObjectID);
                  else
                     bacnetObject = new BACnetProcessObject(lannonexDevObjRef.ObjectID);
                  // A matching device that lacks the object does not end the search, so later
                  // device nodes with the same number are still tried.
                  int foundIndex = device.BACnetObjectList.BinarySearch(bacnetObject);
                  if (foundIndex >= 0) {
                     foundBACnetObject = device.BACnetObjectList[foundIndex];
                     // The first hit ends the scan.
                     break;
                  }
               }
            }
         }
         return foundBACnetObject;
      }
      #endregion

      #region grid helper functions
      public static string GetGridValueString(object obj) {
         // Null gives an empty string, so grid cells never receive null text.
         return obj != null ? obj.ToString() : "";
      }
      #endregion

      #region detailed object handling
      //***************************
      // detailed object handling
      //***************************
      private void extGridObjectsDefault_DoubleClick(object sender, EventArgs e) {
         // Only a single selected row opens the attribute form; zero or several selected rows are
         // ignored.
         if (extGridObjectsDefault.SelectedRows.Count != 1)
            return;

         iGRow selectedRow = extGridObjectsDefault.SelectedRows[0];
         BACnetObject bacnetObject = (BACnetObject)selectedRow.Tag;
         // Types with a break case continue to the attribute form below. The access-control types,
         // Timer, alert enrollment, elevator group, lift and any type not listed return without
         // opening anything.
         switch (bacnetObject.ObjId.Type) {
            case BACnetObjectType.OBJECT_DEVICE:
               break;
            case BACnetObjectType.OBJECT_ANALOG_INPUT:
               break;
            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
               break;
            case BACnetObjectType.OBJECT_ANALOG_VALUE:
               break;
            case BACnetObjectType.OBJECT_BINARY_INPUT:
               break;
            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
               break;
            case BACnetObjectType.OBJECT_BINARY_VALUE:
               break;
            case BACnetObjectType.OBJECT_CALENDAR:
               break;
            case BACnetObjectType.OBJECT_COMMAND:
               break;
            case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
               break;
            case BACnetObjectType.OBJECT_FILE:
               break;
            case BACnetObjectType.OBJECT_GROUP:
               break;
            case BACnetObjectType.OBJECT_LOOP:
               break;
            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
               break;
            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
               break;
            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
               break;
            case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
               break;
            case BACnetObjectType.OBJECT_PROGRAM:
               break;
            case BACnetObjectType.OBJECT_SCHEDULE:
               break;
            case BACnetObjectType.OBJECT_TRENDLOG:
               break;
            case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
               break;
            case BACnetObjectType.OBJECT_AVERAGING:
               break;
            case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
               break;
            case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
               break;
            case BACnetObjectType.OBJECT_ACCUMULATOR:
               break;
            case BACnetObjectType.OBJECT_PULSE_CONVERTER:
               break;
            case BACnetObjectType.OBJECT_EVENT_LOG:
               break;
            case BACnetObjectType.OBJECT_GLOBAL_GROUP:
               break;
				case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
					break;
            case BACnetObjectType.OBJECT_BITSTRING_VALUE:
               break;
            case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
               break;
            case BACnetObjectType.OBJECT_DATE_VALUE:
               break;
            case BACnetObjectType.OBJECT_DATETIME_VALUE:
               break;
            case BACnetObjectType.OBJECT_INTEGER_VALUE:
               break;
            case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
               break;
            case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
               break;
            case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
               break;
            case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
               break;
            case BACnetObjectType.OBJECT_NETWORK_PORT:
               break;
				case BACnetObjectType.AccessDoor:
					return;
				case BACnetObjectType.Timer:
				   return;
            case BACnetObjectType.AccessCredential:
               return;
				case BACnetObjectType.AccessPoint:
               return;
				case BACnetObjectType.AccessRights:
               return;
            case BACnetObjectType.AccessUser:
               return;
            case BACnetObjectType.AccessZone:
               return;
            case BACnetObjectType.CredentialDataInput:
               return;
				case BACnetObjectType.ALERT_ENROLLMENT:
					return;
				case BACnetObjectType.ELEVATOR_GROUP:
               return;
            case BACnetObjectType.LIFT:
               return;
            case BACnetObjectType.OBJECT_TIME_VALUE:
               break;
            default:
            return;
         }

         // The default grid is passed so objAttrFormFromGrid_Click works on its selected row.
         objAttrFormFromGrid_Click(extGridObjectsDefault);
      }

      private void extGridObjectsTrendlog_DoubleClick(object sender, EventArgs e) {
         // The specialised grids open the attribute form without filtering by object type.
         objAttrFormFromGrid_Click(extGridObjectsTrendlog);
      }

      private void extGridObjectsCalendar_DoubleClick(object sender, EventArgs e) {
         objAttrFormFromGrid_Click(extGridObjectsCalendar);
      }

      private void extGridObjectsDevice_DoubleClick(object sender, EventArgs e) {
         objAttrFormFromGrid_Click(extGridObjectsDevice);
      }

      private void extGridObjectsSchedule_DoubleClick(object sender, EventArgs e) {
         objAttrFormFromGrid_Click(extGridObjectsSchedule);
      }

      private void extGridObjectsNotificationClassAssigned_DoubleClick(object sender, EventArgs e) {
         objAttrFormFromGrid_Click(extGridObjectsNotificationClassAssigned);
      }

      private void extGridObjectsNotificationClassUnassigned_DoubleClick(object sender, EventArgs e) {
         objAttrFormFromGrid_Click(extGridObjectsNotificationClassUnassigned);
      }
      #endregion
      #region others
      //************
      // others
      //************
      public BACnetAPDUProperties BuildBACnetAPDUProperties(int maxAPDULengthAccepted) {
         // Every value comes from the project's APDU settings except the maximum length, which is
         // the smaller of the project maximum and the device's accepted length. For example, a
         // project maximum of 1476 and a device accepting 480 gives 480.
         return new BACnetAPDUProperties(new LannonexAPDUProperties(prjSettings.APDUProperties.Segmentation,
            Math.Min(prjSettings.APDUProperties.MaxLength, maxAPDULengthAccepted),
            prjSettings.APDUProperties.MaxSegments,
            prjSettings.APDUProperties.WindowSize,
            prjSettings.APDUProperties.SegmentTimeout,
            prjSettings.APDUProperties.Timeout,
            prjSettings.APDUProperties.NumRetries,
            prjSettings.APDUProperties.MaxSegToSend));
      }

      /// <summary>
      /// Builds default state texts for an object, returning null for types that are neither binary
      /// nor multi-state.
      /// </summary>
      public static string[] CreateDefaultStateTextArray(BACnetProcessObject bacnetProcessObject) {
         string[] array = null;

         // Binary objects get two entries, index 0 for INACTIVE and index 1 for ACTIVE, each in
         // the display form of the BACnetBinaryPV enumeration.
         if (OdbObject.IsBinaryObjType(bacnetProcessObject.ObjId.Type)) {
            array = new string[2];
            array[0] = (new LannonexEnumerated((int)BACnetBinaryPV.INACTIVE, typeof(BACnetBinaryPV))).FormatDisplayString();
            array[1] = (new LannonexEnumerated((int)BACnetBinaryPV.ACTIVE, typeof(BACnetBinaryPV))).FormatDisplayString();
         } else if (OdbObject.IsMultistateObjType(bacnetProcessObject.ObjId.Type)) {
            // A multi-state object with no NumberOfStates, or with zero or fewer states, also
            // returns null.
            if (bacnetProcessObject.NumberOfStates != null) {
               if (bacnetProcessObject.NumberOfStates.Value > 0) {

                  array = new string[bacnetProcessObject.NumberOfStates.Value];

                  // States are numbered from 1 while the array starts at 0; with 3 states the
                  // result is {"1","2","3"}.
                  for (int c = 1; c <= bacnetProcessObject.NumberOfStates.Value; c++) {
                     array[c - 1] = c.ToString();
                  }
               }
            }
         }
         return array;
      }
      #endregion

      #region Known Devices

      private void toolStripMenuItemViewShowKnownDevices_Click(object sender, EventArgs e) {
         // The dialog loads devices from the project's device list file and gets the vendor list,
         // the project APDU settings and this window's title.
         KnownDevicesForm knownDevicesForm = new KnownDevicesForm(getBACnetUIDeviceListFilePath(), bacVendorList, prjSettings.APDUProperties, this.Text, UseDocSettings);
         // The dialog raises Print and Export, and this form builds the report data for both from
         // the event arguments.
         knownDevicesForm.Print += new EventHandler<KnownDevicesPrintEventArgs>(knownDevicesForm_Print);
         knownDevicesForm.Export += new EventHandler<KnownDevicesPrintEventArgs>(knownDevicesForm_Export);
         knownDevicesForm.ShowDialog(this);
      }

      private void knownDevicesForm_Export(object sender, KnownDevicesPrintEventArgs e) {
         // The dialog that raised the event is used as the owner window for the CSV export.
         DataTable dataTable = createPrintDataKnownDevices(e.DefaultColWidths, e.ColAligns, e.HeaderTexts, e.Entries);
         ExportReportCSV(dataTable, (IWin32Window)sender, null, null, true, null);
      }

      private void knownDevicesForm_Print(object sender, KnownDevicesPrintEventArgs e) {
         DataTable dataTable = createPrintDataKnownDevices(e.DefaultColWidths, e.ColAligns, e.HeaderTexts, e.Entries);
         // Uses the same table as the export, shown in the report builder and owned by the raising
         // dialog.
         ShowReportBuilder(dataTable, (IWin32Window)sender, null);
      }

      #endregion

      #region BACnetBDT
      //******************
      // BACnetBDT
      //******************
      private void toolStripMenuItemViewReadBdt_Click(object sender, EventArgs e) {
         // The BDT dialog runs modally while communication is stopped and gets no device data from
         // here.
         StopCommunication();
         ReadBdtForm dlg = new ReadBdtForm();
         dlg.ShowDialog(this);
         StartCommunication();
      }
      #endregion

      #region BACnetFDT
      //******************
      // BACnetFDT
      //******************
      private void toolStripMenuItemViewReadFdt_Click(object sender, EventArgs e)
      {
         StopCommunication();
         // Unlike the cross-reference view, devices are keyed by the string form of their address.
         // Add throws ArgumentException if two device nodes have the same address text.
         Dictionary<string, BACnetDevice> scannedDevices = new Dictionary<string, BACnetDevice>();
         foreach (BACnetDeviceTreeNode deviceTreeNode in scanTreeNode.Nodes) {
            BACnetDevice device = (BACnetDevice)deviceTreeNode.Tag;
            scannedDevices.Add(device.Address.ToString(), device);
         }
         ReadFdtForm dlg = new ReadFdtForm(scannedDevices);
         dlg.ShowDialog(this);
         StartCommunication();
      }
      #endregion

      #region Obj Attr
      //******************
      // Obj Attr
      //******************
      private void extGridObjectsDefault_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
      {
         // Column tags hold the column type. The hand cursor is set only over link-style columns
         // whose cell shows an image, meaning ImageIndex is not -1.
         ColumnTypeGridObjectsDefault columnType = (ColumnTypeGridObjectsDefault)extGridObjectsDefault.Cols[e.ColIndex].Tag;

         if (columnType == ColumnTypeGridObjectsDefault.ObjName || columnType == ColumnTypeGridObjectsDefault.Descr ||
               columnType == ColumnTypeGridObjectsDefault.Trend || columnType == ColumnTypeGridObjectsDefault.Schedule ||
               columnType == ColumnTypeGridObjectsDefault.CmdPrio || columnType == ColumnTypeGridObjectsDefault.CmdPrio) {
            if (extGridObjectsDefault.Cells[e.RowIndex, e.ColIndex].ImageIndex != -1)
               Cursor = Cursors.Hand;
         }
      }

      private void extGridObjectsDefault_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
      {
         // Only the hand cursor is reset, so any other cursor set elsewhere is kept.
         if (this.Cursor == Cursors.Hand)
            this.Cursor = Cursors.Default;
      }

      private void extGridObjectsDefault_CellClick(object sender, iGCellClickEventArgs e)
      {
         // The hand cursor set in CellMouseEnter is the signal that a link cell was clicked; any
         // other cursor means the click is ignored.
         if (this.Cursor != Cursors.Hand)
            return;

         ColumnTypeGridObjectsDefault columnType = (ColumnTypeGridObjectsDefault)extGridObjectsDefault.Cols[e.ColIndex].Tag;

         if (columnType == ColumnTypeGridObjectsDefault.ObjName || columnType == ColumnTypeGridObjectsDefault.Descr || columnType == ColumnTypeGridObjectsDefault.CmdPrio || columnType == ColumnTypeGridObjectsDefault.CmdPrio) {
            BACnetObject bacnetObject = (BACnetObject)extGridObjectsDefault.Rows[e.RowIndex].Tag;
            // The attribute info starts with an empty property list. A PropertiesReader is started
            // right away to read all properties asynchronously and report them to
            // reader_ReaderCompleted2.
            objAttrInfo = new ObjAttrInfo(bacnetObject, new List<BACnetProperty>());

            PropertiesReader reader = new PropertiesReader();
            reader.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(reader_ReaderCompleted2);
            reader.StartRead(bacnetObject, new BACnetPropertyID[] { BACnetPropertyID.PROP_ALL }, null);

            // mustReadObjAttrProperties is true only while the modal attribute dialog is open and
            // is cleared after it closes.
            mustReadObjAttrProperties = true;
            // The last argument is true only when the clicked column is CmdPrio.
            ObjAttrForm objAttr = new ObjAttrForm(objAttrInfo, (BACnetDevice)bacnetObject.BACnetDevice, columnType == ColumnTypeGridObjectsDefault.CmdPrio ? true : false);
            objAttr.ShowDialog(this);
            mustReadObjAttrProperties = false;
         } else if (columnType == ColumnTypeGridObjectsDefault.Trend) {
            // Trend and Schedule columns are handled by their own helpers instead of the generic
            // attribute dialog.
            showObjAttrFormTrend();
         } else if (columnType == ColumnTypeGridObjectsDefault.Schedule) {
            showObjAttrFormSchedule();
         }
      }
      #endregion
   }
}
