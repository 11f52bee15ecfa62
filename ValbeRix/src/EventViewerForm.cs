/*
 * Shows the event and alarm states of scanned BACnet devices that support GetEventInformation, in
 * a device tree and a sortable grid, and lets the user acknowledge alarms. UpdateDevices rebuilds
 * the device dictionary from the main form's scan tree and starts one paged, asynchronous
 * GetEventInformation fetch per device; processEventSummary merges each summary into the device's
 * EventDictionary, and after the last page the rows are shown and notifications are registered for
 * that device. Later notifications arrive through the static ClientEvent, are moved to the UI
 * thread and applied by processEventNotification, which adds, updates or removes a row. Each grid
 * row keeps its BACnetEvEvent in Tag, and sorting, status labels, the context menu and
 * acknowledgement read it back from there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BACnet;
using BACnet.Access;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Advanced;
using BACnet.ServiceModel.Requests;

using Lannonex.Data;
using Lannonex.Data.ServiceInfo;

using ALROREN.Common;
using ALROREN.Controls;

using TenTec.Windows.iGridLib;

namespace ValbeRix
{
	public partial class EventViewerForm : Form
	{
		/// <summary>
		/// Largest number of summaries asked for in one GetEventInformation request; when the
		/// device answers with More set, getEventInformation sends another request that continues
		/// after the last object received.
		/// </summary>
		const int maxEventSummaries = 1024;

		/// <summary>
		/// Has the same signature as the ClientEvent handler, so BACnetAdvancedHandler_ClientEvent
		/// can post itself to the UI thread through BeginInvoke.
		/// </summary>
		private delegate void ClientEventDelegate(object sender, BACnetCallbackClientEventEventArgs e);

		/// <summary>
		/// Grid column positions. The order must match fieldNames, widths and the header texts in
		/// initGrid and the fixed cell indexes in insertIntoGrid and updateGrid; CustomSort casts
		/// the column index back to this enum, so reordering means changing all of these together.
		/// </summary>
		private enum ColumnTypeGrid
		{
			NotifyType = 0,
			EventMessageText,
			Descr,
			EventState,
			EventTimeStampToOffN,
			EventTimeStampToF,
			EventTimeStampToN,
			AckedTransitionToOffN,
			AckedTransitionToF,
			AckedTransitionToN,
			EventPriority,
			NotificationClass,
			DevInstNum,
			DevObjName,
			DevDescr,
			DevLocation,
			ObjId,
			ObjName
		}

		/// <summary>
		/// Tells processEventNotification what to do with the grid row once a notification has been
		/// applied to the event object.
		/// </summary>
		private enum GridScope
		{
			Add = 0,
			Remove,
			Update
		}

		/// <summary>
		/// Makes sure the work in FormClosing (saving settings, unsubscribing and closing the
		/// handle) runs only once, even if the closing event is raised again.
		/// </summary>
		private bool isClosing;
		/// <summary>
		/// Handle from OpenClientCustomer, passed to every register and unregister call;
		/// IntPtr.Zero means opening failed or the handle has already been closed.
		/// </summary>
		private IntPtr customerHandle;
		/// <summary>
		/// Export text for each grid image index; the CSV export writes these texts in place of
		/// images.
		/// </summary>
		private List<String> exportImageTextList;

		/// <summary>
		/// Devices keyed by device instance number, holding only devices that support
		/// GetEventInformation; notifications for any other device number are dropped in
		/// BACnetAdvancedHandler_ClientEvent.
		/// </summary>
		private Dictionary<int, BACnetEvDevice> bacnetEvDeviceDictionary;


		/// <summary>
		/// Controls are created first, then the fields, then the client-customer handle; the
		/// ClientEvent handler is attached only when the handle is valid, so no notification is
		/// processed without a customer. If opening fails, the user is warned and the form stays
		/// usable without live notifications.
		/// </summary>
		public EventViewerForm()
		{
			InitializeComponent();

			this.isClosing = false;
			this.exportImageTextList = new List<String>();
			this.bacnetEvDeviceDictionary = new Dictionary<int, BACnetEvDevice>();

			this.customerHandle = BACnetSession.AdvancedHandler.OpenClientCustomer(false);
			if (this.customerHandle == IntPtr.Zero)
				MessageBox.Show(
					this,
					"invalid client-customer-handle",
					ValbeRix.Properties.Resources.IDS_APP_TITLE,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
				BACnetAdvancedHandler.ClientEvent += new EventHandler<BACnetCallbackClientEventEventArgs>(BACnetAdvancedHandler_ClientEvent);

			// Runs last because initGrid and the status label updates need the controls and the
			// export list that exist by this point.
			this.initControls();
		}

		private void initControls()
		{
			// Icons go in at fixed indexes 0 to 4, noted at the end of each line; the order must
			// stay the same. A node with no image index of its own, such as the root node built in
			// fillTree, shows index 0.
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.FolderABlue, 16, 16).ToBitmap());       // [0]
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.Network_Blue, 16, 16).ToBitmap());      // [1]
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.Database_Blue, 16, 16).ToBitmap());     // [2]
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.Network_Green, 16, 16).ToBitmap());     // [3]
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.Device_Green, 16, 16).ToBitmap());      // [4]

			// Index 0 matches the one image in imageListGrid, which marks acknowledged
			// transitions, so that mark is exported as this text.
			this.exportImageTextList.Add("X");       // [0]

			// Printing and export stay off until a tree node is selected, because createPrintData
			// reads the text of the selected node.
			this.toolStripButtonPrint.Enabled = false;
			this.toolStripButtonCSVExport.Enabled = false;

			this.initGrid();

			// At start the grid is empty, so the object and info labels are blank and the count
			// shows zero.
			this.updateStatusLabelObjId();
			this.updateStatusLabelInfo();
			this.updateStatusLabelCount();
		}

		/// <summary>
		/// Builds one root node with one child per dictionary device, in dictionary order. The root
		/// is a plain TreeNode, so selecting it makes treeViewDevices_AfterSelect show the events
		/// of all devices.
		/// </summary>
		private void fillTree()
		{
			TreeNode rootNode = new TreeNode(ValbeRix.Properties.Resources.IDS_ALL_DEVICES);
			this.treeViewDevices.Nodes.Add(rootNode);

			foreach (BACnetEvDevice bacnetEvDevice in this.bacnetEvDeviceDictionary.Values)
			{
				BACnetDeviceTreeNode bacnetDeviceTreeNode = new BACnetDeviceTreeNode(bacnetEvDevice, false, null);

				rootNode.Nodes.Add(bacnetDeviceTreeNode);
			}

			rootNode.ExpandAll();
		}

		/// <summary>
		/// Builds the 18 columns and a two-row header. Header texts come from a comma-separated
		/// resource string that must hold at least 18 entries, one per column in enum order.
		/// Columns that belong to no group span both header rows. Header row 1 carries group
		/// captions over the timestamp columns 4 to 6, the acked-transition columns 7 to 9 and the
		/// device columns 12 to 15, whose own titles stay in row 0.
		/// </summary>
		private void initGrid()
		{
			string[] headers = (ValbeRix.Properties.Resources.IDS_EVENTVIEWER_COLS).Split(',');
			// Default pixel widths in column order; the array is also kept in the grid's Tag.
			int[] widths = new int[] { 80, 300, 200, 100, 120, 120, 120, 90, 70, 70, 90, 300, 120, 125, 115, 110, 120, 200 };
			string[] fieldNames = new string[]
			{
				"NotifyType",
				"EventMessageText",
				"Descr",
				"EventState",
				"EventTimeStampToOffN",
				"EventTimeStampToF",
				"EventTimeStampToN",
				"AckedTransitionToOffN",
				"AckedTransitionToF",
				"AckedTransitionToN",
				"EventPriority",
				"NotificationClass",
				"DevInstNum",
				"DevObjName",
				"DevDescr",
				"Location",
				"ObjId",
				"ObjName"
			};

			this.extGridEvents.RowMode = true;
			this.extGridEvents.GridLines.ExtendMode = iGGridLinesMode.Both;

			this.extGridEvents.Cols.Clear();
			// Adds the second header row only when there is one, so a repeated call never adds a
			// third row.
			if (this.extGridEvents.Header.Rows.Count == 1)
				this.extGridEvents.Header.Rows.Add();
			this.extGridEvents.DefaultRow.Height = 19;

			for (int col = 0; col < fieldNames.Length; col++)
			{
				iGCol gridCol = this.extGridEvents.Cols.Add(fieldNames[col], headers[col], widths[col]);
				// Set for every column; the acked-transition columns below override it with String
				// sorting because their cells show only an image and hold no value.
				gridCol.SortType = iGSortType.UseOwnValues;
				gridCol.MinWidth = 30;

				// Only columns outside the three header groups span both header rows.
				switch ((ColumnTypeGrid)col)
				{
					case ColumnTypeGrid.NotifyType:
					case ColumnTypeGrid.EventMessageText:
					case ColumnTypeGrid.Descr:
					case ColumnTypeGrid.EventState:
					case ColumnTypeGrid.EventPriority:
					case ColumnTypeGrid.NotificationClass:
					case ColumnTypeGrid.ObjId:
					case ColumnTypeGrid.ObjName:
						this.extGridEvents.Header.Cells[0, col].SpanRows = 2;
						break;
				}

				// Short, code-like columns are centred and text columns are left-aligned; the
				// acked-transition columns also centre their image.
				switch ((ColumnTypeGrid)col)
				{
					case ColumnTypeGrid.NotifyType:
					case ColumnTypeGrid.EventState:
					case ColumnTypeGrid.EventTimeStampToOffN:
					case ColumnTypeGrid.EventTimeStampToF:
					case ColumnTypeGrid.EventTimeStampToN:
					case ColumnTypeGrid.EventPriority:
					case ColumnTypeGrid.DevInstNum:
						gridCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						gridCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						break;

					case ColumnTypeGrid.AckedTransitionToOffN:
					case ColumnTypeGrid.AckedTransitionToF:
					case ColumnTypeGrid.AckedTransitionToN:
						gridCol.SortType = iGSortType.String;
						gridCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						gridCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						gridCol.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
						break;

					default:
						gridCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
						gridCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
						break;
				}

				// Stores the column kind on the column for code that works with column objects
				// instead of indexes.
				this.extGridEvents.Cols[col].Tag = (ColumnTypeGrid)col;
			}

			// Each group caption sits in header row 1 at the first column of its group and spans
			// the group: 3 columns from column 4, 3 from column 7 and 4 from column 12.
			this.extGridEvents.Header.Cells[1, 4].SpanCols = 3;
			this.extGridEvents.Header.Cells[1, 4].Value = ValbeRix.Properties.Resources.IDS_EVENT_TIMESTAMPS;
			this.extGridEvents.Header.Cells[1, 7].SpanCols = 3;
			this.extGridEvents.Header.Cells[1, 7].Value = ValbeRix.Properties.Resources.IDS_ACKED_TRANSITIONS;
			this.extGridEvents.Header.Cells[1, 12].SpanCols = 4;
			this.extGridEvents.Header.Cells[1, 12].Value = ValbeRix.Properties.Resources.IDS_DEVICE;

			this.extGridEvents.GridLines.Horizontal.Color = SystemColors.ControlLight;
			this.extGridEvents.GridLines.Vertical.Color = SystemColors.ControlLight;
			this.extGridEvents.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			this.extGridEvents.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			this.extGridEvents.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			this.extGridEvents.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			this.extGridEvents.Tag = widths;

			// The first sort puts the newest ToOffNormal timestamp first. The CustomSort handler
			// compares timestamp columns by their raw AuxValue, not by the display string.
			this.extGridEvents.SortObject.Add("EventTimeStampToOffN", iGSortOrder.Descending);
			this.extGridEvents.Sort();
		}

		private void EventViewerForm_Load(object sender, EventArgs e)
		{
			// Restores the saved frame, splitter and grid column layout; a splitter distance of 20
			// or less is ignored, so a zero or collapsed saved value keeps the designer default.
			if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.EventViewerFrame))
				FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.EventViewerFrame);

			if (MainForm.Current.PrjSettings.EventViewerSplitterDistance > 20)
				this.splitContainer.SplitterDistance = MainForm.Current.PrjSettings.EventViewerSplitterDistance;

			if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.EventViewerGridColumns))
				this.extGridEvents.SetLayout(MainForm.Current.PrjSettings.EventViewerGridColumns);
		}

		/// <summary>
		/// Saves the layout for the next Load. It then unsubscribes from the static ClientEvent
		/// before unregistering, so no further notification is posted to the closing form, and
		/// unregisters while the handle is still open, closing the handle last.
		/// </summary>
		private void EventViewerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!this.isClosing)
			{
				this.isClosing = true;

				MainForm.Current.PrjSettings.EventViewerFrame = FormBounds.GetBounds(this);
				MainForm.Current.PrjSettings.EventViewerSplitterDistance = this.splitContainer.SplitterDistance;
				MainForm.Current.PrjSettings.EventViewerGridColumns = this.extGridEvents.GetLayout();

				BACnetAdvancedHandler.ClientEvent -= new EventHandler<BACnetCallbackClientEventEventArgs>(BACnetAdvancedHandler_ClientEvent);
				this.unregisterEventNotifications();
				if (this.customerHandle != IntPtr.Zero)
				{
					BACnetSession.AdvancedHandler.CloseClientCustomer(this.customerHandle);
					this.customerHandle = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Registers once for each notification-class object of the device, passing the object's
		/// instance number as the notification class. It is called only after all event information
		/// of the device has been read.
		/// </summary>
		private void registerEventNotifications(BACnetEvDevice bacnetEvDevice)
		{
			foreach (BACnetObject bacnetObject in bacnetEvDevice.BACnetObjectList)
			{
				if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_NOTIFICATION_CLASS)
					this.registerEventNotification(bacnetEvDevice.DeviceNumber, bacnetObject.ObjId.InstNum, null);
			}
		}

		private void registerEventNotification(int devInstNum, int notifClass, object userArg)
		{
			BACnetSession.AdvancedHandler.RegisterClientEventNotification(this.customerHandle, devInstNum, notifClass, userArg);
		}

		/// <summary>
		/// Undoes registerEventNotifications for every device in the dictionary, so it must run
		/// before the dictionary is cleared or replaced, as UpdateDevices and FormClosing do.
		/// </summary>
		private void unregisterEventNotifications()
		{
			foreach (BACnetEvDevice bacnetEvDevice in this.bacnetEvDeviceDictionary.Values)
			{
				foreach (BACnetObject bacnetObject in bacnetEvDevice.BACnetObjectList)
				{
					if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_NOTIFICATION_CLASS)
						this.unregisterEventNotification(bacnetEvDevice.DeviceNumber, bacnetObject.ObjId.InstNum);
				}
			}
		}

		private void unregisterEventNotification(int devInstNum, int notifClass)
		{
			BACnetSession.AdvancedHandler.UnregisterClientEventNotification(this.customerHandle, devInstNum, notifClass);
		}

		/// <summary>
		/// With one selected row the label shows the device and the event object. With several rows
		/// of the same device it shows only the device; for example, rows of devices 100 and 100
		/// show device 100, while rows of 100 and 200 leave the label blank. With no selection it
		/// also stays blank.
		/// </summary>
		private void updateStatusLabelObjId()
		{
			this.toolStripStatusLabelObjId.Text = "";

			var selectedRows = this.extGridEvents.SelectedRows;

			if (selectedRows.Count == 1)
			{
				BACnetEvEvent bacnetEvEvent = (BACnetEvEvent)(selectedRows[0].Tag);

				this.toolStripStatusLabelObjId.Text =
					String.Format(
						"{0} | {1} | {2} | {3} || {4} | {5}",
						bacnetEvEvent.BACnetEvDevice.DeviceNumber,
						bacnetEvEvent.BACnetEvDevice.BACnetDeviceObject.ObjName,
						bacnetEvEvent.BACnetEvDevice.BACnetDeviceObject.Descr,
						bacnetEvEvent.BACnetEvDevice.BACnetDeviceObject.Location,
						bacnetEvEvent.BACnetObject.ObjId.FormatDisplayString().TrimRoundBrackets(),
						bacnetEvEvent.BACnetObject.ObjName
						);
			}
			else if (selectedRows.Count > 0)
			{
				BACnetEvDevice bacnetEvDevice = null;

				foreach (iGRow row in selectedRows)
				{
					BACnetEvEvent bacnetEvEvent = (BACnetEvEvent)(row.Tag);

					// On the first row that comes from a different device the result is cleared
					// and the scan stops, so the label stays blank.
					if ((bacnetEvDevice != null) && (bacnetEvDevice.DeviceNumber != bacnetEvEvent.BACnetEvDevice.DeviceNumber))
					{
						bacnetEvDevice = null;
						break;
					}
					else if (bacnetEvDevice == null)
					{
						bacnetEvDevice = bacnetEvEvent.BACnetEvDevice;
					}
				}

				if (bacnetEvDevice != null)
				{
					this.toolStripStatusLabelObjId.Text =
						String.Format(
							"{0} | {1} | {2} | {3}",
							bacnetEvDevice.DeviceNumber,
							bacnetEvDevice.BACnetDeviceObject.ObjName,
							bacnetEvDevice.BACnetDeviceObject.Descr,
							bacnetEvDevice.BACnetDeviceObject.Location
							);
				}
			}
		}

		/// <summary>
		/// Only a single selected row gets an info text; its colour is the same one insertIntoGrid
		/// gives the row.
		/// </summary>
		private void updateStatusLabelInfo()
		{
			this.toolStripStatusLabelInfo.Text = "";

			var selectedRows = this.extGridEvents.SelectedRows;

			if (selectedRows.Count != 1)
				return;

			BACnetEvEvent bacnetEvEvent = (BACnetEvEvent)(selectedRows[0].Tag);

			string infoText;
			Color color = this.getEventForeColorAndInfoText(bacnetEvEvent, out infoText);

			this.toolStripStatusLabelInfo.ForeColor = color;
			this.toolStripStatusLabelInfo.Text = infoText;
		}

		private void updateStatusLabelCount()
		{
			// Counts grid rows, so the count covers only the events of the selected tree node, not
			// every event that is known.
			this.toolStripStatusLabelCount.Text = ValbeRix.Properties.Resources.IDS_EVENTVIEWER_EVENTCOUNTFormat(this.extGridEvents.Rows.Count);
		}

		/// <summary>
		/// Rebuilds everything from the main form's current scan results. Notifications are
		/// unregistered while the old dictionary still lists the registered objects. Printing and
		/// export are turned off again because clearing the tree removes the selection. After the
		/// tree is rebuilt, one fetch per device is started without waiting; the fetches continue
		/// on the UI thread as their answers arrive, in any order.
		/// </summary>
		public void UpdateDevices()
		{
			// unregister event notifications
			this.unregisterEventNotifications();

			// clear treeView
			this.treeViewDevices.Nodes.Clear();
			this.toolStripButtonPrint.Enabled = false;
			this.toolStripButtonCSVExport.Enabled = false;

			// clear grid
			this.extGridEvents.Rows.Clear();

			this.bacnetEvDeviceDictionary.Clear();

			// and fill newly
			foreach (TreeNode node in MainForm.Current.ScanTreeNode.Nodes)
			{
				// Every child of ScanTreeNode must be a BACnetDeviceTreeNode whose Tag is a
				// BACnetDevice, or the casts throw. Device numbers must be unique, since
				// Dictionary.Add throws on a duplicate key.
				BACnetEvDevice bacnetEvDevice = new BACnetEvDevice((BACnetDevice)((BACnetDeviceTreeNode)node).Tag);
				if (bacnetEvDevice.ServicesBits.IsGetEventInformationSupported)
					this.bacnetEvDeviceDictionary.Add(bacnetEvDevice.DeviceNumber, bacnetEvDevice);
			}

			this.fillTree();

			foreach (BACnetEvDevice bacnetEvDevice in this.bacnetEvDeviceDictionary.Values)
				this.getEventInformation(bacnetEvDevice);
		}

		private void treeViewDevices_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The grid is cleared first, so the status labels are refreshed with an empty
			// selection and then refilled from the events already held in memory; no request goes
			// to a device here.
			this.extGridEvents.Rows.Clear();

			this.updateStatusLabelObjId();
			this.updateStatusLabelInfo();

			if (e.Node is BACnetDeviceTreeNode)
			{
				// Device nodes built in fillTree are read here through their Tag as
				// BACnetEvDevice.
				BACnetEvDevice bacnetEvDevice = (BACnetEvDevice)e.Node.Tag;
				this.insertIntoGrid(bacnetEvDevice);
			}
			else
			{
				foreach (BACnetEvDevice bacnetEvDevice in this.bacnetEvDeviceDictionary.Values)
					this.insertIntoGrid(bacnetEvDevice);
			}

			this.toolStripButtonPrint.Enabled = true;
			this.toolStripButtonCSVExport.Enabled = true;
		}

		/// <summary>
		/// Fetches one page of event summaries. With LastReceived null it starts from the
		/// beginning; otherwise it continues after that object. LastReceived is cleared before the
		/// await, so an interrupted chain starts over next time. A timeout, an answer to another
		/// service or a failure ends the chain silently; rows are then not inserted and
		/// notifications not registered. When More is set, the last object of the page becomes
		/// LastReceived and the next page is requested without waiting. After the last page, rows
		/// are inserted if the root or this device is selected, and notifications are registered.
		/// </summary>
		private async void getEventInformation(BACnetEvDevice bacnetEvDevice)
		{
			BACnetGetEventInformationRequest request = null;

			if (bacnetEvDevice.LastReceived == null)
				request = new BACnetGetEventInformationRequest(new BACnetAddress(bacnetEvDevice.Address), maxEventSummaries);
			else
				request = new BACnetGetEventInformationRequest(
					new BACnetAddress(bacnetEvDevice.Address),
					maxEventSummaries,
					new BACnetObjectID(bacnetEvDevice.LastReceived)
					);
			request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bacnetEvDevice.MaxAPDULengthAccepted);

			bacnetEvDevice.LastReceived = null;

			request = (BACnetGetEventInformationRequest)await request.ExecuteAsync();
			if (request.IsStatusTimeout)
				return;
			if (request.ServiceType != BACnetServicesBits.GetEventInformation)
				return;
			if (!request.Succeeded)
				return;

			for (int i = 0; i < request.Summaries.Length; i++)
			{
				LannonexEventSummary lannonexEventSummary = request.Summaries[i].ToLannonexEventSummary();
				this.processEventSummary(lannonexEventSummary, bacnetEvDevice);
			}

			if (request.EventInfo.More)
			{
				bacnetEvDevice.LastReceived = request.Summaries[request.Summaries.Length - 1].ObjectID.ToLannonexObjectIdentifier();
				this.getEventInformation(bacnetEvDevice);
			}
			else
			{
				// When no node is selected, nothing is inserted; the rows appear once the user
				// selects a node, because AfterSelect reads EventDictionary.
				TreeNode selectedTreeNode = this.treeViewDevices.SelectedNode;
				if (selectedTreeNode != null)
				{
					if (selectedTreeNode is BACnetDeviceTreeNode)
					{
						if (((BACnetDevice)((BACnetDeviceTreeNode)selectedTreeNode).Tag).DeviceNumber == bacnetEvDevice.DeviceNumber)
							this.insertIntoGrid(bacnetEvDevice);
					}
					else
					{
						this.insertIntoGrid(bacnetEvDevice);
					}
				}

				this.registerEventNotifications(bacnetEvDevice);
			}
		}

		/// <summary>
		/// Adds every cached event of the device inside BeginUpdate and EndUpdate and sorts once at
		/// the end, instead of sorting after each row.
		/// </summary>
		private void insertIntoGrid(BACnetEvDevice bacnetEvDevice)
		{
			this.extGridEvents.BeginUpdate();

			foreach (BACnetEvEvent bacnetEvEvent in bacnetEvDevice.EventDictionary.Values)
				this.insertIntoGrid(bacnetEvEvent, false);

			this.extGridEvents.Sort();

			this.extGridEvents.EndUpdate();
		}

		/// <summary>
		/// Adds one read-only row and ties it to the event through Tag. Timestamp cells hold the
		/// display text in Value and the raw timestamp value in AuxValue for sorting; a missing
		/// timestamp gives an empty text and 0. The three acked-transition cells show image 0 when
		/// their bit is set and no image (-1) otherwise.
		/// </summary>
		private void insertIntoGrid(BACnetEvEvent bacnetEvEvent, bool doSort)
		{
			iGRow row = this.extGridEvents.Rows.Add();

			row.Tag = bacnetEvEvent;

			row.Cells[0].ValueType = typeof(string);
			row.Cells[0].ReadOnly = iGBool.True;
			row.Cells[0].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetNotifyType), (int)bacnetEvEvent.NotifyType);

			row.Cells[1].ValueType = typeof(string);
			row.Cells[1].ReadOnly = iGBool.True;
			row.Cells[1].Value = this.getCurEventMessageText(bacnetEvEvent);

			row.Cells[2].ValueType = typeof(string);
			row.Cells[2].ReadOnly = iGBool.True;
			row.Cells[2].Value = bacnetEvEvent.BACnetObject.Descr;

			row.Cells[3].ValueType = typeof(string);
			row.Cells[3].ReadOnly = iGBool.True;
			row.Cells[3].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventState), (int)bacnetEvEvent.EventState);

			row.Cells[4].ValueType = typeof(string);
			row.Cells[4].ReadOnly = iGBool.True;
			row.Cells[4].Value = (bacnetEvEvent.EventTimeStamps[0] != null ? bacnetEvEvent.EventTimeStamps[0].FormatDisplayString() : "");
			row.Cells[4].AuxValue = (bacnetEvEvent.EventTimeStamps[0] != null ? bacnetEvEvent.EventTimeStamps[0].Value : 0);

			row.Cells[5].ValueType = typeof(string);
			row.Cells[5].ReadOnly = iGBool.True;
			row.Cells[5].Value = (bacnetEvEvent.EventTimeStamps[1] != null ? bacnetEvEvent.EventTimeStamps[1].FormatDisplayString() : "");
			row.Cells[5].AuxValue = (bacnetEvEvent.EventTimeStamps[1] != null ? bacnetEvEvent.EventTimeStamps[1].Value : 0);

			row.Cells[6].ValueType = typeof(string);
			row.Cells[6].ReadOnly = iGBool.True;
			row.Cells[6].Value = (bacnetEvEvent.EventTimeStamps[2] != null ? bacnetEvEvent.EventTimeStamps[2].FormatDisplayString() : "");
			row.Cells[6].AuxValue = (bacnetEvEvent.EventTimeStamps[2] != null ? bacnetEvEvent.EventTimeStamps[2].Value : 0);

			row.Cells[7].ValueType = typeof(int);
			row.Cells[7].ReadOnly = iGBool.True;
			// Bit test on the acked flags; for example, with AckedTransitions = ToOffNormal |
			// ToNormal, columns 7 and 9 get image 0 and column 8 gets -1.
			row.Cells[7].ImageIndex = (int)((bacnetEvEvent.AckedTransitions) & BACnetEventTransitions.ToOffNormal) == (int)BACnetEventTransitions.ToOffNormal ? 0 : -1;

			row.Cells[8].ValueType = typeof(int);
			row.Cells[8].ReadOnly = iGBool.True;
			row.Cells[8].ImageIndex = (int)((bacnetEvEvent.AckedTransitions) & BACnetEventTransitions.ToFault) == (int)BACnetEventTransitions.ToFault ? 0 : -1;

			row.Cells[9].ValueType = typeof(int);
			row.Cells[9].ReadOnly = iGBool.True;
			row.Cells[9].ImageIndex = (int)((bacnetEvEvent.AckedTransitions) & BACnetEventTransitions.ToNormal) == (int)BACnetEventTransitions.ToNormal ? 0 : -1;

			row.Cells[10].ValueType = typeof(int);
			row.Cells[10].ReadOnly = iGBool.True;
			row.Cells[10].Value = bacnetEvEvent.CurrentEventPriority;

			row.Cells[11].ValueType = typeof(string);
			row.Cells[11].ReadOnly = iGBool.True;
			row.Cells[11].Value = (bacnetEvEvent.NotificationClassObject != null ? bacnetEvEvent.NotificationClassObject.ToString() : "");

			row.Cells[12].ValueType = typeof(int);
			row.Cells[12].ReadOnly = iGBool.True;
			row.Cells[12].Value = bacnetEvEvent.BACnetEvDevice.DeviceNumber;

			row.Cells[13].ValueType = typeof(string);
			row.Cells[13].ReadOnly = iGBool.True;
			row.Cells[13].Value = bacnetEvEvent.BACnetEvDevice.BACnetDeviceObject.ObjName;

			row.Cells[14].ValueType = typeof(string);
			row.Cells[14].ReadOnly = iGBool.True;
			row.Cells[14].Value = bacnetEvEvent.BACnetEvDevice.BACnetDeviceObject.Descr;

			row.Cells[15].ValueType = typeof(string);
			row.Cells[15].ReadOnly = iGBool.True;
			row.Cells[15].Value = bacnetEvEvent.BACnetEvDevice.BACnetDeviceObject.Location;

			row.Cells[16].ValueType = typeof(GridObjectIdentifier);
			row.Cells[16].ReadOnly = iGBool.True;
			row.Cells[16].Value = new GridObjectIdentifier(bacnetEvEvent.BACnetObject.ObjId, null, null);

			row.Cells[17].ValueType = typeof(string);
			row.Cells[17].ReadOnly = iGBool.True;
			row.Cells[17].Value = bacnetEvEvent.BACnetObject.ObjName;

			string infoText;
			// The row colour shows the acknowledgement state; the info text is thrown away here
			// and used only by updateStatusLabelInfo.
			row.CellStyle.ForeColor = this.getEventForeColorAndInfoText(bacnetEvEvent, out infoText);

			if (doSort)
				this.extGridEvents.Sort();

			this.updateStatusLabelCount();
		}

		private void updateGrid(BACnetEvEvent bacnetEvEvent)
		{
			// Finds the row by reference equality on Tag. When the event is not shown, for
			// instance because another device is selected, the event object has already changed
			// and only the grid is left as it was.
			iGRow foundRow = null;
			foreach (iGRow row in this.extGridEvents.Rows)
			{
				BACnetEvEvent bEvEvent = (BACnetEvEvent)(row.Tag);
				if (bacnetEvEvent == bEvEvent)
				{
					foundRow = row;
					break;
				}
			}

			if (foundRow == null)
				return;

			this.extGridEvents.BeginUpdate();

			// Cells 0 to 11 are rewritten; the device and object columns 12 to 17 are left alone
			// because they describe the object, not its event state.
			foundRow.Cells[0].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetNotifyType), (int)bacnetEvEvent.NotifyType);
			foundRow.Cells[1].Value = this.getCurEventMessageText(bacnetEvEvent);
			foundRow.Cells[2].Value = bacnetEvEvent.BACnetObject.Descr;
			foundRow.Cells[3].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventState), (int)bacnetEvEvent.EventState);
			foundRow.Cells[4].Value = (bacnetEvEvent.EventTimeStamps[0] != null ? bacnetEvEvent.EventTimeStamps[0].FormatDisplayString() : "");
			foundRow.Cells[4].AuxValue = (bacnetEvEvent.EventTimeStamps[0] != null ? bacnetEvEvent.EventTimeStamps[0].Value : 0);
			foundRow.Cells[5].Value = (bacnetEvEvent.EventTimeStamps[1] != null ? bacnetEvEvent.EventTimeStamps[1].FormatDisplayString() : "");
			foundRow.Cells[5].AuxValue = (bacnetEvEvent.EventTimeStamps[1] != null ? bacnetEvEvent.EventTimeStamps[1].Value : 0);
			foundRow.Cells[6].Value = (bacnetEvEvent.EventTimeStamps[2] != null ? bacnetEvEvent.EventTimeStamps[2].FormatDisplayString() : "");
			foundRow.Cells[6].AuxValue = (bacnetEvEvent.EventTimeStamps[2] != null ? bacnetEvEvent.EventTimeStamps[2].Value : 0);
			foundRow.Cells[7].ImageIndex = (int)((bacnetEvEvent.AckedTransitions) & BACnetEventTransitions.ToOffNormal) == (int)BACnetEventTransitions.ToOffNormal ? 0 : -1;
			foundRow.Cells[8].ImageIndex = (int)((bacnetEvEvent.AckedTransitions) & BACnetEventTransitions.ToFault) == (int)BACnetEventTransitions.ToFault ? 0 : -1;
			foundRow.Cells[9].ImageIndex = (int)((bacnetEvEvent.AckedTransitions) & BACnetEventTransitions.ToNormal) == (int)BACnetEventTransitions.ToNormal ? 0 : -1;
			foundRow.Cells[10].Value = bacnetEvEvent.CurrentEventPriority;
			foundRow.Cells[11].Value = (bacnetEvEvent.NotificationClassObject != null ? bacnetEvEvent.NotificationClassObject.ToString() : "");

			string infoText;
			foundRow.CellStyle.ForeColor = this.getEventForeColorAndInfoText(bacnetEvEvent, out infoText);

			this.extGridEvents.Sort();
			this.extGridEvents.EndUpdate();
		}

		/// <summary>
		/// Returns the message text of the transition with the newest timestamp, pairing slot 0
		/// with ToOffNormal, slot 1 with ToFault and slot 2 with ToNormal. A later slot wins only
		/// if it is strictly newer, so on a tie the earlier slot stays. For example, timestamps [5,
		/// null, 9] choose ToNormal and [7, 7, null] choose ToOffNormal. With no timestamps the
		/// result is an empty string.
		/// </summary>
		private string getCurEventMessageText(BACnetEvEvent bacnetEvEvent)
		{
			string messageText = "";
			LannonexEventTimestamp curEventTimestamp = null;
			BACnetEventTransitionBits? bacnetEventTransitionBits = null;

			if (bacnetEvEvent.EventTimeStamps[0] != null)
			{
				curEventTimestamp = bacnetEvEvent.EventTimeStamps[0];
				bacnetEventTransitionBits = BACnetEventTransitionBits.ToOffNormal;
			}

			if (bacnetEvEvent.EventTimeStamps[1] != null)
			{
				if (curEventTimestamp != null)
				{
					if (bacnetEvEvent.EventTimeStamps[1].Value > curEventTimestamp.Value)
					{
						curEventTimestamp = bacnetEvEvent.EventTimeStamps[1];
						bacnetEventTransitionBits = BACnetEventTransitionBits.ToFault;
					}
				}
				else
				{
					curEventTimestamp = bacnetEvEvent.EventTimeStamps[1];
					bacnetEventTransitionBits = BACnetEventTransitionBits.ToFault;
				}
			}

			if (bacnetEvEvent.EventTimeStamps[2] != null)
			{
				if (curEventTimestamp != null)
				{
					if (bacnetEvEvent.EventTimeStamps[2].Value > curEventTimestamp.Value)
					{
						curEventTimestamp = bacnetEvEvent.EventTimeStamps[2];
						bacnetEventTransitionBits = BACnetEventTransitionBits.ToNormal;
					}
				}
				else
				{
					curEventTimestamp = bacnetEvEvent.EventTimeStamps[2];
					bacnetEventTransitionBits = BACnetEventTransitionBits.ToNormal;
				}
			}

			if (bacnetEventTransitionBits != null)
				messageText = bacnetEvEvent.EventMessageTexts[(int)bacnetEventTransitionBits.Value];

			return messageText;
		}

		/// <summary>
		/// Merges one GetEventInformation summary into the device's event cache. Error summaries
		/// are skipped, and an object whose event object fails to build is dropped. A null
		/// timestamp in the summary does not clear a stored one, while priorities and acked
		/// transitions are always overwritten. The current priority is taken from the slot of the
		/// current state: Fault uses ToFault, Normal uses ToNormal and every other state uses
		/// ToOffNormal.
		/// </summary>
		private void processEventSummary(LannonexEventSummary summary, BACnetEvDevice bacnetEvDevice)
		{
			if (summary.IsErrorValue)
				return;

			BACnetEvEvent bacnetEvEvent = null;
			if (!bacnetEvDevice.EventDictionary.TryGetValue(summary.ObjectID.Identifier, out bacnetEvEvent))
			{
				bool withError = false;
				bacnetEvEvent = new BACnetEvEvent(bacnetEvDevice, summary.ObjectID, out withError);
				if (withError)
					return;
			}

			bacnetEvEvent.EventState = summary.EventState;
			bacnetEvEvent.NotifyType = summary.NotifyType;

			for (int i = 0; i < 3; i++)
			{
				if (summary.EventTimeStamps[i] != null)
					bacnetEvEvent.EventTimeStamps[i] = summary.EventTimeStamps[i];
				bacnetEvEvent.EventPriorities[i] = summary.Priorities[i];

				bacnetEvEvent.AckedTransitions = summary.AckedTransitions;
			}

			BACnetEventTransitionBits curTransitionPriority;

			switch (summary.EventState)
			{
				case BACnetEventState.Fault:
					curTransitionPriority = BACnetEventTransitionBits.ToFault;
					break;

				case BACnetEventState.Normal:
					curTransitionPriority = BACnetEventTransitionBits.ToNormal;
					break;

				default:
					curTransitionPriority = BACnetEventTransitionBits.ToOffNormal;
					break;
			}

			bacnetEvEvent.CurrentEventPriority = bacnetEvEvent.EventPriorities[(int)curTransitionPriority];

			// A new event whose only timestamp is the ToNormal one is not stored; an event already
			// in the dictionary is always written back.
			if ((bacnetEvEvent.EventTimeStamps[2] != null) &&
				(bacnetEvEvent.EventTimeStamps[0] == null) &&
				(bacnetEvEvent.EventTimeStamps[1] == null) &&
				!bacnetEvDevice.EventDictionary.ContainsKey(summary.ObjectID.Identifier))
				return;

			bacnetEvDevice.EventDictionary[summary.ObjectID.Identifier] = bacnetEvEvent;
		}

		/// <summary>
		/// Applies one live event notification. An unknown object gets a new event object and the
		/// Add scope. An acknowledgement notification only sets the acked bit of the transition
		/// matching ToState and always uses the Update scope. Any other notification clears that
		/// bit when AckRequired is true (null or false leave it as it is) and stores state, notify
		/// type, timestamp, priority and, if present, message text in that transition's slot. The
		/// row is then added, updated or removed, and the grid is sorted again.
		/// </summary>
		private void processEventNotification(LannonexEventNotifInfo eventNotifInfo, int notifClass, BACnetEvDevice bacnetEvDevice)
		{
			GridScope gridScope = GridScope.Update;
			BACnetEvEvent bacnetEvEvent = null;

			if (!bacnetEvDevice.EventDictionary.TryGetValue(eventNotifInfo.EventObjectID.Identifier, out bacnetEvEvent))
			{
				bool withError = false;
				bacnetEvEvent = new BACnetEvEvent(bacnetEvDevice, eventNotifInfo.EventObjectID, out withError);
				if (withError)
					return;

				gridScope = GridScope.Add;
			}

			BACnetEventTransitionBits transitionPriority;
			BACnetEventTransitions transition;
			// ToState picks the transition: Fault maps to ToFault, Normal to ToNormal and every
			// other state to ToOffNormal, as in processEventSummary.
			switch (eventNotifInfo.ToState)
			{
				case BACnetEventState.Fault:
					transitionPriority = BACnetEventTransitionBits.ToFault;
					transition = BACnetEventTransitions.ToFault;
					if (eventNotifInfo.NotifyType == BACnetNotifyType.AckNotification)
						bacnetEvEvent.AckedTransitions |= (BACnetEventTransitions.ToFault);
					break;

				case BACnetEventState.Normal:
					transitionPriority = BACnetEventTransitionBits.ToNormal;
					transition = BACnetEventTransitions.ToNormal;
					if (eventNotifInfo.NotifyType == BACnetNotifyType.AckNotification)
						bacnetEvEvent.AckedTransitions |= (BACnetEventTransitions.ToNormal);
					break;

				default:
					transitionPriority = BACnetEventTransitionBits.ToOffNormal;
					transition = BACnetEventTransitions.ToOffNormal;
					if (eventNotifInfo.NotifyType == BACnetNotifyType.AckNotification)
						bacnetEvEvent.AckedTransitions |= (BACnetEventTransitions.ToOffNormal);
					break;
			}

			if (eventNotifInfo.NotifyType == BACnetNotifyType.AckNotification)
			{
				gridScope = GridScope.Update;
			}
			else
			{
				if (eventNotifInfo.AckRequired != null)
				{
					if (eventNotifInfo.AckRequired.Value)
						bacnetEvEvent.AckedTransitions &= ~transition;
				}

				bacnetEvEvent.EventState = eventNotifInfo.ToState;
				bacnetEvEvent.NotifyType = eventNotifInfo.NotifyType;
				bacnetEvEvent.EventTimeStamps[(int)transitionPriority] = eventNotifInfo.TimeStamp;
				bacnetEvEvent.EventPriorities[(int)transitionPriority] = eventNotifInfo.Priority;
				bacnetEvEvent.CurrentEventPriority = eventNotifInfo.Priority;
				if (eventNotifInfo.HasMessageText)
					bacnetEvEvent.EventMessageTexts[(int)transitionPriority] = eventNotifInfo.MessageText;
			}

			// An event is removed once all three transitions are acknowledged and its ToNormal
			// timestamp is not older than the other two. For example, ToOffNormal 10 and ToNormal
			// 12, all acknowledged, remove it; ToOffNormal 15 against ToNormal 12 keeps it, since
			// the alarm came back after returning to normal.
			if ((bacnetEvEvent.EventTimeStamps[2] != null) && (bacnetEvEvent.AckedTransitions == (BACnetEventTransitions.ToOffNormal | BACnetEventTransitions.ToFault | BACnetEventTransitions.ToNormal)))
			{
				bool doRemove = true;

				if ((bacnetEvEvent.EventTimeStamps[0] != null) && bacnetEvEvent.EventTimeStamps[0].Value > bacnetEvEvent.EventTimeStamps[2].Value)
					doRemove = false;

				if ((bacnetEvEvent.EventTimeStamps[1] != null) && bacnetEvEvent.EventTimeStamps[1].Value > bacnetEvEvent.EventTimeStamps[2].Value)
					doRemove = false;

				if (doRemove)
					gridScope = GridScope.Remove;
			}

			switch (gridScope)
			{
				case GridScope.Add:
					// Adds the row whatever tree node is selected and sorts straight away.
					bacnetEvDevice.EventDictionary.Add(eventNotifInfo.EventObjectID.Identifier, bacnetEvEvent);
					this.insertIntoGrid(bacnetEvEvent, true);
					break;

				case GridScope.Remove:
					// Removes the cache entry (nothing happens if the key is absent) and then the
					// first grid row bound to the same event object.
					bacnetEvDevice.EventDictionary.Remove(eventNotifInfo.EventObjectID.Identifier);
					for (int gridIndex = 0, count = this.extGridEvents.Rows.Count; gridIndex < count; gridIndex++)
					{
						if ((BACnetEvEvent)(this.extGridEvents.Rows[gridIndex].Tag) == bacnetEvEvent)
						{
							this.extGridEvents.Rows.RemoveAt(gridIndex);
							break;
						}
					}
					break;

				case GridScope.Update:
					this.updateGrid(bacnetEvEvent);
					break;

				default:
					throw new ArgumentException("invalid scope");
			}

			this.extGridEvents.Sort();
			this.updateStatusLabelCount();
		}

		/// <summary>
		/// May run on a thread other than the UI thread; then it posts itself to the UI thread
		/// without waiting and returns, so every grid and dictionary access below happens on the UI
		/// thread. Failed callbacks and BufferReady notifications are ignored, and notifications
		/// for devices not in the dictionary are dropped.
		/// </summary>
		private void BACnetAdvancedHandler_ClientEvent(object sender, BACnetCallbackClientEventEventArgs e)
		{
			if (this.InvokeRequired)
			{
				var ClientEventCallback = new ClientEventDelegate(BACnetAdvancedHandler_ClientEvent);
				this.BeginInvoke(ClientEventCallback, new object[] { sender, e });
				return;
			}

			if (e.Status != BACnetStatus.Success)
				return;
			if (e.EventNotifInfo.EventType == BACnetEventType.BufferReady)
				return;

			BACnetEvDevice bacnetEvDevice = null;
			if (this.bacnetEvDeviceDictionary.TryGetValue(e.DevInstNum, out bacnetEvDevice))
				this.processEventNotification(e.EventNotifInfo, e.NotifClass, bacnetEvDevice);
		}

		/// <summary>
		/// Compares two rows for the grid. Timestamp columns compare their raw AuxValue instead of
		/// the shown text. Two null values are ordered by device number and then object identifier,
		/// joined as one string; a null value sorts before a non-null one. Values of the same
		/// IComparable type are compared directly, and others by their string form. Equal values
		/// are split by value, device number and object identifier, joined as one string, so rows
		/// with the same value still come out in a fixed order.
		/// </summary>
		private void extGridEvents_CustomSort(object sender, iGCustomSortEventArgs e)
		{
			BACnetEvEvent bacnetEvEvent1 = (BACnetEvEvent)(this.extGridEvents.Rows[e.RowIndex1].Tag);
			BACnetEvEvent bacnetEvEvent2 = (BACnetEvEvent)(this.extGridEvents.Rows[e.RowIndex2].Tag);

			object value1 = e.Value1;
			object value2 = e.Value2;

			switch ((ColumnTypeGrid)e.ColIndex)
			{
				case ColumnTypeGrid.EventTimeStampToOffN:
				case ColumnTypeGrid.EventTimeStampToF:
				case ColumnTypeGrid.EventTimeStampToN:
					value1 = this.extGridEvents.Cells[e.RowIndex1, e.ColIndex].AuxValue;
					value2 = this.extGridEvents.Cells[e.RowIndex2, e.ColIndex].AuxValue;
					break;
			}

			if ((value1 == null) && (value2 == null))
				e.Result = String.Compare(
					bacnetEvEvent1.BACnetEvDevice.DeviceNumber.ToString() + bacnetEvEvent1.BACnetObject.ObjId.Identifier.ToString(),
					bacnetEvEvent2.BACnetEvDevice.DeviceNumber.ToString() + bacnetEvEvent2.BACnetObject.ObjId.Identifier.ToString(),
					false);
			else if ((value1 != null) && (value2 == null))
				e.Result = 1;
			else if ((value1 == null) && (value2 != null))
				e.Result = -1;
			else
			{
				if ((value1 is IComparable) && (value1.GetType() == value2.GetType()))
					e.Result = ((IComparable)value1).CompareTo(value2);
				else
					e.Result = String.Compare(
						value1.ToString(),
						value2.ToString(),
						false);
				if (e.Result == 0)
					e.Result = String.Compare(
						value1.ToString() + bacnetEvEvent1.BACnetEvDevice.DeviceNumber.ToString() + bacnetEvEvent1.BACnetObject.ObjId.Identifier.ToString(),
						value2.ToString() + bacnetEvEvent2.BACnetEvDevice.DeviceNumber.ToString() + bacnetEvEvent2.BACnetObject.ObjId.Identifier.ToString(),
						false);
			}
		}

		private void extGridEvents_SelectionChanged(object sender, EventArgs e)
		{
			this.updateStatusLabelObjId();
			this.updateStatusLabelInfo();
		}

		/// <summary>
		/// Returns the row colour and builds an info text that starts with the notify type. If any
		/// of the three transitions is still unacknowledged, the colour is magenta (200,0,200) when
		/// the state is Normal with a ToNormal timestamp and red (240,20,0) otherwise. When all
		/// three are acknowledged, the colour is black if the notification class asks for no
		/// acknowledgement, and blue (0,60,255) if it asks for any.
		/// </summary>
		private Color getEventForeColorAndInfoText(BACnetEvEvent bacnetEvEvent, out string infoText)
		{
			Color color = Color.Black;

			infoText = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetNotifyType), (int)bacnetEvEvent.NotifyType);
			infoText += " ";

			if (bacnetEvEvent.AckedTransitions != (BACnetEventTransitions.ToOffNormal | BACnetEventTransitions.ToFault | BACnetEventTransitions.ToNormal))
			{
				if ((bacnetEvEvent.EventState == BACnetEventState.Normal) && (bacnetEvEvent.EventTimeStamps[2] != null))
				{
					color = Color.FromArgb(200, 0, 200);
					infoText += "gehend, nicht quittiert";
				}
				else
				{
					color = Color.FromArgb(240, 20, 0);
					infoText += "anstehend, nicht quittiert";
				}
			}
			else
			{
				if (this.getAcksRequired(bacnetEvEvent) == BACnetEventTransitions.None)
				{
					color = Color.Black;
					infoText += "anstehend";
				}
				else
				{
					color = Color.FromArgb(0, 60, 255);
					infoText += "anstehend, quittiert";
				}
			}

			return color;
		}

		/// <summary>
		/// Reads the transitions that the event's notification-class object marks as needing
		/// acknowledgement; without such an object the result is None.
		/// </summary>
		private BACnetEventTransitions getAcksRequired(BACnetEvEvent bacnetEvEvent)
		{
			BACnetEventTransitions acksRequired = BACnetEventTransitions.None;

			if (bacnetEvEvent.NotificationClassObject != null)
				acksRequired = bacnetEvEvent.NotificationClassObject.AckRequired.EventTransitions;

			return acksRequired;
		}


		/// <summary>
		/// Cancels the menu when no row is selected. Every acknowledge item starts disabled and
		/// stays so without the WriteProperties licence flag. An item is enabled when at least one
		/// selected row lacks that acknowledgement, and "all" is enabled when any item is. For
		/// example, rows acked {ToOffNormal} and {ToOffNormal, ToFault} enable ToFault, ToNormal
		/// and all, but not ToOffNormal.
		/// </summary>
		private void contextMenuStripGrid_Opening(object sender, CancelEventArgs e)
		{
			var selectedRows = this.extGridEvents.SelectedRows;
			if (selectedRows.Count == 0)
			{
				e.Cancel = true;
				return;
			}

			this.toolStripMenuItemAckAlarmToOffNormal.Enabled = false;
			this.toolStripMenuItemAckAlarmToFault.Enabled = false;
			this.toolStripMenuItemAckAlarmToNormal.Enabled = false;
			this.toolStripMenuItemAckAlarmAll.Enabled = false;

			if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
				return;

			bool enableToOffNormal = false;
			bool enableToFault = false;
			bool enableToNormal = false;

			foreach (iGRow row in selectedRows)
			{
				BACnetEvEvent bacnetEvEvent = (BACnetEvEvent)(row.Tag);
				BACnetEventTransitions ackedTransitions = bacnetEvEvent.AckedTransitions;

				if (((int)ackedTransitions & (int)BACnetEventTransitions.ToOffNormal) == 0)
					enableToOffNormal = true;

				if (((int)ackedTransitions & (int)BACnetEventTransitions.ToFault) == 0)
					enableToFault = true;

				if (((int)ackedTransitions & (int)BACnetEventTransitions.ToNormal) == 0)
					enableToNormal = true;
			}

			if (enableToOffNormal)
			{
				this.toolStripMenuItemAckAlarmToOffNormal.Enabled = true;
				this.toolStripMenuItemAckAlarmAll.Enabled = true;
			}
			if (enableToFault)
			{
				this.toolStripMenuItemAckAlarmToFault.Enabled = true;
				this.toolStripMenuItemAckAlarmAll.Enabled = true;
			}
			if (enableToNormal)
			{
				this.toolStripMenuItemAckAlarmToNormal.Enabled = true;
				this.toolStripMenuItemAckAlarmAll.Enabled = true;
			}
		}

		private void toolStripMenuItemAckAlarmToOffNormal_Click(object sender, EventArgs e)
		{
			this.ackAlarms(BACnetEventTransitions.ToOffNormal);
		}

		private void toolStripMenuItemAckAlarmToFault_Click(object sender, EventArgs e)
		{
			this.ackAlarms(BACnetEventTransitions.ToFault);
		}

		private void toolStripMenuItemAckAlarmToNormal_Click(object sender, EventArgs e)
		{
			this.ackAlarms(BACnetEventTransitions.ToNormal);
		}

		private void toolStripMenuItemAckAlarmAll_Click(object sender, EventArgs e)
		{
			this.ackAlarms(BACnetEventTransitions.ToOffNormal | BACnetEventTransitions.ToFault | BACnetEventTransitions.ToNormal);
		}

		/// <summary>
		/// For each selected row and each requested transition not yet acknowledged, starts an
		/// AckAlarmWriter with the event object, the matching event state, that transition's stored
		/// timestamp and the current user name. AckedTransitions is not changed here; it changes
		/// when the matching acknowledgement notification reaches processEventNotification. The
		/// first exception stops work on the remaining rows and is shown as a warning.
		/// </summary>
		private void ackAlarms(BACnetEventTransitions ackedTransitions)
		{
			try
			{
				foreach (iGRow row in this.extGridEvents.SelectedRows)
				{
					BACnetEvEvent bacnetEvEvent = (BACnetEvEvent)(row.Tag);

					// A transition is sent only if it was asked for and its acked bit is still
					// clear, so acknowledging all never sends an acknowledgement for a transition
					// that is already acknowledged.
					if (((int)ackedTransitions & (int)BACnetEventTransitions.ToOffNormal) == (int)BACnetEventTransitions.ToOffNormal &&
						((int)bacnetEvEvent.AckedTransitions & (int)BACnetEventTransitions.ToOffNormal) == (int)BACnetEventTransitions.None)
					{
						LannonexEventTimestamp eventTimestamp = bacnetEvEvent.EventTimeStamps[(int)BACnetEventTransitionBits.ToOffNormal];

						AckAlarmWriter ackAlarmWriter = new AckAlarmWriter();
						ackAlarmWriter.Start(
							bacnetEvEvent.BACnetObject,
							BACnetEventState.OffNormal,
							eventTimestamp.ToLannonexTimestamp(),
							MainForm.Current.AppSettings.UserName);
					}

					if (((int)ackedTransitions & (int)BACnetEventTransitions.ToFault) == (int)BACnetEventTransitions.ToFault &&
						((int)bacnetEvEvent.AckedTransitions & (int)BACnetEventTransitions.ToFault) == (int)BACnetEventTransitions.None)
					{
						LannonexEventTimestamp eventTimestamp = bacnetEvEvent.EventTimeStamps[(int)BACnetEventTransitionBits.ToFault];

						AckAlarmWriter ackAlarmWriter = new AckAlarmWriter();
						ackAlarmWriter.Start(
							bacnetEvEvent.BACnetObject,
							BACnetEventState.Fault,
							eventTimestamp.ToLannonexTimestamp(),
							MainForm.Current.AppSettings.UserName);
					}

					if (((int)ackedTransitions & (int)BACnetEventTransitions.ToNormal) == (int)BACnetEventTransitions.ToNormal &&
						((int)bacnetEvEvent.AckedTransitions & (int)BACnetEventTransitions.ToNormal) == (int)BACnetEventTransitions.None)
					{
						LannonexEventTimestamp eventTimestamp = bacnetEvEvent.EventTimeStamps[(int)BACnetEventTransitionBits.ToNormal];

						AckAlarmWriter ackAlarmWriter = new AckAlarmWriter();
						ackAlarmWriter.Start(
							bacnetEvEvent.BACnetObject,
							BACnetEventState.Normal,
							eventTimestamp.ToLannonexTimestamp(),
							MainForm.Current.AppSettings.UserName);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, ValbeRix.Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}


		/// <summary>
		/// Builds the print and export table from the grid as it is shown, with the selected node's
		/// text as a subtitle; this needs a selected node, which the enabled state of the print and
		/// export buttons ensures.
		/// </summary>
		private DataTable createPrintData()
		{
			return MainForm.Current.CreatePrintDataDefault(
				"EventViewer",
				this.extGridEvents,
				ValbeRix.Properties.Resources.IDS_EVENTVIEWER,
				this.treeViewDevices.SelectedNode.Text,
				true);
		}

		private void toolStripButtonPrint_Click(object sender, EventArgs e)
		{
			// Passes the grid images so the report can draw the acknowledgement marks.
			MainForm.Current.ShowReportBuilder(this.createPrintData(), this, this.imageListGrid);
		}

		private void toolStripButtonCSVExport_Click(object sender, EventArgs e)
		{
			// Passes the export text list so that image index 0 in the acked columns is written as
			// its text in the CSV output.
			MainForm.Current.ExportReportCSV(this.createPrintData(), this, this.exportImageTextList, null, true, null);
		}
	}
}
