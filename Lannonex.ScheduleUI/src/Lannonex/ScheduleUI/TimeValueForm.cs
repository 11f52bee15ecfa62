/*
 * A modal dialog for editing the time values of a schedule selection, backed by a TimeValueControl
 * that holds the list. The constructor wires the control to the schedule data and model. The
 * control then drives the Delete and New button states through events, while every button click
 * delegates to the control. Closing with anything but OK asks the control to undo its changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannonex.Data;

namespace Lannonex.ScheduleUI
{
	public class TimeValueForm : System.Windows.Forms.Form
	{
		private ScheduleData scheduleData;
		private System.ComponentModel.IContainer components;
		public TimeValueForm(ScheduleData scheduleData, IModel Model)
		{
			this.scheduleData = scheduleData;
			// InitializeComponent creates timeValueControl1 and sets the base title, so it must
			// run before the lines below read Text or use the control.
			InitializeComponent();
			
			// With exactly one selected entry, the title gains its description, as in
			// "Schaltaktionen (desc)"; with none or several selected it stays plain.
			if (scheduleData.SelectedCount == 1)
			{
				this.Text = string.Format("{0} ({1})",this.Text, scheduleData.GetDescription(scheduleData.SelectedIndexes[0]));
			}

			timeValueControl1.Init(scheduleData, Model);
			// The Remove-all button has no such handler, so its enabled state stays as set by the
			// designer.
			timeValueControl1.ModifyDeleteButton+=new TimeValueControl.ModifyButtonEventHandler(timeValueControl1_ModifyDeleteButton);
			timeValueControl1.ModifyNewButton+=new TimeValueControl.ModifyButtonEventHandler(timeValueControl1_ModifyNewButton);
		}

		public void AddTimeValueItem(int hour, int minute)
		{
			this.timeValueControl1.AddTimeValue(hour, minute, 0, 0);
		}

		internal void SelectItem(LannonexTime lannonexTime)
		{
			this.timeValueControl1.SelectItem(lannonexTime);
		}

		private System.Windows.Forms.Button buttonAddTV;

		private System.Windows.Forms.Button buttonRemoveTV;
		private System.Windows.Forms.Button buttonOK;
		private TimeValueControl timeValueControl1;
		private void timeValueControl1_ModifyNewButton(object sender, ModifyButtonEventArgs e)
		{
			this.buttonAddTV.Enabled = e.Enabled;
		}

		private void timeValueControl1_ModifyDeleteButton(object sender, ModifyButtonEventArgs e)
		{
			this.buttonRemoveTV.Enabled = e.Enabled;
		}
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonRemoveAllTV;

		private void buttonAddTV_Click(object sender, System.EventArgs e)
		{
			// A new entry starts at hour 0, minute 0.
			this.AddTimeValueItem(0, 0);
		}

		private void buttonRemoveTV_Click(object sender, System.EventArgs e)
		{
			this.timeValueControl1.RemoveTimeValue();
		}

		private void buttonRemoveAllTV_Click(object sender, System.EventArgs e)
		{
			this.timeValueControl1.RemoveAllTimeValues();
		}

		private void TimeValueForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// undo if newly added TimeValueItems have been rejected:
			if (this.DialogResult!=DialogResult.OK)
			{
				timeValueControl1.Undo();
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonAddTV = new System.Windows.Forms.Button();
			this.buttonRemoveTV = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonRemoveAllTV = new System.Windows.Forms.Button();
			this.timeValueControl1 = new TimeValueControl();
			this.SuspendLayout();
			// 
			// buttonAddTV
			// 
			this.buttonAddTV.Location = new System.Drawing.Point(13, 252);
			this.buttonAddTV.Name = "buttonAddTV";
			this.buttonAddTV.Size = new System.Drawing.Size(75, 23);
			this.buttonAddTV.TabIndex = 2;
			this.buttonAddTV.Text = "Neu";
			this.buttonAddTV.UseVisualStyleBackColor = true;
			this.buttonAddTV.Click += new System.EventHandler(this.buttonAddTV_Click);
			// 
			// buttonRemoveTV
			// 
			this.buttonRemoveTV.Location = new System.Drawing.Point(94, 252);
			this.buttonRemoveTV.Name = "buttonRemoveTV";
			this.buttonRemoveTV.Size = new System.Drawing.Size(75, 23);
			this.buttonRemoveTV.TabIndex = 3;
			this.buttonRemoveTV.Text = "Löschen";
			this.buttonRemoveTV.UseVisualStyleBackColor = true;
			this.buttonRemoveTV.Click += new System.EventHandler(this.buttonRemoveTV_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(289, 252);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(370, 252);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonRemoveAllTV
			// 
			this.buttonRemoveAllTV.Location = new System.Drawing.Point(175, 252);
			this.buttonRemoveAllTV.Name = "buttonRemoveAllTV";
			this.buttonRemoveAllTV.Size = new System.Drawing.Size(89, 23);
			this.buttonRemoveAllTV.TabIndex = 6;
			this.buttonRemoveAllTV.Text = "Alle Löschen";
			this.buttonRemoveAllTV.UseVisualStyleBackColor = true;
			this.buttonRemoveAllTV.Click += new System.EventHandler(this.buttonRemoveAllTV_Click);
			// 
			// timeValueControl1
			// 
			this.timeValueControl1.Location = new System.Drawing.Point(13, 13);
			this.timeValueControl1.Name = "timeValueControl1";
			this.timeValueControl1.Size = new System.Drawing.Size(432, 233);
			this.timeValueControl1.TabIndex = 1;
			// 
			// TimeValueForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(457, 287);
			this.Controls.Add(this.buttonRemoveAllTV);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.timeValueControl1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonRemoveTV);
			this.Controls.Add(this.buttonAddTV);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TimeValueForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Schaltaktionen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimeValueForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
