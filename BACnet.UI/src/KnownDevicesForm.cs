/*
 * Shows a dictionary of known devices, keyed by device instance number, in a read-only grid, and
 * lets the user add, replace or remove entries before saving them to a file. The public
 * constructor builds a sorted vendor list without duplicates and loads the dictionary from the
 * file; the internal one takes a caller's dictionary and vendor list as they are. Each grid row
 * keeps its KnownDevice in its Tag, and the grid is the working copy until the user confirms with
 * OK. Closing with OK rebuilds the dictionary from the rows and saves it, but only if something
 * was changed. Print and Export receive a text snapshot of the grid, and their buttons are hidden
 * when no handler is attached at load time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Lannonex;
using Lannonex.Data;
using BACnet.Access;
using TenTec.Windows.iGridLib;
using ALROREN.Collections.Generic;

namespace BACnet.UI
{
	/// <summary>
	/// Summary description for KnownDevicesForm.
	/// </summary>
	public class KnownDevicesForm: Form
	{
        /// <summary>
        /// Values equal the column indexes created in initGrid, so casting a loop index to this
        /// enum and writing cells by number both depend on this order.
        /// </summary>
        private enum ColumnTypeGrid
        {
            DevInstNum = 0,
            ObjName    = 1,
            Descr      = 2,
            VendorName = 3,
            NetworkNumber = 4,
            MacAddress = 5,
            Location = 6
        }

        /// <summary>
        /// Handlers must be attached before the form loads, because KnownDevicesForm_Load hides the
        /// matching button when the event is still null.
        /// </summary>
        public event EventHandler<KnownDevicesPrintEventArgs> Print;
        public event EventHandler<KnownDevicesPrintEventArgs> Export;

        private string knownDeviceListFilePath;
        /// <summary>
        /// The same instance is cleared and refilled by storeAttributes, so with the internal
        /// constructor the caller's dictionary changes in place when OK is pressed.
        /// </summary>
        private Dictionary<int, KnownDevice> knownDeviceDictionary;
        /// <summary>
        /// Vendor names are found by BinarySearch, so the list must stay sorted; when it is null,
        /// the vendor column is left empty.
        /// </summary>
        private SortedArrayList<BACnetObjectWizardForm.BACnetVendor> vendorList;
        private LannonexAPDUProperties apduProperties;
        private string msgBoxText;
        /// <summary>
        /// Set by adding or removing rows; when false, storeAttributes neither touches the
        /// dictionary nor rewrites the file.
        /// </summary>
        private bool modified;
        private iGrid iGrid;
        private Button buttonOk;
        private Button buttonCancel;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemDeviceAdd;
        private ToolStripMenuItem toolStripMenuItemDevicesRemove;
        private Button buttonDeviceAdd;
        private Button buttonDevicesRemove;
        private Button buttonExport;
        private Button buttonPrint;
        private Label labelDeviceCount;
        private Label labelDeviceCountText;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Unlike the public constructor, this one does not read the file and does not sort or
        /// deduplicate the vendor list, so the caller must pass a sorted list.
        /// </summary>
        internal KnownDevicesForm(string knownDeviceListFilePath, Dictionary<int, KnownDevice> knownDeviceDictionary,
                                  SortedArrayList<BACnetObjectWizardForm.BACnetVendor> vendorList,
                                  LannonexAPDUProperties apduProperties, string msgBoxText)
        {
            InitializeComponent();

            this.knownDeviceListFilePath = knownDeviceListFilePath;
            this.knownDeviceDictionary = knownDeviceDictionary;
            this.vendorList = vendorList;
            this.apduProperties = apduProperties;
            this.msgBoxText = msgBoxText;

            modified = false;
            initGrid();
            fillGrid();
        }

        public KnownDevicesForm(string knownDeviceListFilePath, List<BACnetObjectWizardForm.BACnetVendor> vendorList,
                                LannonexAPDUProperties apduProperties, string msgBoxText, bool useDocSettings = false)
        {
            InitializeComponent();
            // UseDocSettings is static on BACnetObjectWizardForm, so this value also applies to
            // its other uses after this form is created.
            BACnetObjectWizardForm.UseDocSettings = useDocSettings;

            this.knownDeviceListFilePath = knownDeviceListFilePath;
            knownDeviceDictionary = new Dictionary<int, KnownDevice>();
            this.apduProperties = apduProperties;
            this.msgBoxText = msgBoxText;

            // BA VendorList in a SortedArrayList kopieren.
            this.vendorList = new SortedArrayList<BACnetObjectWizardForm.BACnetVendor>(true);
            // A negative BinarySearch result means no equal vendor is stored yet, so vendors that
            // compare equal are added only once.
            foreach (BACnetObjectWizardForm.BACnetVendor vendor in vendorList)
            {
                if (this.vendorList.BinarySearch(vendor) < 0)
                    this.vendorList.Add(vendor);
            }

            // The loaded entries fill the new dictionary before the grid is built from it.
            BACnetObjectWizardForm.LoadKnownDeviceList(this.knownDeviceListFilePath, knownDeviceDictionary, this, msgBoxText);

            // Cleared after loading, so opening the form and pressing OK without changes does not
            // rewrite the file.
            modified = false;
            initGrid();
            fillGrid();
        }

        private void initGrid()
        {
            // The resource string must hold at least seven comma-separated names; fewer would make
            // headTexts[i] throw in the loop below.
            string[] headTexts = Strings.IDS_KNOWNDEVICES_COLS.Split(',');
            // These widths are also stored in iGrid.Tag and later passed to Print and Export, so
            // they are the starting widths, not widths the user has resized.
            int[] colWidth =
                {
                    120, 150, 150, 150,
                    120, 120, 150
                };

            // Spaltenbeschriftungen
            string[] colNames =
                {
                    "DevInstNum", "ObjName", "Descr",
                    "VendorName", "NetworkNumber", "MacAddress",
                    "Location"
                };

            iGrid.RowMode = true;
            iGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

            iGrid.Cols.Clear();
            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = iGrid.Cols.Add(colNames[i], headTexts[i], colWidth[i]);
                col.SortType = iGSortType.ByValue;

                // The instance number, network number and MAC address columns are centred; the
                // text columns are left aligned.
                switch ((ColumnTypeGrid)i)
                {
                    case ColumnTypeGrid.DevInstNum:
                    case ColumnTypeGrid.NetworkNumber:
                    case ColumnTypeGrid.MacAddress:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                iGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            // createPrintEventArgs casts this Tag back to int[], so it must stay an int array with
            // one entry per column.
            iGrid.Tag = colWidth;

            iGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            iGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            iGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            iGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            iGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            iGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
        }

        private void fillGrid()
        {
            iGrid.Rows.Clear();
            foreach (KnownDevice knownDevice in knownDeviceDictionary.Values)
            {
                addKnownDeviceIntoGrid(knownDevice);
            }

            // The column key matches the name given in initGrid; because cell 0 holds an int and
            // sorting is by value, 9 comes before 10. Later iGrid.Sort calls in addDevice reuse
            // this criterion.
            iGrid.SortObject.Add("DevInstNum");
            iGrid.Sort();

            updateDeviceCount();
        }

        private void KnownDevicesForm_Load(object sender, EventArgs e)
        {
            // With no subscriber the button would do nothing, so it is hidden instead.
            if (Print == null) buttonPrint.Visible = false;
            if (Export == null) buttonExport.Visible = false;
        }

        /// <summary>
        /// The row's Tag keeps the device object itself; addDevice searches these tags for
        /// duplicates and storeAttributes rebuilds the dictionary from them.
        /// </summary>
        private void addKnownDeviceIntoGrid(KnownDevice knownDevice)
        {
            iGRow row = iGrid.Rows.Add();
            row.Tag = knownDevice;

            string vendorName = "";
            if (vendorList != null)
            {
                // A probe vendor built from the id is searched for, so the list's ordering must
                // compare by vendor id; an id not in the list leaves the name empty.
                BACnetObjectWizardForm.BACnetVendor vendor = new BACnetObjectWizardForm.BACnetVendor(knownDevice.VendorId);
                int index = vendorList.BinarySearch(vendor);
                if (index >= 0) vendorName = vendorList[index].Name;
            }

            // The address object supplies the network number and a display form of the MAC address
            // for columns 4 and 5.
            LannonexAddress d = new LannonexAddress(knownDevice.NetworkNumber, knownDevice.MACAddr);

            row.Cells[0].ValueType = typeof(int);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value =  knownDevice.DevInstNum;

            row.Cells[1].ValueType = typeof(string);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = knownDevice.ObjName;

            row.Cells[2].ValueType = typeof(string);
            row.Cells[2].ReadOnly = iGBool.True;
            row.Cells[2].Value = knownDevice.Descr;

            row.Cells[3].ValueType = typeof(string);
            row.Cells[3].ReadOnly = iGBool.True;
            row.Cells[3].Value = vendorName;

            row.Cells[4].ValueType = typeof(string);
            row.Cells[4].ReadOnly = iGBool.True;
            row.Cells[4].Value = d.NetworkNumber;

            row.Cells[5].ValueType = typeof(string);
            row.Cells[5].ReadOnly = iGBool.True;
            row.Cells[5].Value = d.MacAddress.FormatDisplayString();

            row.Cells[6].ValueType = typeof(string);
            row.Cells[6].ReadOnly = iGBool.True;
            row.Cells[6].Value = knownDevice.Location;
        }

        /// <summary>
        /// Rewrites an existing row the same way addKnownDeviceIntoGrid fills a new one; addDevice
        /// calls it only for a row with the same instance number, which the assert checks.
        /// </summary>
        private void updateKnownDeviceInGrid(int gridIndex, KnownDevice knownDevice)
        {
            iGRow row = iGrid.Rows[gridIndex];
            row.Tag = knownDevice;

            string vendorName = "";
            if (vendorList != null)
            {
                BACnetObjectWizardForm.BACnetVendor vendor = new BACnetObjectWizardForm.BACnetVendor(knownDevice.VendorId);
                int index = vendorList.BinarySearch(vendor);
                if (index >= 0) vendorName = vendorList[index].Name;
            }

            LannonexAddress d = new LannonexAddress(knownDevice.NetworkNumber, knownDevice.MACAddr);

            Debug.Assert((int)row.Cells[0].Value == knownDevice.DevInstNum);
            row.Cells[0].ValueType = typeof(int);
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = knownDevice.DevInstNum;

            row.Cells[1].ValueType = typeof(string);
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = knownDevice.ObjName;

            row.Cells[2].ValueType = typeof(string);
            row.Cells[2].ReadOnly = iGBool.True;
            row.Cells[2].Value = knownDevice.Descr;

            row.Cells[3].ValueType = typeof(string);
            row.Cells[3].ReadOnly = iGBool.True;
            row.Cells[3].Value = vendorName;

            row.Cells[4].ValueType = typeof(string);
            row.Cells[4].ReadOnly = iGBool.True;
            row.Cells[4].Value = d.NetworkNumber;

            row.Cells[5].ValueType = typeof(string);
            row.Cells[5].ReadOnly = iGBool.True;
            row.Cells[5].Value = d.MacAddress.FormatDisplayString();

            row.Cells[6].ValueType = typeof(string);
            row.Cells[6].ReadOnly = iGBool.True;
            row.Cells[6].Value = knownDevice.Location;
        }

        /// <summary>
        /// Removing is offered only while rows are selected; adding is always available.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            iGSelectedRowsCollection selRows = iGrid.SelectedRows;
            if (selRows.Count > 0)
            {
                toolStripMenuItemDevicesRemove.Enabled = true;
            }
            else
            {
                toolStripMenuItemDevicesRemove.Enabled = false;
            }
        }

        private void toolStripMenuItemDeviceAdd_Click(object sender, EventArgs e)
        {
            addDevice();
        }

        /// <summary>
        /// A confirmed dialog result is matched by instance number: for example, if 1001 is already
        /// listed with equal data, a warning is shown and nothing changes; if the data differ, that
        /// row is overwritten; if 1001 is not listed, a new row is added. Afterwards the grid is
        /// re-sorted and the count label refreshed.
        /// </summary>
        private void addDevice()
        {
            KnownDeviceAddForm dialog = new KnownDeviceAddForm(vendorList, apduProperties);
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;

            // Suchen nach der Gerätenummer.
            int? rowNo = null;
            // A linear search over the row tags, since the grid is not indexed by instance number.
            for (int i = 0; i < iGrid.Rows.Count; i++)
            {
                KnownDevice kd = (KnownDevice)iGrid.Rows[i].Tag;
                if (kd.DevInstNum == dialog.KnownDevice.DevInstNum)
                {
                    rowNo = i;
                    break;
                }
            }

            // Dieses Gerät existiert bereits.
            if (rowNo != null)
            {
                // Wenn KnownDevice nicht übereinstimmt, wird diese aktualisiert.
                KnownDevice kd = (KnownDevice)iGrid.Rows[rowNo.Value].Tag;
                if (kd.Equals(dialog.KnownDevice))
                {
                    MessageBox.Show(this, Strings.IDS_E_DEVICE_FIND, msgBoxText,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                    updateKnownDeviceInGrid(rowNo.Value, dialog.KnownDevice);
            }
            else
                addKnownDeviceIntoGrid(dialog.KnownDevice);

            // Reached only when a row was added or replaced, not after the duplicate warning.
            modified = true;
            iGrid.Sort();

            updateDeviceCount();
        }

        private void toolStripMenuItemDevicesRemove_Click(object sender, EventArgs e)
        {
            removeDevice();
        }

        /// <summary>
        /// Asks for confirmation, then removes all selected rows. Indexes are collected first and
        /// removed from highest to lowest, because each removal shifts later rows up: with rows 2
        /// and 5 selected, removing 2 first would move the old row 5 to index 4.
        /// </summary>
        private void removeDevice()
        {
            if (MessageBox.Show(this, Strings.IDS_QUERY_DELETE_KNOWNDEVICES, msgBoxText,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Set once the user confirms, even if no row ends up removed.
            modified = true;
            iGSelectedRowsCollection selRows = iGrid.SelectedRows;

            List<int> rows = new List<int>();

            foreach (iGRow row in selRows)
            {
                rows.Add(row.Index);
            }

            rows.Sort();

            for (int i = rows.Count - 1; i >= 0; i--)
            {
                int rowNo = rows[i];
                iGrid.Rows.RemoveAt(rowNo);
            }

            updateDeviceCount();
        }

        private void iGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the remove button in step with the selection, like the context menu item in
            // contextMenuStrip_Opening.
            buttonDevicesRemove.Enabled = (iGrid.SelectedRows.Count > 0);
        }

        private void buttonDeviceAdd_Click(object sender, EventArgs e)
        {
            addDevice();
        }

        private void buttonDevicesRemove_Click(object sender, EventArgs e)
        {
            removeDevice();
        }

        /// <summary>
        /// Only closing with OK stores anything; Cancel or closing the window leaves the dictionary
        /// and the file as they were.
        /// </summary>
        private void KnownDevicesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            if (validateAttributes())
                storeAttributes();
            else e.Cancel = true;
        }

        /// <summary>
        /// Always returns true, so closing with OK is never cancelled here.
        /// </summary>
        private bool validateAttributes()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the dictionary in the grid's current order; if two rows had the same instance
        /// number, the first one would be kept. Then the whole dictionary is written to the file.
        /// </summary>
        private void storeAttributes()
        {
            if (!modified) return;

            knownDeviceDictionary.Clear();
            foreach (iGRow row in iGrid.Rows)
            {
                KnownDevice knownDevice = (KnownDevice)row.Tag;
                if (!knownDeviceDictionary.ContainsKey(knownDevice.DevInstNum))
                    knownDeviceDictionary.Add(knownDevice.DevInstNum, knownDevice);
            }
            BACnetObjectWizardForm.SaveKnownDeviceList(knownDeviceListFilePath, knownDeviceDictionary, this, msgBoxText);
        }

        /// <summary>
        /// Bundles the column widths, each column's horizontal alignment, the header texts and all
        /// cell texts for Print and Export.
        /// </summary>
        private KnownDevicesPrintEventArgs createPrintEventArgs()
        {
            int[] colWidth = (int[])iGrid.Tag;
            HorizontalAlignment[] colTextAlign = new HorizontalAlignment[iGrid.Cols.Count];

            string[] headerTexts = getGridHeaderTexts();
            string[][] gridEntries = getGridEntries();

            for (int i = 0; i < iGrid.Cols.Count; i++)
            {
                // Only the horizontal part of the header alignment is kept, so MiddleCenter
                // becomes Center; any other value falls back to Left.
                switch (iGrid.Cols[i].ColHdrStyle.TextAlign)
                {
                    case iGContentAlignment.TopLeft:
                    case iGContentAlignment.MiddleLeft:
                    case iGContentAlignment.BottomLeft:
                        colTextAlign[i] = HorizontalAlignment.Left;
                        break;
                    case iGContentAlignment.TopCenter:
                    case iGContentAlignment.MiddleCenter:
                    case iGContentAlignment.BottomCenter:
                        colTextAlign[i] = HorizontalAlignment.Center;
                        break;
                    case iGContentAlignment.TopRight:
                    case iGContentAlignment.MiddleRight:
                    case iGContentAlignment.BottomRight:
                        colTextAlign[i] = HorizontalAlignment.Right;
                        break;
                    default:
                        colTextAlign[i] = HorizontalAlignment.Left;
                        break;
                }
            }

            KnownDevicesPrintEventArgs eva = new KnownDevicesPrintEventArgs(colWidth, colTextAlign, headerTexts, gridEntries);
            return eva;
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (Export != null)
            {
                Export(this, createPrintEventArgs());
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (Print != null)
            {
                Print(this, createPrintEventArgs());
            }
        }

        private string[] getGridHeaderTexts()
        {
            string[] headerTexts = new string[iGrid.Cols.Count];
            for (int col = 0; col < iGrid.Cols.Count; col++)
            {
                headerTexts[col] = iGrid.Cols[col].Text.ToString();
            }
            return headerTexts;
        }

        private string[][] getGridEntries()
        {
            // Takes each cell's displayed Text, row by row in the current sort order, so printed
            // or exported values match what is on screen.
            string[][] gridEntries = new string[iGrid.Rows.Count][];
            for (int row = 0; row < iGrid.Rows.Count; row++)
            {
                string[] rowEntries = new string[iGrid.Cols.Count];
                for (int col = 0; col < iGrid.Cols.Count; col++)
                {
                    rowEntries[col] = iGrid.Cells[row, col].Text;
                }
                gridEntries[row] = rowEntries;
            }
            return gridEntries;
        }

        private void updateDeviceCount()
        {
            // Called after every change to the rows, so the label always shows the current row
            // count.
            labelDeviceCount.Text = iGrid.Rows.Count.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region COMPONENT DESIGNER

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is generated code by the Windows Forms designer")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KnownDevicesForm));
            this.iGrid = new TenTec.Windows.iGridLib.iGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDeviceAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDevicesRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonDeviceAdd = new System.Windows.Forms.Button();
            this.buttonDevicesRemove = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.labelDeviceCount = new System.Windows.Forms.Label();
            this.labelDeviceCountText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iGrid)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // iGrid
            // 
            resources.ApplyResources(this.iGrid, "iGrid");
            this.iGrid.ContextMenuStrip = this.contextMenuStrip;
            this.iGrid.Name = "iGrid";
            this.iGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.iGrid.SingleClickEdit = true;
            this.iGrid.SelectionChanged += new System.EventHandler(this.iGrid_SelectionChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDeviceAdd,
            this.toolStripMenuItemDevicesRemove});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // toolStripMenuItemDeviceAdd
            // 
            this.toolStripMenuItemDeviceAdd.Name = "toolStripMenuItemDeviceAdd";
            resources.ApplyResources(this.toolStripMenuItemDeviceAdd, "toolStripMenuItemDeviceAdd");
            this.toolStripMenuItemDeviceAdd.Click += new System.EventHandler(this.toolStripMenuItemDeviceAdd_Click);
            // 
            // toolStripMenuItemDevicesRemove
            // 
            this.toolStripMenuItemDevicesRemove.Name = "toolStripMenuItemDevicesRemove";
            resources.ApplyResources(this.toolStripMenuItemDevicesRemove, "toolStripMenuItemDevicesRemove");
            this.toolStripMenuItemDevicesRemove.Click += new System.EventHandler(this.toolStripMenuItemDevicesRemove_Click);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonDeviceAdd
            // 
            resources.ApplyResources(this.buttonDeviceAdd, "buttonDeviceAdd");
            this.buttonDeviceAdd.Name = "buttonDeviceAdd";
            this.buttonDeviceAdd.UseVisualStyleBackColor = true;
            this.buttonDeviceAdd.Click += new System.EventHandler(this.buttonDeviceAdd_Click);
            // 
            // buttonDevicesRemove
            // 
            resources.ApplyResources(this.buttonDevicesRemove, "buttonDevicesRemove");
            this.buttonDevicesRemove.Name = "buttonDevicesRemove";
            this.buttonDevicesRemove.UseVisualStyleBackColor = true;
            this.buttonDevicesRemove.Click += new System.EventHandler(this.buttonDevicesRemove_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // labelDeviceCount
            // 
            resources.ApplyResources(this.labelDeviceCount, "labelDeviceCount");
            this.labelDeviceCount.Name = "labelDeviceCount";
            // 
            // labelDeviceCountText
            // 
            resources.ApplyResources(this.labelDeviceCountText, "labelDeviceCountText");
            this.labelDeviceCountText.Name = "labelDeviceCountText";
            // 
            // KnownDevicesForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelDeviceCount);
            this.Controls.Add(this.labelDeviceCountText);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonDevicesRemove);
            this.Controls.Add(this.buttonDeviceAdd);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.iGrid);
            this.MinimizeBox = false;
            this.Name = "KnownDevicesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KnownDevicesForm_FormClosing);
            this.Load += new System.EventHandler(this.KnownDevicesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iGrid)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
    }
}
