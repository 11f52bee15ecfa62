namespace ValbeRix {
    partial class PropStatusFlagsUC {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      #region Vom Komponenten-Designer generierter Code

      /// <summary> 
      /// Erforderliche Methode für die Designerunterstützung. 
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent() {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.labelOutOfService = new System.Windows.Forms.Label();
            this.pictureBoxOutOfService = new System.Windows.Forms.PictureBox();
            this.labelOverridden = new System.Windows.Forms.Label();
            this.pictureBoxOverridden = new System.Windows.Forms.PictureBox();
            this.labelFault = new System.Windows.Forms.Label();
            this.pictureBoxFault = new System.Windows.Forms.PictureBox();
            this.labelInAlarm = new System.Windows.Forms.Label();
            this.pictureBoxInAlarm = new System.Windows.Forms.PictureBox();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOutOfService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOverridden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.labelOutOfService);
            this.groupBox.Controls.Add(this.pictureBoxOutOfService);
            this.groupBox.Controls.Add(this.labelOverridden);
            this.groupBox.Controls.Add(this.pictureBoxOverridden);
            this.groupBox.Controls.Add(this.labelFault);
            this.groupBox.Controls.Add(this.pictureBoxFault);
            this.groupBox.Controls.Add(this.labelInAlarm);
            this.groupBox.Controls.Add(this.pictureBoxInAlarm);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Enabled = false;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(440, 90);
            this.groupBox.TabIndex = 3;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Objekt-Status";
            // 
            // labelOutOfService
            // 
            this.labelOutOfService.AutoSize = true;
            this.labelOutOfService.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOutOfService.Location = new System.Drawing.Point(245, 52);
            this.labelOutOfService.Name = "labelOutOfService";
            this.labelOutOfService.Size = new System.Drawing.Size(71, 13);
            this.labelOutOfService.TabIndex = 3;
            this.labelOutOfService.Text = "OutOfService";
            // 
            // pictureBoxOutOfService
            // 
            this.pictureBoxOutOfService.Image = global::ValbeRix.Properties.Resources.Status_OoSInactive_16;
            this.pictureBoxOutOfService.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxOutOfService.Location = new System.Drawing.Point(223, 51);
            this.pictureBoxOutOfService.Name = "pictureBoxOutOfService";
            this.pictureBoxOutOfService.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxOutOfService.TabIndex = 6;
            this.pictureBoxOutOfService.TabStop = false;
            // 
            // labelOverridden
            // 
            this.labelOverridden.AutoSize = true;
            this.labelOverridden.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOverridden.Location = new System.Drawing.Point(245, 29);
            this.labelOverridden.Name = "labelOverridden";
            this.labelOverridden.Size = new System.Drawing.Size(59, 13);
            this.labelOverridden.TabIndex = 2;
            this.labelOverridden.Text = "Overridden";
            // 
            // pictureBoxOverridden
            // 
            this.pictureBoxOverridden.Image = global::ValbeRix.Properties.Resources.Status_OvrInactive_16;
            this.pictureBoxOverridden.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxOverridden.Location = new System.Drawing.Point(223, 28);
            this.pictureBoxOverridden.Name = "pictureBoxOverridden";
            this.pictureBoxOverridden.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxOverridden.TabIndex = 4;
            this.pictureBoxOverridden.TabStop = false;
            // 
            // labelFault
            // 
            this.labelFault.AutoSize = true;
            this.labelFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFault.Location = new System.Drawing.Point(38, 52);
            this.labelFault.Name = "labelFault";
            this.labelFault.Size = new System.Drawing.Size(30, 13);
            this.labelFault.TabIndex = 1;
            this.labelFault.Text = "Fault";
            // 
            // pictureBoxFault
            // 
            this.pictureBoxFault.Image = global::ValbeRix.Properties.Resources.Status_FltInactive_16;
            this.pictureBoxFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxFault.Location = new System.Drawing.Point(16, 52);
            this.pictureBoxFault.Name = "pictureBoxFault";
            this.pictureBoxFault.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxFault.TabIndex = 2;
            this.pictureBoxFault.TabStop = false;
            // 
            // labelInAlarm
            // 
            this.labelInAlarm.AutoSize = true;
            this.labelInAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelInAlarm.Location = new System.Drawing.Point(38, 29);
            this.labelInAlarm.Name = "labelInAlarm";
            this.labelInAlarm.Size = new System.Drawing.Size(42, 13);
            this.labelInAlarm.TabIndex = 0;
            this.labelInAlarm.Text = "InAlarm";
            // 
            // pictureBoxInAlarm
            // 
            this.pictureBoxInAlarm.Image = global::ValbeRix.Properties.Resources.Status_InAlInactive_16;
            this.pictureBoxInAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxInAlarm.Location = new System.Drawing.Point(16, 26);
            this.pictureBoxInAlarm.Name = "pictureBoxInAlarm";
            this.pictureBoxInAlarm.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxInAlarm.TabIndex = 0;
            this.pictureBoxInAlarm.TabStop = false;
            // 
            // PropStatusFlagsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "PropStatusFlagsUC";
            this.Size = new System.Drawing.Size(440, 90);
            this.Load += new System.EventHandler(this.PropStatusFlagsUC_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOutOfService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOverridden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInAlarm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label labelOutOfService;
        private System.Windows.Forms.PictureBox pictureBoxOutOfService;
        private System.Windows.Forms.Label labelOverridden;
        private System.Windows.Forms.PictureBox pictureBoxOverridden;
        private System.Windows.Forms.Label labelFault;
        private System.Windows.Forms.PictureBox pictureBoxFault;
        private System.Windows.Forms.Label labelInAlarm;
        private System.Windows.Forms.PictureBox pictureBoxInAlarm;
    }
}
