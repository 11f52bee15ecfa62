using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using BACnet.Access;
using BACnet.ServiceModel.Requests;
using BACnet.ServiceModel;
using BACnet.Types;
using Lannonex.Data;
using ValbeRix.Properties;
using System.Threading;

namespace ValbeRix
{
    [System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class NewTrendlogMultipleForm : Form
    {
        private BACnetDeviceTreeNode bacnetDeviceTreeNode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxInstNum;
        private System.Windows.Forms.NumericUpDown numericUpDownInstNum;
        private System.Windows.Forms.Label labelObjName;
        private System.Windows.Forms.TextBox textBoxObjName;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox checkBoxProfileName;
        private System.Windows.Forms.TextBox textBoxProfileName;
        private System.Windows.Forms.CheckBox checkBoxDescr;
        private System.Windows.Forms.TextBox textBoxDescr;
        private System.Windows.Forms.NumericUpDown numericUpDownBufferSize;
        private System.Windows.Forms.CheckBox checkBoxBufferSize;
        private System.Windows.Forms.NumericUpDown numericUpDownLogInterval;
        private System.Windows.Forms.CheckBox checkBoxLogInterval;
        private System.Windows.Forms.CheckBox checkBoxDevObjPropRef;
        private System.Windows.Forms.GroupBox groupBoxLogDeviceObjectProperty;
        private System.Windows.Forms.ListBox listBoxLogDeviceObjectProperty;
        private System.Windows.Forms.Button buttonDeleteObjPropRef;
        private System.Windows.Forms.Button buttonAddObjPropRef;

        private static System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static System.Globalization.CultureInfo _resourceCulture;

        public NewTrendlogMultipleForm(BACnetDeviceTreeNode bacnetDeviceTreeNode)
        {
            InitializeComponent();

            this.bacnetDeviceTreeNode = bacnetDeviceTreeNode;
            this.ActiveControl = this.textBoxObjName;

            initControls();
        }

        public NewTrendlogMultipleForm()
        {
        }

        private void initControls()
        {
            this.labelObjName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME);
            this.checkBoxDescr.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.DESCRIPTION);
            this.checkBoxProfileName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROFILE_NAME);
            this.checkBoxBufferSize.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.BUFFER_SIZE);
            this.checkBoxLogInterval.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.LOG_INTERVAL);
            this.checkBoxDevObjPropRef.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.LOG_DEVICE_OBJECT_PROPERTY);
        }

        private void NewTrendlogMultipleForm_Load(object sender, EventArgs e)
        {
            this.errorProvider.Clear();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!validateAttributes())
            {
                return;
            }

            this.buttonOk.Enabled = false;
            createObject();
        }

        private bool validateAttributes()
        {
            if (string.IsNullOrWhiteSpace(this.textBoxObjName.Text))
            {
                this.errorProvider.SetError(this.textBoxObjName, Resources.IDS_E_INVALID);
                return false;
            }
            
            if (this.checkBoxDescr.Checked && string.IsNullOrWhiteSpace(this.textBoxDescr.Text))
            {
                this.errorProvider.SetError(this.textBoxDescr, Resources.IDS_E_INVALID);
                return false;
            }

            if (this.checkBoxProfileName.Checked && string.IsNullOrWhiteSpace(this.textBoxProfileName.Text))
            {
                this.errorProvider.SetError(this.textBoxProfileName, Resources.IDS_E_INVALID);
                return false;
            }

            return true;
        }

        private void checkBoxInstNum_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownInstNum.Enabled = this.checkBoxInstNum.Checked;
        }

        private void checkBoxDescr_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxDescr.Enabled = this.checkBoxDescr.Checked;
        }

        private void checkBoxProfileName_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxProfileName.Enabled = this.checkBoxProfileName.Checked;
        }

        private void checkBoxBufferSize_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownBufferSize.Enabled = this.checkBoxBufferSize.Checked;
        }

        private void checkBoxLogInterval_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownLogInterval.Enabled = this.checkBoxLogInterval.Checked;
        }

        private void createObject()
        {
            BACnetDevice bacnetDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;

            using (BACnetObjectSpecifier objSpec = new BACnetObjectSpecifier())
            {
                if (this.checkBoxInstNum.Checked)
                {
                    using (BACnetObjectID objId = new BACnetObjectID(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE, (int)this.numericUpDownInstNum.Value))
                    {
                        objSpec.InitID(objId);
                    }
                }
                else
                {
                    objSpec.InitType(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE);
                }

                BACnetCreateObjectRequest request = new BACnetCreateObjectRequest(new BACnetAddress(bacnetDevice.Address), objSpec, 6);

                request.AddPropValue(
                    BACnetPropertyID.OBJECT_NAME,
                    null,
                    BACnetConvert.ToContents(new LannonexCharString(this.textBoxObjName.Text.Trim()), bacnetDevice.StringType),
                    null);

                if (this.checkBoxDescr.Checked)
                {
                    request.AddPropValue(
                        BACnetPropertyID.DESCRIPTION,
                        null,
                        BACnetConvert.ToContents(new LannonexCharString(this.textBoxDescr.Text.Trim()), bacnetDevice.StringType),
                        null);
                }

                if (this.checkBoxProfileName.Checked)
                {
                    request.AddPropValue(
                        BACnetPropertyID.PROFILE_NAME,
                        null,
                        BACnetConvert.ToContents(new LannonexCharString(this.textBoxProfileName.Text.Trim()), bacnetDevice.StringType),
                        null);
                }

                if (this.checkBoxBufferSize.Checked)
                {
                    request.AddPropValue(
                        BACnetPropertyID.BUFFER_SIZE,
                        null,
                        BACnetConvert.ToContents(new LannonexUnsigned((uint)this.numericUpDownBufferSize.Value), bacnetDevice.StringType),
                        null);
                }

                if (this.checkBoxLogInterval.Checked)
                {
                    request.AddPropValue(
                        BACnetPropertyID.LOG_INTERVAL,
                        null,
                        BACnetConvert.ToContents(new LannonexUnsigned((uint)(this.numericUpDownLogInterval.Value * 100)), bacnetDevice.StringType),
                        null);
                }

                if (this.checkBoxDevObjPropRef.Checked)
                {
                    LannonexArray<LannonexDevObjPropReference> lannonexDevObjPropRefs = new LannonexArray<LannonexDevObjPropReference>();

                    foreach (DevObjPropRef objPropRef in this.listBoxLogDeviceObjectProperty.Items)
                    {
                        lannonexDevObjPropRefs.Items.Add(objPropRef.LannonexDevObjPropRef);
                    }

                    request.AddPropValue(
                        BACnetPropertyID.LOG_DEVICE_OBJECT_PROPERTY,
                        null,
                        BACnetConvert.ToContents(lannonexDevObjPropRefs, bacnetDevice.StringType),
                        null);
                }

                request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bacnetDevice.MaxAPDULengthAccepted);
                request.Completed += this.createObjectRequest_Completed;
                request.SyncContext = SynchronizationContext.Current;

                BACnetSession.RequestHandler.EnqueueRequest(request);
            }
        }

        private void createObjectRequest_Completed(BACnetRequest sender)
        {
            var request = (BACnetCreateObjectRequest)sender;

            if (!request.Succeeded)
            {
                this.buttonOk.Enabled = true;
                MessageBox.Show(this, request.GetErrorDetails().FormatDisplayString(), Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            LannonexObjectIdentifier newObjId = request.ObjectID.ToLannonexObjectIdentifier();
            BACnetDevice bacnetDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;

            BACnetProcessObject bacnetObj = new BACnetProcessObject(
                newObjId,
                this.textBoxObjName.Text.Trim(),
                this.checkBoxDescr.Checked ? this.textBoxDescr.Text.Trim() : "",
                bacnetDevice);

            int pos = bacnetDevice.BACnetObjectList.Add(bacnetObj, false);
            new BACnetObjectTreeNode(bacnetObj, this.bacnetDeviceTreeNode, pos);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void checkBoxDevObjPropRef_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxLogDeviceObjectProperty.Enabled = this.checkBoxDevObjPropRef.Checked;
        }

        private void listBoxLogDeviceObjectProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonDeleteObjPropRef.Enabled = this.listBoxLogDeviceObjectProperty.SelectedIndex >= 0;
        }

        private void buttonAddObjPropRef_Click(object sender, EventArgs e)
        {
            MainForm.Current.StopCommunication();

            List<BACnetDevice> bacnetDevices = new List<BACnetDevice>();

            foreach (BACnetDeviceTreeNode deviceNode in MainForm.Current.ScanTreeNode.Nodes)
            {
                BACnetDevice bacnetDevice = (BACnetDevice)deviceNode.Tag;
                bacnetDevices.Add(bacnetDevice);
            }

            BACnetDevice srcDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;

            int? srcModelNum = srcDevice.DeviceNumber;
            LannonexObjectIdentifier srcObjId = null;

            SelectDevObjPropForm form = new SelectDevObjPropForm(bacnetDevices, srcModelNum, srcObjId, null, false);

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                SelectDevObjPropForm.DevObjProp item = form.GetSelectedItem();

                LannonexDevObjPropReference objPropRef = null;
                if (item.DevInstNum == srcDevice.DeviceNumber)
                {
                    objPropRef = new LannonexDevObjPropReference(
                        item.ObjId,
                        item.Property);
                }
                else
                {
                    objPropRef = new LannonexDevObjPropReference(
                        new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, item.DevInstNum),
                        item.ObjId,
                        item.Property);
                }

                this.listBoxLogDeviceObjectProperty.Items.Add(new DevObjPropRef(objPropRef));
            }

            MainForm.Current.StartCommunication();
        }

        private void buttonDeleteObjPropRef_Click(object sender, EventArgs e)
        {
            this.listBoxLogDeviceObjectProperty.Items.RemoveAt(this.listBoxLogDeviceObjectProperty.SelectedIndex);
            this.ActiveControl = this.listBoxLogDeviceObjectProperty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label labelLogIntervalUnit;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTrendlogMultipleForm));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxInstNum = new System.Windows.Forms.CheckBox();
            this.numericUpDownInstNum = new System.Windows.Forms.NumericUpDown();
            this.labelObjName = new System.Windows.Forms.Label();
            this.textBoxObjName = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.checkBoxProfileName = new System.Windows.Forms.CheckBox();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.checkBoxDescr = new System.Windows.Forms.CheckBox();
            this.textBoxDescr = new System.Windows.Forms.TextBox();
            this.numericUpDownBufferSize = new System.Windows.Forms.NumericUpDown();
            this.checkBoxBufferSize = new System.Windows.Forms.CheckBox();
            this.numericUpDownLogInterval = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLogInterval = new System.Windows.Forms.CheckBox();
            this.checkBoxDevObjPropRef = new System.Windows.Forms.CheckBox();
            this.groupBoxLogDeviceObjectProperty = new System.Windows.Forms.GroupBox();
            this.listBoxLogDeviceObjectProperty = new System.Windows.Forms.ListBox();
            this.buttonDeleteObjPropRef = new System.Windows.Forms.Button();
            this.buttonAddObjPropRef = new System.Windows.Forms.Button();
            labelLogIntervalUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBufferSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogInterval)).BeginInit();
            this.groupBoxLogDeviceObjectProperty.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLogIntervalUnit
            // 
            resources.ApplyResources(labelLogIntervalUnit, "labelLogIntervalUnit");
            labelLogIntervalUnit.Name = "labelLogIntervalUnit";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxInstNum
            // 
            resources.ApplyResources(this.checkBoxInstNum, "checkBoxInstNum");
            this.checkBoxInstNum.Name = "checkBoxInstNum";
            this.checkBoxInstNum.UseVisualStyleBackColor = true;
            this.checkBoxInstNum.CheckedChanged += new System.EventHandler(this.checkBoxInstNum_CheckedChanged);
            // 
            // numericUpDownInstNum
            // 
            resources.ApplyResources(this.numericUpDownInstNum, "numericUpDownInstNum");
            this.numericUpDownInstNum.Maximum = new decimal(new int[] { 4194302, 0, 0, 0 });
            this.numericUpDownInstNum.Name = "numericUpDownInstNum";
            // 
            // labelObjName
            // 
            resources.ApplyResources(this.labelObjName, "labelObjName");
            this.labelObjName.Name = "labelObjName";
            // 
            // textBoxObjName
            // 
            resources.ApplyResources(this.textBoxObjName, "textBoxObjName");
            this.textBoxObjName.Name = "textBoxObjName";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // checkBoxProfileName
            // 
            resources.ApplyResources(this.checkBoxProfileName, "checkBoxProfileName");
            this.checkBoxProfileName.Name = "checkBoxProfileName";
            this.checkBoxProfileName.UseVisualStyleBackColor = true;
            this.checkBoxProfileName.CheckedChanged += new System.EventHandler(this.checkBoxProfileName_CheckedChanged);
            // 
            // textBoxProfileName
            // 
            resources.ApplyResources(this.textBoxProfileName, "textBoxProfileName");
            this.textBoxProfileName.Name = "textBoxProfileName";
            // 
            // checkBoxDescr
            // 
            resources.ApplyResources(this.checkBoxDescr, "checkBoxDescr");
            this.checkBoxDescr.Name = "checkBoxDescr";
            this.checkBoxDescr.UseVisualStyleBackColor = true;
            this.checkBoxDescr.CheckedChanged += new System.EventHandler(this.checkBoxDescr_CheckedChanged);
            // 
            // textBoxDescr
            // 
            resources.ApplyResources(this.textBoxDescr, "textBoxDescr");
            this.textBoxDescr.Name = "textBoxDescr";
            // 
            // numericUpDownBufferSize
            // 
            resources.ApplyResources(this.numericUpDownBufferSize, "numericUpDownBufferSize");
            this.numericUpDownBufferSize.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.numericUpDownBufferSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBufferSize.Name = "numericUpDownBufferSize";
            this.numericUpDownBufferSize.Value = new decimal(new int[] { 200, 0, 0, 0 });
            // 
            // checkBoxBufferSize
            // 
            resources.ApplyResources(this.checkBoxBufferSize, "checkBoxBufferSize");
            this.checkBoxBufferSize.Checked = true;
            this.checkBoxBufferSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBufferSize.Name = "checkBoxBufferSize";
            this.checkBoxBufferSize.UseVisualStyleBackColor = true;
            this.checkBoxBufferSize.CheckedChanged += new System.EventHandler(this.checkBoxBufferSize_CheckedChanged);
            // 
            // numericUpDownLogInterval
            // 
            this.numericUpDownLogInterval.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownLogInterval, "numericUpDownLogInterval");
            this.numericUpDownLogInterval.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.numericUpDownLogInterval.Name = "numericUpDownLogInterval";
            this.numericUpDownLogInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // checkBoxLogInterval
            // 
            resources.ApplyResources(this.checkBoxLogInterval, "checkBoxLogInterval");
            this.checkBoxLogInterval.Name = "checkBoxLogInterval";
            this.checkBoxLogInterval.UseVisualStyleBackColor = true;
            this.checkBoxLogInterval.CheckedChanged += new System.EventHandler(this.checkBoxLogInterval_CheckedChanged);
            // 
            // checkBoxDevObjPropRef
            // 
            resources.ApplyResources(this.checkBoxDevObjPropRef, "checkBoxDevObjPropRef");
            this.checkBoxDevObjPropRef.Checked = true;
            this.checkBoxDevObjPropRef.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDevObjPropRef.Name = "checkBoxDevObjPropRef";
            this.checkBoxDevObjPropRef.UseVisualStyleBackColor = true;
            this.checkBoxDevObjPropRef.CheckedChanged += new System.EventHandler(this.checkBoxDevObjPropRef_CheckedChanged);
            // 
            // groupBoxLogDeviceObjectProperty
            // 
            this.groupBoxLogDeviceObjectProperty.Controls.Add(this.listBoxLogDeviceObjectProperty);
            this.groupBoxLogDeviceObjectProperty.Controls.Add(this.buttonDeleteObjPropRef);
            this.groupBoxLogDeviceObjectProperty.Controls.Add(this.buttonAddObjPropRef);
            resources.ApplyResources(this.groupBoxLogDeviceObjectProperty, "groupBoxLogDeviceObjectProperty");
            this.groupBoxLogDeviceObjectProperty.Name = "groupBoxLogDeviceObjectProperty";
            this.groupBoxLogDeviceObjectProperty.TabStop = false;
            // 
            // listBoxLogDeviceObjectProperty
            // 
            this.listBoxLogDeviceObjectProperty.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxLogDeviceObjectProperty, "listBoxLogDeviceObjectProperty");
            this.listBoxLogDeviceObjectProperty.Name = "listBoxLogDeviceObjectProperty";
            this.listBoxLogDeviceObjectProperty.SelectedIndexChanged += new System.EventHandler(this.listBoxLogDeviceObjectProperty_SelectedIndexChanged);
            // 
            // buttonDeleteObjPropRef
            // 
            resources.ApplyResources(this.buttonDeleteObjPropRef, "buttonDeleteObjPropRef");
            this.buttonDeleteObjPropRef.Name = "buttonDeleteObjPropRef";
            this.buttonDeleteObjPropRef.UseVisualStyleBackColor = true;
            this.buttonDeleteObjPropRef.Click += new System.EventHandler(this.buttonDeleteObjPropRef_Click);
            // 
            // buttonAddObjPropRef
            // 
            resources.ApplyResources(this.buttonAddObjPropRef, "buttonAddObjPropRef");
            this.buttonAddObjPropRef.Name = "buttonAddObjPropRef";
            this.buttonAddObjPropRef.UseVisualStyleBackColor = true;
            this.buttonAddObjPropRef.Click += new System.EventHandler(this.buttonAddObjPropRef_Click);
            // 
            // NewTrendlogMultipleForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBoxLogDeviceObjectProperty);
            this.Controls.Add(this.checkBoxDevObjPropRef);
            this.Controls.Add(labelLogIntervalUnit);
            this.Controls.Add(this.numericUpDownLogInterval);
            this.Controls.Add(this.checkBoxLogInterval);
            this.Controls.Add(this.numericUpDownBufferSize);
            this.Controls.Add(this.checkBoxBufferSize);
            this.Controls.Add(this.checkBoxProfileName);
            this.Controls.Add(this.textBoxProfileName);
            this.Controls.Add(this.checkBoxDescr);
            this.Controls.Add(this.textBoxDescr);
            this.Controls.Add(this.textBoxObjName);
            this.Controls.Add(this.labelObjName);
            this.Controls.Add(this.numericUpDownInstNum);
            this.Controls.Add(this.checkBoxInstNum);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewTrendlogMultipleForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.NewTrendlogMultipleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBufferSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogInterval)).EndInit();
            this.groupBoxLogDeviceObjectProperty.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public static object InternalSyncObject
        {
            get
            {
                if (_internalSyncObject == null)
                {
                    Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    lock (InternalSyncObject)
                    {
                        if (_resourceManager == null)
                        {
                            Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("ValbeRix.NewTrendlogMultipleForm", typeof(NewTrendlogMultipleForm).Assembly));
                        }
                    }
                }
                return _resourceManager;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        public static Point buttonAddObjPropRef_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonAddObjPropRef_Location, _resourceCulture); }
        }

        public static Size buttonAddObjPropRef_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonAddObjPropRef_Size, _resourceCulture); }
        }

        public static int buttonAddObjPropRef_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonAddObjPropRef_TabIndex, _resourceCulture); }
        }

        public static string buttonAddObjPropRef_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonAddObjPropRef_Text, _resourceCulture); }
        }

        public static AnchorStyles buttonCancel_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.buttonCancel_Anchor, _resourceCulture); }
        }

        public static Point buttonCancel_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonCancel_Location, _resourceCulture); }
        }

        public static Size buttonCancel_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonCancel_Size, _resourceCulture); }
        }

        public static int buttonCancel_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonCancel_TabIndex, _resourceCulture); }
        }

        public static string buttonCancel_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonCancel_Text, _resourceCulture); }
        }

        public static bool buttonDeleteObjPropRef_Enabled
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.buttonDeleteObjPropRef_Enabled, _resourceCulture); }
        }

        public static Point buttonDeleteObjPropRef_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonDeleteObjPropRef_Location, _resourceCulture); }
        }

        public static Size buttonDeleteObjPropRef_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonDeleteObjPropRef_Size, _resourceCulture); }
        }

        public static int buttonDeleteObjPropRef_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonDeleteObjPropRef_TabIndex, _resourceCulture); }
        }

        public static string buttonDeleteObjPropRef_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonDeleteObjPropRef_Text, _resourceCulture); }
        }

        public static AnchorStyles buttonOk_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.buttonOk_Anchor, _resourceCulture); }
        }

        public static Point buttonOk_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonOk_Location, _resourceCulture); }
        }

        public static Size buttonOk_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonOk_Size, _resourceCulture); }
        }

        public static int buttonOk_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonOk_TabIndex, _resourceCulture); }
        }

        public static string buttonOk_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonOk_Text, _resourceCulture); }
        }

        public static bool checkBoxBufferSize_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.checkBoxBufferSize_AutoSize, _resourceCulture); }
        }

        public static ImeMode checkBoxBufferSize_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.checkBoxBufferSize_ImeMode, _resourceCulture); }
        }

        public static Point checkBoxBufferSize_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.checkBoxBufferSize_Location, _resourceCulture); }
        }

        public static Size checkBoxBufferSize_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.checkBoxBufferSize_Size, _resourceCulture); }
        }

        public static int checkBoxBufferSize_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.checkBoxBufferSize_TabIndex, _resourceCulture); }
        }

        public static string checkBoxBufferSize_Text
        {
            get { return ResourceManager.GetString(ResourceNames.checkBoxBufferSize_Text, _resourceCulture); }
        }

        public static bool checkBoxDescr_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.checkBoxDescr_AutoSize, _resourceCulture); }
        }

        public static ImeMode checkBoxDescr_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.checkBoxDescr_ImeMode, _resourceCulture); }
        }

        public static Point checkBoxDescr_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.checkBoxDescr_Location, _resourceCulture); }
        }

        public static Size checkBoxDescr_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.checkBoxDescr_Size, _resourceCulture); }
        }

        public static int checkBoxDescr_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.checkBoxDescr_TabIndex, _resourceCulture); }
        }

        public static string checkBoxDescr_Text
        {
            get { return ResourceManager.GetString(ResourceNames.checkBoxDescr_Text, _resourceCulture); }
        }

        public static bool checkBoxDevObjPropRef_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.checkBoxDevObjPropRef_AutoSize, _resourceCulture); }
        }

        public static ImeMode checkBoxDevObjPropRef_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.checkBoxDevObjPropRef_ImeMode, _resourceCulture); }
        }

        public static Point checkBoxDevObjPropRef_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.checkBoxDevObjPropRef_Location, _resourceCulture); }
        }

        public static Size checkBoxDevObjPropRef_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.checkBoxDevObjPropRef_Size, _resourceCulture); }
        }

        public static int checkBoxDevObjPropRef_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.checkBoxDevObjPropRef_TabIndex, _resourceCulture); }
        }

        public static string checkBoxDevObjPropRef_Text
        {
            get { return ResourceManager.GetString(ResourceNames.checkBoxDevObjPropRef_Text, _resourceCulture); }
        }

        public static bool checkBoxInstNum_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.checkBoxInstNum_AutoSize, _resourceCulture); }
        }

        public static Point checkBoxInstNum_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.checkBoxInstNum_Location, _resourceCulture); }
        }

        public static Size checkBoxInstNum_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.checkBoxInstNum_Size, _resourceCulture); }
        }

        public static int checkBoxInstNum_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.checkBoxInstNum_TabIndex, _resourceCulture); }
        }

        public static string checkBoxInstNum_Text
        {
            get { return ResourceManager.GetString(ResourceNames.checkBoxInstNum_Text, _resourceCulture); }
        }

        public static bool checkBoxLogInterval_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.checkBoxLogInterval_AutoSize, _resourceCulture); }
        }

        public static ImeMode checkBoxLogInterval_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.checkBoxLogInterval_ImeMode, _resourceCulture); }
        }

        public static Point checkBoxLogInterval_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.checkBoxLogInterval_Location, _resourceCulture); }
        }

        public static Size checkBoxLogInterval_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.checkBoxLogInterval_Size, _resourceCulture); }
        }

        public static int checkBoxLogInterval_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.checkBoxLogInterval_TabIndex, _resourceCulture); }
        }

        public static string checkBoxLogInterval_Text
        {
            get { return ResourceManager.GetString(ResourceNames.checkBoxLogInterval_Text, _resourceCulture); }
        }

        public static bool checkBoxProfileName_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.checkBoxProfileName_AutoSize, _resourceCulture); }
        }

        public static ImeMode checkBoxProfileName_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.checkBoxProfileName_ImeMode, _resourceCulture); }
        }

        public static Point checkBoxProfileName_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.checkBoxProfileName_Location, _resourceCulture); }
        }

        public static Size checkBoxProfileName_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.checkBoxProfileName_Size, _resourceCulture); }
        }

        public static int checkBoxProfileName_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.checkBoxProfileName_TabIndex, _resourceCulture); }
        }

        public static string checkBoxProfileName_Text
        {
            get { return ResourceManager.GetString(ResourceNames.checkBoxProfileName_Text, _resourceCulture); }
        }

        public static Point errorProvider_TrayLocation
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.errorProvider_TrayLocation, _resourceCulture); }
        }

        public static Point groupBoxLogDeviceObjectProperty_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.groupBoxLogDeviceObjectProperty_Location, _resourceCulture); }
        }

        public static Size groupBoxLogDeviceObjectProperty_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.groupBoxLogDeviceObjectProperty_Size, _resourceCulture); }
        }

        public static int groupBoxLogDeviceObjectProperty_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.groupBoxLogDeviceObjectProperty_TabIndex, _resourceCulture); }
        }

        public static bool labelLogIntervalUnit_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.labelLogIntervalUnit_AutoSize, _resourceCulture); }
        }

        public static bool labelLogIntervalUnit_GenerateMember
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.labelLogIntervalUnit_GenerateMember, _resourceCulture); }
        }

        public static ImeMode labelLogIntervalUnit_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.labelLogIntervalUnit_ImeMode, _resourceCulture); }
        }

        public static Point labelLogIntervalUnit_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.labelLogIntervalUnit_Location, _resourceCulture); }
        }

        public static Size labelLogIntervalUnit_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.labelLogIntervalUnit_Size, _resourceCulture); }
        }

        public static int labelLogIntervalUnit_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.labelLogIntervalUnit_TabIndex, _resourceCulture); }
        }

        public static string labelLogIntervalUnit_Text
        {
            get { return ResourceManager.GetString(ResourceNames.labelLogIntervalUnit_Text, _resourceCulture); }
        }

        public static bool labelObjName_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.labelObjName_AutoSize, _resourceCulture); }
        }

        public static Point labelObjName_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.labelObjName_Location, _resourceCulture); }
        }

        public static Size labelObjName_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.labelObjName_Size, _resourceCulture); }
        }

        public static int labelObjName_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.labelObjName_TabIndex, _resourceCulture); }
        }

        public static string labelObjName_Text
        {
            get { return ResourceManager.GetString(ResourceNames.labelObjName_Text, _resourceCulture); }
        }

        public static bool listBoxLogDeviceObjectProperty_HorizontalScrollbar
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.listBoxLogDeviceObjectProperty_HorizontalScrollbar, _resourceCulture); }
        }

        public static bool listBoxLogDeviceObjectProperty_IntegralHeight
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.listBoxLogDeviceObjectProperty_IntegralHeight, _resourceCulture); }
        }

        public static Point listBoxLogDeviceObjectProperty_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.listBoxLogDeviceObjectProperty_Location, _resourceCulture); }
        }

        public static Size listBoxLogDeviceObjectProperty_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.listBoxLogDeviceObjectProperty_Size, _resourceCulture); }
        }

        public static int listBoxLogDeviceObjectProperty_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.listBoxLogDeviceObjectProperty_TabIndex, _resourceCulture); }
        }

        public static Point numericUpDownBufferSize_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.numericUpDownBufferSize_Location, _resourceCulture); }
        }

        public static Size numericUpDownBufferSize_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.numericUpDownBufferSize_Size, _resourceCulture); }
        }

        public static int numericUpDownBufferSize_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.numericUpDownBufferSize_TabIndex, _resourceCulture); }
        }

        public static HorizontalAlignment numericUpDownBufferSize_TextAlign
        {
            get { return (HorizontalAlignment)ResourceManager.GetObject(ResourceNames.numericUpDownBufferSize_TextAlign, _resourceCulture); }
        }

        public static bool numericUpDownInstNum_Enabled
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_Enabled, _resourceCulture); }
        }

        public static Point numericUpDownInstNum_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_Location, _resourceCulture); }
        }

        public static Size numericUpDownInstNum_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_Size, _resourceCulture); }
        }

        public static int numericUpDownInstNum_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_TabIndex, _resourceCulture); }
        }

        public static HorizontalAlignment numericUpDownInstNum_TextAlign
        {
            get { return (HorizontalAlignment)ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_TextAlign, _resourceCulture); }
        }

        public static bool numericUpDownLogInterval_Enabled
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.numericUpDownLogInterval_Enabled, _resourceCulture); }
        }

        public static Point numericUpDownLogInterval_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.numericUpDownLogInterval_Location, _resourceCulture); }
        }

        public static Size numericUpDownLogInterval_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.numericUpDownLogInterval_Size, _resourceCulture); }
        }

        public static int numericUpDownLogInterval_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.numericUpDownLogInterval_TabIndex, _resourceCulture); }
        }

        public static HorizontalAlignment numericUpDownLogInterval_TextAlign
        {
            get { return (HorizontalAlignment)ResourceManager.GetObject(ResourceNames.numericUpDownLogInterval_TextAlign, _resourceCulture); }
        }

        public static bool textBoxDescr_Enabled
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.textBoxDescr_Enabled, _resourceCulture); }
        }

        public static Point textBoxDescr_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.textBoxDescr_Location, _resourceCulture); }
        }

        public static Size textBoxDescr_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.textBoxDescr_Size, _resourceCulture); }
        }

        public static int textBoxDescr_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.textBoxDescr_TabIndex, _resourceCulture); }
        }

        public static Point textBoxObjName_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.textBoxObjName_Location, _resourceCulture); }
        }

        public static Size textBoxObjName_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.textBoxObjName_Size, _resourceCulture); }
        }

        public static int textBoxObjName_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.textBoxObjName_TabIndex, _resourceCulture); }
        }

        public static bool textBoxProfileName_Enabled
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.textBoxProfileName_Enabled, _resourceCulture); }
        }

        public static Point textBoxProfileName_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.textBoxProfileName_Location, _resourceCulture); }
        }

        public static Size textBoxProfileName_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.textBoxProfileName_Size, _resourceCulture); }
        }

        public static int textBoxProfileName_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.textBoxProfileName_TabIndex, _resourceCulture); }
        }

        public class ResourceNames
        {
            public const string buttonAddObjPropRef_Location = "buttonAddObjPropRef.Location";
            public const string buttonAddObjPropRef_Size = "buttonAddObjPropRef.Size";
            public const string buttonAddObjPropRef_TabIndex = "buttonAddObjPropRef.TabIndex";
            public const string buttonAddObjPropRef_Text = "buttonAddObjPropRef.Text";
            public const string buttonCancel_Anchor = "buttonCancel.Anchor";
            public const string buttonCancel_Location = "buttonCancel.Location";
            public const string buttonCancel_Size = "buttonCancel.Size";
            public const string buttonCancel_TabIndex = "buttonCancel.TabIndex";
            public const string buttonCancel_Text = "buttonCancel.Text";
            public const string buttonDeleteObjPropRef_Enabled = "buttonDeleteObjPropRef.Enabled";
            public const string buttonDeleteObjPropRef_Location = "buttonDeleteObjPropRef.Location";
            public const string buttonDeleteObjPropRef_Size = "buttonDeleteObjPropRef.Size";
            public const string buttonDeleteObjPropRef_TabIndex = "buttonDeleteObjPropRef.TabIndex";
            public const string buttonDeleteObjPropRef_Text = "buttonDeleteObjPropRef.Text";
            public const string buttonOk_Anchor = "buttonOk.Anchor";
            public const string buttonOk_Location = "buttonOk.Location";
            public const string buttonOk_Size = "buttonOk.Size";
            public const string buttonOk_TabIndex = "buttonOk.TabIndex";
            public const string buttonOk_Text = "buttonOk.Text";
            public const string checkBoxBufferSize_AutoSize = "checkBoxBufferSize.AutoSize";
            public const string checkBoxBufferSize_ImeMode = "checkBoxBufferSize.ImeMode";
            public const string checkBoxBufferSize_Location = "checkBoxBufferSize.Location";
            public const string checkBoxBufferSize_Size = "checkBoxBufferSize.Size";
            public const string checkBoxBufferSize_TabIndex = "checkBoxBufferSize.TabIndex";
            public const string checkBoxBufferSize_Text = "checkBoxBufferSize.Text";
            public const string checkBoxDescr_AutoSize = "checkBoxDescr.AutoSize";
            public const string checkBoxDescr_ImeMode = "checkBoxDescr.ImeMode";
            public const string checkBoxDescr_Location = "checkBoxDescr.Location";
            public const string checkBoxDescr_Size = "checkBoxDescr.Size";
            public const string checkBoxDescr_TabIndex = "checkBoxDescr.TabIndex";
            public const string checkBoxDescr_Text = "checkBoxDescr.Text";
            public const string checkBoxDevObjPropRef_AutoSize = "checkBoxDevObjPropRef.AutoSize";
            public const string checkBoxDevObjPropRef_ImeMode = "checkBoxDevObjPropRef.ImeMode";
            public const string checkBoxDevObjPropRef_Location = "checkBoxDevObjPropRef.Location";
            public const string checkBoxDevObjPropRef_Size = "checkBoxDevObjPropRef.Size";
            public const string checkBoxDevObjPropRef_TabIndex = "checkBoxDevObjPropRef.TabIndex";
            public const string checkBoxDevObjPropRef_Text = "checkBoxDevObjPropRef.Text";
            public const string checkBoxInstNum_AutoSize = "checkBoxInstNum.AutoSize";
            public const string checkBoxInstNum_Location = "checkBoxInstNum.Location";
            public const string checkBoxInstNum_Size = "checkBoxInstNum.Size";
            public const string checkBoxInstNum_TabIndex = "checkBoxInstNum.TabIndex";
            public const string checkBoxInstNum_Text = "checkBoxInstNum.Text";
            public const string checkBoxLogInterval_AutoSize = "checkBoxLogInterval.AutoSize";
            public const string checkBoxLogInterval_ImeMode = "checkBoxLogInterval.ImeMode";
            public const string checkBoxLogInterval_Location = "checkBoxLogInterval.Location";
            public const string checkBoxLogInterval_Size = "checkBoxLogInterval.Size";
            public const string checkBoxLogInterval_TabIndex = "checkBoxLogInterval.TabIndex";
            public const string checkBoxLogInterval_Text = "checkBoxLogInterval.Text";
            public const string checkBoxProfileName_AutoSize = "checkBoxProfileName.AutoSize";
            public const string checkBoxProfileName_ImeMode = "checkBoxProfileName.ImeMode";
            public const string checkBoxProfileName_Location = "checkBoxProfileName.Location";
            public const string checkBoxProfileName_Size = "checkBoxProfileName.Size";
            public const string checkBoxProfileName_TabIndex = "checkBoxProfileName.TabIndex";
            public const string checkBoxProfileName_Text = "checkBoxProfileName.Text";
            public const string errorProvider_TrayLocation = "errorProvider.TrayLocation";
            public const string groupBoxLogDeviceObjectProperty_Location = "groupBoxLogDeviceObjectProperty.Location";
            public const string groupBoxLogDeviceObjectProperty_Size = "groupBoxLogDeviceObjectProperty.Size";
            public const string groupBoxLogDeviceObjectProperty_TabIndex = "groupBoxLogDeviceObjectProperty.TabIndex";
            public const string labelLogIntervalUnit_AutoSize = "labelLogIntervalUnit.AutoSize";
            public const string labelLogIntervalUnit_GenerateMember = "labelLogIntervalUnit.GenerateMember";
            public const string labelLogIntervalUnit_ImeMode = "labelLogIntervalUnit.ImeMode";
            public const string labelLogIntervalUnit_Location = "labelLogIntervalUnit.Location";
            public const string labelLogIntervalUnit_Size = "labelLogIntervalUnit.Size";
            public const string labelLogIntervalUnit_TabIndex = "labelLogIntervalUnit.TabIndex";
            public const string labelLogIntervalUnit_Text = "labelLogIntervalUnit.Text";
            public const string labelObjName_AutoSize = "labelObjName.AutoSize";
            public const string labelObjName_Location = "labelObjName.Location";
            public const string labelObjName_Size = "labelObjName.Size";
            public const string labelObjName_TabIndex = "labelObjName.TabIndex";
            public const string labelObjName_Text = "labelObjName.Text";
            public const string listBoxLogDeviceObjectProperty_HorizontalScrollbar = "listBoxLogDeviceObjectProperty.HorizontalScrollbar";
            public const string listBoxLogDeviceObjectProperty_IntegralHeight = "listBoxLogDeviceObjectProperty.IntegralHeight";
            public const string listBoxLogDeviceObjectProperty_Location = "listBoxLogDeviceObjectProperty.Location";
            public const string listBoxLogDeviceObjectProperty_Size = "listBoxLogDeviceObjectProperty.Size";
            public const string listBoxLogDeviceObjectProperty_TabIndex = "listBoxLogDeviceObjectProperty.TabIndex";
            public const string numericUpDownBufferSize_Location = "numericUpDownBufferSize.Location";
            public const string numericUpDownBufferSize_Size = "numericUpDownBufferSize.Size";
            public const string numericUpDownBufferSize_TabIndex = "numericUpDownBufferSize.TabIndex";
            public const string numericUpDownBufferSize_TextAlign = "numericUpDownBufferSize.TextAlign";
            public const string numericUpDownInstNum_Enabled = "numericUpDownInstNum.Enabled";
            public const string numericUpDownInstNum_Location = "numericUpDownInstNum.Location";
            public const string numericUpDownInstNum_Size = "numericUpDownInstNum.Size";
            public const string numericUpDownInstNum_TabIndex = "numericUpDownInstNum.TabIndex";
            public const string numericUpDownInstNum_TextAlign = "numericUpDownInstNum.TextAlign";
            public const string numericUpDownLogInterval_Enabled = "numericUpDownLogInterval.Enabled";
            public const string numericUpDownLogInterval_Location = "numericUpDownLogInterval.Location";
            public const string numericUpDownLogInterval_Size = "numericUpDownLogInterval.Size";
            public const string numericUpDownLogInterval_TabIndex = "numericUpDownLogInterval.TabIndex";
            public const string numericUpDownLogInterval_TextAlign = "numericUpDownLogInterval.TextAlign";
            public const string textBoxDescr_Enabled = "textBoxDescr.Enabled";
            public const string textBoxDescr_Location = "textBoxDescr.Location";
            public const string textBoxDescr_Size = "textBoxDescr.Size";
            public const string textBoxDescr_TabIndex = "textBoxDescr.TabIndex";
            public const string textBoxObjName_Location = "textBoxObjName.Location";
            public const string textBoxObjName_Size = "textBoxObjName.Size";
            public const string textBoxObjName_TabIndex = "textBoxObjName.TabIndex";
            public const string textBoxProfileName_Enabled = "textBoxProfileName.Enabled";
            public const string textBoxProfileName_Location = "textBoxProfileName.Location";
            public const string textBoxProfileName_Size = "textBoxProfileName.Size";
            public const string textBoxProfileName_TabIndex = "textBoxProfileName.TabIndex";
        }
    }
}
