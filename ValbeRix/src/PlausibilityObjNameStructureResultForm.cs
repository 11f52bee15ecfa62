/*
 * Lists every scanned object whose name does not fit a per-position character mask, in a read-only
 * grid that can be exported as CSV or handed to the report builder. The constructor stores the
 * mask, the allowed delimiter characters, the forbidden characters and the main form. On Load, the
 * form restores its saved window bounds, builds the columns, applies the saved column layout and
 * fills the rows. Filling walks the main form's scan tree and tests each object name with
 * isMatchObjName. On closing, the window bounds and grid layout are written back to the project
 * settings.
 */
using ValbeRix.Properties;
using Lannonex.Data;
using ALROREN.Common;
using ALROREN.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public class PlausibilityObjNameStructureResultForm : Form
    {
        /// <summary>
        /// Column roles in display order. initGrid tags column n with the value n, so this order
        /// must stay the same as colKeys and colWidths.
        /// </summary>
        enum ColumnTypeGrid
        {
            ObjInst,
            ObjName,
            Descr,
            DevInst,
            VendorName,
            Device
        }

        private String maskString;
        /// <summary>
        /// Characters accepted at 'T' positions of the mask.
        /// </summary>
        private String validDelimiterChars;
        /// <summary>
        /// Characters refused at every mask position other than 'T'.
        /// </summary>
        private String invalidChars;
        private MainForm mainForm;

        private IContainer components;
        private Button buttonExport;
        private Button buttonClose;
        private ExtGrid extGrid;
        private Button buttonPrint;

        public PlausibilityObjNameStructureResultForm(String maskString, String validDelimiterChars, String invalidChars, MainForm mainForm)
        {
            InitializeComponent();
            this.maskString = maskString;
            this.validDelimiterChars = validDelimiterChars;
            this.invalidChars = invalidChars;
            this.mainForm = mainForm;
            // Focus starts in the grid rather than on a button.
            this.ActiveControl = extGrid;
            initControls();
        }

        private void initControls()
        {
        }

        private void PlausibilityObjNameStructureResultForm_Load(object sender, EventArgs e)
        {
            // Saved bounds are applied only when some were stored; otherwise the designer size and
            // position stay.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityObjNameStructureResultFrame))
            {
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.PlausibilityObjNameStructureResultFrame);
            }

            // Columns must exist before the saved layout can be applied to them, so initGrid runs
            // first and fillGrid runs last.
            initGrid();

            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityObjNameStructureResultGridColumns))
            {
                extGrid.SetLayout(MainForm.Current.PrjSettings.PlausibilityObjNameStructureResultGridColumns);
            }

            fillGrid(); 
        }

        private void initGrid()
        {
            // The captions are joined with commas and split again below, so no caption may contain
            // a comma, or captions would shift against keys and widths. The last caption is the
            // object name property followed by the device object type in parentheses.
            var colTitles = LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 0)
                        + "," + mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, null)
                        + "," + mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION, null)
                        + "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1)
                        + "," + mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_VENDOR_NAME, null)
                        + "," + mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, null) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType), (int)BACnet.Types.BACnetObjectType.OBJECT_DEVICE) + ")";
            var colCaptions = colTitles.Split(',');
            var colWidths = new int[] { 160, 250, 250, 100, 200, 160 };
            var colKeys = new string[] { "ObjInst", "ObjName", "Descr", "DevInst", "VendorName", "Device" };
            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGrid.Cols.Clear();
            extGrid.DefaultRow.Height = 19;
            for (int colIdx = 0; colIdx < colKeys.Length; colIdx++)
            {
                var col = extGrid.Cols.Add(colKeys[colIdx], colCaptions[colIdx], colWidths[colIdx]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                // Each column is tagged with its ColumnTypeGrid role by position.
                extGrid.Cols[colIdx].Tag = (ColumnTypeGrid)colIdx;
            }

            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // The default widths are kept on the grid's Tag.
            extGrid.Tag = colWidths;
            // The default sort is by vendor name (key index 4). fillGrid sorts again after adding
            // rows.
            this.extGrid.SortObject.Add(colKeys[4]);
            this.extGrid.Sort();
        }

        private void fillGrid()
        {
            extGrid.Rows.Clear();

            try
            {

                // Walks three levels of the scan tree: devices, then the object types under each
                // device, then the objects. Each object node carries its BACnetObject in Tag.
                foreach (BACnetDeviceTreeNode devTreeNode in mainForm.ScanTreeNode.Nodes)
                {
                    foreach (BACnetObjectTypeTreeNode typeTreeNode in devTreeNode.Nodes)
                    {
                        foreach (BACnetObjectTreeNode objTreeNode in typeTreeNode.Nodes)
                        {
                            var bacobject = (BACnetObject)objTreeNode.Tag;

                            // Only objects whose name fails the mask get a row, and row.Tag keeps
                            // that object.
                            if (isMatchObjName(bacobject.ObjName, maskString) == false)
                            {
                                var row = this.extGrid.Rows.Add();
                                row.Tag = bacobject;
                                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                                row.Cells[0].ReadOnly = iGBool.True;
                                // Column 0 stores the identifier as a GridObjectIdentifier value,
                                // not as a string.
                                row.Cells[0].Value = new GridObjectIdentifier(bacobject.ObjId, null, null);
                                row.Cells[1].ValueType = typeof(string);
                                row.Cells[1].ReadOnly = iGBool.True;
                                row.Cells[1].Value = bacobject.ObjName;
                                // The failing name is drawn red and bold.
                                row.Cells[1].ForeColor = Color.Red;
                                row.Cells[1].Font = new Font(extGrid.Font, FontStyle.Bold);
                                row.Cells[2].ValueType = typeof(string);
                                row.Cells[2].ReadOnly = iGBool.True;
                                row.Cells[2].Value = bacobject.Descr;
                                row.Cells[3].ValueType = typeof(string);
                                row.Cells[3].ReadOnly = iGBool.True; ;
                                // Device number, vendor name and device name all come from the
                                // device that owns the object.
                                row.Cells[3].Value = bacobject.BACnetDevice.DeviceNumber.ToString();
                                row.Cells[4].ValueType = typeof(string);
                                row.Cells[4].ReadOnly = iGBool.True;
                                row.Cells[4].Value = bacobject.BACnetDevice.BACnetDeviceObject.VendorName;
                                row.Cells[5].ValueType = typeof(string);
                                row.Cells[5].ReadOnly = iGBool.True;
                                row.Cells[5].Value = bacobject.BACnetDevice.DeviceName;
                            }
                        }
                    }
                }

                this.extGrid.Sort();
            }
            catch(Exception ex)
            {
                // Any exception during the walk, such as a node of another type failing the cast,
                // ends filling and is shown in a message box. Rows already added remain but are
                // not re-sorted.
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns true only when objName has exactly the mask's length and every character fits
        /// its mask letter. Example: mask "UU9" accepts "AB1". "Ab1" fails at index 1 because 'b'
        /// is not in A-Z, and "AB12" fails at once on length. Mask letters other than T, U, I, L
        /// and 9 accept any character not in invalidChars.
        /// </summary>
        private Boolean isMatchObjName(String objName, String maskString)
        {
            if (objName.Length != maskString.Length)
            {
                return false;
            }

            for (int i = 0, n = maskString.Length; i < n; i++)
            {
                char m = maskString[i];

                // A 'T' position is checked only against validDelimiterChars; invalidChars is not
                // consulted there.
                if (m == 'T') //Trennzeichen
                {
                    if (!validDelimiterChars.Contains(objName[i]))
                    {
                        return false;
                    }
                }
                else
                {
                    // invalidChars is tested before the letter class, so a forbidden character
                    // fails even where its class would allow it.
                    if (invalidChars.Contains(objName[i]))
                    {
                        return false;
                    }

                    if (m == 'U') //Großbuchstabe
                    {
                        // Each regex tests a one-character string, so IsMatch succeeds exactly
                        // when that character is in the class. Only ASCII letters and digits
                        // qualify, so 'Ä' fails at a 'U' position.
                        if (!Regex.IsMatch(objName[i].ToString(), @"[A-Z]"))
                        {
                            return false;
                        }
                    }
                    else if (m == 'I') // Kleinbuchstabe
                    {
                        if (!Regex.IsMatch(objName[i].ToString(), @"[a-z]"))
                        {
                            return false;
                        }
                    }
                    else if (m == 'L') //Buchstabe
                    {
                        if (!Regex.IsMatch(objName[i].ToString(), @"[a-zA-Z]"))
                        {
                            return false;
                        }
                    }
                    else if (m == '9') //Ziffer
                    {
                        if (!Regex.IsMatch(objName[i].ToString(), @"[0-9]"))
                        {
                            return false;
                        }
                    }                    
                }
            }

            return true;
        }

        DataTable createPrintData()
        {
            // Builds the table from the grid under the plausibility titles. Export and print both
            // call this, so both work from the same grid content.
            DataTable dt = mainForm.CreatePrintDataDefault("PlausibilityObjNameStructure", extGrid, Resources.IDS_PLAUSIBILITY, Resources.IDS_PLAUSIBILITY_OBJNAMESTRUCTURE, true);
            return dt;
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainForm.Current.ExportReportCSV(createPrintData(), this);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            this.mainForm.ShowReportBuilder(createPrintData(), this);
        }

        private void PlausibilityObjNameStructureResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These values are read back in the Load handler, so the next opening restores the
            // same bounds and column layout.
            MainForm.Current.PrjSettings.PlausibilityObjNameStructureResultFrame = FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.PlausibilityObjNameStructureResultGridColumns = extGrid.GetLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, taking captions, positions and sizes from the form's resources.
        /// Close returns DialogResult.OK and is the AcceptButton, so Enter closes the dialog. The
        /// Load and FormClosing handlers that fill the grid and save its settings are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PlausibilityObjNameStructureResultForm));
            this.buttonExport = new Button();
            this.buttonClose = new Button();
            this.extGrid = new ExtGrid();
            this.buttonPrint = new Button();
            ((ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // extGrid
            // 
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            // 
            // PlausibilityObjNameStructureResultForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "PlausibilityObjNameStructureResultForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.PlausibilityObjNameStructureResultForm_FormClosing);
            this.Load += new EventHandler(this.PlausibilityObjNameStructureResultForm_Load);
            ((ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
