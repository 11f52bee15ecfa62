using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BACnet;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using Lannonex.Data;
using ALROREN.Common;
using ValbeRix.Properties;
using ALROREN.Controls;

namespace ValbeRix
{
	// Form-Class zum Auslesen der Device-BDTs
	public partial class ReadBdtForm : Form
	{
		// Use Fields
		private Dictionary<string, BACnetDevice> bacnetDeviceDictionary;
		/// <summary>
		/// Device numbers whose BDT answer has already been added to the grid since the last
		/// refresh.
		/// </summary>
		private HashSet<int> devInstNumHashSet;
		private TreeNode rootTreeNode;

		// Private types
		private enum ColumnTypeGrid
		{
			/// <summary>
			/// Member order equals the grid column index.
			/// </summary>
			DevInstNum,
			Entry,
			ObjName,
			Descr,
			IpAddr,
			UdpPort,
			DistributionMask,
			Location
		}

		/// <summary>
		/// Row tag of the grid. It links each row to its device and to the entry object as
		/// received, and Add/Delete rebuild the device's table from these.
		/// </summary>
		private class BdtDeviceEntry
		{
			public BdtDeviceEntry()
			{
			}

			public BACnetDevice Device
			{
				get;
				set;
			}

			public BACnetBvllBdtEntry BdtEntry
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Matches the NetworkEvent handler signature so the handler can be re-invoked on the UI
		/// thread.
		/// </summary>
		private delegate void NetworkEventDelegate(object sender, BACnetNetworkHookEventArgs<BACnetNetworkManagementMessage> e);

		// Constructor
		public ReadBdtForm()
		{
			this.InitializeComponent();
			this.bacnetDeviceDictionary = new Dictionary<string, BACnetDevice>();
			this.devInstNumHashSet = new HashSet<int>();
			// Init
			this.initControls();
		}
		// Init controls for Tree and Grid
		private void initControls()
		{
			this.imageListTree.Images.Add(new Icon(Resources.FolderABlue, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Resources.Network_Blue, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Resources.Database_Blue, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Resources.Network_Green, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Resources.Device_Green, 16, 16).ToBitmap());
			this.initGrid();
			this.initTree();
			this.fillTree();
		}
		// Grid-Init
		private void initGrid()
		{
			// IDS_BDT_COLS must hold at least eight comma-separated titles in ColumnTypeGrid
			// order. Fewer makes texts[i] throw.
			string[] texts = Resources.IDS_BDT_COLS.Split(new char[] { ',' });
			int[] widths = new int[] { 120, 80, 170, 150, 150, 80, 150, 150 };
			// This order must match ColumnTypeGrid, because cells are addressed by
			// (int)ColumnTypeGrid and each column Tag is cast from its index.
			string[] cols = new string[] { "DevInstNum", "Entry", "ObjName", "Descr", "IpAddr", "UdpPort", "DistributionMask", "Location" };
			this.extGrid.RowMode = true;
			this.extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;
			this.extGrid.Cols.Clear();
			for (int i = 0; i < cols.Length; i++)
			{
				TenTec.Windows.iGridLib.iGCol col = this.extGrid.Cols.Add(cols[i], texts[i], widths[i]);
				// All columns sort as text, including the numeric ones.
				col.SortType = TenTec.Windows.iGridLib.iGSortType.ByText;
				col.MinWidth = 30;
				switch (i)
				{
					case (int)ColumnTypeGrid.DevInstNum:
					case (int)ColumnTypeGrid.Entry:
					case (int)ColumnTypeGrid.IpAddr:
					case (int)ColumnTypeGrid.UdpPort:
					case (int)ColumnTypeGrid.DistributionMask:
						col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
						col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
						break;
					default:
						col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
						col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
						break;
				}
				this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
			}

			this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
			// Save grid default widths
			this.extGrid.Tag = widths;
			// Init sorting
			this.extGrid.SortObject.Add("DevInstNum");
			// Sort keys are device number, then entry number.
			this.extGrid.SortObject.Add("Entry");
			this.extGrid.Sort();
		}
		// Init Tree
		private void initTree()
		{
			this.rootTreeNode = new TreeNode(Resources.IDS_ALL_DEVICES);
			this.treeViewDevices.Nodes.Add(this.rootTreeNode);
			this.rootTreeNode.Nodes.Clear();
		}
		// Fill Tree from BACnet-Device-List
		private void fillTree()
		{
			foreach (BACnetDeviceTreeNode node in MainForm.Current.ScanTreeNode.Nodes)
			{
				BACnetDevice dev = node.Tag as BACnetDevice;
				// Skip, if not a IPv4-Device (BDT-Reading only with IPv4)
				if (dev.Address.MacAddress.OctetString.Length != 6)
				{
					continue;
				}
				// Dictionary.Add below throws if two scanned devices format to the same address.
				BACnetDeviceTreeNode treeNode = new BACnetDeviceTreeNode(dev);
				this.rootTreeNode.Nodes.Add(treeNode);
				// Add to device-Directory, to find device for each BDT-answer
				this.bacnetDeviceDictionary.Add($"{dev.Address}", dev);
			}
			this.rootTreeNode.ExpandAll();
		}

