/*
 * Shows the group member list of a BACnet object (device/object/property references), the optional
 * member names and each member's present value in a grid, lets the user add or remove entries
 * through a context menu, and writes the edited list back. updateControls reads the three
 * properties from the object's property list. On the first call that finds valid group members it
 * fills the grid with fillGrid; later calls only refresh the Value column with refreshGridValues,
 * so edits made in the meantime are kept. propRefList mirrors the grid's member rows: each member
 * row's Tag holds the same PropRef instance, and every add or delete changes both. The write
 * button sends propRefList as GroupMembers, and as GroupMemberNames when the object had names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALROREN.Controls;
using TenTec.Windows.iGridLib;
using Lannonex.Data;
using Lannonex.Data.ServiceInfo;
using BACnet.Types;

namespace ValbeRix.ObjAttr.PropertyUserControls {
	public class PropGroupMembers : ObjAttrUserControl {
		/// <summary>
		/// Kept sorted by PropRef.CompareTo, so BinarySearch can check for duplicates and find
		/// entries by reference. Its order, not the grid's display order, sets the order of the
		/// arrays the write button sends.
		/// </summary>
		private ALROREN.Collections.Generic.SortedArrayList<PropRef> propRefList = new ALROREN.Collections.Generic.SortedArrayList<PropRef>(true, null, false);

		/// <summary>
		/// Column indexes, in the same order as colNames in initGrid; used to index row cells and
		/// stored in each column's Tag.
		/// </summary>
		private enum ColumnTypeGrid {
			DevObj = 0,
			MemberName = 1,
			PropertyId = 2,
			PropertyName = 3,
			Value = 4,
		}

		/// <summary>
		/// mustRefreshGrid stays true until the first fill, then only values are refreshed.
		/// useGroupMemberNames is only ever set to true (in updateControls), so once names were
		/// seen they are written with every later write.
		/// </summary>
		private bool mustRefreshGrid, useGroupMemberNames;

		private IContainer components;
		private ExtGrid extGrid;
		private GroupBox groupBox;
		private Button buttonWriteListOfGroupMembers;
		private ToolTip toolTip;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem toolStripMenuItemAddObject;
		private ToolStripMenuItem toolStripMenuItemDeleteObject;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItemAddProperty;
		private ToolStripMenuItem toolStripMenuItemDeleteProperty;

		/// <summary>
		/// Starts with mustRefreshGrid set so the first update with valid group members builds the
		/// grid.
		/// </summary>
		public PropGroupMembers()
			: base() {

			this.InitializeComponent();

			this.mustRefreshGrid = true;

			this.useGroupMemberNames = false;
		}

		#region implementation ObjAttrUserControl members
		/// <summary>
		/// Builds the group box title from the three property names, then sets up the grid. The
		/// write button stays enabled only if every bit of the WriteProperties license flag is set.
		/// </summary>
		protected override void initControls() {
			this.groupBox.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.GroupMembers);
			this.groupBox.Text += " / ";
			this.groupBox.Text += MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.GroupMemberNames);
			this.groupBox.Text += " / ";
			this.groupBox.Text += MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PresentValue);

			this.toolTip.SetToolTip(this.buttonWriteListOfGroupMembers, Properties.Resources.IDS_SEND);
			if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties) {
				this.buttonWriteListOfGroupMembers.Enabled = false;
			}

			this.initGrid();
		}

		/// <summary>
		/// The header resource is split on commas and indexed up to position four, so it must hold
		/// at least five names, or an IndexOutOfRangeException is thrown.
		/// </summary>
		private void initGrid() {
			var colHeaders = Properties.Resources.IDS_GROUP_MEMBERS_COLS.Split(',');

			// Widths in pixels, in column order.
			int[] colWidths = { 60, 200, 100, 150, 320 };
			var colNames = new string[] { "DevObj", "MemberName", "PropertyId", "PropertyName", "Value" };

			this.extGrid.RowMode = true;

			this.extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

			extGrid.Cols.Clear();
			for (int ii = 0; ii < colNames.Length; ++ii) {
				iGCol col = extGrid.Cols.Add(colNames[ii], colHeaders[ii], colWidths[ii]);
				col.SortType = iGSortType.ByText;
				col.MinWidth = 30;
				if (ii == (int)ColumnTypeGrid.PropertyId) {
					col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
					col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
				} else {
					col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
					col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
				}
				extGrid.Cols[ii].Tag = (ColumnTypeGrid)ii;
			}

			this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			this.extGrid.Tag = colWidths;

			// Grouping on the DevObj column puts a header row above the member rows of each
			// device-object. The delete-object and add-property handlers rely on this layout.
			this.extGrid.GroupObject.Add(colNames[0], iGSortOrder.Ascending);
			this.extGrid.Group();

			// Within each group, rows are sorted by property name.
			this.extGrid.SortObject.Add(colNames[3]);
			this.extGrid.Sort();
		}

		/// <summary>
		/// Each property is found by BinarySearch on the property list, using a new BACnetProperty
		/// with the wanted ID as the search key. A value is taken only if it is an array with the
		/// expected element type; otherwise it stays null. Without group members nothing changes,
		/// and the group box keeps its initial disabled state.
		/// </summary>
		protected override void updateControls() {
			BACnetObject bacnetObject = this.objAttrInfo.BACnetObject;
			List<BACnetProperty> propertyList = this.objAttrInfo.PropertyList;

			LannonexArray<LannonexDevObjPropReference> groupMembers = null;
			LannonexArray<LannonexCharString> groupMemberNames = null;
			LannonexArray<LannonexPropertyAccessResult> presentValue = null;

			// query parameters
			BACnetProperty propTemp = new BACnetProperty(BACnetPropertyID.GroupMembers);
			int idx = propertyList.BinarySearch(propTemp);
			if (idx >= 0) {
				propTemp = propertyList[idx];
				LannonexType value = propTemp.Value;
				if (value != null && value.BasicType == LannonexType.BasicTypes.Array && value.AppDataType == LannonexType.BACnetAppDataType.BACnetDeviceObjectPropertyReference) { // must be set, otherwise (empty) grid will not be filled
					groupMembers = (LannonexArray<LannonexDevObjPropReference>)value;
				}
			}
			propTemp = new BACnetProperty(BACnetPropertyID.GroupMemberNames);
			idx = propertyList.BinarySearch(propTemp);
			if (idx >= 0) {
				propTemp = propertyList[idx];
				LannonexType value = propTemp.Value;
				if (value != null && value.BasicType == LannonexType.BasicTypes.Array && value.AppDataType == LannonexType.BACnetAppDataType.CharacterString) { // names are optional
					groupMemberNames = (LannonexArray<LannonexCharString>)value;
					this.useGroupMemberNames = true;
				}
			}
			propTemp = new BACnetProperty(BACnetPropertyID.PresentValue);
			idx = propertyList.BinarySearch(propTemp);
			if (idx >= 0) {
				propTemp = propertyList[idx];
				LannonexType value = propTemp.Value;
				if (value != null && value.BasicType == LannonexType.BasicTypes.Array && value.AppDataType == LannonexType.BACnetAppDataType.PropertyAccessResult) {
					presentValue = (LannonexArray<LannonexPropertyAccessResult>)value;
				}
			}

			if (groupMembers != null) {
				this.groupBox.Enabled = true;
				// Only the first successful update rebuilds the grid. After that, a valid
				// present-value array only updates the Value cells.
				if (this.mustRefreshGrid) {
					this.mustRefreshGrid = false;
					this.fillGrid(groupMembers, groupMemberNames, presentValue);
				} else if (presentValue != null) {
					this.refreshGridValues(presentValue);
				}
			}
		}

		/// <summary>
		/// Rebuilds the grid and propRefList from scratch. Names are used only when
		/// useGroupMemberNames is set. Present values are used only if their count matches the
		/// member count.
		/// </summary>
		private void fillGrid(LannonexArray<LannonexDevObjPropReference> groupMembers, LannonexArray<LannonexCharString> groupMemberNames, LannonexArray<LannonexPropertyAccessResult> presentValue) {
			this.extGrid.Rows.Clear();
			this.propRefList.Clear();

			// avoid corrupted arrays in which count of names doesn't match count of objects
			if (this.useGroupMemberNames) {
				// On a count mismatch the user is warned and the names array is changed in place
				// to match. With 3 members and 5 names, the last 2 names are removed. With 3
				// members and 1 name, 2 empty names are added.
				if (groupMemberNames.Items.Count != groupMembers.Items.Count) {
					MessageBox.Show(this,
						Properties.Resources.IDS_E_GROUP_MEMBER_NAMESFormat(
						MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.GroupMembers),
						MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.GroupMemberNames)),
						Properties.Resources.IDS_APP_TITLE,
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					while (groupMemberNames.Items.Count > groupMembers.Items.Count) {
						groupMemberNames.Items.RemoveAt(groupMemberNames.Items.Count - 1);
					}
					while (groupMemberNames.Items.Count < groupMembers.Items.Count) {
						groupMemberNames.Items.Add(new LannonexCharString(""));
					}
				}
			}

			bool rowPresentValues = false;
			if (presentValue != null) {
				// Present values are matched to members by position, so any count mismatch leaves
				// every Value cell empty.
				if (presentValue.Items.Count == groupMembers.Items.Count) {
					rowPresentValues = true;
				}
			}

			for (int idx = 0; idx < groupMembers.Items.Count; idx++) {
				string memberName = this.useGroupMemberNames ? groupMemberNames.Items[idx].Value : "";
                // The PropRef constructor drops a device ID equal to the local device number, so
                // such references compare equal to ones without a device ID.
                PropRef itemRef = new PropRef(groupMembers.Items[idx], memberName, this.bacnetDevice.DeviceNumber);

				string objName = "";
				string objDescr = "";
				// Name and description stay empty when the object is not known to the application.
				BACnetObject bacnetObject = MainForm.FindBACnetObject(new LannonexDevObjReference(itemRef.DevObjPropRef.ObjectID, itemRef.DevObjPropRef.DeviceID), this.bacnetDevice);
				if (bacnetObject != null) {
					objName = bacnetObject.ObjName;
					objDescr = bacnetObject.Descr;
				}

				LannonexPropertyAccessResult memberPresentValue = rowPresentValues ? presentValue.Items[idx] : null;

				// SortedArrayList doesn't allow duplicates
				if (this.propRefList.BinarySearch(itemRef) < 0) {
					iGRow ggRow = this.extGrid.Rows.Add();
					ggRow.Tag = itemRef;
					this.propRefList.Add(itemRef);
					ggRow.Cells[(int)ColumnTypeGrid.DevObj].ValueType = typeof(GridDeviceObjectIdentifier);
					ggRow.Cells[(int)ColumnTypeGrid.DevObj].ReadOnly = iGBool.True;
					ggRow.Cells[(int)ColumnTypeGrid.DevObj].Value = new GridDeviceObjectIdentifier(itemRef.DevObjPropRef.DeviceID, itemRef.DevObjPropRef.ObjectID, objName, objDescr);
					ggRow.Cells[(int)ColumnTypeGrid.MemberName].ValueType = typeof(string);
					ggRow.Cells[(int)ColumnTypeGrid.MemberName].ReadOnly = iGBool.False;
					ggRow.Cells[(int)ColumnTypeGrid.MemberName].Value = this.useGroupMemberNames ? groupMemberNames.Items[idx].Value : "";
					ggRow.Cells[(int)ColumnTypeGrid.PropertyId].ValueType = typeof(int);
					ggRow.Cells[(int)ColumnTypeGrid.PropertyId].ReadOnly = iGBool.True;
					ggRow.Cells[(int)ColumnTypeGrid.PropertyId].Value = (int)itemRef.DevObjPropRef.PropertyID;
					ggRow.Cells[(int)ColumnTypeGrid.PropertyName].ValueType = typeof(string);
					ggRow.Cells[(int)ColumnTypeGrid.PropertyName].ReadOnly = iGBool.True;
					ggRow.Cells[(int)ColumnTypeGrid.PropertyName].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)itemRef.DevObjPropRef.PropertyID);
					ggRow.Cells[(int)ColumnTypeGrid.Value].ValueType = typeof(string);
					ggRow.Cells[(int)ColumnTypeGrid.Value].ReadOnly = iGBool.True;
					// Shows the value or, failing that, the error, with surrounding round brackets
					// trimmed; empty when no matching present value exists.
					ggRow.Cells[(int)ColumnTypeGrid.Value].Value = (memberPresentValue != null) ? (memberPresentValue.HasValue ? memberPresentValue.Value.FormatDisplayString().TrimRoundBrackets() : memberPresentValue.Error.FormatDisplayString().TrimRoundBrackets()) : "";
				}
			}

			// Rows were appended unordered, so grouping and sorting are reapplied.
			this.extGrid.Group();
			this.extGrid.Sort();
		}

		/// <summary>
		/// Matches each result to a row by device, object, property and index rather than by
		/// position, so it still works after rows were added, removed or re-sorted. Null entries
		/// and results with no matching reference are ignored.
		/// </summary>
		private void refreshGridValues(LannonexArray<LannonexPropertyAccessResult> presentValue) {
			for (int idx = 0; idx < presentValue.Items.Count; idx++) {
				LannonexPropertyAccessResult value = presentValue.Items[idx];
				if (value != null) {
					// The reference is built the same way as in fillGrid, so a local device ID is
					// dropped here too and the lookup can match.
					PropRef itemRef = new PropRef(new LannonexDevObjPropReference(value.DeviceId, value.ObjectId, value.PropertyId, value.Index), "", this.bacnetDevice.DeviceNumber);
					int listIdx = this.propRefList.BinarySearch(itemRef);
					if (listIdx >= 0) {
                        itemRef = this.propRefList[listIdx];
						iGRow gRow = this.findRow(itemRef);
						if (gRow != null) {
							gRow.Cells[(int)ColumnTypeGrid.Value].ValueType = typeof(string);
							gRow.Cells[(int)ColumnTypeGrid.Value].ReadOnly = iGBool.True;
							gRow.Cells[(int)ColumnTypeGrid.Value].Value = value.HasValue ? value.Value.FormatDisplayString().TrimRoundBrackets() : value.Error.FormatDisplayString().TrimRoundBrackets();
						}
					}
				}
			}
		}

		// gibt die Zeile zurück, an der sich itemRef befindet
		private iGRow findRow(PropRef propRef) {
			// Linear scan over the member rows only; header rows are skipped because only Normal
			// rows carry a PropRef in their Tag. Returns null when no row matches.
			iGRow row = null;
			foreach (iGRow iRow in this.extGrid.Rows) {
				if (iRow.Type == iGRowType.Normal) {
					if (((PropRef)iRow.Tag).Equals(propRef)) {
						row = iRow;
						break;
					}
				}
			}
			return row;
		}

		private void PropGroupMembers_Load(object sender, EventArgs e) {
		}
		#endregion

		#region implementation of ContextMenuStrip members
		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			// Menu items are reset to their defaults on each opening and then enabled according to
			// the current selection.
			iGSelectedRowsCollection selectedRows = this.extGrid.SelectedRows;

			// add object: always
			this.toolStripMenuItemAddObject.Enabled = true;
			// delete object and all it's properties: single selection only
			this.toolStripMenuItemDeleteObject.Enabled = false;
			// add property: iGRow.Type == Normal oder Gruppenzeile
			this.toolStripMenuItemAddProperty.Enabled = false;
			// delete property: iGRow.Type == Normal, keine Gruppenzeile!
			this.toolStripMenuItemDeleteProperty.Enabled = false;
			// Exactly one selected row is needed. A member row allows adding and deleting a
			// property; a group header row only allows adding one. Any other row type throws.
			if (selectedRows.Count == 1) {
				this.toolStripMenuItemDeleteObject.Enabled = true;
				iGRowType selectedType = selectedRows[0].Type;
				switch (selectedType) {
					case iGRowType.Normal:
						this.toolStripMenuItemAddProperty.Enabled = true;
						this.toolStripMenuItemDeleteProperty.Enabled = true;
						break;
					case iGRowType.AutoGroupRow:
					case iGRowType.ManualGroupRow:
						this.toolStripMenuItemAddProperty.Enabled = true;
						break;
					default:
						throw new ArgumentException("invalid row type");
				}
			}
		}
		#endregion

		/// <summary>
		/// Communication is paused while the selection dialog is open and resumed afterwards. The
		/// dialog gets the devices from the scan tree nodes. Each selected item is inserted on its
		/// own, so every duplicate triggers its own message.
		/// </summary>
		private void toolStripMenuItemAddObject_Click(object sender, EventArgs e) {
			MainForm.Current.StopCommunication();
			List<BACnetDevice> devList = new List<BACnetDevice>();
			foreach (BACnetDeviceTreeNode node in MainForm.Current.ScanTreeNode.Nodes) {
				devList.Add((BACnetDevice)node.Tag);
			}
			SelectDevObjPropForm devObjPropForm = new SelectDevObjPropForm(devList, this.bacnetDevice.DeviceNumber, null, null, true);
			if (devObjPropForm.ShowDialog(this) == DialogResult.OK) {
				foreach (var item in devObjPropForm.GetSelectedItems()) {
					this.insertIntoGrid(new PropRef(item.ToLannonexDevObjPropReference(), "", this.bacnetDevice.DeviceNumber));
				}
			}
			MainForm.Current.StartCommunication();
		}

		/// <summary>
		/// Deletes every member row of the selected device-object group, after the user confirms.
		/// </summary>
		private void toolStripMenuItemDeleteObject_Click(object sender, EventArgs e) {
			if (MessageBox.Show(this, Properties.Resources.IDS_QUERY_ENTRY_REMOVE, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
				return;
			}

			// Objekt mit allen Properties löschen: Gruppe markieren
			iGRow firstRow = this.extGrid.SelectedRows[0];
			// Zeile der Device-Object-Beschreibung holen
			iGRow editorRow = null;
			int idx = firstRow.Index;
			// If a member row is selected, the walk goes upward to the group header above it.
			// Grouping puts a header above every member row, so the loop ends.
			if (firstRow.Type != iGRowType.Normal) {
				editorRow = firstRow;
			} else {
				do {
					iGRow row = this.extGrid.Rows[--idx];
					if (row.Type != iGRowType.Normal) {
						editorRow = row;
					}
				} while (editorRow == null);
			}
			if (editorRow == null) {
				return;
			}
			// Element unmittelbar danach suchen
			idx = editorRow.Index;
			int? firstCellRowIdx = null;
			// Walks down from the header to the group's last member row, stopping at the next
			// header or at the last row of the grid.
			do {
				iGRow row = this.extGrid.Rows[++idx];
				if (row.Type != iGRowType.Normal) {
					break;
				}
				firstCellRowIdx = row.Index;
			} while (idx < this.extGrid.Rows.Count - 1);
			// Zeilen löschen
			if (firstCellRowIdx.HasValue) {
				// Deletes from the bottom up so the indexes of rows not yet visited stay valid.
				// Example: header at 4, members at 5, 6 and 7, next header at 8 gives
				// firstCellRowIdx 7; rows 7, 6 and 5 are removed, and the loop stops at the header
				// at 4.
				for (int i = firstCellRowIdx.Value; i > 0; i--) {
					iGRow row = this.extGrid.Rows[i];
					if (row.Type != iGRowType.Normal) {
						break;
					}
					PropRef refrToRemove = (PropRef)row.Tag;
					this.propRefList.Remove(refrToRemove);
					this.extGrid.Rows.RemoveAt(row.Index);
				}
			}
			this.extGrid.Group();
			this.extGrid.Sort();
		}

		private void toolStripMenuItemAddProperty_Click(object sender, EventArgs e) {
			MainForm.Current.StopCommunication();
			iGRow row = this.extGrid.SelectedRows[0];
			// For a selected header, the row just below it (the group's first member) supplies the
			// object reference.
			if (row.Type != iGRowType.Normal) {
				row = this.extGrid.Rows[row.Index + 1];
			}
			PropRef itemRef = (PropRef)row.Tag;
			List<BACnetDevice> devList = new List<BACnetDevice>();
			// A reference without a device ID means the local device. Otherwise the device is
			// looked up in the scan tree by instance number.
			if (itemRef.DevObjPropRef.HasDeviceID == false) { // local device
				devList.Add(this.bacnetDevice);
			} else { // remote device
				foreach (BACnetDeviceTreeNode node in MainForm.Current.ScanTreeNode.Nodes) {
					BACnetDevice bacnetDevice = (BACnetDevice)node.Tag;
					if (bacnetDevice.DeviceNumber == itemRef.DevObjPropRef.DeviceID.InstNum) {
						devList.Add(bacnetDevice);
						break;
					}
				}
			}
			// If no device is found, communication is resumed before returning, so it is not left
			// paused.
			if (devList.Count == 0) {
				MessageBox.Show(this, Properties.Resources.IDS_E_DEVICE_NOT_FOUND, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				MainForm.Current.StartCommunication();
				return;
			}
			// The dialog opens on the group's object so the user can pick more of its properties.
			SelectDevObjPropForm devObjPropForm = new SelectDevObjPropForm(devList, devList[0].DeviceNumber, itemRef.DevObjPropRef.ObjectID, null, true);
			if (devObjPropForm.ShowDialog(this) == DialogResult.OK) {
				foreach (var item in devObjPropForm.GetSelectedItems()) {
					this.insertIntoGrid(new PropRef(item.ToLannonexDevObjPropReference(), "", this.bacnetDevice.DeviceNumber));
				}
			}
			MainForm.Current.StartCommunication();
		}

		/// <summary>
		/// Removes the selected member row from both propRefList and the grid. The context menu
		/// enables this only for a member row.
		/// </summary>
		private void toolStripMenuItemDeleteProperty_Click(object sender, EventArgs e) {
			if (MessageBox.Show(this, Properties.Resources.IDS_QUERY_ENTRY_REMOVE, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
				return;
			}

			iGRow ggRow = this.extGrid.SelectedRows[0];
			PropRef itemRef = (PropRef)ggRow.Tag;
			// gewählt Zeile entfernen
			this.propRefList.Remove(itemRef);
			this.extGrid.Rows.RemoveAt(ggRow.Index);
			this.extGrid.Group();
			this.extGrid.Sort();
		}

		/// <summary>
		/// Adds one reference if it is not already listed. A duplicate only gets a message.
		/// </summary>
		private void insertIntoGrid(PropRef propRef) {
			// SortedArrayList doesn't allow duplicates
			if (this.propRefList.BinarySearch(propRef) >= 0) {
				MessageBox.Show(this, Properties.Resources.IDS_E_OBJECT_PROPERTY_DUPLICATE,
					Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} else {
				string objName = "";
				string objDescription = "";
				BACnetObject bacnetObject = MainForm.FindBACnetObject(new LannonexDevObjReference(propRef.DevObjPropRef.ObjectID, propRef.DevObjPropRef.DeviceID), this.bacnetDevice);
				if (bacnetObject != null) {
					objName = bacnetObject.ObjName;
					objDescription = bacnetObject.Descr;
				}
				iGRow ggRow = this.extGrid.Rows.Add();
				ggRow.Tag = propRef;
				this.propRefList.Add(propRef);
				ggRow.Cells[(int)ColumnTypeGrid.DevObj].ValueType = typeof(GridDeviceObjectIdentifier);
				ggRow.Cells[(int)ColumnTypeGrid.DevObj].ReadOnly = iGBool.True;
				ggRow.Cells[(int)ColumnTypeGrid.DevObj].Value = new GridDeviceObjectIdentifier(propRef.DevObjPropRef.DeviceID, propRef.DevObjPropRef.ObjectID, objName, objDescription);
				ggRow.Cells[(int)ColumnTypeGrid.MemberName].ValueType = typeof(string);
				ggRow.Cells[(int)ColumnTypeGrid.MemberName].ReadOnly = iGBool.False;
				// A new member's name defaults to the object's description, which is empty when
				// the object is unknown. propRef.Name gets the same value so a write sends what
				// the cell shows.
				ggRow.Cells[(int)ColumnTypeGrid.MemberName].Value = objDescription;
				propRef.Name = objDescription;
				ggRow.Cells[(int)ColumnTypeGrid.PropertyId].ValueType = typeof(int);
				ggRow.Cells[(int)ColumnTypeGrid.PropertyId].ReadOnly = iGBool.True;
				ggRow.Cells[(int)ColumnTypeGrid.PropertyId].Value = (int)propRef.DevObjPropRef.PropertyID;
				ggRow.Cells[(int)ColumnTypeGrid.PropertyName].ValueType = typeof(string);
				ggRow.Cells[(int)ColumnTypeGrid.PropertyName].ReadOnly = iGBool.True;
				ggRow.Cells[(int)ColumnTypeGrid.PropertyName].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)propRef.DevObjPropRef.PropertyID);
				ggRow.Cells[(int)ColumnTypeGrid.Value].ValueType = typeof(string);
				ggRow.Cells[(int)ColumnTypeGrid.Value].ReadOnly = iGBool.True;
				// The Value cell stays empty until a later update brings a matching present value.
				ggRow.Cells[(int)ColumnTypeGrid.Value].Value = "";
				this.extGrid.Group();
				this.extGrid.Sort();
			}
		}

		/// <summary>
		/// Only the member name column is editable. Its committed text is copied into the row's
		/// PropRef, which is where the write button reads names from.
		/// </summary>
		private void extGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e) {
			if (e.ColIndex != (int)ColumnTypeGrid.MemberName) {
				return;
			}
			iGRow row = this.extGrid.Rows[e.RowIndex];
			PropRef propRef = (PropRef)row.Tag;
			propRef.Name = (string)row.Cells[e.ColIndex].Text;
		}

		private void buttonWriteListOfGroupMembers_Click(object sender, EventArgs e) {
			// Builds two parallel arrays in propRefList order, so index i of the names array
			// belongs to index i of the members array.
			var value = new LannonexArray<LannonexDevObjPropReference>();
			var name = new LannonexArray<LannonexCharString>();
			foreach (PropRef pr in this.propRefList) {
				LannonexDevObjPropReference itemRef = pr.DevObjPropRef;
				value.Items.Add(itemRef);
				name.Items.Add(new LannonexCharString(pr.Name));
			}
			this.iObjAttrForm.WriteProperty(BACnetPropertyID.GroupMembers, value, null, true);
			// Names are written only when the object showed GroupMemberNames when it was read.
			if (this.useGroupMemberNames) {
				this.iObjAttrForm.WriteProperty(BACnetPropertyID.GroupMemberNames, name, null, true);
			}
			MainForm.Current.RefreshCommunication();
		}

		/// <summary>
		/// Disposes the designer components container along with the control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the context menu is attached to the grid, and the group box starts
		/// disabled until updateControls finds valid group members.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.extGrid = new ALROREN.Controls.ExtGrid();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemAddObject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDeleteObject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemAddProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDeleteProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.buttonWriteListOfGroupMembers = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// extGrid
			// 
			this.extGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.extGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
			this.extGrid.ContextMenuStrip = this.contextMenuStrip;
			this.extGrid.Location = new System.Drawing.Point(7, 20);
			this.extGrid.Name = "extGrid";
			this.extGrid.RowMode = true;
			this.extGrid.Size = new System.Drawing.Size(707, 326);
			this.extGrid.TabIndex = 7;
			this.extGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.extGrid_AfterCommitEdit);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemAddObject,
			this.toolStripMenuItemDeleteObject,
			this.toolStripSeparator1,
			this.toolStripMenuItemAddProperty,
			this.toolStripMenuItemDeleteProperty});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(192, 98);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// toolStripMenuItemAddObject
			// 
			this.toolStripMenuItemAddObject.Name = "toolStripMenuItemAddObject";
			this.toolStripMenuItemAddObject.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemAddObject.Text = "Objekt hinzufügen...";
			this.toolStripMenuItemAddObject.Click += new System.EventHandler(this.toolStripMenuItemAddObject_Click);
			// 
			// toolStripMenuItemDeleteObject
			// 
			this.toolStripMenuItemDeleteObject.Name = "toolStripMenuItemDeleteObject";
			this.toolStripMenuItemDeleteObject.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemDeleteObject.Text = "Objekt löschen";
			this.toolStripMenuItemDeleteObject.Click += new System.EventHandler(this.toolStripMenuItemDeleteObject_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripMenuItemAddProperty
			// 
			this.toolStripMenuItemAddProperty.Name = "toolStripMenuItemAddProperty";
			this.toolStripMenuItemAddProperty.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemAddProperty.Text = "Property hinzufügen...";
			this.toolStripMenuItemAddProperty.Click += new System.EventHandler(this.toolStripMenuItemAddProperty_Click);
			// 
			// toolStripMenuItemDeleteProperty
			// 
			this.toolStripMenuItemDeleteProperty.Name = "toolStripMenuItemDeleteProperty";
			this.toolStripMenuItemDeleteProperty.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemDeleteProperty.Text = "Property löschen";
			this.toolStripMenuItemDeleteProperty.Click += new System.EventHandler(this.toolStripMenuItemDeleteProperty_Click);
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.buttonWriteListOfGroupMembers);
			this.groupBox.Controls.Add(this.extGrid);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Enabled = false;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(754, 352);
			this.groupBox.TabIndex = 8;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "GroupMembers / GroupMemberNames / PresentValue";
			// 
			// buttonWriteListOfGroupMembers
			// 
			this.buttonWriteListOfGroupMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonWriteListOfGroupMembers.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
			this.buttonWriteListOfGroupMembers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonWriteListOfGroupMembers.Location = new System.Drawing.Point(720, 14);
			this.buttonWriteListOfGroupMembers.Name = "buttonWriteListOfGroupMembers";
			this.buttonWriteListOfGroupMembers.Size = new System.Drawing.Size(28, 28);
			this.buttonWriteListOfGroupMembers.TabIndex = 1;
			this.buttonWriteListOfGroupMembers.UseVisualStyleBackColor = true;
			this.buttonWriteListOfGroupMembers.Click += new System.EventHandler(this.buttonWriteListOfGroupMembers_Click);
			// 
			// PropGroupMembers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox);
			this.Name = "PropGroupMembers";
			this.Size = new System.Drawing.Size(754, 352);
			this.Load += new System.EventHandler(this.PropGroupMembers_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Identity is the device/object/property reference alone. Name is ignored by CompareTo and
		/// Equals, so two entries that differ only in name count as duplicates.
		/// </summary>
		private class PropRef : IComparable<PropRef>, IEquatable<PropRef> {
			public PropRef(LannonexDevObjPropReference devObjPropRef, string name, int localDevInstNum) {
				// for gateways, remoteDevices are specified with deviceInstNumber, but not addressed by network and addr
				if (devObjPropRef.HasDeviceID && devObjPropRef.DeviceID.InstNum == localDevInstNum) {
					// A reference to the local device is stored without a device ID. With local
					// device 100, a reference naming device 100 becomes equal to the same
					// reference given without a device.
					this.DevObjPropRef = new LannonexDevObjPropReference(devObjPropRef.ObjectID, devObjPropRef.PropertyID, devObjPropRef.ArrayIndex);
				} else {
					this.DevObjPropRef = devObjPropRef;
				}
				this.Name = name;
			}

			public LannonexDevObjPropReference DevObjPropRef {
				get;
				private set;
			}

			/// <summary>
			/// Changed after construction by insertIntoGrid and by editing a name in the grid.
			/// </summary>
			public string Name {
				get;
				set;
			}

			#region implementation of IComparable<DevObjPropRef>
			/// <summary>
			/// A null entry sorts before any PropRef.
			/// </summary>
			public int CompareTo(PropRef other) {
				if (other == null) {
					return 1;
				}
				return this.DevObjPropRef.CompareTo(other.DevObjPropRef);
			}
			#endregion

			#region implementation of IEquatable<DevObjPropRef>
			public bool Equals(PropRef other) {
				if (other == null) {
					return false;
				}
				return this.DevObjPropRef.Equals(other.DevObjPropRef);
			}
			#endregion
		}


	}
}
