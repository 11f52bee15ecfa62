/*
 * Shows and edits the out-of-range variant of a BACnet event parameter: time delay, high limit,
 * low limit and deadband. updateControls finds PROP_EVENT_PARAMETER in objAttrInfo.PropertyList,
 * enables each group box and fills its control. The EPOutOfRange property rebuilds the value from
 * whatever the controls hold.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Lannonex.Data;

using BACnet.Types;

namespace ValbeRix
{
	/// <summary>
	/// Group boxes start disabled and only updateControls enables them.
	/// </summary>
	public class EPOutOfRangeUC : ObjAttrUserControl
	{
		private IContainer components;
		private GroupBox groupBoxTimeDelay;
		private NumericUpDown numericUpDownTimeDelay;
		private GroupBox groupBoxDeadband;
		private TextBox textBoxDeadband;
		private GroupBox groupBoxLowLimit;
		private TextBox textBoxLowLimit;
		private GroupBox groupBoxHighLimit;
		private TextBox textBoxHighLimit;
		private ToolTip toolTip;

		public EPOutOfRangeUC()
		{
			InitializeComponent();
		}

		public LannonexEPOutOfRange EPOutOfRange => new LannonexEPOutOfRange(
			Convert.ToUInt32(numericUpDownTimeDelay.Value),
			Convert.ToDouble(textBoxLowLimit.Text),
			Convert.ToDouble(textBoxHighLimit.Text),
			Convert.ToDouble(textBoxDeadband.Text));

		/// <summary>
		/// Focus on a group box keeps the edit-control check in updateControls from skipping
		/// refreshes; all four titles are replaced by the main form's property text.
		/// </summary>
		protected override void initControls()
		{
			this.ActiveControl = groupBoxTimeDelay;

			groupBoxTimeDelay.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_TIME_DELAY);
			groupBoxHighLimit.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_HIGH_LIMIT);
			groupBoxLowLimit.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_LOW_LIMIT);
			groupBoxDeadband.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_DEADBAND);
		}	// initControls

		protected override void updateControls()
		{
			// No refresh while an edit control has focus, so device values never overwrite the
			// user's typing.
			if(this.ActiveControl == numericUpDownTimeDelay || this.ActiveControl == textBoxHighLimit || this.ActiveControl == textBoxLowLimit || this.ActiveControl == textBoxDeadband) return;

			BACnetProperty prop = new BACnetProperty(BACnetPropertyID.PROP_EVENT_PARAMETER);
			// A negative index means the object has no event parameter, and the controls then stay
			// disabled.
			int idx = objAttrInfo.PropertyList.BinarySearch(prop);
			if(idx < 0) return;

			prop = objAttrInfo.PropertyList[idx];
			// A non-null Value of another type makes this cast throw InvalidCastException.
			LannonexType val = (LannonexType)prop.Value;
			if(val == null || val.AppDataType != LannonexType.BACnetAppDataType.BACnetEventParameter) return;

			LannonexEventParameter eventparam = (LannonexEventParameter)val;
			// A parameter of another event type is swapped for a default out-of-range one rather
			// than read as one.
			if(eventparam.Tag != BACnetEventType.OutOfRange) eventparam = new LannonexEventParameter(BACnetEventType.OutOfRange);

			var outofrange = eventparam.EPOutOfRange;


			groupBoxTimeDelay.Enabled = true;
			// Time delay is written whenever a parameter is found, with no NaN check as the limits
			// have.
			numericUpDownTimeDelay.Value = outofrange.TimeDelay;

			groupBoxHighLimit.Enabled = true;
			// A NaN value leaves the box's existing text unchanged.
			if(!double.IsNaN(outofrange.HighLimit)) textBoxHighLimit.Text = new LannonexReal(outofrange.HighLimit).FormatDisplayString();

			groupBoxLowLimit.Enabled = true;
			if(!double.IsNaN(outofrange.LowLimit)) textBoxLowLimit.Text = new LannonexReal(outofrange.LowLimit).FormatDisplayString();

			groupBoxDeadband.Enabled = true;
			if(!double.IsNaN(outofrange.Deadband)) textBoxDeadband.Text = new LannonexReal(outofrange.Deadband).FormatDisplayString();
		}	// updateControls

		/// <summary>
		/// components owns the tooltip, which is disposed with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}	// Dispose


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			GroupBox groupBoxOutOfRange = new GroupBox();
			this.groupBoxTimeDelay = new GroupBox();
			this.numericUpDownTimeDelay = new NumericUpDown();
			this.groupBoxDeadband = new GroupBox();
			this.textBoxDeadband = new TextBox();
			this.groupBoxHighLimit = new GroupBox();
			this.textBoxHighLimit = new TextBox();
			this.groupBoxLowLimit = new GroupBox();
			this.textBoxLowLimit = new TextBox();
			this.toolTip = new ToolTip(this.components);

			groupBoxOutOfRange.SuspendLayout();
			this.groupBoxTimeDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).BeginInit();
			this.groupBoxDeadband.SuspendLayout();
			this.groupBoxHighLimit.SuspendLayout();
			this.groupBoxLowLimit.SuspendLayout();

			this.SuspendLayout();
			// 
			// groupBoxOutOfRange
			// 
			groupBoxOutOfRange.Controls.Add(this.groupBoxTimeDelay);
			groupBoxOutOfRange.Controls.Add(this.groupBoxDeadband);
			groupBoxOutOfRange.Controls.Add(this.groupBoxHighLimit);
			groupBoxOutOfRange.Controls.Add(this.groupBoxLowLimit);
			groupBoxOutOfRange.Location = new System.Drawing.Point(0, 0);
			groupBoxOutOfRange.Name = "groupBoxOutOfRange";
			groupBoxOutOfRange.Size = new System.Drawing.Size(215, 248);
			groupBoxOutOfRange.TabIndex = 9;
			groupBoxOutOfRange.TabStop = false;
			groupBoxOutOfRange.Text = "Out_Of_Range";
			// 
			// groupBoxTimeDelay
			// 
			this.groupBoxTimeDelay.Controls.Add(this.numericUpDownTimeDelay);
			this.groupBoxTimeDelay.Enabled = false;
			this.groupBoxTimeDelay.Location = new System.Drawing.Point(6, 19);
			this.groupBoxTimeDelay.Name = "groupBoxTimeDelay";
			this.groupBoxTimeDelay.Size = new System.Drawing.Size(200, 50);
			this.groupBoxTimeDelay.TabIndex = 5;
			this.groupBoxTimeDelay.TabStop = false;
			this.groupBoxTimeDelay.Text = "Time-Delay";
			// 
			// numericUpDownTimeDelay
			// 
			this.numericUpDownTimeDelay.Location = new System.Drawing.Point(7, 20);
			this.numericUpDownTimeDelay.Maximum = new decimal(new int[] {
			-1,
			0,
			0,
			0});
			this.numericUpDownTimeDelay.Name = "numericUpDownTimeDelay";
			this.numericUpDownTimeDelay.Size = new System.Drawing.Size(153, 20);
			this.numericUpDownTimeDelay.TabIndex = 0;
			this.numericUpDownTimeDelay.TextAlign = HorizontalAlignment.Center;
			// 
			// groupBoxDeadband
			// 
			this.groupBoxDeadband.Controls.Add(this.textBoxDeadband);
			this.groupBoxDeadband.Enabled = false;
			this.groupBoxDeadband.Location = new System.Drawing.Point(6, 187);
			this.groupBoxDeadband.Name = "groupBoxDeadband";
			this.groupBoxDeadband.Size = new System.Drawing.Size(200, 50);
			this.groupBoxDeadband.TabIndex = 8;
			this.groupBoxDeadband.TabStop = false;
			this.groupBoxDeadband.Text = "Deadband";
			// 
			// textBoxDeadband
			// 
			this.textBoxDeadband.Location = new System.Drawing.Point(7, 21);
			this.textBoxDeadband.Name = "textBoxDeadband";
			this.textBoxDeadband.Size = new System.Drawing.Size(153, 20);
			this.textBoxDeadband.TabIndex = 0;
			this.textBoxDeadband.TextAlign = HorizontalAlignment.Center;
			// 
			// groupBoxHighLimit
			// 
			this.groupBoxHighLimit.Controls.Add(this.textBoxHighLimit);
			this.groupBoxHighLimit.Enabled = false;
			this.groupBoxHighLimit.Location = new System.Drawing.Point(6, 75);
			this.groupBoxHighLimit.Name = "groupBoxHighLimit";
			this.groupBoxHighLimit.Size = new System.Drawing.Size(200, 50);
			this.groupBoxHighLimit.TabIndex = 6;
			this.groupBoxHighLimit.TabStop = false;
			this.groupBoxHighLimit.Text = "High-Limit";
			// 
			// textBoxHighLimit
			// 
			this.textBoxHighLimit.Location = new System.Drawing.Point(7, 21);
			this.textBoxHighLimit.Name = "textBoxHighLimit";
			this.textBoxHighLimit.Size = new System.Drawing.Size(153, 20);
			this.textBoxHighLimit.TabIndex = 0;
			this.textBoxHighLimit.TextAlign = HorizontalAlignment.Center;
			// 
			// groupBoxLowLimit
			// 
			this.groupBoxLowLimit.Controls.Add(this.textBoxLowLimit);
			this.groupBoxLowLimit.Enabled = false;
			this.groupBoxLowLimit.Location = new System.Drawing.Point(6, 131);
			this.groupBoxLowLimit.Name = "groupBoxLowLimit";
			this.groupBoxLowLimit.Size = new System.Drawing.Size(200, 50);
			this.groupBoxLowLimit.TabIndex = 7;
			this.groupBoxLowLimit.TabStop = false;
			this.groupBoxLowLimit.Text = "Low-Limit";
			// 
			// textBoxLowLimit
			// 
			this.textBoxLowLimit.Location = new System.Drawing.Point(7, 21);
			this.textBoxLowLimit.Name = "textBoxLowLimit";
			this.textBoxLowLimit.Size = new System.Drawing.Size(153, 20);
			this.textBoxLowLimit.TabIndex = 0;
			this.textBoxLowLimit.TextAlign = HorizontalAlignment.Center;
			// 
			// EPOutOfRangeUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(groupBoxOutOfRange);
			this.Margin = new Padding(0);
			this.Name = "EPOutOfRangeUC";
			this.Size = new System.Drawing.Size(222, 254);

			groupBoxOutOfRange.ResumeLayout(false);
			this.groupBoxTimeDelay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).EndInit();
			this.groupBoxDeadband.ResumeLayout(false);
			this.groupBoxDeadband.PerformLayout();
			this.groupBoxHighLimit.ResumeLayout(false);
			this.groupBoxHighLimit.PerformLayout();
			this.groupBoxLowLimit.ResumeLayout(false);
			this.groupBoxLowLimit.PerformLayout();

			this.ResumeLayout(false);
		}	// InitializeComponent

		#endregion
	}	// class EPOutOfRangeUC
}	// namespace ValbeRix
