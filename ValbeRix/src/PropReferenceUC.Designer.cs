namespace ValbeRix
{
    partial class PropReferenceUC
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.textBox = new System.Windows.Forms.TextBox();
            this.contextMenuStripReference = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSelectRef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteRef = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox.SuspendLayout();
            this.contextMenuStripReference.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.buttonDelete);
            this.groupBox.Controls.Add(this.buttonSelect);
            this.groupBox.Controls.Add(this.textBox);
            this.groupBox.Controls.Add(this.buttonWrite);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Enabled = false;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(447, 50);
            this.groupBox.TabIndex = 31;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Property";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Image = global::ValbeRix.Properties.Resources.Delete_16;
            this.buttonDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonDelete.Location = new System.Drawing.Point(379, 13);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(28, 28);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelect.Location = new System.Drawing.Point(345, 13);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(28, 28);
            this.buttonSelect.TabIndex = 2;
            this.buttonSelect.Text = "...";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.ContextMenuStrip = this.contextMenuStripReference;
            this.textBox.Location = new System.Drawing.Point(7, 21);
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.Size = new System.Drawing.Size(332, 20);
            this.textBox.TabIndex = 0;
            // 
            // contextMenuStripReference
            // 
            this.contextMenuStripReference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectRef,
            this.toolStripMenuItemDeleteRef});
            this.contextMenuStripReference.Name = "contextMenuStripReference";
            this.contextMenuStripReference.Size = new System.Drawing.Size(142, 48);
            this.contextMenuStripReference.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripReference_Opening);
            // 
            // toolStripMenuItemSelectRef
            // 
            this.toolStripMenuItemSelectRef.Name = "toolStripMenuItemSelectRef";
            this.toolStripMenuItemSelectRef.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItemSelectRef.Text = "&Auswählen...";
            this.toolStripMenuItemSelectRef.Click += new System.EventHandler(this.toolStripMenuItemSelectRef_Click);
            // 
            // toolStripMenuItemDeleteRef
            // 
            this.toolStripMenuItemDeleteRef.Name = "toolStripMenuItemDeleteRef";
            this.toolStripMenuItemDeleteRef.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItemDeleteRef.Text = "&Löschen";
            this.toolStripMenuItemDeleteRef.Click += new System.EventHandler(this.toolStripMenuItemDeleteRef_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWrite.Location = new System.Drawing.Point(413, 13);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(28, 28);
            this.buttonWrite.TabIndex = 1;
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // PropReferenceUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "PropReferenceUC";
            this.Size = new System.Drawing.Size(447, 50);
            this.Load += new System.EventHandler(this.PropReferenceUC_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.contextMenuStripReference.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripReference;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectRef;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteRef;
        private System.Windows.Forms.Button buttonDelete;
    }
}
