/*
 * Shows and edits the floating-limit variant of a BACnet event parameter. updateControls reads
 * PROP_EVENT_PARAMETER from objAttrInfo.PropertyList, fills the time delay, setpoint reference,
 * difference limits and deadband, and enables each group box as it fills it. The setpoint
 * reference is kept in the reference box's Tag. Either updateControls or the picker dialog in
 * buttonSelectSetpointRef_Click sets it, and the EPFloatingLimit getter reads it back with the
 * edit boxes to build a new value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Lannonex.Data;

using BACnet.Types;

namespace ValbeRix
{
	/// <summary>
	/// All group boxes start disabled in InitializeComponent, and only updateControls enables them
	/// once an event parameter has been found.
	/// </summary>
	public class EPFloatingLimitUC : ObjAttrUserControl
	{
		private IContainer components;
		private ToolTip toolTip;
		private GroupBox groupBoxTimeDelay;
		private NumericUpDown numericUpDownTimeDelay;
		private GroupBox groupBoxDeadband;
		private TextBox textBoxDeadband;
		private GroupBox groupBoxHighDiffLimit;
		private TextBox textBoxHighDiffLimit;
		private GroupBox groupBoxLowDiffLimit;
		private TextBox textBoxLowDiffLimit;
		private GroupBox groupBoxSetpointRef;
		private Button buttonSelectSetpointRef;
		private TextBox textBoxSetpointRef;

		public EPFloatingLimitUC()
		{
			InitializeComponent();
		}

		public LannonexEPFloatingLimit EPFloatingLimit
		{
			get
			{
				// The "as" cast gives null both when Tag is unset and when it holds another type.
				var setpointRef = textBoxSetpointRef.Tag as LannonexDevObjPropReference;
				if(setpointRef == null) return null;

				return new LannonexEPFloatingLimit(
					Convert.ToUInt32(numericUpDownTimeDelay.Value),
					setpointRef,
					Convert.ToDouble(textBoxLowDiffLimit.Text),
					Convert.ToDouble(textBoxHighDiffLimit.Text),
					Convert.ToDouble(textBoxDeadband.Text));
			}
		}	// EPFloatingLimit

		/// <summary>
		/// Focus goes to a group box, which is none of the edit controls that updateControls
		/// checks, so that check does not skip the first refresh.
		/// </summary>
		protected override void initControls()
		{
			this.ActiveControl = groupBoxTimeDelay;

			// Only these three titles are replaced; High_Diff_Limit and Low_Diff_Limit keep their
			// designer text.
			groupBoxTimeDelay.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_TIME_DELAY);
			groupBoxSetpointRef.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_SETPOINT_REFERENCE);
			groupBoxDeadband.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_DEADBAND);
		}	// initControls

		protected override void updateControls()
		{
			// Skips the refresh while an edit control has focus, so device values never overwrite
			// what the user is typing.
			if(this.ActiveControl == numericUpDownTimeDelay || this.ActiveControl == buttonSelectSetpointRef || this.ActiveControl == textBoxHighDiffLimit || this.ActiveControl == textBoxLowDiffLimit || this.ActiveControl == textBoxDeadband) return;

			BACnetProperty prop = new BACnetProperty(BACnetPropertyID.PROP_EVENT_PARAMETER);
			// BinarySearch relies on PropertyList staying sorted. A negative index means there is
			// no event parameter, and the controls stay disabled.
			int idx = objAttrInfo.PropertyList.BinarySearch(prop);
			if(idx < 0) return;

			prop = objAttrInfo.PropertyList[idx];
			// A non-null Value that is not a LannonexType makes this cast throw
			// InvalidCastException.
			LannonexType val = (LannonexType)prop.Value;
			if(val == null || val.AppDataType != LannonexType.BACnetAppDataType.BACnetEventParameter) return;

			LannonexEventParameter eventparam = (LannonexEventParameter)val;
			// A parameter of another event type is replaced by a default floating-limit one, so
			// its fields are never read as floating-limit values.
			if(eventparam.Tag != BACnetEventType.FloatingLimit) eventparam = new LannonexEventParameter(BACnetEventType.FloatingLimit);

			var floatinglimit = eventparam.EPFloatingLimit;

			groupBoxTimeDelay.Enabled = true;
			numericUpDownTimeDelay.Value = floatinglimit.TimeDelay;

			groupBoxSetpointRef.Enabled = true;
			textBoxSetpointRef.Text = MainForm.FormatDevObjPropRefDisplayString(floatinglimit.SetpointReference);
			// Tag holds the reference itself, and the EPFloatingLimit getter reads it. Text is
			// only the display form.
			textBoxSetpointRef.Tag = floatinglimit.SetpointReference;

			groupBoxHighDiffLimit.Enabled = true;
			// A NaN value leaves the box's existing text unchanged.
			if(!double.IsNaN(floatinglimit.HighDiffLimit)) textBoxHighDiffLimit.Text = new LannonexReal(floatinglimit.HighDiffLimit).FormatDisplayString();

			groupBoxLowDiffLimit.Enabled = true;
			if(!double.IsNaN(floatinglimit.LowDiffLimit)) textBoxLowDiffLimit.Text = new LannonexReal(floatinglimit.LowDiffLimit).FormatDisplayString();

			groupBoxDeadband.Enabled = true;
			if(!double.IsNaN(floatinglimit.Deadband)) textBoxDeadband.Text = new LannonexReal(floatinglimit.Deadband).FormatDisplayString();
		}	// updateControls

		/// <summary>
		/// Builds the device list from the scan tree and opens the picker on the current reference.
		/// An OK choice replaces both the display text and the Tag.
		/// </summary>
		private void buttonSelectSetpointRef_Click(object sender, System.EventArgs e)
		{
			// Communication is paused while the modal picker is open and resumed afterwards,
			// whether or not a choice was made.
			MainForm.Current.StopCommunication();

			// Devices are listed in scan-tree order.
			var situations = new List<BACnetDevice>();
			// Each scan tree node's Tag must be a BACnetDevice, or the cast throws.
			foreach(BACnetDeviceTreeNode devnode in MainForm.Current.ScanTreeNode.Nodes) {
				var bacnetdev = (BACnetDevice)devnode.Tag;
				situations.Add(bacnetdev);
			}

			// Preselects the device named in the current reference, or else this device.
			int? curdev = bacnetDevice.DeviceNumber;
			// With no reference in the Tag, objId stays null and curdev stays this device's
			// number. A reference whose DeviceID has instance 5 preselects device 5 instead.
			LannonexObjectIdentifier objId = null;
			if(textBoxSetpointRef.Tag != null) {
				var devObjPropRef = (LannonexDevObjPropReference)textBoxSetpointRef.Tag;
				if(devObjPropRef.DeviceID != null) curdev = devObjPropRef.DeviceID.InstNum;
				objId = devObjPropRef.ObjectID;
			}

			var selectDevObjPropForm = new SelectDevObjPropForm(situations, curdev, objId, null, false);
			if(selectDevObjPropForm.ShowDialog(this) == DialogResult.OK) {
				var choice = selectDevObjPropForm.GetSelectedItem();

				LannonexDevObjPropReference setpointRef = null;
				// A point on this device is referenced without a device identifier. Points on
				// other devices carry the chosen device's identifier.
				if(choice.DevInstNum == bacnetDevice.DeviceNumber) setpointRef = new LannonexDevObjPropReference(choice.ObjId, choice.Property);
				else setpointRef = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, choice.DevInstNum), choice.ObjId, choice.Property);

				// On Cancel neither Text nor Tag changes, so the getter still sees the previous
				// reference.
				textBoxSetpointRef.Text = MainForm.FormatDevObjPropRefDisplayString(setpointRef);
				textBoxSetpointRef.Tag = setpointRef;
			}

			MainForm.Current.StartCommunication();
		}	// buttonSelectSetpointRef_Click

		/// <summary>
		/// components owns the tooltip, so disposing it releases the tooltip with the control.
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
			GroupBox groupBoxFloatingLimit = new GroupBox();
			this.groupBoxSetpointRef = new GroupBox();
			this.buttonSelectSetpointRef = new Button();
			this.textBoxSetpointRef = new TextBox();
			this.groupBoxTimeDelay = new GroupBox();
			this.numericUpDownTimeDelay = new NumericUpDown();
			this.groupBoxDeadband = new GroupBox();
			this.textBoxDeadband = new TextBox();
			this.groupBoxHighDiffLimit = new GroupBox();
			this.textBoxHighDiffLimit = new TextBox();
			this.groupBoxLowDiffLimit = new GroupBox();
			this.textBoxLowDiffLimit = new TextBox();
			this.toolTip = new ToolTip(this.components);
			
			groupBoxFloatingLimit.SuspendLayout();
			this.groupBoxSetpointRef.SuspendLayout();
			this.groupBoxTimeDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).BeginInit();
			this.groupBoxDeadband.SuspendLayout();
			this.groupBoxHighDiffLimit.SuspendLayout();
			this.groupBoxLowDiffLimit.SuspendLayout();

			this.SuspendLayout();
			// 
			// groupBoxFloatingLimit
			// 
			groupBoxFloatingLimit.Controls.Add(this.groupBoxSetpointRef);
			groupBoxFloatingLimit.Controls.Add(this.groupBoxTimeDelay);
			groupBoxFloatingLimit.Controls.Add(this.groupBoxDeadband);
			groupBoxFloatingLimit.Controls.Add(this.groupBoxHighDiffLimit);
			groupBoxFloatingLimit.Controls.Add(this.groupBoxLowDiffLimit);
			groupBoxFloatingLimit.Location = new System.Drawing.Point(0, 0);
			groupBoxFloatingLimit.Name = "groupBoxFloatingLimit";
			groupBoxFloatingLimit.Size = new System.Drawing.Size(425, 303);
			groupBoxFloatingLimit.TabIndex = 10;
			groupBoxFloatingLimit.TabStop = false;
			groupBoxFloatingLimit.Text = "Floating_Limit";
			// 
			// groupBoxSetpointRef
			// 
			this.groupBoxSetpointRef.Controls.Add(this.buttonSelectSetpointRef);
			this.groupBoxSetpointRef.Controls.Add(this.textBoxSetpointRef);
			this.groupBoxSetpointRef.Enabled = false;
			this.groupBoxSetpointRef.Location = new System.Drawing.Point(6, 75);
			this.groupBoxSetpointRef.Name = "groupBoxSetpointRef";
			this.groupBoxSetpointRef.Size = new System.Drawing.Size(413, 50);
			this.groupBoxSetpointRef.TabIndex = 16;
			this.groupBoxSetpointRef.TabStop = false;
			this.groupBoxSetpointRef.Text = "Setpoint-Reference";
			// 
			// buttonSelectSetpointRef
			// 
			this.buttonSelectSetpointRef.ImeMode = ImeMode.NoControl;
			this.buttonSelectSetpointRef.Location = new System.Drawing.Point(379, 13);
			this.buttonSelectSetpointRef.Name = "buttonSelectSetpointRef";
			this.buttonSelectSetpointRef.Size = new System.Drawing.Size(28, 28);
			this.buttonSelectSetpointRef.TabIndex = 2;
			this.buttonSelectSetpointRef.Text = "...";
			this.buttonSelectSetpointRef.UseVisualStyleBackColor = true;
			this.buttonSelectSetpointRef.Click += new System.EventHandler(this.buttonSelectSetpointRef_Click);
			// 
			// textBoxSetpointRef
			// 
			this.textBoxSetpointRef.Location = new System.Drawing.Point(7, 21);
			this.textBoxSetpointRef.Name = "textBoxSetpointRef";
			this.textBoxSetpointRef.ReadOnly = true;
			this.textBoxSetpointRef.Size = new System.Drawing.Size(366, 20);
			this.textBoxSetpointRef.TabIndex = 0;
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
			this.groupBoxDeadband.Location = new System.Drawing.Point(6, 243);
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
			// groupBoxHighDiffLimit
			// 
			this.groupBoxHighDiffLimit.Controls.Add(this.textBoxHighDiffLimit);
			this.groupBoxHighDiffLimit.Enabled = false;
			this.groupBoxHighDiffLimit.Location = new System.Drawing.Point(6, 131);
			this.groupBoxHighDiffLimit.Name = "groupBoxHighDiffLimit";
			this.groupBoxHighDiffLimit.Size = new System.Drawing.Size(200, 50);
			this.groupBoxHighDiffLimit.TabIndex = 6;
			this.groupBoxHighDiffLimit.TabStop = false;
			this.groupBoxHighDiffLimit.Text = "High_Diff_Limit";
			// 
			// textBoxHighDiffLimit
			// 
			this.textBoxHighDiffLimit.Location = new System.Drawing.Point(7, 21);
			this.textBoxHighDiffLimit.Name = "textBoxHighDiffLimit";
			this.textBoxHighDiffLimit.Size = new System.Drawing.Size(153, 20);
			this.textBoxHighDiffLimit.TabIndex = 0;
			this.textBoxHighDiffLimit.TextAlign = HorizontalAlignment.Center;
			// 
			// groupBoxLowDiffLimit
			// 
			this.groupBoxLowDiffLimit.Controls.Add(this.textBoxLowDiffLimit);
			this.groupBoxLowDiffLimit.Enabled = false;
			this.groupBoxLowDiffLimit.Location = new System.Drawing.Point(6, 187);
			this.groupBoxLowDiffLimit.Name = "groupBoxLowDiffLimit";
			this.groupBoxLowDiffLimit.Size = new System.Drawing.Size(200, 50);
			this.groupBoxLowDiffLimit.TabIndex = 7;
			this.groupBoxLowDiffLimit.TabStop = false;
			this.groupBoxLowDiffLimit.Text = "Low_Diff_Limit";
			// 
			// textBoxLowDiffLimit
			// 
			this.textBoxLowDiffLimit.Location = new System.Drawing.Point(7, 21);
			this.textBoxLowDiffLimit.Name = "textBoxLowDiffLimit";
			this.textBoxLowDiffLimit.Size = new System.Drawing.Size(153, 20);
			this.textBoxLowDiffLimit.TabIndex = 0;
			this.textBoxLowDiffLimit.TextAlign = HorizontalAlignment.Center;
			// 
			// EPFloatingLimitUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(groupBoxFloatingLimit);
			this.Margin = new Padding(0);
			this.Name = "EPFloatingLimitUC";
			this.Size = new System.Drawing.Size(432, 311);

			groupBoxFloatingLimit.ResumeLayout(false);
			this.groupBoxSetpointRef.ResumeLayout(false);
			this.groupBoxSetpointRef.PerformLayout();
			this.groupBoxTimeDelay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).EndInit();
			this.groupBoxDeadband.ResumeLayout(false);
			this.groupBoxDeadband.PerformLayout();
			this.groupBoxHighDiffLimit.ResumeLayout(false);
			this.groupBoxHighDiffLimit.PerformLayout();
			this.groupBoxLowDiffLimit.ResumeLayout(false);
			this.groupBoxLowDiffLimit.PerformLayout();

			this.ResumeLayout(false);
		}	// InitializeComponent

		#endregion
	}	// class EPFloatingLimitUC
}	// namespace ValbeRix
