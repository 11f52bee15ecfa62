using Lannonex.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    [System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class BitStringValueBitsForm : Form
    {
        internal class BitValueItem
        {
            public BitValueItem(bool value)
            {
                this.Value = value;
            }

            public bool Value { get; private set; }

            public override string ToString()
            {
                return (Value) ? true.ToString() : false.ToString();
            }
        }

        private enum ColumnTypeGrid
        {
            BitNumber,
            BitValuesOrMask,
            BitText
        }

        private LannonexArray<LannonexCharString> bitText;
        private LannonexBitString bitValuesOrMask;
        private bool allowEdit;
        private IObjAttrForm iObjAttrForm;
        private iGDropDownList dropDownListBitValuesOrMask;
        private bool isBitMask;
        private bool modified;
        private System.ComponentModel.IContainer components;

        public BitStringValueBitsForm(LannonexBitString bitValues, bool allowEdit, LannonexArray<LannonexCharString> bitText,
            IObjAttrForm iObjAttrForm)
        {
            InitializeComponent();

            this.isBitMask = false;
            this.modified = false;

            this.bitValuesOrMask = bitValues;
            this.allowEdit = allowEdit;
            this.bitText = bitText;
            this.iObjAttrForm = iObjAttrForm;

            initControls();
        }

        public BitStringValueBitsForm(LannonexArray<LannonexCharString> bitText, LannonexBitString bitMask, IObjAttrForm iObjAttrForm)
        {
            InitializeComponent();

            this.isBitMask = true;
            this.bitText = bitText;
            bitValuesOrMask = bitMask;
            this.allowEdit = true;
            this.iObjAttrForm = iObjAttrForm;

            initControls();
        }

        public LannonexBitString BitValues
        {
            get
            {
                if (isBitMask)
                    throw new ArgumentException("BitValues not valid in this mode!");

                int bitCount = extGrid.Rows.Count;
                LannonexBitString bits = new LannonexBitString(bitCount);

                for (int r = 0; r < bitCount; r++)
                {
                    iGRow gRow = extGrid.Rows[r];
                    bits.SetBit(r, ((BitValueItem)gRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].Value).Value);
                }

                return bits;
            }
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Initializes the controls. </summary>
        ///-------------------------------------------------------------------------------------------------
        private void initControls()
        {
            Text =
                LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType),
                    (int)BACnet.Types.BACnetObjectType.OBJECT_BITSTRING_VALUE);

            dropDownListBitValuesOrMask =
                new iGDropDownList();
            dropDownListBitValuesOrMask.Items.Add(new BitValueItem(false));
            dropDownListBitValuesOrMask.Items.Add(new BitValueItem(true));

            toolTip.SetToolTip(buttonWrite, Properties.Resources.IDS_SEND);

            if (!isBitMask)
            {
                buttonWrite.Visible = false;
                buttonClose.Text = "OK";
            }
            else
            {
                buttonWrite.Location = buttonCancel.Location;
                buttonCancel.Visible = false;
            }

            initGrid();
            fillGrid();
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Initializes the grid. </summary>
        ///-------------------------------------------------------------------------------------------------
        private void initGrid()
        {
            string[] columHeaders;
            if (!isBitMask)
                columHeaders = (Properties.Resources.IDS_BITSTRINGVALUE_BITS2_COLS.Split(','));
            else
                columHeaders = (Properties.Resources.IDS_BITSTRINGVALUE_BITS_COLS.Split(','));

            int[] widths = { 80, 80, 720 };
            string[] columIds = { "BitNumber", "BitValuesOrMask", "BitText"};

            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGrid.Cols.Clear();
            extGrid.Header.AllowPress = false;
            extGrid.DefaultRow.Height = 19;

            for (int c = 0; c < columIds.Length; c++)
            {
                iGCol gCol = extGrid.Cols.Add(columIds[c], columHeaders[c], widths[c]);
                gCol.SortType = iGSortType.ByText;
                gCol.MinWidth = 30;

                switch ((ColumnTypeGrid)c)
                {
                    case ColumnTypeGrid.BitNumber:
                        gCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        gCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    case ColumnTypeGrid.BitValuesOrMask:
                        gCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        gCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        gCol.CellStyle.TypeFlags = iGCellTypeFlags.ComboPreferred;
                        if (!allowEdit)
                        {
                            gCol.CellStyle.BackColor = MainForm.Current.AppSettings.ValueBackColor;
                            gCol.CellStyle.Font =
                                new Font(extGrid.Font, FontStyle.Bold);
                        }
                        break;

                    default:
                        gCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        gCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                extGrid.Cols[c].Tag = (ColumnTypeGrid)c;
            }

            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGrid.Tag = widths;
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Fill grid. </summary>
        ///-------------------------------------------------------------------------------------------------
        private void fillGrid()
        {
            extGrid.BeginUpdate();
            extGrid.Rows.Clear();

            int itemsCount = 0;
            if (bitText != null)
                itemsCount = bitText.Items.Count;
            else if (bitValuesOrMask != null)
                itemsCount = bitValuesOrMask.BitCount;

            for (int i = 0; i < itemsCount; i++)
            {
                iGRow gRow = extGrid.Rows.Add();
                gRow.Tag = i;

                gRow.Cells[(int)ColumnTypeGrid.BitNumber].ValueType = typeof(int);
                gRow.Cells[(int)ColumnTypeGrid.BitNumber].ReadOnly = iGBool.True;
                gRow.Cells[(int)ColumnTypeGrid.BitNumber].Value = i+1;

                gRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].ValueType = typeof(BitValueItem);
                gRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].ReadOnly = iGBool.True;
                gRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].Value = null;
                if (bitValuesOrMask != null)
                {
                    gRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].Value =
                        getBitValueOrMaskItem(bitValuesOrMask.TestBit(i));
                }

                gRow.Cells[(int)ColumnTypeGrid.BitText].ValueType = typeof(string);
                gRow.Cells[(int)ColumnTypeGrid.BitText].ReadOnly = iGBool.True;
                gRow.Cells[(int)ColumnTypeGrid.BitText].Value = null;
                if (bitText != null)
                {
                    gRow.Cells[(int)ColumnTypeGrid.BitText].Value = bitText.Items[i].Value;
                    if (isBitMask && allowEdit)
                        gRow.Cells[(int)ColumnTypeGrid.BitText].ReadOnly = iGBool.False;
                }
            }

            extGrid.EndUpdate();
        }

        private BitValueItem getBitValueOrMaskItem(bool value)
        {
            if (!value)
                return (BitValueItem)(dropDownListBitValuesOrMask.Items[0]).Value;
            else
                return (BitValueItem)(dropDownListBitValuesOrMask.Items[1]).Value;
        }

        private void extGrid_SelectionChanged(object sender, EventArgs e)
        {
            foreach (iGRow gRow in extGrid.Rows)
            {
                gRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].ReadOnly = iGBool.True;
                gRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].DropDownControl = null;
            }

            iGSelectedRowsCollection rowCol = extGrid.SelectedRows;
            if (rowCol.Count != 1)
                return;

            iGRow selectedRow = rowCol[0];

            // Enable cells (columns) that can be edited
            if (bitValuesOrMask != null && allowEdit)
            {
                selectedRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].ReadOnly = iGBool.False;
                selectedRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].DropDownControl =
                    dropDownListBitValuesOrMask;
            }
        }

        private void BitStringValueBitsForm_Load(object sender, EventArgs e)
        {
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            int rowCount = extGrid.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                iGRow gRow = extGrid.Rows[i];

                if (bitValuesOrMask != null)
                {
                    BitValueItem bvi = (BitValueItem)gRow.Cells[(int)ColumnTypeGrid.BitValuesOrMask].Value;
                    bitValuesOrMask.SetBit(i, bvi.Value);
                }

                if (bitText != null)
                {
                    string str = (string)gRow.Cells[(int)ColumnTypeGrid.BitText].Value;
                    bitText.Items[i].Value = str ?? "";
                }
            }

            if (bitValuesOrMask != null)
                iObjAttrForm.WriteProperty(
                    BACnet.Types.BACnetPropertyID.PROP_BIT_MASK, bitValuesOrMask);
            if (bitText != null)
                iObjAttrForm.WriteProperty(
                    BACnet.Types.BACnetPropertyID.PROP_BIT_TEXT, bitText);

            modified = false;
        }

        private void BitStringValueBitsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            if (!(buttonWrite.Visible) || !(modified))
                return;

            switch (MessageBox.Show(this, Properties.Resources.IDS_QUERY_MODIFIED,
                Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    buttonWrite_Click(null, null);
                    break;

                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;

                case DialogResult.No:
                    break;

                default:
                    throw new ArgumentException("invalid DialogResult");
            }
        }

        private void extGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            modified = true;
        }

        #region Windows Form Designer generated code

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Dispose.
        /// Clean up any resources being used. </summary>
        ///
        /// <param name="disposing">    true if resources should be disposed. </param>
        ///-------------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Initializes the component. </summary>
        ///-------------------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitStringValueBitsForm));
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // extGrid
            // 
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.extGrid.SelectionChanged += new System.EventHandler(this.extGrid_SelectionChanged);
            this.extGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.extGrid_AfterCommitEdit);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonWrite
            // 
            resources.ApplyResources(this.buttonWrite, "buttonWrite");
            this.buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // BitStringValueBitsForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "BitStringValueBitsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BitStringValueBitsForm_FormClosing);
            this.Load += new System.EventHandler(this.BitStringValueBitsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ALROREN.Controls.ExtGrid extGrid;
        private Button buttonClose;
        private Button buttonWrite;
        private ToolTip toolTip;
        private Button buttonCancel;

        private static global::System.Resources.ResourceManager _resourceManager;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        public BitStringValueBitsForm() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ValbeRix.BitStringValueBitsForm", typeof(BitStringValueBitsForm).Assembly);
                            _resourceManager = temp;
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    object newObject = new object();
                    Interlocked.CompareExchange(ref _internalSyncObject, newObject, null);
                }
                return _internalSyncObject;
            }
        }
        private static object _internalSyncObject;

        public static global::System.Windows.Forms.AnchorStyles buttonCancel_Anchor
        {
            get { return (global::System.Windows.Forms.AnchorStyles)(ResourceManager.GetObject("buttonCancel.Anchor", _resourceCulture)); }
        }

        public static global::System.Windows.Forms.ImeMode buttonCancel_ImeMode
        {
            get { return (global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonCancel.ImeMode", _resourceCulture)); }
        }

        public static global::System.Drawing.Point buttonCancel_Location
        {
            get { return (global::System.Drawing.Point)(ResourceManager.GetObject("buttonCancel.Location", _resourceCulture)); }
        }

        public static global::System.Drawing.Size buttonCancel_Size
        {
            get { return (global::System.Drawing.Size)(ResourceManager.GetObject("buttonCancel.Size", _resourceCulture)); }
        }

        public static int buttonCancel_TabIndex
        {
            get { return ((int)(ResourceManager.GetObject("buttonCancel.TabIndex", _resourceCulture))); }
        }

        public static string buttonCancel_Text
        {
            get { return ResourceManager.GetString("buttonCancel.Text", _resourceCulture); }
        }

        public static global::System.Windows.Forms.AnchorStyles buttonClose_Anchor
        {
            get { return (global::System.Windows.Forms.AnchorStyles)(ResourceManager.GetObject("buttonClose.Anchor", _resourceCulture)); }
        }

        public static global::System.Windows.Forms.ImeMode buttonClose_ImeMode
        {
            get { return (global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonClose.ImeMode", _resourceCulture)); }
        }

        public static global::System.Drawing.Point buttonClose_Location
        {
            get { return (global::System.Drawing.Point)(ResourceManager.GetObject("buttonClose.Location", _resourceCulture)); }
        }

        public static global::System.Drawing.Size buttonClose_Size
        {
            get { return (global::System.Drawing.Size)(ResourceManager.GetObject("buttonClose.Size", _resourceCulture)); }
        }

        public static int buttonClose_TabIndex
        {
            get { return ((int)(ResourceManager.GetObject("buttonClose.TabIndex", _resourceCulture))); }
        }

        public static string buttonClose_Text
        {
            get { return ResourceManager.GetString("buttonClose.Text", _resourceCulture); }
        }

        public static global::System.Windows.Forms.AnchorStyles buttonWrite_Anchor
        {
            get { return (global::System.Windows.Forms.AnchorStyles)(ResourceManager.GetObject("buttonWrite.Anchor", _resourceCulture)); }
        }

        public static global::System.Windows.Forms.ImeMode buttonWrite_ImeMode
        {
            get { return (global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonWrite.ImeMode", _resourceCulture)); }
        }

        public static global::System.Drawing.Point buttonWrite_Location
        {
            get { return (global::System.Drawing.Point)(ResourceManager.GetObject("buttonWrite.Location", _resourceCulture)); }
        }

        public static global::System.Drawing.Size buttonWrite_Size
        {
            get { return (global::System.Drawing.Size)(ResourceManager.GetObject("buttonWrite.Size", _resourceCulture)); }
        }

        public static int buttonWrite_TabIndex
        {
            get { return ((int)(ResourceManager.GetObject("buttonWrite.TabIndex", _resourceCulture))); }
        }

        public static string buttonWrite_Text
        {
            get { return ResourceManager.GetString("buttonWrite.Text", _resourceCulture); }
        }

        public static global::System.Windows.Forms.TextImageRelation buttonWrite_TextImageRelation
        {
            get { return (global::System.Windows.Forms.TextImageRelation)(ResourceManager.GetObject("buttonWrite.TextImageRelation", _resourceCulture)); }
        }

        public static global::System.Windows.Forms.AnchorStyles extGrid_Anchor
        {
            get { return (global::System.Windows.Forms.AnchorStyles)(ResourceManager.GetObject("extGrid.Anchor", _resourceCulture)); }
        }

        public static global::System.Drawing.Point extGrid_Location
        {
            get { return (global::System.Drawing.Point)(ResourceManager.GetObject("extGrid.Location", _resourceCulture)); }
        }

        public static global::System.Drawing.Size extGrid_Size
        {
            get { return (global::System.Drawing.Size)(ResourceManager.GetObject("extGrid.Size", _resourceCulture)); }
        }

        public static int extGrid_TabIndex
        {
            get { return ((int)(ResourceManager.GetObject("extGrid.TabIndex", _resourceCulture))); }
        }

        public static global::System.Drawing.Point toolTip_TrayLocation
        {
            get { return (global::System.Drawing.Point)(ResourceManager.GetObject("toolTip.TrayLocation", _resourceCulture)); }
        }

        public class ResourceNames
        {
            public const string buttonCancel_Anchor = "buttonCancel.Anchor";
            public const string buttonCancel_ImeMode = "buttonCancel.ImeMode";
            public const string buttonCancel_Location = "buttonCancel.Location";
            public const string buttonCancel_Size = "buttonCancel.Size";
            public const string buttonCancel_TabIndex = "buttonCancel.TabIndex";
            public const string buttonCancel_Text = "buttonCancel.Text";
            public const string buttonClose_Anchor = "buttonClose.Anchor";
            public const string buttonClose_ImeMode = "buttonClose.ImeMode";
            public const string buttonClose_Location = "buttonClose.Location";
            public const string buttonClose_Size = "buttonClose.Size";
            public const string buttonClose_TabIndex = "buttonClose.TabIndex";
            public const string buttonClose_Text = "buttonClose.Text";
            public const string buttonWrite_Anchor = "buttonWrite.Anchor";
            public const string buttonWrite_ImeMode = "buttonWrite.ImeMode";
            public const string buttonWrite_Location = "buttonWrite.Location";
            public const string buttonWrite_Size = "buttonWrite.Size";
            public const string buttonWrite_TabIndex = "buttonWrite.TabIndex";
            public const string buttonWrite_Text = "buttonWrite.Text";
            public const string buttonWrite_TextImageRelation = "buttonWrite.TextImageRelation";
            public const string extGrid_Anchor = "extGrid.Anchor";
            public const string extGrid_Location = "extGrid.Location";
            public const string extGrid_Size = "extGrid.Size";
            public const string extGrid_TabIndex = "extGrid.TabIndex";
            public const string toolTip_TrayLocation = "toolTip.TrayLocation";

            public ResourceNames() { }
        }
    }
}
