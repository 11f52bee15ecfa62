using System;
using System.Windows.Forms;

namespace ValbeRix
{
	partial class PropCheckBoxUC
	{
		System.ComponentModel.IContainer
		components;
		GroupBox
		groupBox;
		Button
		buttonWrite;
		CheckBox
		checkBox;
		ToolTip
		toolTip;

		protected override
		void Dispose(bool
		disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.buttonWrite = new System.Windows.Forms.Button();
			this.checkBox = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.buttonWrite);
			this.groupBox.Controls.Add(this.checkBox);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Enabled = false;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(200, 46);
			this.groupBox.TabIndex = 7;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Property";
			// 
			// buttonWrite
			// 
			this.buttonWrite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
			this.buttonWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonWrite.Location = new System.Drawing.Point(166, 12);
			this.buttonWrite.Name = "buttonWrite";
			this.buttonWrite.Size = new System.Drawing.Size(28, 28);
			this.buttonWrite.TabIndex = 1;
			this.buttonWrite.UseVisualStyleBackColor = true;
			this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
			// 
			// checkBox
			// 
			this.checkBox.AutoSize = true;
			this.checkBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox.Location = new System.Drawing.Point(7, 20);
			this.checkBox.Name = "checkBox";
			this.checkBox.Size = new System.Drawing.Size(65, 17);
			this.checkBox.TabIndex = 0;
			this.checkBox.Text = "Property";
			this.checkBox.UseVisualStyleBackColor = true;
			// 
			// PropCheckBoxUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox);
			this.Name = "PropCheckBoxUC";
			this.Size = new System.Drawing.Size(200, 46);
			this.Load += new System.EventHandler(this.CheckBoxUC_Load);
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
