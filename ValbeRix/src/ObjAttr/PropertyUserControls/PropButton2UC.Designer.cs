namespace ValbeRix.ObjAttr.PropertyUserControls
{
    partial class PropButton2UC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.button = new ValbeRix.CustomControls.AutoFontSizeButton();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.button);
            this.groupBox.Controls.Add(this.buttonWrite);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Enabled = false;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(200, 50);
            this.groupBox.TabIndex = 3;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Property";
            // 
            // button
            // 
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button.Location = new System.Drawing.Point(7, 17);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(153, 23);
            this.button.TabIndex = 2;
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWrite.Location = new System.Drawing.Point(166, 14);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(28, 28);
            this.buttonWrite.TabIndex = 1;
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // PropButton2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "PropButton2UC";
            this.Size = new System.Drawing.Size(200, 50);
            this.Load += new System.EventHandler(this.PropButton2UC_Load);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Button buttonWrite;
        private ValbeRix.CustomControls.AutoFontSizeButton button;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
