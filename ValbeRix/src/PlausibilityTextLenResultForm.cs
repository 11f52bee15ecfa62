/*
 * Shows the BACnet objects whose object name or description breaks the length rules held in
 * project settings. The constructor writes each rule into its group box. Load then restores the
 * saved window bounds, builds eight grid columns, restores the saved column layout and fills the
 * rows. Rows come from walking the scan tree's device, object-type and object nodes and testing
 * each object against both rules. Only objects that fail a rule get a row, with the failing text
 * and its length in bold red, and rows are sorted by vendor name. Export and Print turn the grid
 * and a criteria line into a report table. On closing, bounds and layout are written back to
 * settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;
using BACnet.Access;
using Lannonex.Data;
using TenTec.Windows.iGridLib;
using ALROREN.Controls;

namespace ValbeRix
{
    public class PlausibilityTextLenResultForm : Form
    {
        /// <summary>
        /// The member order is the column index: initGrid casts the loop index to this enum and
        /// fillGrid indexes cells by it, so it must match the order of columnNames, the header
        /// texts and columnWidths.
        /// </summary>
        private enum ColumnTypeGrid
        {
            DevInst,
            VendorName,
            Device,
            ObjInst,
            ObjName,
            ObjNameLen,
            Descr,
            DescrLen
        }

        /// <summary>
        /// Source of the project settings, the scan tree, the property captions and the report
        /// helpers; some handlers use MainForm.Current instead.
        /// </summary>
        private MainForm mainForm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonClose;
        private ExtGrid extGrid;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;

      /// <summary>
      /// initControls runs here, before Load, so the criteria boxes already reflect the settings
      /// when the grid is filled.
      /// </summary>
      public PlausibilityTextLenResultForm(MainForm mainForm)
      {
         InitializeComponent();
         this.mainForm = mainForm;
         ActiveControl = extGrid;
         initControls();
      }

        private System.Windows.Forms.Label labelObjNameCompare;
        private System.Windows.Forms.Label labelObjNameLen;
        private System.Windows.Forms.GroupBox groupBoxObjName;
        private System.Windows.Forms.GroupBox groupBoxDescr;
        private System.Windows.Forms.Label labelDescrCompare;
        private System.Windows.Forms.Label labelDescrLen;
        private System.Windows.Forms.Button buttonPrint;

        /// <summary>
        /// Each group box is disabled when its rule is off, and createPrintData reads Enabled to
        /// decide which criteria go into the report title. A Compare value other than the two
        /// handled cases leaves the label with its designer text.
        /// </summary>
        private void initControls()
      {
         groupBoxObjName.Text = mainForm.GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME);
         groupBoxDescr.Text = mainForm.GetBACnetPropertyText(BACnetPropertyID.DESCRIPTION);
         groupBoxObjName.Enabled = mainForm.PrjSettings.PtlObjName.Check;
         switch (mainForm.PrjSettings.PtlObjName.Compare)
         {
            case PlausibilityTextLen.PlausibilityCompares.Equal:
               labelObjNameCompare.Text = "=";
               break;
            case PlausibilityTextLen.PlausibilityCompares.Smaller:
               labelObjNameCompare.Text = "<";
               break;
         }
         labelObjNameLen.Text = mainForm.PrjSettings.PtlObjName.Len.ToString();
         groupBoxDescr.Enabled = mainForm.PrjSettings.PtlDescr.Check;
         switch (mainForm.PrjSettings.PtlDescr.Compare)
         {
            case PlausibilityTextLen.PlausibilityCompares.Equal:
               labelDescrCompare.Text = "=";
               break;
            case PlausibilityTextLen.PlausibilityCompares.Smaller:
               labelDescrCompare.Text = "<";
               break;
         }
         labelDescrLen.Text = mainForm.PrjSettings.PtlDescr.Len.ToString();
      }

      /// <summary>
      /// Columns must exist before SetLayout can apply the saved layout, so initGrid runs before it
      /// and fillGrid runs last; empty or whitespace settings strings skip each restore.
      /// </summary>
      private void PlausibilityResultForm_Load(object sender, EventArgs e)
      {
         if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityTextLenResultFrame)) ALROREN.Common.FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.PlausibilityTextLenResultFrame);
         initGrid();
         if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityTextLenResultGridColumns)) extGrid.SetLayout(MainForm.Current.PrjSettings.PlausibilityTextLenResultGridColumns);
         fillGrid();
      }

      private void initGrid()
      {
         // The eight headers are joined with commas and split again, so no caption may contain a
         // comma, or the split parts would no longer line up with columnNames.
         string columns = LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), (int)LannonexDevObjReference.Property.Device);
         columns += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.VENDOR_NAME);
         columns += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE) + ")";
         columns += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), (int)LannonexDevObjReference.Property.Object);
         columns += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME);
         columns += "," + Properties.Resources.IDS_LENGTH;
         columns += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.DESCRIPTION);
         columns += "," + Properties.Resources.IDS_LENGTH;
         string[] sColumns = columns.Split(',');

         // Initial widths, one per column in ColumnTypeGrid order; the same array is also stored
         // on the grid's Tag.
         int[] columnWidths = new Int32[] { 100, 200, 160, 160, 250, 50, 250, 50 };

         string[] columnNames = new string[]{ "DevInst",
                                              "VendorName",
                                              "Device",
                                              "ObjInst",
                                              "ObjName",
                                              "ObjNameLen",
                                              "Descr",
                                              "DescrLen"};

         // Clearing Cols first means every call rebuilds the column set from scratch.
         extGrid.RowMode = true;
         extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
         extGrid.Cols.Clear();
         for (int i = 0; i < columnNames.Length; i++)
         {
            iGCol col = extGrid.Cols.Add(columnNames[i], sColumns[i], columnWidths[i]);
            col.SortType = iGSortType.ByText;
            col.MinWidth = 30;
            // The device number and the two length columns are centred; text columns are
            // left-aligned.
            switch ((ColumnTypeGrid)i)
            {
               case ColumnTypeGrid.DevInst:
               case ColumnTypeGrid.ObjNameLen:
               case ColumnTypeGrid.DescrLen:
                  {
                     col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                     col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                  }
                  break;
               default:
                  {
                     col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                     col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                  }
                  break;
            }
            // Each column's Tag keeps its ColumnTypeGrid value.
            extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
         }
         extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
         extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
         extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
         extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
         extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
         extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
         extGrid.Tag = (Array)columnWidths;
      }

      /// <summary>
      /// The casts assume the scan tree holds device nodes, then object-type nodes tagged with a
      /// BACnetObjectType, then object nodes tagged with a BACnetObject. Any exception stops the
      /// walk and shows its message, and rows added before it stay in the grid unsorted.
      /// </summary>
      private void fillGrid()
      {
         extGrid.Rows.Clear();
         try
         {
            foreach (BACnetDeviceTreeNode nodeDev in mainForm.ScanTreeNode.Nodes)
            {
               foreach (BACnetObjectTypeTreeNode nodeObjType in nodeDev.Nodes)
               {
                  // File objects are skipped entirely unless the project setting includes them.
                  if ((BACnetObjectType)nodeObjType.Tag == BACnetObjectType.OBJECT_FILE && !mainForm.PrjSettings.PtlIncludeFileObjects) continue;
                  foreach (BACnetObjectTreeNode nodeObj in nodeObjType.Nodes)
                  {
                     BACnetObject bacObj = (BACnetObject)nodeObj.Tag;
                     // Both flags start true, so a rule that is switched off can never put an
                     // object in the list.
                     bool objNameCheckOK = true;
                     bool descrCheckOK = true;
                     if (mainForm.PrjSettings.PtlObjName.Check)
                     {
                        // Equal fails on any other length: with Len 40, a 39- or 41-character name
                        // fails. Smaller fails only when the length exceeds Len: 40 passes, 41
                        // fails. A null name fails both modes.
                        switch (mainForm.PrjSettings.PtlObjName.Compare)
                        {
                           case PlausibilityTextLen.PlausibilityCompares.Equal:
                              if (bacObj.ObjName == null || mainForm.PrjSettings.PtlObjName.Len != bacObj.ObjName.Length) objNameCheckOK = false;
                              break;
                           case PlausibilityTextLen.PlausibilityCompares.Smaller:
                              if (bacObj.ObjName == null || mainForm.PrjSettings.PtlObjName.Len < bacObj.ObjName.Length) objNameCheckOK = false;
                              break;
                        }
                     }
                     if (mainForm.PrjSettings.PtlDescr.Check)
                     {
                        // Same comparison as for the object name, applied to the description with
                        // its own limit and mode.
                        switch (mainForm.PrjSettings.PtlDescr.Compare)
                        {
                           case PlausibilityTextLen.PlausibilityCompares.Equal:
                              if (bacObj.Descr == null || mainForm.PrjSettings.PtlDescr.Len != bacObj.Descr.Length) descrCheckOK = false;
                              break;
                           case PlausibilityTextLen.PlausibilityCompares.Smaller:
                              if (bacObj.Descr == null || mainForm.PrjSettings.PtlDescr.Len < bacObj.Descr.Length) descrCheckOK = false;
                              break;
                        }

                     }
                     // A row is added only when at least one enabled rule failed; the other text
                     // is still shown for context.
                     if (!objNameCheckOK || !descrCheckOK)
                     {
                        // Raising Count appends one row, which is then the last index.
                        extGrid.Rows.Count++;
                        iGRow row = extGrid.Rows[extGrid.Rows.Count - 1];

                        row.Cells[(int)ColumnTypeGrid.DevInst].ValueType = typeof(string);
                        row.Cells[(int)ColumnTypeGrid.DevInst].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGrid.DevInst].Value = bacObj.BACnetDevice.DeviceNumber.ToString();

                        row.Cells[(int)ColumnTypeGrid.VendorName].ValueType = typeof(string);
                        row.Cells[(int)ColumnTypeGrid.VendorName].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGrid.VendorName].Value = bacObj.BACnetDevice.BACnetDeviceObject.VendorName;

                        row.Cells[(int)ColumnTypeGrid.Device].ValueType = typeof(string);
                        row.Cells[(int)ColumnTypeGrid.Device].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGrid.Device].Value = bacObj.BACnetDevice.DeviceName;

                        // This cell holds a GridObjectIdentifier built from the object id rather
                        // than a string; the column still sorts by its text.
                        row.Cells[(int)ColumnTypeGrid.ObjInst].ValueType = typeof(GridObjectIdentifier);
                        row.Cells[(int)ColumnTypeGrid.ObjInst].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGrid.ObjInst].Value = new GridObjectIdentifier(bacObj.ObjId, null, null);

                        row.Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(string);
                        row.Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGrid.ObjName].Value = bacObj.ObjName;

                        row.Cells[(int)ColumnTypeGrid.ObjNameLen].ValueType = typeof(string);
                        row.Cells[(int)ColumnTypeGrid.ObjNameLen].ReadOnly = iGBool.True;
                        // The length is shown only when the name failed; a null name shows "0".
                        // With Smaller and Len 40, a 45-character name shows "45" in red.
                        row.Cells[(int)ColumnTypeGrid.ObjNameLen].Value = objNameCheckOK ? "" : (bacObj.ObjName == null ? "0" : bacObj.ObjName.Length.ToString());
                        if (!objNameCheckOK)
                        {
                           row.Cells[(int)ColumnTypeGrid.ObjName].ForeColor = Color.Red;
                           // A new bold Font is created for each failing cell.
                           row.Cells[(int)ColumnTypeGrid.ObjName].Font = new Font(extGrid.Font, FontStyle.Bold);
                           row.Cells[(int)ColumnTypeGrid.ObjNameLen].ForeColor = Color.Red;
                           row.Cells[(int)ColumnTypeGrid.ObjNameLen].Font = new Font(extGrid.Font, FontStyle.Bold);
                        }

                        row.Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(string);
                        row.Cells[(int)ColumnTypeGrid.Descr].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGrid.Descr].Value = bacObj.Descr;

                        row.Cells[(int)ColumnTypeGrid.DescrLen].ValueType = typeof(string);
                        row.Cells[(int)ColumnTypeGrid.DescrLen].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGrid.DescrLen].Value = descrCheckOK ? "" : (bacObj.Descr == null ? "0" : bacObj.Descr.Length.ToString());
                        if (!descrCheckOK)
                        {
                           row.Cells[(int)ColumnTypeGrid.Descr].ForeColor = Color.Red;
                           row.Cells[(int)ColumnTypeGrid.Descr].Font = new Font(extGrid.Font, FontStyle.Bold);
                           row.Cells[(int)ColumnTypeGrid.DescrLen].ForeColor = Color.Red;
                           row.Cells[(int)ColumnTypeGrid.DescrLen].Font = new Font(extGrid.Font, FontStyle.Bold);
                        }

                        // The row's Tag keeps the BACnetObject it was built from.
                        row.Tag = bacObj;
                     }
                  }
               }
            }
            // Sorting by the VendorName column key happens once, after all rows are in.
            extGrid.SortObject.Add("VendorName");
            extGrid.Sort();
         }
         catch (Exception e)
         {
            MessageBox.Show(this, e.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
      }

      /// <summary>
      /// Builds the criteria text only from enabled group boxes, each as caption, comparison sign,
      /// limit and the characters word, separated by spaces. With both rules on, for example, the
      /// result is the object-name part, then ", ", then the description part. With neither on, it
      /// stays empty.
      /// </summary>
      System.Data.DataTable createPrintData()
      {
         string strCriteria = "";
         if (groupBoxObjName.Enabled)
         {
            strCriteria += groupBoxObjName.Text;
            strCriteria += " ";
            strCriteria += labelObjNameCompare.Text;
            strCriteria += " ";
            strCriteria += labelObjNameLen.Text;
            strCriteria += " ";
            strCriteria += Properties.Resources.IDS_CHARS;
         }
         if (groupBoxDescr.Enabled)
         {
            // The separator is added only when the object-name part is already there.
            if (!String.IsNullOrEmpty(strCriteria)) strCriteria += ", ";
            strCriteria += groupBoxDescr.Text;
            strCriteria += " ";
            strCriteria += labelDescrCompare.Text;
            strCriteria += " ";
            strCriteria += labelDescrLen.Text;
            strCriteria += " ";
            strCriteria += Properties.Resources.IDS_CHARS;
         }
         // The grid contents and a title formatted with the criteria text go into a report table
         // built by the main form.
         return mainForm.CreatePrintDataDefault("PlausibilityTextLen", extGrid, Properties.Resources.IDS_PLAUSIBILITY, Properties.Resources.IDS_PLAUSIBILITY_TEXTLENFormat(strCriteria), true);
      }

      /// <summary>
      /// Each click builds fresh report data from the grid as it stands, including any sort the
      /// user applied.
      /// </summary>
      private void buttonExport_Click(object sender, EventArgs e)
      {
         MainForm.Current.ExportReportCSV(createPrintData(), this);
      }

      /// <summary>
      /// Same data as for export, handed to the report builder with this form as owner.
      /// </summary>
      private void buttonPrint_Click(object sender, EventArgs e)
      {
         mainForm.ShowReportBuilder(createPrintData(), this);
      }

        /// <summary>
        /// These two values are what Load restores the next time the form opens.
        /// </summary>
        private void PlausibilityTextLenResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.Current.PrjSettings.PlausibilityTextLenResultFrame = ALROREN.Common.FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.PlausibilityTextLenResultGridColumns = extGrid.GetLayout();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
      {
         // components is disposed only on an explicit Dispose and only if the designer created it.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlausibilityTextLenResultForm));
         this.buttonExport = new System.Windows.Forms.Button();
         this.buttonClose = new System.Windows.Forms.Button();
         this.extGrid = new ALROREN.Controls.ExtGrid();
         this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
         this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
         this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
         this.labelObjNameCompare = new System.Windows.Forms.Label();
         this.labelObjNameLen = new System.Windows.Forms.Label();
         this.groupBoxObjName = new System.Windows.Forms.GroupBox();
         this.groupBoxDescr = new System.Windows.Forms.GroupBox();
         this.labelDescrCompare = new System.Windows.Forms.Label();
         this.labelDescrLen = new System.Windows.Forms.Label();
         this.buttonPrint = new System.Windows.Forms.Button();
         System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
         System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
         this.groupBoxObjName.SuspendLayout();
         this.groupBoxDescr.SuspendLayout();
         this.SuspendLayout();
         // 
         // label4
         // 
         resources.ApplyResources(label4, "label4");
         label4.Name = "label4";
         // 
         // label1
         // 
         resources.ApplyResources(label1, "label1");
         label1.Name = "label1";
         // 
         // buttonExport
         // 
         resources.ApplyResources(this.buttonExport, "buttonExport");
         this.buttonExport.Name = "buttonExport";
         this.buttonExport.UseVisualStyleBackColor = true;
         this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
         // 
         // buttonClose
         // 
         resources.ApplyResources(this.buttonClose, "buttonClose");
         this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonClose.Name = "buttonClose";
         this.buttonClose.UseVisualStyleBackColor = true;
         // 
         // extGrid
         // 
         resources.ApplyResources(this.extGrid, "extGrid");
         this.extGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
         this.extGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
         this.extGrid.Name = "extGrid";
         this.extGrid.RowMode = true;
         // 
         // labelObjNameCompare
         // 
         resources.ApplyResources(this.labelObjNameCompare, "labelObjNameCompare");
         this.labelObjNameCompare.Name = "labelObjNameCompare";
         // 
         // labelObjNameLen
         // 
         resources.ApplyResources(this.labelObjNameLen, "labelObjNameLen");
         this.labelObjNameLen.Name = "labelObjNameLen";
         // 
         // groupBoxObjName
         // 
         resources.ApplyResources(this.groupBoxObjName, "groupBoxObjName");
         this.groupBoxObjName.Controls.Add(label4);
         this.groupBoxObjName.Controls.Add(this.labelObjNameCompare);
         this.groupBoxObjName.Controls.Add(this.labelObjNameLen);
         this.groupBoxObjName.Name = "groupBoxObjName";
         this.groupBoxObjName.TabStop = false;
         // 
         // groupBoxDescr
         // 
         resources.ApplyResources(this.groupBoxDescr, "groupBoxDescr");
         this.groupBoxDescr.Controls.Add(label1);
         this.groupBoxDescr.Controls.Add(this.labelDescrCompare);
         this.groupBoxDescr.Controls.Add(this.labelDescrLen);
         this.groupBoxDescr.Name = "groupBoxDescr";
         this.groupBoxDescr.TabStop = false;
         // 
         // labelDescrCompare
         // 
         resources.ApplyResources(this.labelDescrCompare, "labelDescrCompare");
         this.labelDescrCompare.Name = "labelDescrCompare";
         // 
         // labelDescrLen
         // 
         resources.ApplyResources(this.labelDescrLen, "labelDescrLen");
         this.labelDescrLen.Name = "labelDescrLen";
         // 
         // buttonPrint
         // 
         resources.ApplyResources(this.buttonPrint, "buttonPrint");
         this.buttonPrint.Name = "buttonPrint";
         this.buttonPrint.UseVisualStyleBackColor = true;
         this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
         // 
         // PlausibilityTextLenResultForm
         // 
         this.AcceptButton = this.buttonClose;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.buttonPrint);
         this.Controls.Add(this.groupBoxDescr);
         this.Controls.Add(this.groupBoxObjName);
         this.Controls.Add(this.extGrid);
         this.Controls.Add(this.buttonClose);
         this.Controls.Add(this.buttonExport);
         this.MinimizeBox = false;
         this.Name = "PlausibilityTextLenResultForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlausibilityTextLenResultForm_FormClosing);
         this.Load += new System.EventHandler(this.PlausibilityResultForm_Load);
         ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
         this.groupBoxObjName.ResumeLayout(false);
         this.groupBoxObjName.PerformLayout();
         this.groupBoxDescr.ResumeLayout(false);
         this.groupBoxDescr.PerformLayout();
         this.ResumeLayout(false);
        }

        #endregion
    }
}
