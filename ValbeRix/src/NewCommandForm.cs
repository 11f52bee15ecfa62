/*
 * Shows a dialog that collects a name for a new command object, along with an optional
 * description, profile name and instance number, and sends a CreateObject request for it to the
 * chosen BACnet device. Clicking OK first validates the fields. It then disables OK and enqueues
 * the request. The completion callback either re-enables OK and shows the device's error, or adds
 * the created object to the device's object list and tree and closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using ValbeRix.Properties;
using Lannonex.Data;
using BACnet.Access;
using BACnet.ServiceModel.Requests;
using BACnet.ServiceModel;

namespace ValbeRix
{
    public class NewCommandForm : Form
    {
        /// <summary>
        /// Supplies the target device through its Tag in both createObject and the completion
        /// callback, and is the parent of the tree node made for the new object.
        /// </summary>
        private BACnetDeviceTreeNode bacnetDeviceTreeNode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxProfileName;
        private System.Windows.Forms.TextBox textBoxProfileName;
        private System.Windows.Forms.CheckBox checkBoxDescr;
        private System.Windows.Forms.TextBox textBoxDescr;
        private System.Windows.Forms.TextBox textBoxObjName;
        private System.Windows.Forms.Label labelObjName;
        private System.Windows.Forms.NumericUpDown numericUpDownInstNum;
        private System.Windows.Forms.CheckBox checkBoxInstNum;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        /// <summary>
        /// Created inside components, so the Dispose override releases it along with that
        /// container.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary>
        /// Controls exist only after InitializeComponent, so it has to come before setting
        /// ActiveControl and calling initControls; focus starts on the name, the only mandatory
        /// field.
        /// </summary>
        public NewCommandForm(BACnetDeviceTreeNode bacnetDeviceTreeNode)
        {
            InitializeComponent();
            this.bacnetDeviceTreeNode = bacnetDeviceTreeNode;
            this.ActiveControl = textBoxObjName;
            initControls();
        }

        private void initControls()
        {
            this.labelObjName.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME);
            this.checkBoxDescr.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION);
            this.checkBoxProfileName.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME);
        }

        #region Event Handling
        private void NewCommandForm_Load(object sender, EventArgs e)
        {
            this.errorProvider.Clear();
        }

        /// <summary>
        /// OK stays disabled while the request is in flight so a repeated click cannot send a
        /// duplicate create; the callback enables it again only if creation fails.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!this.validateAttributes())
                return;

            this.buttonOk.Enabled = false;
            this.createObject();
        }

        /// <summary>
        /// Fields are checked in order, and the first empty one gets the error mark and ends the
        /// check, so at most one mark per click. A description of only spaces fails only while its
        /// box is checked.
        /// </summary>
        private bool validateAttributes()
        {
            if (String.IsNullOrWhiteSpace(this.textBoxObjName.Text))
            {
                this.errorProvider.SetError(this.textBoxObjName, Resources.IDS_E_INVALID);
                return false;
            }
            if (this.checkBoxDescr.Checked && String.IsNullOrWhiteSpace(this.textBoxDescr.Text))
            {
                this.errorProvider.SetError(this.textBoxDescr, Resources.IDS_E_INVALID);
                return false;
            }
            if (this.checkBoxProfileName.Checked && String.IsNullOrWhiteSpace(this.textBoxProfileName.Text))
            {
                this.errorProvider.SetError(this.textBoxProfileName, Resources.IDS_E_INVALID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// These handlers change only Enabled; whether a value is sent depends on Checked, as read
        /// in createObject.
        /// </summary>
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
        #endregion

        /// <summary>
        /// If the instance box is checked, the specifier carries the full ID, so instance 12
        /// requests command 12; if not, it carries only the type and the device picks the instance,
        /// read back later from ObjectID. The name always goes into the request, and the
        /// description and profile name go in only when checked, all trimmed and encoded with the
        /// device's string type.
        /// </summary>
        private void createObject()
        {
            BACnetDevice bacnetDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;
            using (BACnetObjectSpecifier objSpec = new BACnetObjectSpecifier())
            {
                if (this.checkBoxInstNum.Checked)
                {
                    using (var objID = new BACnetObjectID(BACnet.Types.BACnetObjectType.OBJECT_COMMAND,
                            (int)this.numericUpDownInstNum.Value))
                        objSpec.InitID(objID);
                }
                else
                    objSpec.InitType(BACnet.Types.BACnetObjectType.OBJECT_COMMAND);

                var req = new BACnetCreateObjectRequest(new BACnet.Access.BACnetAddress(bacnetDevice.Address), objSpec, 3);
                req.AddPropValue(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME,
                            null,
                            BACnetConvert.ToContents(new LannonexCharString(this.textBoxObjName.Text.Trim()), bacnetDevice.StringType));

                if (this.checkBoxDescr.Checked)
                    req.AddPropValue(BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION,
                                    null,
                                    BACnetConvert.ToContents(new LannonexCharString(this.textBoxDescr.Text.Trim()), bacnetDevice.StringType));

                if (this.checkBoxProfileName.Checked)
                    req.AddPropValue(BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME,
                                    null,
                                    BACnetConvert.ToContents(new LannonexCharString(this.textBoxProfileName.Text.Trim()), bacnetDevice.StringType));

                req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bacnetDevice.MaxAPDULengthAccepted);
                req.Completed += this.createObjectRequest_Completed;
                // Taken on the UI thread, since this method is reached from the OK button's Click
                // handler.
                req.SyncContext = System.Threading.SynchronizationContext.Current;
                BACnetSession.RequestHandler.EnqueueRequest(req);
            }
        }

        /// <summary>
        /// On success the description stored locally is the trimmed text when checked and an empty
        /// string otherwise, while the profile name is not kept. Add returns the object's list
        /// position, which the new tree node under the device node receives.
        /// </summary>
        private void createObjectRequest_Completed(BACnetRequest sender)
        {
            BACnetCreateObjectRequest localRequest = (BACnetCreateObjectRequest)sender;
            if (!localRequest.Succeeded)
            {
                this.buttonOk.Enabled = true;
                MessageBox.Show(this,
                        localRequest.GetErrorDetails().FormatDisplayString(),
                        Resources.IDS_APP_TITLE,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                return;
            }

            LannonexObjectIdentifier objID = localRequest.ObjectID.ToLannonexObjectIdentifier();
            BACnetDevice bacnetDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;
            BACnetProcessObject bacnetProcessObject = new BACnetProcessObject(objID,
                                                                                this.textBoxObjName.Text.Trim(),
                                                                                this.checkBoxDescr.Checked ? this.textBoxDescr.Text.Trim() : "",
                                                                                bacnetDevice);

            int listPosition = bacnetDevice.BACnetObjectList.Add(bacnetProcessObject, false);
            BACnetObjectTreeNode bacnetObjectTreeNode = new BACnetObjectTreeNode(bacnetProcessObject, this.bacnetDeviceTreeNode, listPosition);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Limits the instance number to 4194302 so the int cast in createObject stays in range,
        /// and hooks the checkboxes, OK button and Load event to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewCommandForm));
            this.checkBoxProfileName = new System.Windows.Forms.CheckBox();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.checkBoxDescr = new System.Windows.Forms.CheckBox();
            this.textBoxDescr = new System.Windows.Forms.TextBox();
            this.textBoxObjName = new System.Windows.Forms.TextBox();
            this.labelObjName = new System.Windows.Forms.Label();
            this.numericUpDownInstNum = new System.Windows.Forms.NumericUpDown();
            this.checkBoxInstNum = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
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
            // textBoxObjName
            // 
            resources.ApplyResources(this.textBoxObjName, "textBoxObjName");
            this.textBoxObjName.Name = "textBoxObjName";
            // 
            // labelObjName
            // 
            resources.ApplyResources(this.labelObjName, "labelObjName");
            this.labelObjName.Name = "labelObjName";
            // 
            // numericUpDownInstNum
            // 
            resources.ApplyResources(this.numericUpDownInstNum, "numericUpDownInstNum");
            this.numericUpDownInstNum.Maximum = new decimal(new int[] {
            4194302,
            0,
            0,
            0});
            this.numericUpDownInstNum.Name = "numericUpDownInstNum";
            // 
            // checkBoxInstNum
            // 
            resources.ApplyResources(this.checkBoxInstNum, "checkBoxInstNum");
            this.checkBoxInstNum.Name = "checkBoxInstNum";
            this.checkBoxInstNum.UseVisualStyleBackColor = true;
            this.checkBoxInstNum.CheckedChanged += new System.EventHandler(this.checkBoxInstNum_CheckedChanged);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // NewCommandForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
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
            this.Name = "NewCommandForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.NewCommandForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
