using System;
using System.Windows.Forms;

namespace ValbeRix
{
	partial class PropBitStringUC
	{
		System.ComponentModel.IContainer
		components;
		GroupBox
		groupBox;
		Button
		buttonWrite;
		CheckBox
		checkBox3;
		CheckBox
		checkBox2;
		CheckBox
		checkBox1;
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
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.buttonWrite);
			this.groupBox.Controls.Add(this.checkBox3);
			this.groupBox.Controls.Add(this.checkBox2);
			this.groupBox.Controls.Add(this.checkBox1);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Enabled = false;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(200, 94);
			this.groupBox.TabIndex = 7;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Property";
			// 
			// buttonWrite
			// 
			this.buttonWrite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
			this.buttonWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonWrite.Location = new System.Drawing.Point(166, 13);
			this.buttonWrite.Name = "buttonWrite";
			this.buttonWrite.Size = new System.Drawing.Size(28, 28);
			this.buttonWrite.TabIndex = 3;
			this.buttonWrite.UseVisualStyleBackColor = true;
			this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox3.Location = new System.Drawing.Point(7, 66);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(32, 17);
			this.checkBox3.TabIndex = 2;
			this.checkBox3.Text = "3";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox2.Location = new System.Drawing.Point(7, 43);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(32, 17);
			this.checkBox2.TabIndex = 1;
			this.checkBox2.Text = "2";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox1.Location = new System.Drawing.Point(7, 20);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(32, 17);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "1";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// PropBitStringUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox);
			this.Name = "PropBitStringUC";
			this.Size = new System.Drawing.Size(200, 94);
			this.Load += new System.EventHandler(this.BitStringUC_Load);
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
