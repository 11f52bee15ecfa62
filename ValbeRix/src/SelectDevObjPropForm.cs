/*
 * Dialog for picking one or several properties of a BACnet object from a list of devices. The
 * constructor builds a tree of device nodes and object nodes, filtered by the allowed object
 * types, and preselects the object that matches the given device number and object id. Selecting
 * an object node starts a PropertiesReader, and its ReaderCompleted event fills the grid with
 * property names; only the most recently started reader's result is used. OK is enabled while at
 * least one grid row is selected. After the dialog closes, the caller reads the choice through
 * GetSelectedItem or GetSelectedItems, depending on the multiSelect flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lannonex.Data;

using TenTec.Windows.iGridLib;


using BACnet.Types;

namespace ValbeRix
{
	public partial class SelectDevObjPropForm : Form
	{
		/// <summary>
		/// Value triple naming one property: device instance number, object identifier and property
		/// id, as handed back to the caller.
		/// </summary>
		public struct DevObjProp
		{
			public int DevInstNum;
			public LannonexObjectIdentifier ObjId;
			public BACnetPropertyID Property;

			public DevObjProp(int devInstNum, LannonexObjectIdentifier objId, BACnetPropertyID property)
			{
				this.DevInstNum = devInstNum;
				this.ObjId = objId;
				this.Property = property;
			}

			/// <summary>
			/// The device part is built as an identifier of type OBJECT_DEVICE with DevInstNum as
			/// its instance number, so device 1200 becomes (OBJECT_DEVICE, 1200) next to ObjId and
			/// Property.
			/// </summary>
			public LannonexDevObjPropReference ToLannonexDevObjPropReference()
			{
				return new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, this.DevInstNum), this.ObjId, this.Property);
			}
		}

		/// <summary>
		/// The i-th grid column's Tag holds (ColumnTypeGrid)i, so the member order must match the
		/// column order built in initGrid.
		/// </summary>
		private enum ColumnTypeGrid
		{
			Name
		}

		/// <summary>
		/// Object types shown in the tree; null means objects of every type are listed.
		/// </summary>
		private HashSet<BACnetObjectType> allowedObjTypes = null;

		/// <summary>
		/// When true, the grid allows extended multi-row selection and GetSelectedItem throws, so
		/// callers must use GetSelectedItems.
		/// </summary>
		private bool multiSelect = false;

		/// <summary>
		/// Reader started by the latest object selection; completions from any other reader are
		/// ignored, so a slow earlier read cannot overwrite the grid.
		/// </summary>
		private PropertiesReader currentReader = null;

		/// <summary>
		/// The fields are assigned before initControls because initGrid reads multiSelect and
		/// initTree reads allowedObjTypes.
		/// </summary>
		public SelectDevObjPropForm(List<BACnetDevice> bacnetDeviceList, int? curDevInstNum, LannonexObjectIdentifier curObjId, HashSet<BACnetObjectType> allowedObjTypes = null, bool multiSelect = false)
		{
			InitializeComponent();

			this.allowedObjTypes = allowedObjTypes;
			this.multiSelect = multiSelect;

			this.ActiveControl = this.treeView;
			this.initControls(bacnetDeviceList, curDevInstNum, curObjId);
		}

		/// <summary>
		/// Throws InvalidOperationException in multi-select mode, when the selected tree node is
		/// not an object node, or when the number of selected rows is anything other than exactly
		/// one.
		/// </summary>
		public SelectDevObjPropForm.DevObjProp GetSelectedItem()
		{
			if (this.multiSelect)
				throw new InvalidOperationException("use GetSelectedItems");

			BaseTreeNode bacnetNode = (BaseTreeNode)this.treeView.SelectedNode;
			if (bacnetNode.NodeType != BaseTreeNode.TreeNodeType.BACnetObject)
				throw new InvalidOperationException("no selected item");

			iGSelectedRowsCollection selectedRows = this.extGrid.SelectedRows;
			if (selectedRows.Count == 1)
			{
				// The object node's Tag holds the BACnetObject, and each row's Tag holds the
				// BACnetProperty stored by fillGrid.
				BACnetObject bacnetObject = (BACnetObject)bacnetNode.Tag;

				BACnetProperty bacnetProp = (BACnetProperty)selectedRows[0].Tag;

				return new DevObjProp(bacnetObject.BACnetDevice.DeviceNumber, bacnetObject.ObjId, bacnetProp.PropertyId);
			}

			throw new InvalidOperationException("no selected item");
		}

		/// <summary>
		/// Builds one entry per selected row, all sharing the selected object's device number and
		/// object id. It also works in single-select mode and returns a one-item list. It throws
		/// when the node is not an object node or no row is selected.
		/// </summary>
		public List<SelectDevObjPropForm.DevObjProp> GetSelectedItems()
		{
			BaseTreeNode bacnetNode = (BaseTreeNode)this.treeView.SelectedNode;
			if (bacnetNode.NodeType != BaseTreeNode.TreeNodeType.BACnetObject)
				throw new InvalidOperationException("no selected item");

			iGSelectedRowsCollection selectedRows = this.extGrid.SelectedRows;
			if (selectedRows.Count >= 1)
			{
				BACnetObject bacnetObject = (BACnetObject)bacnetNode.Tag;
				List<SelectDevObjPropForm.DevObjProp> devObjPropList = new List<DevObjProp>();

				for (int i = 0; i < selectedRows.Count; i++)
				{
					BACnetProperty bacnetProp = (BACnetProperty)selectedRows[i].Tag;
					devObjPropList.Add(new DevObjProp(bacnetObject.BACnetDevice.DeviceNumber, bacnetObject.ObjId, bacnetProp.PropertyId));
				}

				return devObjPropList;
			}

			throw new InvalidOperationException("no selected item");
		}

		private void SelectDevObjPropForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Adds the 16x16 tree icons to the image list in a fixed sequence. The grid is built
		/// before the tree because initTree may set SelectedNode, which raises AfterSelect and
		/// fills the grid, and that needs the columns to exist.
		/// </summary>
		private void initControls(List<BACnetDevice> bacnetDeviceList, int? curDevInstNum, LannonexObjectIdentifier curObjId)
		{
			// OK stays disabled until extGrid_SelectionChanged sees a selected row.
			this.buttonOk.Enabled = false;

			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.FolderABlue, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.Network_Blue, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.Database_Blue, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.Network_Green, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.Device_Green, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Accumulator, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Analog_Input, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Analog_Output, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Analog_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Averaging, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Binary_Input, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Binary_Ouptut, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Binary_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Calendar, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Command, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Event_Enrollment, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_File, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Group, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Loop, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Multistate_Input, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Multistate_Output, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Multistate_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Notification_Class, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Program, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Pulse_Converter, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Schedule, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Trendlog, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Structured_View, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Large_Analog_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Integer_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Positive_Integer_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_BitString_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_OctetString_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_CharacterString_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Time_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Date_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Date_Time_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Eventlog, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_TrendlogMultiple, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_Lighting_Output, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_GlobalGroup, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(ValbeRix.Properties.Resources.ObjType_NetworkPort, 16, 16).ToBitmap());

			this.initGrid();
			this.initTree(bacnetDeviceList, curDevInstNum, curObjId);

			// The title changes only in multi-select mode; otherwise the resource title stays.
			if (this.multiSelect)
			{
				this.Text = "Properties auswählen";
			}
		}

		/// <summary>
		/// For each device, adds an expanded device node and then creates an object node, with the
		/// device node as an argument, for every object that passes the type filter.
		/// </summary>
		private void initTree(List<BACnetDevice> bacnetDeviceList, int? curDevInstNum, LannonexObjectIdentifier curObjId)
		{
			foreach (BACnetDevice bacnetDevice in bacnetDeviceList)
			{
				bool preLoadObjects = true;

				BACnetDeviceTreeNode bacnetDevNode = new BACnetDeviceTreeNode(bacnetDevice, preLoadObjects, this.allowedObjTypes);
				bacnetDevNode.Expand();
				this.treeView.Nodes.Add(bacnetDevNode);

				List<BACnetObject> devObjList = bacnetDevice.BACnetObjectList;

				foreach (BACnetObject bacnetObject in devObjList)
				{
					// A null filter accepts every type; otherwise only the listed types get a
					// node.
					if (this.allowedObjTypes == null || this.allowedObjTypes.Contains(bacnetObject.ObjId.Type))
					{
						BACnetObjectTreeNode bacnetObjNode = new BACnetObjectTreeNode(bacnetObject, bacnetDevNode, null);
						// Preselection needs both a device number and an object id. For example,
						// device 1200 with (ANALOG_INPUT, 3) matches only that object on that
						// device. If several objects match, the last one assigned stays selected.
						if (curDevInstNum.HasValue && curObjId != null)
						{
							if ((bacnetDevice.DeviceNumber == curDevInstNum.Value) &&
								(bacnetObject.ObjId.Type == curObjId.Type) &&
								(bacnetObject.ObjId.InstNum == curObjId.InstNum))
							{
								// Setting SelectedNode raises AfterSelect, which starts the
								// property read for the preselected object.
								treeView.SelectedNode = bacnetObjNode;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Every selection first clears the grid, which also disables OK. Only an object node then
		/// starts a reader requesting PROP_ALL; other nodes leave the grid empty.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.fillGrid(null, null);

			BaseTreeNode bacnetNode = (BaseTreeNode)e.Node;
			if (bacnetNode.NodeType == BaseTreeNode.TreeNodeType.BACnetObject)
			{
				BACnetObject bacnetObject = (BACnetObject)((BACnetObjectTreeNode)bacnetNode).Tag;

				PropertiesReader reader = new PropertiesReader();
				// Stored before StartRead so that a completion raised during StartRead is already
				// recognised as current.
				this.currentReader = reader;

				reader.ReaderCompleted += new System.EventHandler<ReadPropertiesEventArgs>(reader_ReaderCompleted);
				reader.StartRead(bacnetObject, new BACnetPropertyID[] { BACnetPropertyID.PROP_ALL }, null);
			}
		}

		/// <summary>
		/// Builds the single Name column: header text from the comma-separated resource string,
		/// width 330, a minimum width of 30, text sorting and left alignment. The grid is then
		/// sorted by Name.
		/// </summary>
		private void initGrid()
		{
			// The resource must split into at least as many parts as names has entries, or
			// headerCols[i] throws.
			string[] headerCols = Properties.Resources.IDS_PROPERTIES2_COLS.Split(new char[] { ',' });
			int[] sizes = new int[] { 330 };
			string[] names = new string[] { "Name" };

			// Extended multi-select when multiSelect is set, otherwise single-row selection.
			if (this.multiSelect)
				this.extGrid.SelectionMode = iGSelectionMode.MultiExtended;
			else
				this.extGrid.SelectionMode = iGSelectionMode.One;

			this.extGrid.RowMode = true;

			this.extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

			this.extGrid.Cols.Clear();
			for (int i = 0; i < names.Length; i++)
			{
				iGCol col = this.extGrid.Cols.Add(names[i], headerCols[i], sizes[i]);
				col.SortType = iGSortType.ByText;
				col.MinWidth = 30;
				col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
				col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;

				this.extGrid.Cols[i].Tag = (SelectDevObjPropForm.ColumnTypeGrid)i;
			}

			// iGrid Gridlines
			this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			this.extGrid.Tag = sizes;

			this.extGrid.SortObject.Add("Name");

			this.extGrid.Sort();
		}

		/// <summary>
		/// Always empties the grid first. With a null argument it disables OK and stops. Otherwise
		/// it creates one read-only string row per property, tags the row with its BACnetProperty,
		/// shows the display name and re-sorts.
		/// </summary>
		private void fillGrid(BACnetObject bacnetObject, List<BACnetProperty> propertyList)
		{
			BaseTreeNode bacnetNode = (BaseTreeNode)this.treeView.SelectedNode;

			this.extGrid.Rows.Clear();

			if (bacnetObject == null || propertyList == null)
			{
				this.buttonOk.Enabled = false;
				return;
			}

			// iGrid
			this.extGrid.Rows.Count = propertyList.Count;
			for (int i = 0; i < propertyList.Count; i++)
			{
				BACnetProperty bacnetProp = propertyList[i];

				iGRow row = this.extGrid.Rows[i];

				row.Tag = bacnetProp;

				// Name
				row.Cells[0].ValueType = typeof(string);
				row.Cells[0].ReadOnly = iGBool.True;
				// Shows the enum's display string for the numeric property id rather than the raw
				// member name.
				row.Cells[0].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)bacnetProp.PropertyId);
			}

			// Reapplies the Name sort to the freshly added rows.
			this.extGrid.Sort();
		}

		/// <summary>
		/// Keeps OK enabled exactly while one or more rows are selected.
		/// </summary>
		private void extGrid_SelectionChanged(object sender, EventArgs e)
		{
			if (this.extGrid.SelectedRows.Count >= 1)
			{
				this.buttonOk.Enabled = true;
			}
			else
			{
				this.buttonOk.Enabled = false;
			}
		}

		/// <summary>
		/// Drops results from stale readers. On an error it shows the message and leaves the grid
		/// as cleared by AfterSelect; on success it fills the grid.
		/// </summary>
		private void reader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
		{
			if (!object.ReferenceEquals(sender, this.currentReader))
				return;
			// Selecting a non-object node starts no new reader, so the old reader is still
			// current; this check discards its result in that case.
			if (((BaseTreeNode)this.treeView.SelectedNode).NodeType != BaseTreeNode.TreeNodeType.BACnetObject)
			{
				this.fillGrid(null, null);
				return;
			}

			if (e.IsError)
			{
				MessageBox.Show(this, e.Error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				this.fillGrid(e.BACnetObject, e.PropertyList);
			}
		}

		/// <summary>
		/// Only closing with OK is checked. A failed validation cancels the close; otherwise
		/// storeAttributes runs before the dialog closes.
		/// </summary>
		private void SelectDevObjPropForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK)
				return;

			if (!this.validateAttributes())
			{
				e.Cancel = true;
				return;
			}

			this.storeAttributes();

			return;
		}

		/// <summary>
		/// Always succeeds, so closing with OK is never blocked here.
		/// </summary>
		private bool validateAttributes()
		{
			return true;
		}

		private void storeAttributes()
		{
		}
	}
}
