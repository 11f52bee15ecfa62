namespace ValbeRix
{
    partial class CmdServiceGetEnrollmentSummaryUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboEventType = new System.Windows.Forms.ComboBox();
            this.cbNotifClass = new System.Windows.Forms.CheckBox();
            this.cbEventType = new System.Windows.Forms.CheckBox();
            this.comboStateFilter = new System.Windows.Forms.ComboBox();
            this.cbEventState = new System.Windows.Forms.CheckBox();
            this.comboAckFilter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.cbEnrollment = new System.Windows.Forms.CheckBox();
            this.lbProcessId = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.btnAddr = new System.Windows.Forms.Button();
            this.cbPriority = new System.Windows.Forms.CheckBox();
            this.lbMinPrio = new System.Windows.Forms.Label();
            this.nudMinPrio = new System.Windows.Forms.NumericUpDown();
            this.nudMaxPrio = new System.Windows.Forms.NumericUpDown();
            this.lbMaxPrio = new System.Windows.Forms.Label();
            this.nudProcessId = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxNotificationClass = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinPrio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxPrio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProcessId)).BeginInit();
            this.SuspendLayout();
            // 
            // comboEventType
            // 
            this.comboEventType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEventType.FormattingEnabled = true;
            this.comboEventType.Location = new System.Drawing.Point(117, 54);
            this.comboEventType.Name = "comboEventType";
            this.comboEventType.Size = new System.Drawing.Size(359, 21);
            this.comboEventType.Sorted = true;
            this.comboEventType.TabIndex = 3;
            // 
            // cbNotifClass
            // 
            this.cbNotifClass.AutoSize = true;
            this.cbNotifClass.Location = new System.Drawing.Point(4, 83);
            this.cbNotifClass.Name = "cbNotifClass";
            this.cbNotifClass.Size = new System.Drawing.Size(107, 17);
            this.cbNotifClass.TabIndex = 2;
            this.cbNotifClass.Text = "Notification-Class";
            this.cbNotifClass.UseVisualStyleBackColor = true;
            this.cbNotifClass.CheckedChanged += new System.EventHandler(this.checkboxOther_CheckedChanged);
            // 
            // cbEventType
            // 
            this.cbEventType.AutoSize = true;
            this.cbEventType.Location = new System.Drawing.Point(4, 56);
            this.cbEventType.Name = "cbEventType";
            this.cbEventType.Size = new System.Drawing.Size(81, 17);
            this.cbEventType.TabIndex = 2;
            this.cbEventType.Text = "Event-Type";
            this.cbEventType.UseVisualStyleBackColor = true;
            this.cbEventType.CheckedChanged += new System.EventHandler(this.checkboxOther_CheckedChanged);
            // 
            // comboStateFilter
            // 
            this.comboStateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboStateFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStateFilter.FormattingEnabled = true;
            this.comboStateFilter.Location = new System.Drawing.Point(117, 27);
            this.comboStateFilter.Name = "comboStateFilter";
            this.comboStateFilter.Size = new System.Drawing.Size(359, 21);
            this.comboStateFilter.Sorted = true;
            this.comboStateFilter.TabIndex = 3;
            // 
            // cbEventState
            // 
            this.cbEventState.AutoSize = true;
            this.cbEventState.Location = new System.Drawing.Point(4, 29);
            this.cbEventState.Name = "cbEventState";
            this.cbEventState.Size = new System.Drawing.Size(82, 17);
            this.cbEventState.TabIndex = 2;
            this.cbEventState.Text = "Event-State";
            this.cbEventState.UseVisualStyleBackColor = true;
            this.cbEventState.CheckedChanged += new System.EventHandler(this.checkboxOther_CheckedChanged);
            // 
            // comboAckFilter
            // 
            this.comboAckFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboAckFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAckFilter.FormattingEnabled = true;
            this.comboAckFilter.Location = new System.Drawing.Point(117, 0);
            this.comboAckFilter.Name = "comboAckFilter";
            this.comboAckFilter.Size = new System.Drawing.Size(359, 21);
            this.comboAckFilter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Acknowledgement:";
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Image = global::ValbeRix.Properties.Resources.Send2PDM_16;
            this.btnDownload.Location = new System.Drawing.Point(482, 0);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(28, 28);
            this.btnDownload.TabIndex = 6;
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // cbEnrollment
            // 
            this.cbEnrollment.AutoSize = true;
            this.cbEnrollment.Location = new System.Drawing.Point(4, 110);
            this.cbEnrollment.Name = "cbEnrollment";
            this.cbEnrollment.Size = new System.Drawing.Size(75, 17);
            this.cbEnrollment.TabIndex = 2;
            this.cbEnrollment.Text = "Enrollment";
            this.cbEnrollment.UseVisualStyleBackColor = true;
            this.cbEnrollment.CheckedChanged += new System.EventHandler(this.cbRecipient_CheckedChanged);
            // 
            // lbProcessId
            // 
            this.lbProcessId.AutoSize = true;
            this.lbProcessId.Enabled = false;
            this.lbProcessId.Location = new System.Drawing.Point(115, 111);
            this.lbProcessId.Name = "lbProcessId";
            this.lbProcessId.Size = new System.Drawing.Size(57, 13);
            this.lbProcessId.TabIndex = 0;
            this.lbProcessId.Text = "ProcessId:";
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Enabled = false;
            this.lbAddress.Location = new System.Drawing.Point(115, 137);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(48, 13);
            this.lbAddress.TabIndex = 0;
            this.lbAddress.Text = "Adresse:";
            // 
            // tbAddress
            // 
            this.tbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAddress.Enabled = false;
            this.tbAddress.Location = new System.Drawing.Point(189, 134);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ReadOnly = true;
            this.tbAddress.Size = new System.Drawing.Size(249, 20);
            this.tbAddress.TabIndex = 4;
            // 
            // btnAddr
            // 
            this.btnAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddr.Enabled = false;
            this.btnAddr.Location = new System.Drawing.Point(444, 132);
            this.btnAddr.Name = "btnAddr";
            this.btnAddr.Size = new System.Drawing.Size(32, 23);
            this.btnAddr.TabIndex = 13;
            this.btnAddr.Text = "...";
            this.btnAddr.UseVisualStyleBackColor = true;
            this.btnAddr.Click += new System.EventHandler(this.btnAddr_Click);
            // 
            // cbPriority
            // 
            this.cbPriority.AutoSize = true;
            this.cbPriority.Location = new System.Drawing.Point(4, 161);
            this.cbPriority.Name = "cbPriority";
            this.cbPriority.Size = new System.Drawing.Size(57, 17);
            this.cbPriority.TabIndex = 2;
            this.cbPriority.Text = "Priority";
            this.cbPriority.UseVisualStyleBackColor = true;
            this.cbPriority.CheckedChanged += new System.EventHandler(this.cbPriority_CheckedChanged);
            // 
            // lbMinPrio
            // 
            this.lbMinPrio.AutoSize = true;
            this.lbMinPrio.Enabled = false;
            this.lbMinPrio.Location = new System.Drawing.Point(115, 162);
            this.lbMinPrio.Name = "lbMinPrio";
            this.lbMinPrio.Size = new System.Drawing.Size(58, 13);
            this.lbMinPrio.TabIndex = 0;
            this.lbMinPrio.Text = "M&inPriority:";
            // 
            // nudMinPrio
            // 
            this.nudMinPrio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMinPrio.Location = new System.Drawing.Point(189, 160);
            this.nudMinPrio.Name = "nudMinPrio";
            this.nudMinPrio.Size = new System.Drawing.Size(287, 20);
            this.nudMinPrio.TabIndex = 14;
            this.nudMinPrio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudMaxPrio
            // 
            this.nudMaxPrio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMaxPrio.Location = new System.Drawing.Point(189, 186);
            this.nudMaxPrio.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMaxPrio.Name = "nudMaxPrio";
            this.nudMaxPrio.Size = new System.Drawing.Size(287, 20);
            this.nudMaxPrio.TabIndex = 14;
            this.nudMaxPrio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMaxPrio.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lbMaxPrio
            // 
            this.lbMaxPrio.AutoSize = true;
            this.lbMaxPrio.Enabled = false;
            this.lbMaxPrio.Location = new System.Drawing.Point(114, 188);
            this.lbMaxPrio.Name = "lbMaxPrio";
            this.lbMaxPrio.Size = new System.Drawing.Size(61, 13);
            this.lbMaxPrio.TabIndex = 0;
            this.lbMaxPrio.Text = "Ma&xPriority:";
            // 
            // nudProcessId
            // 
            this.nudProcessId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudProcessId.Enabled = false;
            this.nudProcessId.Location = new System.Drawing.Point(189, 109);
            this.nudProcessId.Name = "nudProcessId";
            this.nudProcessId.Size = new System.Drawing.Size(286, 20);
            this.nudProcessId.TabIndex = 15;
            this.nudProcessId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudProcessId.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // comboBoxNotificationClass
            // 
            this.comboBoxNotificationClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxNotificationClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotificationClass.FormattingEnabled = true;
            this.comboBoxNotificationClass.Location = new System.Drawing.Point(117, 81);
            this.comboBoxNotificationClass.Name = "comboBoxNotificationClass";
            this.comboBoxNotificationClass.Size = new System.Drawing.Size(359, 21);
            this.comboBoxNotificationClass.TabIndex = 16;
            // 
            // CmdServiceGetEnrollmentSummaryUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxNotificationClass);
            this.Controls.Add(this.nudProcessId);
            this.Controls.Add(this.nudMaxPrio);
            this.Controls.Add(this.nudMinPrio);
            this.Controls.Add(this.btnAddr);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.cbPriority);
            this.Controls.Add(this.cbEnrollment);
            this.Controls.Add(this.comboAckFilter);
            this.Controls.Add(this.comboEventType);
            this.Controls.Add(this.lbMaxPrio);
            this.Controls.Add(this.lbMinPrio);
            this.Controls.Add(this.lbProcessId);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbNotifClass);
            this.Controls.Add(this.cbEventState);
            this.Controls.Add(this.cbEventType);
            this.Controls.Add(this.comboStateFilter);
            this.Name = "CmdServiceGetEnrollmentSummaryUC";
            this.Size = new System.Drawing.Size(517, 214);
            ((System.ComponentModel.ISupportInitialize)(this.nudMinPrio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxPrio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProcessId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboAckFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ComboBox comboEventType;
        private System.Windows.Forms.CheckBox cbNotifClass;
        private System.Windows.Forms.CheckBox cbEventType;
        private System.Windows.Forms.ComboBox comboStateFilter;
        private System.Windows.Forms.CheckBox cbEventState;
        private System.Windows.Forms.CheckBox cbEnrollment;
        private System.Windows.Forms.Label lbProcessId;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Button btnAddr;
        private System.Windows.Forms.CheckBox cbPriority;
        private System.Windows.Forms.Label lbMinPrio;
        private System.Windows.Forms.NumericUpDown nudMinPrio;
        private System.Windows.Forms.NumericUpDown nudMaxPrio;
        private System.Windows.Forms.Label lbMaxPrio;
        private System.Windows.Forms.NumericUpDown nudProcessId;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox comboBoxNotificationClass;
    }
}
