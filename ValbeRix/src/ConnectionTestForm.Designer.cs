namespace ValbeRix
{
    partial class ConnectionTestForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionTestForm));
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxIpAddr = new System.Windows.Forms.TextBox();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.buttonStart = new System.Windows.Forms.Button();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxInstNum = new System.Windows.Forms.TextBox();
            this.textBoxVendorId = new System.Windows.Forms.TextBox();
            this.textBoxVendorName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // textBoxIpAddr
            // 
            resources.ApplyResources(this.textBoxIpAddr, "textBoxIpAddr");
            this.textBoxIpAddr.Name = "textBoxIpAddr";
            // 
            // numericUpDownPort
            // 
            resources.ApplyResources(this.numericUpDownPort, "numericUpDownPort");
            this.numericUpDownPort.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Value = new decimal(new int[] { 47808, 0, 0, 0 });
            // 
            // buttonStart
            // 
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // extGrid
            // 
            this.extGrid.ImageList = this.imageListGrid;
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.SingleClickEdit = true;
            // 
            // imageListGrid
            // 
            this.imageListGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
            this.imageListGrid.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGrid.Images.SetKeyName(0, "HourGlass_Green_16.png");
            this.imageListGrid.Images.SetKeyName(1, "Ok_Green_16.png");
            this.imageListGrid.Images.SetKeyName(2, "Exclamation_Red_16.png");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // textBoxInstNum
            // 
            resources.ApplyResources(this.textBoxInstNum, "textBoxInstNum");
            this.textBoxInstNum.Name = "textBoxInstNum";
            this.textBoxInstNum.ReadOnly = true;
            // 
            // textBoxVendorId
            // 
            resources.ApplyResources(this.textBoxVendorId, "textBoxVendorId");
            this.textBoxVendorId.Name = "textBoxVendorId";
            this.textBoxVendorId.ReadOnly = true;
            // 
            // textBoxVendorName
            // 
            resources.ApplyResources(this.textBoxVendorName, "textBoxVendorName");
            this.textBoxVendorName.Name = "textBoxVendorName";
            this.textBoxVendorName.ReadOnly = true;
            // 
            // ConnectionTestForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxVendorName);
            this.Controls.Add(label5);
            this.Controls.Add(this.textBoxVendorId);
            this.Controls.Add(label4);
            this.Controls.Add(this.textBoxInstNum);
            this.Controls.Add(label3);
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.numericUpDownPort);
            this.Controls.Add(label2);
            this.Controls.Add(this.textBoxIpAddr);
            this.Controls.Add(label1);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionTestForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ConnectionTestForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textBoxIpAddr;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.Button buttonStart;
        private ALROREN.Controls.ExtGrid extGrid;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ImageList imageListGrid;
        private System.Windows.Forms.TextBox textBoxVendorName;
        private System.Windows.Forms.TextBox textBoxVendorId;
        private System.Windows.Forms.TextBox textBoxInstNum;
    }
}
