using System;
using System.Windows.Forms;

namespace ValbeRix
{
	partial class PropButtonUC
	{
		System.ComponentModel.IContainer
		components;
		Button
		button;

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
			this.button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button
			// 
			this.button.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button.Enabled = false;
			this.button.Location = new System.Drawing.Point(0, 0);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(200, 23);
			this.button.TabIndex = 28;
			this.button.Text = "Property";
			this.button.UseVisualStyleBackColor = true;
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// PropButtonUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button);
			this.Name = "PropButtonUC";
			this.Size = new System.Drawing.Size(200, 23);
			this.Load += new System.EventHandler(this.PropButtonUC_Load);
			this.ResumeLayout(false);
		}
	}
}
