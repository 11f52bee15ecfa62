namespace ValbeRix
{
    partial class SelectRecipientForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.RadioButton radioButtonDevice;
        private System.Windows.Forms.RadioButton radioButtonAddress;
        private System.Windows.Forms.TextBox textBoxRecipient;
        private System.Windows.Forms.RadioButton radioButtonLocalBroadcast;

        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRecipientForm));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.radioButtonDevice = new System.Windows.Forms.RadioButton();
            this.radioButtonAddress = new System.Windows.Forms.RadioButton();
            this.textBoxRecipient = new System.Windows.Forms.TextBox();
            this.radioButtonLocalBroadcast = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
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
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.HideSelection = false;
            this.treeView.ImageList = this.imageListTree;
            this.treeView.Name = "treeView";
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // imageListTree
            // 
            this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListTree, "imageListTree");
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // radioButtonDevice
            // 
            resources.ApplyResources(this.radioButtonDevice, "radioButtonDevice");
            this.radioButtonDevice.Checked = true;
            this.radioButtonDevice.Name = "radioButtonDevice";
            this.radioButtonDevice.TabStop = true;
            this.radioButtonDevice.UseVisualStyleBackColor = true;
            this.radioButtonDevice.CheckedChanged += new System.EventHandler(this.radioButtonDevice_CheckedChanged);
            // 
            // radioButtonAddress
            // 
            resources.ApplyResources(this.radioButtonAddress, "radioButtonAddress");
            this.radioButtonAddress.Name = "radioButtonAddress";
            this.radioButtonAddress.UseVisualStyleBackColor = true;
            this.radioButtonAddress.CheckedChanged += new System.EventHandler(this.radioButtonAddress_CheckedChanged);
            // 
            // textBoxRecipient
            // 
            resources.ApplyResources(this.textBoxRecipient, "textBoxRecipient");
            this.textBoxRecipient.Name = "textBoxRecipient";
            this.textBoxRecipient.ReadOnly = true;
            // 
            // radioButtonLocalBroadcast
            // 
            resources.ApplyResources(this.radioButtonLocalBroadcast, "radioButtonLocalBroadcast");
            this.radioButtonLocalBroadcast.Name = "radioButtonLocalBroadcast";
            this.radioButtonLocalBroadcast.UseVisualStyleBackColor = true;
            this.radioButtonLocalBroadcast.CheckedChanged += new System.EventHandler(this.radioButtonLocalBroadcast_CheckedChanged);
            // 
            // SelectRecipientForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.radioButtonLocalBroadcast);
            this.Controls.Add(this.textBoxRecipient);
            this.Controls.Add(this.radioButtonAddress);
            this.Controls.Add(this.radioButtonDevice);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectRecipientForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectDevForm_FormClosing);
            this.Load += new System.EventHandler(this.SelectDevForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
