#pragma warning disable CS1591

namespace ValbeRix
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
    public class VmacEntriesForm : global::System.Windows.Forms.Form
    {
        public VmacEntriesForm(global::Lannonex.Data.LannonexArray<global::Lannonex.Data.LannonexVMACEntry> vmacEntries)
        {
            #region Init Form

            this.InitializeComponent();
            
            this.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_VIRTUAL_MAC_ADDRESS_TABLE, null);

            this.initGrid();
            this.fillGrid(vmacEntries);

            #endregion
        }

        #region Private Event Handling Methods

        private void VmacEntriesForm_Load(object sender, global::System.EventArgs e)
        {

        }

        #endregion

        #region Private Methods

        private void initGrid()
        {
            string[] colNames = Properties.Resources.IDS_VMACENTRIES_COLS.Split(',');
            int[] cw = new int[] {300, 300 };
            string[] columns = new string[] { "VirtualMacAddress", "NativeMacAddress" };

            this.extGrid.RowMode = true;

            this.extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;

            this.extGrid.Cols.Clear();

            for (int i = 0; i < columns.Length; i++)
            {
                TenTec.Windows.iGridLib.iGCol col = this.extGrid.Cols.Add(columns[i], colNames[i], cw[i]);

                col.SortType = TenTec.Windows.iGridLib.iGSortType.ByValue;
                col.MinWidth = 30;
                col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;

                this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            this.extGrid.GridLines.Horizontal.Color = global::System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.Vertical.Color = global::System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalExtended.Color = global::System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalExtended.Color = global::System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalLastRow.Color = global::System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalLastCol.Color = global::System.Drawing.SystemColors.ControlLight;
            this.extGrid.Tag = cw;
        }

        private void fillGrid(global::Lannonex.Data.LannonexArray<global::Lannonex.Data.LannonexVMACEntry> vmacEntries)
        {
            this.extGrid.Rows.Clear();

            try
            {
                this.extGrid.Rows.Count = vmacEntries.Items.Count;
                for (int i = 0; i < vmacEntries.Items.Count; i++)
                {
                    global::Lannonex.Data.LannonexVMACEntry vmacEntry = vmacEntries.Items[i];
                    TenTec.Windows.iGridLib.iGRow row = this.extGrid.Rows[i];

                    global::Lannonex.Data.LannonexOctetString vmacAddress = vmacEntry.VirtualMacAddress;
                    vmacAddress.DisplayStringFormat = "A"; //ascii in format method

                    global::Lannonex.Data.LannonexOctetString nativemacAddress = vmacEntry.NativeMacAddress;
                    nativemacAddress.DisplayStringFormat = "A"; //ascii in format method

                    row.Cells[0].ValueType = typeof(string);
                    row.Cells[0].ReadOnly = global::TenTec.Windows.iGridLib.iGBool.True;
                    row.Cells[0].Value = vmacAddress.FormatDisplayString();

                    row.Cells[1].ValueType = typeof(string);
                    row.Cells[1].ReadOnly = global::TenTec.Windows.iGridLib.iGBool.True;
                    row.Cells[1].Value = nativemacAddress.FormatDisplayString();
                }
            }
            catch (global::System.Exception e)
            {
                global::System.Windows.Forms.MessageBox.Show(this, e.Message, Properties.Resources.IDS_APP_TITLE, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Windows Forms Designer generated code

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

        private global::System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(VmacEntriesForm));
            this.buttonClose = new global::System.Windows.Forms.Button();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.iGrid1DefaultCellStyle = new global::TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new global::TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new global::TenTec.Windows.iGridLib.iGCellStyle(true);
            ((global::System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // extGrid
            // 
            this.extGrid.DefaultAutoGroupRow.Height = 20;
            this.extGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGrid.DefaultRow.Height = ((int)(resources.GetObject("resource.Height")));
            this.extGrid.DefaultRow.NormalCellHeight = ((int)(resources.GetObject("resource.NormalCellHeight")));
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            // 
            // VmacEntriesForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VmacEntriesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((global::System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #region Fields

        private global::TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;

        private global::TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;

        private global::TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;

        private global::System.Windows.Forms.Button buttonClose;

        private global::ALROREN.Controls.ExtGrid extGrid;


        #endregion

        #endregion

        #region Nested Classes
    
        public class ResourceNames
        {
            public const string buttonClose_Location = "buttonClose.Location";

            public const string buttonClose_Margin = "buttonClose.Margin";

            public const string buttonClose_Size = "buttonClose.Size";

            public const string buttonClose_TabIndex = "buttonClose.TabIndex";

            public const string buttonClose_Text = "buttonClose.Text";

            public const string extGrid_Location = "extGrid.Location";

            public const string extGrid_Margin = "extGrid.Margin";

            public const string extGrid_Size = "extGrid.Size";

            public const string extGrid_TabIndex = "extGrid.TabIndex";

            public const string resource_Height = "resource.Height";

            public const string resource_NormalCellHeight = "resource.NormalCellHeight";
        }

        private enum ColumnTypeGrid
        {
            VirtualMacAddress,
            NativeMacAddress
        }
    
        #endregion

        #region Static Fields

        private static global::System.Resources.ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        #endregion

        #region Static Properties

        public static object InternalSyncObject
        {
            get
            {
                if ((_internalSyncObject == null))
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((_resourceManager == null))
                {
                    lock (InternalSyncObject)
                    {
                        if ((_resourceManager == null))
                        {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("ValbeRix.VmacEntriesForm", typeof(VmacEntriesForm).Assembly));
                        }
                    }
                }
                return _resourceManager;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        public static global::System.Drawing.Point buttonClose_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonClose.Location", _resourceCulture)));
            }
        }

        public static global::System.Windows.Forms.Padding buttonClose_Margin
        {
            get
            {
                return ((global::System.Windows.Forms.Padding)(ResourceManager.GetObject("buttonClose.Margin", _resourceCulture)));
            }
        }

        public static global::System.Drawing.Size buttonClose_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonClose.Size", _resourceCulture)));
            }
        }

        public static int buttonClose_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("buttonClose.TabIndex", _resourceCulture)));
            }
        }

        public static string buttonClose_Text
        {
            get
            {
                return ResourceManager.GetString("buttonClose.Text", _resourceCulture);
            }
        }

        public static global::System.Drawing.Point extGrid_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("extGrid.Location", _resourceCulture)));
            }
        }

        public static global::System.Windows.Forms.Padding extGrid_Margin
        {
            get
            {
                return ((global::System.Windows.Forms.Padding)(ResourceManager.GetObject("extGrid.Margin", _resourceCulture)));
            }
        }

        public static global::System.Drawing.Size extGrid_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("extGrid.Size", _resourceCulture)));
            }
        }

        public static int extGrid_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("extGrid.TabIndex", _resourceCulture)));
            }
        }

        public static int resource_Height
        {
            get
            {
                return ((int)(ResourceManager.GetObject("resource.Height", _resourceCulture)));
            }
        }

        public static int resource_NormalCellHeight
        {
            get
            {
                return ((int)(ResourceManager.GetObject("resource.NormalCellHeight", _resourceCulture)));
            }
        }

        #endregion

        #region Default constructor

        public VmacEntriesForm()
        {
        }

        #endregion
    }
}
