/*
 * A modal dialog for editing a BACnet recipient, either a device instance number or an IPv4
 * address with a port and an optional remote network number. The constructor copies the passed
 * recipient. OnLoad hooks IP validation, fills the controls from the copy and enables the group
 * that matches the chosen radio button. The checkbox and radio handlers keep those enabled states
 * current. OK validates the enabled controls and writes them back into the copy, which the caller
 * reads through Recipient.
 */
using Lannonex.Data;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace ValbeRix
{
    /// <summary>
    /// Edits a copy of the recipient; the caller reads the result through Recipient.
    /// </summary>
    internal class RecipientForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Working copy made by the constructor, filled into the controls by loadData and
        /// overwritten by saveData.
        /// </summary>
        private LannonexRecipient recipient;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbRecipAddress;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.CheckBox cbRemote;
        private System.Windows.Forms.RadioButton rbRecipDevice;
        private System.Windows.Forms.Label lbPort;
        private System.Windows.Forms.TextBox tbIpAddr;
        private System.Windows.Forms.NumericUpDown numDevInstNum;
        private System.Windows.Forms.Label lbDevInstNum;
        private System.Windows.Forms.Label lbNetNumber;
        private System.Windows.Forms.Label lbIpAddr;
        private System.Windows.Forms.NumericUpDown numNetNumber;
        private System.Windows.Forms.Button btnOK;

        public RecipientForm(LannonexRecipient recipient)
		{
			// Copying means Cancel leaves the caller's object untouched; a tag that is neither
			// Address nor Device throws.
			if (recipient.Tag == BACnet.Types.BACnetRecipientType.Address)
            {
                this.recipient = new LannonexRecipient(recipient.Address);
            }
            else if (recipient.Tag == BACnet.Types.BACnetRecipientType.Device)
            {
                this.recipient = new LannonexRecipient(recipient.Device);
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            InitializeComponent();
		}

        protected override void OnLoad(EventArgs e)
        {
            // Calling the base first raises Load before the controls are filled.
            base.OnLoad(e);
            // With AutoValidate set to EnablePreventFocusChange, a cancelled Validating keeps
            // focus in the IP box.
            tbIpAddr.Validating += tbIpAddr_Validating;
            loadData();
            updateControls();
        }

        private void tbIpAddr_Validating(object sender, CancelEventArgs e)
        {
            IPAddress addr;
            // Runs when focus leaves the box and again from ValidateChildren. Any text IPAddress
            // cannot parse cancels, so saveData never sees it.
            if (!IPAddress.TryParse(tbIpAddr.Text, out addr))
            {
                e.Cancel = true;
                MessageBox.Show(ValbeRix.Properties.Resources.IDS_E_IPADDR, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only enabled controls are validated, so the IP box is checked only in address mode.
            if (this.ValidateChildren(ValidationConstraints.Enabled))
            {
                saveData();
            }
        }

        void updateControls()
        {
            // Example: with Address chosen and Remote unchecked, the IP box, port and Remote
            // checkbox are enabled, while the network number and the device fields are disabled.
            bool isDev = rbRecipDevice.Checked;
            bool isAddr = rbRecipAddress.Checked;
            // The network number applies only to a remote address.
            bool isRemNet = isAddr && cbRemote.Checked;
            lbDevInstNum.Enabled = isDev;
            numDevInstNum.Enabled = isDev;
            lbIpAddr.Enabled = isAddr;
            tbIpAddr.Enabled = isAddr;
            lbPort.Enabled = isAddr;
            numPort.Enabled = isAddr;
            cbRemote.Enabled = isAddr;
            lbNetNumber.Enabled = isRemNet;
            numNetNumber.Enabled = isRemNet;
        }

        void loadData()
        {
            // Checking a radio button raises CheckedChanged, which calls updateControls early.
            // OnLoad still calls it again afterwards, once cbRemote is set.
            if (recipient.Tag == BACnet.Types.BACnetRecipientType.Device)
            {
                rbRecipDevice.Checked = true;
                // Must lie in 0..4194303 or NumericUpDown throws ArgumentOutOfRangeException.
                numDevInstNum.Value = recipient.Device.InstNum;
            }
            else if (recipient.Tag == BACnet.Types.BACnetRecipientType.Address)
            {
                rbRecipAddress.Checked = true;
                var addr = recipient.Address;
                tbIpAddr.Text = addr.GetIPv4Addr().ToString();
                // A stored port outside 47808..47823 makes this assignment throw.
                numPort.Value = addr.GetIPv4Port();
                // Only assigned for remote addresses, since the control accepts 1..65534 and
                // throws otherwise.
                if (addr.IsRemoteNetwork)
                {
                    numNetNumber.Value = addr.NetworkNumber;
                }
                cbRemote.Checked = addr.IsRemoteNetwork;
            }
        }

        void saveData()
        {
            // Only the branch for the chosen mode is written; the other mode's control values are
            // dropped.
            if (rbRecipDevice.Checked)
            {
                // The decimal-to-int cast cannot overflow, because the control's maximum is
                // 4194303.
                var dev = new LannonexObjectIdentifier(BACnet.Types.BACnetObjectType.OBJECT_DEVICE, (int)numDevInstNum.Value);
                recipient.Device = dev;
            }
            else
            {
                // A fresh address is built on every save, so nothing from the loaded address
                // carries over.
                LannonexAddress addr = new LannonexAddress();
                // The text has already passed TryParse through ValidateChildren before saveData
                // runs.
                var ip = IPAddress.Parse(tbIpAddr.Text);
                if (cbRemote.Checked)
                {
                    // Both casts fit: the port is at most 47823 and the network number at most
                    // 65534.
                    addr.InitRemoteIPv4(ip, (ushort)numPort.Value, (ushort)numNetNumber.Value);
                }
                else
                {
                    // A local address takes no network number, so numNetNumber is ignored here.
                    addr.InitLocalIPv4(ip, (ushort)numPort.Value);
                }
                recipient.Address = addr;
            }
		}

		/// <summary>
		/// After OK this holds the edited copy; after Cancel it holds the unchanged copy made in
		/// the constructor.
		/// </summary>
		public LannonexRecipient Recipient
		{
			get { return recipient; }
            // loadData runs only on load, so a value set after the form is shown does not reach
            // the controls.
            set { recipient = value; }
        }

        /// <summary>
        /// Both radio buttons share one group box, so checking either one flips rbRecipDevice. This
        /// single handler therefore covers both changes.
        /// </summary>
        private void rbRecipDevice_CheckedChanged(object sender, EventArgs e)
        {
            updateControls();
        }

        private void cbRemote_CheckedChanged(object sender, EventArgs e)
        {
            updateControls();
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
        /// btnCancel sets CausesValidation to false, so Cancel closes without checking the IP text.
        /// The designer defaults are instance 1, port 47808 and network 1, and each lies inside its
        /// control's range.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbRecipDevice = new System.Windows.Forms.RadioButton();
            this.rbRecipAddress = new System.Windows.Forms.RadioButton();
            this.lbNetNumber = new System.Windows.Forms.Label();
            this.lbIpAddr = new System.Windows.Forms.Label();
            this.lbDevInstNum = new System.Windows.Forms.Label();
            this.numDevInstNum = new System.Windows.Forms.NumericUpDown();
            this.lbPort = new System.Windows.Forms.Label();
            this.tbIpAddr = new System.Windows.Forms.TextBox();
            this.cbRemote = new System.Windows.Forms.CheckBox();
            this.numNetNumber = new System.Windows.Forms.NumericUpDown();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            System.Windows.Forms.Button btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDevInstNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNetNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.CausesValidation = false;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(361, 182);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 16;
            btnCancel.Text = "Abbrechen";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbRecipDevice);
            this.groupBox1.Controls.Add(this.rbRecipAddress);
            this.groupBox1.Controls.Add(this.lbNetNumber);
            this.groupBox1.Controls.Add(this.lbIpAddr);
            this.groupBox1.Controls.Add(this.lbDevInstNum);
            this.groupBox1.Controls.Add(this.numDevInstNum);
            this.groupBox1.Controls.Add(this.lbPort);
            this.groupBox1.Controls.Add(this.tbIpAddr);
            this.groupBox1.Controls.Add(this.cbRemote);
            this.groupBox1.Controls.Add(this.numNetNumber);
            this.groupBox1.Controls.Add(this.numPort);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 168);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Recipient";
            // 
            // rbRecipDevice
            // 
            this.rbRecipDevice.AutoSize = true;
            this.rbRecipDevice.Location = new System.Drawing.Point(16, 24);
            this.rbRecipDevice.Name = "rbRecipDevice";
            this.rbRecipDevice.Size = new System.Drawing.Size(59, 17);
            this.rbRecipDevice.TabIndex = 15;
            this.rbRecipDevice.Text = "Device";
            this.rbRecipDevice.UseVisualStyleBackColor = true;
            this.rbRecipDevice.CheckedChanged += new System.EventHandler(this.rbRecipDevice_CheckedChanged);
            // 
            // rbRecipAddress
            // 
            this.rbRecipAddress.AutoSize = true;
            this.rbRecipAddress.Location = new System.Drawing.Point(16, 80);
            this.rbRecipAddress.Name = "rbRecipAddress";
            this.rbRecipAddress.Size = new System.Drawing.Size(63, 17);
            this.rbRecipAddress.TabIndex = 16;
            this.rbRecipAddress.Text = "Address";
            this.rbRecipAddress.UseVisualStyleBackColor = true;
            // 
            // lbNetNumber
            // 
            this.lbNetNumber.AutoSize = true;
            this.lbNetNumber.Location = new System.Drawing.Point(256, 138);
            this.lbNetNumber.Name = "lbNetNumber";
            this.lbNetNumber.Size = new System.Drawing.Size(90, 13);
            this.lbNetNumber.TabIndex = 20;
            this.lbNetNumber.Text = "&Network-Number:";
            // 
            // lbIpAddr
            // 
            this.lbIpAddr.AutoSize = true;
            this.lbIpAddr.Location = new System.Drawing.Point(32, 107);
            this.lbIpAddr.Name = "lbIpAddr";
            this.lbIpAddr.Size = new System.Drawing.Size(60, 13);
            this.lbIpAddr.TabIndex = 19;
            this.lbIpAddr.Text = "I&p-Address:";
            // 
            // lbDevInstNum
            // 
            this.lbDevInstNum.AutoSize = true;
            this.lbDevInstNum.Location = new System.Drawing.Point(32, 50);
            this.lbDevInstNum.Name = "lbDevInstNum";
            this.lbDevInstNum.Size = new System.Drawing.Size(91, 13);
            this.lbDevInstNum.TabIndex = 18;
            this.lbDevInstNum.Text = "&Instance-Number:";
            // 
            // numDevInstNum
            // 
            this.numDevInstNum.Enabled = false;
            this.numDevInstNum.Location = new System.Drawing.Point(136, 48);
            this.numDevInstNum.Maximum = new decimal(new int[] { 4194303, 0, 0, 0 });
            this.numDevInstNum.Name = "numDevInstNum";
            this.numDevInstNum.Size = new System.Drawing.Size(103, 20);
            this.numDevInstNum.TabIndex = 14;
            this.numDevInstNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDevInstNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Enabled = false;
            this.lbPort.Location = new System.Drawing.Point(32, 136);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(29, 13);
            this.lbPort.TabIndex = 16;
            this.lbPort.Text = "Po&rt:";
            // 
            // tbIpAddr
            // 
            this.tbIpAddr.Enabled = false;
            this.tbIpAddr.Location = new System.Drawing.Point(136, 104);
            this.tbIpAddr.Name = "tbIpAddr";
            this.tbIpAddr.Size = new System.Drawing.Size(103, 20);
            this.tbIpAddr.TabIndex = 17;
            this.tbIpAddr.Text = "192.168.0.1";
            this.tbIpAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbRemote
            // 
            this.cbRemote.AutoSize = true;
            this.cbRemote.Location = new System.Drawing.Point(259, 106);
            this.cbRemote.Name = "cbRemote";
            this.cbRemote.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbRemote.Size = new System.Drawing.Size(106, 17);
            this.cbRemote.TabIndex = 13;
            this.cbRemote.Text = "Re&mote Network";
            this.cbRemote.UseVisualStyleBackColor = true;
            this.cbRemote.CheckedChanged += new System.EventHandler(this.cbRemote_CheckedChanged);
            // 
            // numNetNumber
            // 
            this.numNetNumber.Enabled = false;
            this.numNetNumber.Location = new System.Drawing.Point(352, 136);
            this.numNetNumber.Maximum = new decimal(new int[] { 65534, 0, 0, 0 });
            this.numNetNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numNetNumber.Name = "numNetNumber";
            this.numNetNumber.Size = new System.Drawing.Size(68, 20);
            this.numNetNumber.TabIndex = 14;
            this.numNetNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNetNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numPort
            // 
            this.numPort.Enabled = false;
            this.numPort.Location = new System.Drawing.Point(136, 134);
            this.numPort.Maximum = new decimal(new int[] { 47823, 0, 0, 0 });
            this.numPort.Minimum = new decimal(new int[] { 47808, 0, 0, 0 });
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(103, 20);
            this.numPort.TabIndex = 14;
            this.numPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPort.Value = new decimal(new int[] { 47808, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(280, 182);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // RecipientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(439, 213);
            this.Controls.Add(btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RecipientForm";
            this.Text = "Recipient";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDevInstNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNetNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
