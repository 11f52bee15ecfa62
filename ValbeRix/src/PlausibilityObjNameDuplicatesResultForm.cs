/*
 * Lists, in a read-only grid, every scanned object whose object name is shared by at least one
 * other object anywhere in the scan tree, one row per such object, so the user can print or export
 * the list. On Load, the saved bounds are applied, initGrid builds six columns and sets up an
 * object-name sort, a saved layout is laid over the columns, and fillGrid groups all objects by
 * name in a dictionary before adding rows for each group of two or more. Closing the form writes
 * bounds and layout back to the project settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;
using BACnet.Types;
using Lannonex.Data;
using ALROREN.Controls;
using ALROREN.Common;


namespace ValbeRix
{
    public partial class PlausibilityObjNameDuplicatesResultForm : Form
    {
        /// <summary>
        /// Column positions. The order must match tagList, the header pieces, widthList and the
        /// cell indexes in fillGrid, because each column's Tag is set by casting its index.
        /// </summary>
        private enum ColumnTypeGrid
        {
            ObjInst,
            ObjName,
            Descr,
            DevInst,
            VendorName,
            Device
        }


        /// <summary>
        /// Supplies the captions, the scan tree and the report functions; it is assigned in the
        /// constructor.
        /// </summary>
        MainForm mainForm;


        public PlausibilityObjNameDuplicatesResultForm(MainForm mainForm)
        {
            this.InitializeComponent();

            this.mainForm = mainForm;

            this.ActiveControl = this.extGrid;

            this.initControls();
        }

        private void initControls()
        {
        }


        private void PlausibilityObjNameDuplicatesResultForm_Load(object sender, EventArgs e)
        {
            // Bounds are applied only when a frame was saved; otherwise the resource-defined size
            // and position stay.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityObjNameDuplicatesResultFrame))
            {
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.PlausibilityObjNameDuplicatesResultFrame);
            }

            this.initGrid();

            // The saved layout must come after initGrid, which clears and recreates the columns.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityObjNameDuplicatesResultGridColumns))
            {
                this.extGrid.SetLayout(MainForm.Current.PrjSettings.PlausibilityObjNameDuplicatesResultGridColumns);
            }

            this.fillGrid();
        }

        private void initGrid()
        {
            // Columns

            string headers = LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 0);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_DESCRIPTION, null);
            headers += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_VENDOR_NAME, null);
            // Device column header: the object-name caption plus the device object type name in
            // parentheses.
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE) + ")";
            
            // Split by position, so the six headers line up with tagList and widthList by index.
            var headerList = headers.Split(',');

            var widthList = new int[] { 160, 250, 250, 100, 200, 160 };

            var tagList = new string[] { "ObjInst", "ObjName", "Descr", "DevInst", "VendorName", "Device" };

            this.extGrid.RowMode = true;

            this.extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

            this.extGrid.Cols.Clear();

            // A fixed row height of 19 that applies to all rows added later.
            this.extGrid.DefaultRow.Height = 19;

            for (int i = 0; i < tagList.Length; i++)
            {
                var col = this.extGrid.Cols.Add(tagList[i], headerList[i], widthList[i]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;

                this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            this.extGrid.Tag = widthList;

            // The ObjName sort is set up here on the empty grid and run again at the end of
            // fillGrid, so rows sharing a name end up next to each other.
            this.extGrid.SortObject.Add("ObjName");
            this.extGrid.Sort();
        }

        private void fillGrid()
        {
            this.extGrid.Rows.Clear();

            try
            {
                // Dictionary: ObjectName/List of BACnetObjects (i.e. items with identical name have the same key)

                ScanTreeNode scanTreeNode = this.mainForm.ScanTreeNode;
                // Keys use the default string comparison, which is ordinal and case-sensitive, so
                // "Room1" and "room1" do not count as duplicates. A null object name makes the
                // dictionary throw, and the catch block shows that as a message.
                var objNameDict = new Dictionary<string, List<BACnetObject>>();

                // Build up dictionary
            
                foreach (BACnetDeviceTreeNode devNode in scanTreeNode.Nodes)
                {
                    foreach (BACnetObjectTypeTreeNode objTypeNode in devNode.Nodes)
                    {
                        // Objects of every type are included, and each object node's Tag is cast
                        // to BACnetObject.
                        foreach (BACnetObjectTreeNode objNode in objTypeNode.Nodes)
                        {
                            var bacObj = (BACnetObject)objNode.Tag;

                            List<BACnetObject> bacObjList = null;

                            // The first object with a given name creates its list; later objects
                            // with that name append to the same list.
                            if (objNameDict.ContainsKey(bacObj.ObjName))
                            {
                                objNameDict.TryGetValue(bacObj.ObjName, out bacObjList);
                            }
                            else
                            {
                                bacObjList = new List<BACnetObject>();

                                objNameDict.Add(bacObj.ObjName, bacObjList);
                            }

                            bacObjList.Add(bacObj);
                        }
                    }
                }

                // Send dictionary content to result-grid

                foreach (KeyValuePair<string, List<BACnetObject>> obj in objNameDict)
                {
                    // Only names held by two or more objects produce rows. For example, three
                    // objects with the same name across two devices give three rows, while a
                    // unique name gives none.
                    if (obj.Value.Count >= 2)
                    { 
                        // Multiple occurrence of same object-name are found

                        foreach(BACnetObject bacObj in obj.Value)
                        {
                            var row = this.extGrid.Rows.Add();

                            row.Tag = bacObj;
                            row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                            row.Cells[0].ReadOnly = iGBool.True;
                            row.Cells[0].Value = new GridObjectIdentifier(bacObj.ObjId);

                            row.Cells[1].ValueType = typeof(string);
                            row.Cells[1].ReadOnly = iGBool.True;
                            row.Cells[1].Value = bacObj.ObjName;
                            row.Cells[1].ForeColor = Color.Red;
                            // The shared name is drawn in bold red, with a new Font created for
                            // each row.
                            row.Cells[1].Font = new Font(this.extGrid.Font, FontStyle.Bold);

                            row.Cells[2].ValueType = typeof(string);
                            row.Cells[2].ReadOnly = iGBool.True;
                            row.Cells[2].Value = bacObj.Descr;

                            row.Cells[3].ValueType = typeof(string);
                            row.Cells[3].ReadOnly = iGBool.True;
                            row.Cells[3].Value = bacObj.BACnetDevice.DeviceNumber.ToString();

                            row.Cells[4].ValueType = typeof(string);
                            row.Cells[4].ReadOnly = iGBool.True;
                            row.Cells[4].Value = bacObj.BACnetDevice.BACnetDeviceObject.VendorName;
                            
                            row.Cells[5].ValueType = typeof(string);
                            row.Cells[5].ReadOnly = iGBool.True;
                            row.Cells[5].Value = bacObj.BACnetDevice.DeviceName;
                        }
                    
                    }
                }

                // Reapplies the ObjName sort from initGrid, because rows are added in dictionary
                // order.
                this.extGrid.Sort();
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        private System.Data.DataTable createPrintData()
        {
            // Passes a fixed resource string as the filter line, since this check has no user
            // threshold.
            return this.mainForm.CreatePrintDataDefault("PlausibilityObjNameDuplicates", extGrid, Properties.Resources.IDS_PLAUSIBILITY, Properties.Resources.IDS_PLAUSIBILITY_OBJNAMEDUPLICATES, true);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainForm.Current.ExportReportCSV(this.createPrintData(), this);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            this.mainForm.ShowReportBuilder(this.createPrintData(), this);
        }


        /// <summary>
        /// Stores the bounds and layout in the settings that Load reads back.
        /// </summary>
        private void PlausibilityObjNameDuplicatesResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.Current.PrjSettings.PlausibilityObjNameDuplicatesResultFrame = FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.PlausibilityObjNameDuplicatesResultGridColumns = this.extGrid.GetLayout();
        }
    }
}
