/*
 * Shows a group object's ListOfGroupMembers and PresentValue in a grouped grid, lets the user edit
 * that member list locally and writes it back to the device. updateControls finds both properties
 * in the object's property list; the first call with a member list builds all rows through
 * refreshGrid, and later calls only refresh the value column through refreshGridValues.
 * propRefList mirrors the grid's normal rows, one (object, property) reference per row, and serves
 * for duplicate checks, value lookup and building the write request. The context-menu handlers add
 * or remove rows and entries in propRefList together and then regroup and re-sort the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lannonex.Data;
using ALROREN.Collections.Generic;
using TenTec.Windows.iGridLib;
using BACnet.Types;

namespace ValbeRix.ObjAttr.PropertyUserControls
{
   public partial class PropGroupMemberList : ObjAttrUserControl
   {
      /// <summary>
      /// Starts true so that the first update with a member list builds the grid; after that,
      /// updates only replace cell values and leave rows the user added or removed in place.
      /// </summary>
      private bool mustRefreshGrid;
      /// <summary>
      /// Holds the reference of every normal grid row, and each row's Tag is the same instance. Add
      /// and delete handlers must change both together, or duplicate checks and the write request
      /// go wrong.
      /// </summary>
      private SortedArrayList<LannonexObjPropReference> propRefList;
      /// <summary>
      /// The numeric values match the column indexes set up in initGrid and the cell indexes 0 to 3
      /// used when filling rows.
      /// </summary>
      private enum ColumnTypeGrid
      {
         Obj,
         PropertyId,
         PropertyName,
         Value
      }

      public PropGroupMemberList()
      {
         mustRefreshGrid = true;
         propRefList = new SortedArrayList<LannonexObjPropReference>(true, null, false);
         InitializeComponent();
      }

      /// <summary>
      /// Builds the caption from the display names of both properties, so it reads as "member list
      /// / present value" in the current language.
      /// </summary>
      protected override void initControls()
      {
         groupBox.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ListOfGroupMembers);
         groupBox.Text += " / ";
         groupBox.Text += MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PresentValue);

         toolTip.SetToolTip(buttonWriteListOfGroupMembers, Properties.Resources.IDS_SEND);

         // The write button stays disabled unless the license includes the WriteProperties flag;
         // the context menu is not restricted.
         if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
         {
            buttonWriteListOfGroupMembers.Enabled = false;
         }

         initGrid();
      }

      private void initGrid()
      {
         // The resource must hold at least four comma-separated titles, one per entry in colName;
         // fewer would make title[i] go out of range.
         string[] title = Properties.Resources.IDS_GROUP_MEMBER_LIST_COLS.Split(',');
         int[] colWidth = { 60, 150, 300, 300 };
         string[] colName = { "Obj", "PropertyId", "PropertyName", "Value" };

         extGrid.RowMode = true;
         extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.NotAssignedAreaColumnsRows;

         extGrid.Cols.Clear();
         for (int i = 0; i < colName.Length; ++i)
         {
            iGCol currCol = extGrid.Cols.Add(colName[i], title[i], colWidth[i]);
            currCol.SortType = TenTec.Windows.iGridLib.iGSortType.Custom;
            currCol.MinWidth = 30;
            if (i == (int)ColumnTypeGrid.PropertyId)
            {
               currCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
               currCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            }
            else
            {
               currCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
               currCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
            }
            // Each column's Tag records which ColumnTypeGrid it is, taken from its position in the
            // loop.
            extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
         }

         extGrid.GridLines.Horizontal.Color = System.Drawing.SystemColors.ControlLight;
         extGrid.GridLines.Vertical.Color = System.Drawing.SystemColors.ControlLight;
         extGrid.GridLines.HorizontalExtended.Color = System.Drawing.SystemColors.ControlLight;
         extGrid.GridLines.VerticalExtended.Color = System.Drawing.SystemColors.ControlLight;
         extGrid.GridLines.HorizontalLastRow.Color = System.Drawing.SystemColors.ControlLight;
         extGrid.GridLines.VerticalLastCol.Color = System.Drawing.SystemColors.ControlLight;

         extGrid.Tag = colWidth;

         // Grouping by object shows one group row per object with that object's property rows
         // under it; the delete and add-property handlers depend on this layout.
         this.extGrid.GroupObject.Add("Obj", TenTec.Windows.iGridLib.iGSortOrder.Ascending);
         extGrid.Group();
         this.extGrid.SortObject.Add("PropertyName");
         extGrid.Sort();
      }

      protected override void updateControls()
      {
         // Both lookups below use BinarySearch, so this list must be sorted in the order
         // BACnetProperty compares; a property that is not found leaves its local at null.
         List<BACnetProperty> listOfProperties = objAttrInfo.PropertyList;

         LannonexArray<LannonexReadList> listOfGroupMembers = null;
         LannonexArray<LannonexReadResultList> presentValueList = null;
         BACnetProperty bacnetProperty;

         bacnetProperty = new BACnetProperty(BACnetPropertyID.ListOfGroupMembers);
         int index = listOfProperties.BinarySearch(bacnetProperty);
         if (index >= 0)
         {
            bacnetProperty = listOfProperties[index];
            LannonexType value = bacnetProperty.Value;
            // The value is used only if it is an array of read lists; any other type leaves
            // listOfGroupMembers null and the group box unchanged.
            if ((value != null) && (value.BasicType == LannonexType.BasicTypes.LannonexArray) && (value.AppDataType == LannonexType.BACnetAppDataType.BACnetReadList))
            {
               listOfGroupMembers = value as LannonexArray<LannonexReadList>;
            }
         }

         bacnetProperty = new BACnetProperty(BACnetPropertyID.PresentValue);
         index = listOfProperties.BinarySearch(bacnetProperty);
         if (index >= 0)
         {
            bacnetProperty = listOfProperties[index];
            LannonexType value = bacnetProperty.Value;
            if ((value != null) && (value.BasicType == LannonexType.BasicTypes.LannonexArray) && (value.AppDataType == LannonexType.BACnetAppDataType.BACnetReadResultList))
            {
               presentValueList = value as LannonexArray<LannonexReadResultList>;
            }
         }

         // With no usable member list the group box keeps its earlier Enabled state, which starts
         // as disabled.
         if (listOfGroupMembers != null)
         {
            groupBox.Enabled = true;
            if (mustRefreshGrid)
            {
               refreshGrid(listOfGroupMembers, presentValueList);
               mustRefreshGrid = false;
            }
            else if (presentValueList != null)
            {
               refreshGridValues(presentValueList);
            }
         }
      }

      /// <summary>
      /// Rebuilds every row and propRefList from the member list. Present values are paired with
      /// members by position, so they are used only when both arrays have the same count.
      /// </summary>
      private void refreshGrid(LannonexArray<LannonexReadList> readListArray, LannonexArray<LannonexReadResultList> readResultListArray)
      {
         extGrid.Rows.Clear();
         propRefList.Clear();
         bool haveResultList = false;
         if ((readResultListArray != null) && (readResultListArray.Items.Count == readListArray.Items.Count))
         {
            haveResultList = true;
         }
         for (int i = 0; i < readListArray.Items.Count; i++)
         {
            LannonexReadList group = readListArray.Items[i];
            LannonexReadResultList value = haveResultList ? readResultListArray.Items[i] : null;
            string deviceObjectName = "";
            string deviceObjectDescription = "";
            // Looks up the member object on this object's own device to show its name and
            // description; if it is not found, both stay empty.
            BACnetObject deviceObject = MainForm.FindBACnetObject(new LannonexDevObjReference(group.ObjId, new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, objAttrInfo.BACnetObject.BACnetDevice.DeviceNumber)), objAttrInfo.BACnetObject.BACnetDevice);
            if (deviceObject != null)
            {
               deviceObjectName = deviceObject.ObjName;
               deviceObjectDescription = deviceObject.Descr;
            }

            bool haveResultValues = false;
            // A group's results are paired with its property references by position and used only
            // when the counts match; otherwise the value cells stay empty.
            if ((value != null) && (value.ListOfResults.Count == group.ListOfPropertyReferences.Count))
            {
               haveResultValues = true;
            }
            for (int j = 0; j < group.ListOfPropertyReferences.Count; j++)
            {
               LannonexPropValue presentValue = haveResultValues ? value.ListOfResults.Items[j] : null;

               // The reference carries no array index, so two references to one property of one
               // object count as one row.
               LannonexObjPropReference propRef = new LannonexObjPropReference(group.ObjId, group.ListOfPropertyReferences.Items[j].PropertyID);
               // Skips a pair that is already present, e.g. when the same object and property
               // appear in two read lists.
               if (propRefList.BinarySearch(propRef) < 0)
               {
                  iGRow row = extGrid.Rows.Add();
                  row.Tag = propRef;
                  propRefList.Add(propRef);
                  row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                  row.Cells[0].ReadOnly = iGBool.True;
                  row.Cells[0].Value = new GridObjectIdentifier(group.ObjId, deviceObjectName, deviceObjectDescription);
                  row.Cells[1].ValueType = typeof(int);
                  row.Cells[1].ReadOnly = iGBool.True;
                  row.Cells[1].Value = (int)propRef.PropertyID;
                  row.Cells[2].ValueType = typeof(string);
                  row.Cells[2].ReadOnly = iGBool.True;
                  row.Cells[2].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)propRef.PropertyID);
                  row.Cells[3].ValueType = typeof(string);
                  row.Cells[3].ReadOnly = iGBool.True;
                  row.Cells[3].Value = (presentValue != null) ? presentValue.Value.FormatDisplayString().TrimRoundBrackets() : "";
               }
            }
         }
         // Grouping and sorting run once after all rows are added, not once per row.
         extGrid.Group();
         extGrid.Sort();
      }

      /// <summary>
      /// Updates only the value column of rows that already exist; results with no matching entry
      /// in propRefList or no matching row are ignored.
      /// </summary>
      private void refreshGridValues(LannonexArray<LannonexReadResultList> readResultListArray)
      {
         for (int i = 0; i < readResultListArray.Items.Count; i++)
         {
            LannonexReadResultList result = readResultListArray.Items[i];
            if (result != null)
            {
               for (int j = 0; j < result.ListOfResults.Count; j++)
               {
                  LannonexPropValue value = result.ListOfResults.Items[j];
                  // This reference includes the result's array index, unlike the ones stored in
                  // propRefList, so whether it matches depends on how LannonexObjPropReference
                  // compares.
                  LannonexObjPropReference propRef = new LannonexObjPropReference(result.ObjId, value.PropertyID, value.Index);
                  int index = propRefList.BinarySearch(propRef);
                  if (index >= 0)
                  {
                     // Uses the stored instance, because findRow compares rows by their Tag.
                     propRef = propRefList[index];
                     iGRow row = findRow(propRef);
                     if (row != null)
                     {
                        row.Cells[3].ValueType = typeof(string);
                        row.Cells[3].ReadOnly = iGBool.True;
                        row.Cells[3].Value = value.Value.FormatDisplayString().TrimRoundBrackets();
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Linear scan over all rows, run for each matched result, so a value refresh costs about
      /// rows times results.
      /// </summary>
      private iGRow findRow(LannonexObjPropReference propRef)
      {
         iGRow row = null;

         foreach (iGRow itRow in extGrid.Rows)
         {
            // Only normal rows are checked, since group rows do not carry a LannonexObjPropReference
            // Tag. Returns null when no row matches.
            if (itRow.Type == iGRowType.Normal)
            {
               if (((LannonexObjPropReference)itRow.Tag).Equals(propRef))
               {
                  row = itRow;
                  break;
               }
            }
         }
         return row;
      }

      private void PropGroupMemberList_Load(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Add Object is always offered. The other items need exactly one selected row: a property
      /// row allows deleting the object and adding or deleting a property, and a group row allows
      /// deleting the object and adding a property.
      /// </summary>
      private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
      {
         iGSelectedRowsCollection selRows = extGrid.SelectedRows;
         toolStripMenuItemAddObject.Enabled = true;
         toolStripMenuItemDeleteObject.Enabled = false;
         toolStripMenuItemAddProperty.Enabled = false;
         toolStripMenuItemDeleteProperty.Enabled = false;
         if (selRows.Count == 1)
         {
            toolStripMenuItemDeleteObject.Enabled = true;
            switch (selRows[0].Type)
            {
               case TenTec.Windows.iGridLib.iGRowType.Normal:
                  toolStripMenuItemAddProperty.Enabled = true;
                  toolStripMenuItemDeleteProperty.Enabled = true;
                  break;
               case TenTec.Windows.iGridLib.iGRowType.AutoGroupRow:
               case TenTec.Windows.iGridLib.iGRowType.GroupRow:
                  toolStripMenuItemAddProperty.Enabled = true;
                  break;
               default:
                  // Any other row type under a single selection throws here while the menu is
                  // opening.
                  throw new ArgumentException("invalid row type");
            }
         }
      }

      /// <summary>
      /// Communication is paused while the dialog is open and resumed afterwards whether or not the
      /// user confirmed.
      /// </summary>
      private void toolStripMenuItemAddObject_Click(object sender, EventArgs e)
      {
         MainForm.Current.StopCommunication();
         // The dialog offers only this control's device, so added members always belong to it.
         SelectDevObjPropForm dlg = new SelectDevObjPropForm(new List<BACnetDevice> { bacnetDevice }, bacnetDevice.DeviceNumber, null, null, true);
         if (dlg.ShowDialog(this) == DialogResult.OK)
         {
            foreach (SelectDevObjPropForm.DevObjProp item in dlg.GetSelectedItems())
            {
               LannonexObjPropReference propRef = new LannonexObjPropReference(item.ObjId, item.Property);
               insertIntoGrid(propRef);
            }
         }
         MainForm.Current.StartCommunication();
      }

      private void toolStripMenuItemDeleteObject_Click(object sender, EventArgs e)
      {
         if (System.Windows.Forms.MessageBox.Show(this, Properties.Resources.IDS_QUERY_ENTRY_REMOVE, Properties.Resources.IDS_APP_TITLE, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
         {
            // find group row of the selected object
            iGRow rowSel = extGrid.SelectedRows[0];
            iGRow rowGroup = null;
            int index = rowSel.Index;
            if (rowSel.Type != iGRowType.Normal)
            {
               rowGroup = rowSel;
            }
            else
            {
               do
               {
                  iGRow row = extGrid.Rows[--index];
                  if (row.Type != iGRowType.Normal)
                     rowGroup = row;
               }
               while (rowGroup == null);
            }

            if (rowGroup == null)
            {
               return;
            }

            // find last property of the object
            index = rowGroup.Index;
            int? lastIndex = null;
            do
            {
               iGRow row = extGrid.Rows[++index];
               if (row.Type != iGRowType.Normal)
               {
                  break;
               }
               lastIndex = row.Index;
            }
            while (index < extGrid.Rows.Count - 1);

            // Deletes from the last property row back towards the group row, so removing a row
            // never shifts the indexes still to be visited. Example: group at 0, properties at 1
            // to 3, next group at 4 gives lastIndex 3 and removes rows 3, 2 and 1, stopping at row
            // 0.
            if (lastIndex.HasValue)
            {
               for (int i = lastIndex.Value; i > 0; i--)
               {
                  iGRow tmpRow = extGrid.Rows[i];
                  if (tmpRow.Type != iGRowType.Normal)
                  {
                     break;
                  }
                  LannonexObjPropReference propRef = (LannonexObjPropReference)tmpRow.Tag;
                  propRefList.Remove(propRef);
                  extGrid.Rows.RemoveAt(tmpRow.Index);
               }
            }
            extGrid.Group();
            extGrid.Sort();
         }
      }

      private void toolStripMenuItemAddProperty_Click(object sender, EventArgs e)
      {
         MainForm.Current.StopCommunication();
         iGRow rowSel = extGrid.SelectedRows[0];
         // On a group row, the object is taken from the next row, which is the first property row
         // of that group.
         if (rowSel.Type != iGRowType.Normal)
         {
            rowSel = extGrid.Rows[rowSel.Index + 1];
         }
         LannonexObjPropReference propRef = (LannonexObjPropReference)rowSel.Tag;
         // Passes the selected object ID to the dialog along with the device.
         SelectDevObjPropForm dlg = new SelectDevObjPropForm(new List<BACnetDevice> { bacnetDevice }, bacnetDevice.DeviceNumber, propRef.ObjectID, null, true);
         if (dlg.ShowDialog(this) == DialogResult.OK)
         {
            foreach (SelectDevObjPropForm.DevObjProp item in dlg.GetSelectedItems())
            {
               LannonexObjPropReference p = new LannonexObjPropReference(item.ObjId, item.Property);
               insertIntoGrid(p);
            }
         }
         MainForm.Current.StartCommunication();

      }

      private void toolStripMenuItemDeleteProperty_Click(object sender, EventArgs e)
      {
         // After confirmation, removes the reference from propRefList and the row from the grid
         // together, so both stay in step.
         if (System.Windows.Forms.MessageBox.Show(this, Properties.Resources.IDS_QUERY_ENTRY_REMOVE, Properties.Resources.IDS_APP_TITLE, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
         {
            iGRow rowSel = extGrid.SelectedRows[0];
            LannonexObjPropReference propRef = (LannonexObjPropReference)rowSel.Tag;
            propRefList.Remove(propRef);
            extGrid.Rows.RemoveAt(rowSel.Index);
            extGrid.Group();
            extGrid.Sort();
         }
      }

      /// <summary>
      /// Adds one reference as a new row with an empty value; the value appears only after a later
      /// refresh reports it. A pair that is already listed shows a warning instead.
      /// </summary>
      private void insertIntoGrid(LannonexObjPropReference lannonexObjPropReference)
      {
         // Copies only object and property, so any array index in the input is dropped before the
         // duplicate check and before storing.
         LannonexObjPropReference propRef = new LannonexObjPropReference(lannonexObjPropReference.ObjectID, lannonexObjPropReference.PropertyID);
         if (propRefList.BinarySearch(propRef) < 0)
         {
            string objName = "";
            string descrName = "";
            BACnetObject deviceObject = MainForm.FindBACnetObject(new LannonexDevObjReference(lannonexObjPropReference.ObjectID, new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, bacnetDevice.DeviceNumber)), bacnetDevice);
            if (deviceObject != null)
            {
               objName = deviceObject.ObjName;
               descrName = deviceObject.Descr;
            }

            iGRow row = extGrid.Rows.Add();
            row.Tag = propRef;
            propRefList.Add(propRef);
            row.Cells[0].ValueType = typeof(GridObjectIdentifier);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = new GridObjectIdentifier(lannonexObjPropReference.ObjectID, objName, descrName);
            row.Cells[1].ValueType = typeof(int);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = (int)lannonexObjPropReference.PropertyID;
            row.Cells[2].ValueType = typeof(string);
            row.Cells[2].ReadOnly = iGBool.True;
            row.Cells[2].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)lannonexObjPropReference.PropertyID);
            row.Cells[3].ValueType = typeof(string);
            row.Cells[3].ReadOnly = iGBool.True;
            row.Cells[3].Value = "";
            extGrid.Group();
            extGrid.Sort();
         }
         else
         {
            System.Windows.Forms.MessageBox.Show(this, Properties.Resources.IDS_E_OBJECT_PROPERTY_DUPLICATE, Properties.Resources.IDS_APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
         }
      }

      /// <summary>
      /// Builds the new ListOfGroupMembers from propRefList and writes it to the device, then
      /// refreshes communication so the new values are read back.
      /// </summary>
      private void buttonWriteListOfGroupMembers_Click(object sender, EventArgs e)
      {
         LannonexArray<LannonexReadList> readListArray = new LannonexArray<LannonexReadList>();
         LannonexReadList readList = null;
         foreach (LannonexObjPropReference propRef in propRefList)
         {
            // Starts a new read list each time the object ID changes from the previous entry. This
            // merges one object's references only if propRefList keeps them next to each other.
            // Example: (A,p1), (A,p2), (B,p1) gives two read lists, A with p1 and p2, and B with
            // p1.
            if (readList == null || !readList.ObjId.Equals(propRef.ObjectID))
            {
               readList = new LannonexReadList(propRef.ObjectID);
               readListArray.Items.Add(readList);
            }
            // Each property reference is written with -1 as its index.
            readList.ListOfPropertyReferences.Items.Add(new LannonexPropReference(propRef.PropertyID, -1));
         }

         // An empty propRefList writes an empty array.
         iObjAttrForm.WriteProperty(BACnetPropertyID.ListOfGroupMembers, readListArray, null, true);

         MainForm.Current.RefreshCommunication();
      }

   }
}