		// Load-Handler for this form
		private void ReadBdtForm_Load(object sender, EventArgs e)
		{
			// Load window bounds
			if(!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.BdtFrame))
			{
				// Also apply size, because size was saved
				FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.BdtFrame);
			}
			// Set Splitter
			if (MainForm.Current.PrjSettings.BdtSplitterDistance > 20)
			{
				// Values of 20 or less, including 0 when nothing was saved, keep the designer
				// splitter position.
				this.splitContainer.SplitterDistance = MainForm.Current.PrjSettings.BdtSplitterDistance;
			}
			// Restore grid layout
			if(!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.BdtGridColumns))
			{
				this.extGrid.SetLayout(MainForm.Current.PrjSettings.BdtGridColumns);
			}
			// Subscribe to network-events
			BACnetSession.NetworkEvent += bacnetSession_NetworkEvent;
			// Trigger reading: set root-node, cause empty datatable
			this.treeViewDevices.SelectedNode = this.rootTreeNode;
		}
		// Read devices depending on treeSelection
		private void readDevices()
		{
			// Called on every tree selection, including the one set in Load. The grid and the
			// per-device answer set are emptied here, and rows are only refilled later by
			// bacnetSession_NetworkEvent.
			this.devInstNumHashSet.Clear();
			this.extGrid.Rows.Clear();
			TreeNode tn = this.treeViewDevices.SelectedNode;
			if (tn == null)
			{
				return;
			}
			if (tn == this.rootTreeNode)
			{
				// read from all devices: browse Root-Node
				foreach (BACnetDeviceTreeNode node in this.rootTreeNode.Nodes)
				{
					BACnetDevice dev = node.Tag as BACnetDevice;
					// A device whose request cannot be enqueued is skipped silently and simply
					// shows no rows.
					try
					{
						// Read-BDT
						BACnetNetworkManagementMessage msg = new BACnetNetworkManagementMessage(new BACnetNmmBvll(BACnet.Types.BACnetBvllType.TypeBacnetBvllBDT));
						BACnetSendNetworkManagementMessageRequest req = new BACnetSendNetworkManagementMessageRequest(new BACnetAddress(dev.Address), msg);
						// Send Request
						BACnetSession.RequestHandler.EnqueueRequest(req);
					}
					catch (Exception)
					{
					}
				}
			}
			else
			{
				// Read from selected device (browse Device-Node)
				BACnetDevice dev = (tn as BACnetDeviceTreeNode).Tag as BACnetDevice;
				try
				{
					// Read-BDT
					BACnetNetworkManagementMessage msg = new BACnetNetworkManagementMessage(new BACnetNmmBvll(BACnet.Types.BACnetBvllType.TypeBacnetBvllBDT));
					BACnetSendNetworkManagementMessageRequest req = new BACnetSendNetworkManagementMessageRequest(new BACnetAddress(dev.Address), msg);
					// Send Request
					BACnetSession.RequestHandler.EnqueueRequest(req);
				}
				catch (Exception)
				{
				}
			}
		}
		// Handler for BACnet-Net-Messages (Response read-BDT, Response Write-BDT)
		private void bacnetSession_NetworkEvent(object sender, BACnetNetworkHookEventArgs<BACnetNetworkManagementMessage> e)
		{
			// Network events can arrive on a non-UI thread. Invoke re-enters this handler on the
			// UI thread and blocks the caller until it returns, so the grid and tree are only
			// touched from the UI thread.
			if (this.InvokeRequired)
			{
				NetworkEventDelegate d = bacnetSession_NetworkEvent;
				this.Invoke(d, new object[] { sender, e });
				return;
			}
			if (e.Failed)
			{
				return;
			}

			LannonexAddress ba = e.Context.Source.ToLannonexAddress();
			BACnetDevice dev;
			// Keys are built in fillTree with $"{dev.Address}". The source address must format to
			// the same string, or answers from listed devices are dropped here.
			if (!this.bacnetDeviceDictionary.TryGetValue($"{ba}", out dev))
			{
				// Unknown device, not in List, may it offline afterwards (after start)
				return;
			}
			TreeNode tn = this.treeViewDevices.SelectedNode;
			// Test: valid selection?
			if (tn == null)
			{
				// no answer expected
				return;
			}
			// With a single device selected, answers from every other device are ignored,
			// including late answers to an earlier all-devices read.
			if (tn != this.rootTreeNode && (tn as BACnetDeviceTreeNode).Tag as BACnetDevice != dev)
			{
				// no answer expected
				return;
			}
			BACnetNetworkManagementMessage msg = e.Context.Info;
			// Test: NPDU with NMM? NMM present?
			if (msg.NmmType != BACnet.Types.BACnetNmmType.Bvll)
			{
				// no answer expected
				return;
			}

			BACnetNmmBvll bdt = msg.Bvll;
			switch (bdt.BvllType)
			{
				case BACnet.Types.BACnetBvllType.TypeBacnetBvllBdtAck:
					// Result not successful?
					if (bdt.ResultCode != BACnet.Types.BACnetBvllResultCode.BvlcResultSuccessfulCompletion && tn != rootTreeNode)
					{
						MessageBox.Show(this, $"Result-Code={bdt.ResultCode}", Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						//no answer expected
						return;
					}
					break;
				case BACnet.Types.BACnetBvllType.TypeBacnetBvllReadBdtAck:
					// Only first answer from each device
					if (this.devInstNumHashSet.Contains(dev.DeviceNumber))
					{
						// no answer expected
						return;
					}
					this.devInstNumHashSet.Add(dev.DeviceNumber);
					// bdt read
					BACnetBvllReadWriteBdt readBdt = bdt.ReadBdtAck;
					int cnt = readBdt.EntryCount;
					this.extGrid.BeginUpdate();
					int iEntry = 1;
					for (int i = 0; i < cnt; i++)
					{
						BACnetBvllBdtEntry entry = readBdt.Entries[i];
						int entryNum;
						// Own dev-address in BDT, replace entry-nummber with 0
						if (dev.Address.MacAddress.OctetString.Length >= 6 && entry.IpAddr.Equals(dev.Address.GetIPv4Addr()))
						{
							entryNum = 0;
						}
						else
						{
							entryNum = iEntry++;
						}
						// New row
						int rowIdx = this.extGrid.Rows.Add().Index;
						BdtDeviceEntry senderDevice = new BdtDeviceEntry();
						senderDevice.Device = dev;
						senderDevice.BdtEntry = entry;
						this.extGrid.Rows[rowIdx].Tag = senderDevice;
						// Device-Instance
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.DevInstNum].ValueType = typeof(string);
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.DevInstNum].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.DevInstNum].Value = dev.DeviceNumber;
						// bdt-entry-index
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Entry].ValueType = typeof(int);
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Entry].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Entry].Value = entryNum;
						// Device-Name
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(string);
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.ObjName].Value = dev.DeviceName;
						// Descr
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(string);
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Descr].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Descr].Value = dev.Descr;
						// IP-Address
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.IpAddr].ValueType = typeof(string);
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.IpAddr].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.IpAddr].Value = MainForm.FormatIpAddr(entry.IpAddr);
						// IP-UDP-Port
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.UdpPort].ValueType = typeof(ushort);
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.UdpPort].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.UdpPort].Value = entry.UdpPort;
						// DistributionMask
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.DistributionMask].ValueType = typeof(string);
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.DistributionMask].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.DistributionMask].Value = MainForm.FormatIpAddr(entry.DistributionMask);
						// Device-Location
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Location].ValueType = typeof(string);
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Location].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
						this.extGrid.Rows[rowIdx].Cells[(int)ColumnTypeGrid.Location].Value = dev.BACnetDeviceObject.Location;
					}
					// New Sorting
					this.extGrid.Sort();
					this.extGrid.EndUpdate();
					break;
				default:
					// no answer expected
					return;
			}
		}
		// Close-handler -> save layout...
		private void ReadBdtForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Unbind from events
			BACnetSession.NetworkEvent -= bacnetSession_NetworkEvent;
			// Save layout of window
			MainForm.Current.PrjSettings.BdtFrame = FormBounds.GetBounds(this);
			// Save Splitter
			MainForm.Current.PrjSettings.BdtSplitterDistance = this.splitContainer.SplitterDistance;
			// Save column layout of grid
			MainForm.Current.PrjSettings.BdtGridColumns = this.extGrid.GetLayout();
		}

		// Create Datatable for Export and Print
		private DataTable createPrintData()
		{
			// SelectedNode must not be null here. The export and print buttons are disabled while
			// nothing is selected.
			return MainForm.Current.CreatePrintDataDefault(
				"BDT",
				this.extGrid,
				Resources.IDS_BDT,
				this.treeViewDevices.SelectedNode.Text,
				true);
		}
		// Export button - handler - export current device-list to file
		private void buttonExport_Click(object sender, EventArgs e)
		{
			MainForm.Current.ExportReportCSV(this.createPrintData(), this);
		}
		// Print button - handler - show current device-list in report builder
		private void buttonPrint_Click(object sender, EventArgs e)
		{
			MainForm.Current.ShowReportBuilder(this.createPrintData(), this);
		}

		// Open ContextMenuStrip
		private void contextMenuStripGrid_Opening(object sender, CancelEventArgs e)
		{
			var rows = this.extGrid.SelectedRows;
			TreeNode tn = this.treeViewDevices.SelectedNode;
			if (tn == null)
			{
				this.toolStripMenuItemAdd.Enabled = false;
			}
			else if (tn == this.rootTreeNode)
			{
				// Cannot add/del from root
				this.toolStripMenuItemAdd.Enabled = false;
			}
			else
			{
				this.toolStripMenuItemAdd.Enabled = true;
			}
			if (rows.Count == 0)
			{
				this.toolStripMenuItemDelete.Enabled = false;
				this.toolStripMenuItemSelectInTree.Enabled = false;
			}
			else if (rows.Count == 1)
			{
				this.toolStripMenuItemDelete.Enabled = true;
				// Jumping to a device is only offered in the all-devices view. In the
				// single-device view every row already belongs to the selected device.
				if (tn != null && tn == rootTreeNode)
				{
					this.toolStripMenuItemSelectInTree.Enabled = true;
				}
				else
				{
					this.toolStripMenuItemSelectInTree.Enabled = false;
				}
			}
			else
			{
				throw new InvalidProgramException();
			}
		}
		// Handler for ContextMenuItem - Add Entry - Add new entry to BDT
		private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
		{
			AddBdtEntryForm form = new AddBdtEntryForm();
			DialogResult rslt = form.ShowDialog(this);
			if (rslt != DialogResult.OK)
			{
				return;
			}
			// Build new BDT-List from current list and new Entry -> send to selected device
			TreeNode tn = this.treeViewDevices.SelectedNode;
			if (tn == null)
			{
				return;
			}
			if (tn == this.rootTreeNode)
			{
				return;
			}
			BACnetDevice dev = tn.Tag as BACnetDevice;
			// Pack into BC-Structure
			List<BACnetBvllBdtEntry> bdtEntryList = new List<BACnetBvllBdtEntry>();
			// The new table is rebuilt from the grid rows of this device, i.e. the last table
			// read, including the own-address entry. It follows grid order, and the new entry goes
			// last.
			for (int i = 0; i < this.extGrid.Rows.Count; i++)
			{
				TenTec.Windows.iGridLib.iGRow row = this.extGrid.Rows[i];
				BdtDeviceEntry entry = row.Tag as BdtDeviceEntry;
				if (entry.Device == dev)
				{
					// Same device-> add to list
					bdtEntryList.Add(entry.BdtEntry);
					//test selected is duplicate
					if (entry.BdtEntry.IpAddr.Equals(form.IpAddress)
						&& entry.BdtEntry.UdpPort == form.UdpPort
						&& entry.BdtEntry.DistributionMask.Equals(form.DistributionMask)
						&& MessageBox.Show(this, Resources.IDS_QUERY_ADD_DUPLICATE_BDT, Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						// Duplicate and not OK -> exit, no add
						return;
					}
				}
			}
			// Set new entries (1 from form, the rest from grid)
			BACnetBvllBdtEntry newEntry = new BACnetBvllBdtEntry(form.IpAddress, form.UdpPort, form.DistributionMask);
			bdtEntryList.Add(newEntry);
			try
			{
				// send list to selected device
				int cnt = bdtEntryList.Count;
				BACnetNetworkManagementMessage msg = new BACnetNetworkManagementMessage(new BACnetNmmBvll(new BACnetBvllReadWriteBdt(bdtEntryList.ToArray())));
				BACnetSendNetworkManagementMessageRequest req = new BACnetSendNetworkManagementMessageRequest(new BACnetAddress(dev.Address), msg);
				// Send Request. Will send a ACK-Resutl to itself, which is accepted (assumend to be OK)
				BACnetSession.RequestHandler.EnqueueRequest(req);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Wait to let other device change, then refresh
			Thread.Sleep(1000);
			// Thread.Sleep above blocks the UI thread for one second before the refresh. The
			// refresh clears the grid, and rows return only when the device answers the new read.
			this.readDevices();
		}
		// Handler for ContextMenuItem - Delete Entry - All other entries are saved (if they are on the same device)
		private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, Resources.IDS_QUERY_DELETE_BDT, Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// Remove selected Row+Device from BDT-List from current list ->  send to selected device
			BdtDeviceEntry entry2delete = (BdtDeviceEntry)this.extGrid.SelectedRows[0].Tag;
			// Pack into BC-Structure
			List<BACnetBvllBdtEntry> bdtEntryList = new List<BACnetBvllBdtEntry>();
			for (int i = 0; i < this.extGrid.Rows.Count; i++)
			{
				TenTec.Windows.iGridLib.iGRow row = this.extGrid.Rows[i];
				// Keep all other entries of the same device
				BdtDeviceEntry bdtEntry = row.Tag as BdtDeviceEntry;
				// Rows are compared by entry reference, not by value. Only the selected row is
				// dropped, even if another row of the same device holds an identical entry. If it
				// was the device's only entry, an empty table is written.
				if (bdtEntry.Device == entry2delete.Device && bdtEntry.BdtEntry != entry2delete.BdtEntry)
				{
					bdtEntryList.Add(bdtEntry.BdtEntry);
				}
			}
			try
			{
				// send list to selected device
				int cnt = bdtEntryList.Count;
				BACnetNetworkManagementMessage msg = new BACnetNetworkManagementMessage(new BACnetNmmBvll(new BACnetBvllReadWriteBdt(bdtEntryList.ToArray())));
				// The target is the row's device, not the tree selection, so deleting also works
				// in the all-devices view.
				BACnetSendNetworkManagementMessageRequest req = new BACnetSendNetworkManagementMessageRequest(new BACnetAddress(entry2delete.Device.Address), msg);
				// Send Request. Will send a ACK-Resutl to itself, which is accepted (assumend to be OK)
				BACnetSession.RequestHandler.EnqueueRequest(req);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Wait to let other device change, then refresh
			Thread.Sleep(1000);
			this.readDevices();
		}
		// test
		private void test()
		{
		}

		// Handler for click on left-tree
		private void treeViewDevices_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Export and print need a selected node for the report title.
			if (this.treeViewDevices.SelectedNode == null)
			{
				this.buttonPrint.Enabled = false;
				this.buttonExport.Enabled = false;
			}
			else
			{
				this.buttonPrint.Enabled = true;
				this.buttonExport.Enabled = true;
			}
			this.readDevices();
		}
		// Handler for CMItem, reselect single device on Tree from first selected grid-row (only valid with single device)
		private void toolStripMenuItemSelectInTree_Click(object sender, EventArgs e)
		{
			// Matches the tree node by device reference, the same object stored in the row tag.
			BdtDeviceEntry entry = (BdtDeviceEntry)this.extGrid.SelectedRows[0].Tag;
			foreach (BACnetDeviceTreeNode node in this.rootTreeNode.Nodes)
			{
				BACnetDevice dev = node.Tag as BACnetDevice;
				if (dev == entry.Device)
				{
					this.treeViewDevices.SelectedNode = node;
					break;
				}
			}
		}
	}
}
