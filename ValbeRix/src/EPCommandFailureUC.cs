/*
 * Shows and edits the Command_Failure event parameter of the current object: a time delay and a
 * feedback property reference. updateControls fills the controls from PROP_EVENT_PARAMETERS. It
 * stores the reference object itself in textBoxFeedbackPropRef.Tag, while the read-only text box
 * only displays it. The select button replaces that Tag through a dialog, and the EPCommandFailure
 * getter builds its result from the Tag. Device communication is stopped while the dialog is open.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;
using Lannonex.Data;

#endregion

namespace ValbeRix
{
	public class EPCommandFailureUC : ObjAttrUserControl
	{
		#region members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBoxTimeDelay;
		private System.Windows.Forms.NumericUpDown numericUpDownTimeDelay;
		private System.Windows.Forms.GroupBox groupBoxFeedbackPropRef;
		private System.Windows.Forms.Button buttonSelectFeedbackPropRef;
		private System.Windows.Forms.TextBox textBoxFeedbackPropRef;

		#endregion

		#region construction

		public EPCommandFailureUC ()
		{
			InitializeComponent();
		}

		#endregion

		#region overrides

		public LannonexEPCommandFailure EPCommandFailure
		{
			get {
				// The Tag, not the displayed text, is the source of the reference. Without one
				// set, the getter returns null.
				LannonexDevObjPropReference devObjPropRef = (LannonexDevObjPropReference)textBoxFeedbackPropRef.Tag;
				if (devObjPropRef == null) return null;
				return new LannonexEPCommandFailure (Convert.ToUInt32 (numericUpDownTimeDelay.Value), devObjPropRef);
			}
		}

		protected override void initControls ()
		{
			ActiveControl = groupBoxTimeDelay;
			groupBoxTimeDelay.Text = MainForm.Current.GetBACnetPropertyText (
				BACnetPropertyID.PROP_TIME_DELAY, null);
		}

		protected override void updateControls ()
		{
			// Skips the refresh while the time delay, the reference box or its button has focus,
			// so user edits are not overwritten.
			if (!IsActiveControl (numericUpDownTimeDelay) && !IsActiveControl (textBoxFeedbackPropRef)
				&& !IsActiveControl (buttonSelectFeedbackPropRef)) {
				BACnetProperty objAttr = new BACnetProperty (BACnetPropertyID.PROP_EVENT_PARAMETERS);
				// BinarySearch requires PropertyList sorted under BACnetProperty's comparison.
				// Nothing is updated if the property is absent.
				int index = objAttrInfo.PropertyList.BinarySearch (objAttr);
				if (index >= 0) {
					objAttr = objAttrInfo.PropertyList [index];
					if (objAttr.Value != null && objAttr.Value.AppDataType == LannonexType.BACnetAppDataType.LANNONEXEventParameter) {
						LannonexEventParameter epMember = (LannonexEventParameter)objAttr.Value;
						// For any other event type, a fresh Command_Failure default is shown
						// instead.
						if (epMember.Tag != BACnetEventType.CommandFailure) {
							epMember = new LannonexEventParameter (BACnetEventType.CommandFailure);
						}
						LannonexEPCommandFailure epCommandFailure = epMember.EPCommandFailure;

						groupBoxTimeDelay.Enabled = true;
						numericUpDownTimeDelay.Value = epCommandFailure.TimeDelay;
						
						groupBoxFeedbackPropRef.Enabled = true;
						textBoxFeedbackPropRef.Text = MainForm.FormatDevObjPropRefDisplayString (epCommandFailure.FeedbackPropertyReference);
						// Keeps the reference object for the getter and for preselection in the
						// dialog.
						textBoxFeedbackPropRef.Tag = epCommandFailure.FeedbackPropertyReference;
					}
				}
			}
		}

		/// <summary>
		/// Lets the user pick a device, object and property, and turns the choice into a feedback
		/// property reference.
		/// </summary>
		private void buttonSelectFeedbackPropRef_Click (object sender, EventArgs e)
		{
			// Communication is paused here and started again after the dialog closes, whichever
			// button closed it.
			MainForm.Current.StopCommunication ();
			List<BACnetDevice> devList = new List<BACnetDevice> ();
			// Every device under the scan tree node is offered; each node's Tag is cast to
			// BACnetDevice.
			foreach (BACnetDeviceTreeNode devNode in MainForm.Current.ScanTreeNode.Nodes) {
				BACnetDevice device = (BACnetDevice)devNode.Tag;
				devList.Add (device);
			}
			// Preselects this control's device, unless the current reference names another device.
			int? devInstNumber = bacnetDevice.DeviceNumber;
			LannonexObjectIdentifier selObjId = null;
			if (textBoxFeedbackPropRef.Tag != null) {
				LannonexDevObjPropReference devObjPropRef = (LannonexDevObjPropReference)textBoxFeedbackPropRef.Tag;
				// A null DeviceID is treated as this control's own device, matching how references
				// are built below.
				if (devObjPropRef.DeviceID != null) devInstNumber = devObjPropRef.DeviceID.InstNum;
				selObjId = devObjPropRef.ObjectID;
			}
			SelectDevObjPropForm selectDevObjPropForm = new SelectDevObjPropForm (devList, devInstNumber, selObjId, null, false);
			// Only OK replaces the reference; cancelling keeps the previous one.
			if (selectDevObjPropForm.ShowDialog (this) == DialogResult.OK) {
				SelectDevObjPropForm.DevObjProp selectedDevObjProp = selectDevObjPropForm.GetSelectedItem ();
				LannonexDevObjPropReference devObjPropRef = null;
				// A property on this device is stored without a device identifier. One on another
				// device gets a device object identifier with that instance number.
				if (selectedDevObjProp.DevInstNum == bacnetDevice.DeviceNumber) {
					devObjPropRef = new LannonexDevObjPropReference (selectedDevObjProp.ObjId, selectedDevObjProp.Property);
				}
				else {
					devObjPropRef = new LannonexDevObjPropReference (new LannonexObjectIdentifier (BACnetObjectType.OBJECT_DEVICE, selectedDevObjProp.DevInstNum),
						selectedDevObjProp.ObjId, selectedDevObjProp.Property);
				}
				textBoxFeedbackPropRef.Text = MainForm.FormatDevObjPropRefDisplayString (devObjPropRef);
				textBoxFeedbackPropRef.Tag = devObjPropRef;
			}
			MainForm.Current.StartCommunication ();
		}

		#endregion

		#region dispose & InitializeComponent

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode mit dem Code-Editor nicht geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxFeedbackPropRef = new System.Windows.Forms.GroupBox();
			this.buttonSelectFeedbackPropRef = new System.Windows.Forms.Button();
			this.textBoxFeedbackPropRef = new System.Windows.Forms.TextBox();
			this.groupBoxTimeDelay = new System.Windows.Forms.GroupBox();
			this.numericUpDownTimeDelay = new System.Windows.Forms.NumericUpDown();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			System.Windows.Forms.GroupBox groupBoxCommandFailure = new GroupBox ();
			groupBoxCommandFailure.SuspendLayout(); 
			this.groupBoxFeedbackPropRef.SuspendLayout();
			this.groupBoxTimeDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxCommandFailure
			// 
			groupBoxCommandFailure.Controls.Add(this.groupBoxFeedbackPropRef);
			groupBoxCommandFailure.Controls.Add(this.groupBoxTimeDelay);
			groupBoxCommandFailure.Location = new System.Drawing.Point(0, 0);
			groupBoxCommandFailure.Name = "groupBoxCommandFailure";
			groupBoxCommandFailure.Size = new System.Drawing.Size(425, 137);
			groupBoxCommandFailure.TabIndex = 11;
			groupBoxCommandFailure.TabStop = false;
			groupBoxCommandFailure.Text = "Command_Failure";
			// 
			// groupBoxFeedbackPropRef
			// 
			this.groupBoxFeedbackPropRef.Controls.Add(this.buttonSelectFeedbackPropRef);
			this.groupBoxFeedbackPropRef.Controls.Add(this.textBoxFeedbackPropRef);
			this.groupBoxFeedbackPropRef.Enabled = false;
			this.groupBoxFeedbackPropRef.Location = new System.Drawing.Point(6, 75);
			this.groupBoxFeedbackPropRef.Name = "groupBoxFeedbackPropRef";
			this.groupBoxFeedbackPropRef.Size = new System.Drawing.Size(413, 50);
			this.groupBoxFeedbackPropRef.TabIndex = 15;
			this.groupBoxFeedbackPropRef.TabStop = false;
			this.groupBoxFeedbackPropRef.Text = "Feedback-Property-Reference";
			// 
			// buttonSelectFeedbackPropRef
			// 
			this.buttonSelectFeedbackPropRef.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonSelectFeedbackPropRef.Location = new System.Drawing.Point(379, 13);
			this.buttonSelectFeedbackPropRef.Name = "buttonSelectFeedbackPropRef";
			this.buttonSelectFeedbackPropRef.Size = new System.Drawing.Size(28, 28);
			this.buttonSelectFeedbackPropRef.TabIndex = 2;
			this.buttonSelectFeedbackPropRef.Text = "...";
			this.buttonSelectFeedbackPropRef.UseVisualStyleBackColor = true;
			this.buttonSelectFeedbackPropRef.Click += new System.EventHandler(this.buttonSelectFeedbackPropRef_Click);
			// 
			// textBoxFeedbackPropRef
			// 
			this.textBoxFeedbackPropRef.Location = new System.Drawing.Point(7, 21);
			this.textBoxFeedbackPropRef.Name = "textBoxFeedbackPropRef";
			this.textBoxFeedbackPropRef.ReadOnly = true;
			this.textBoxFeedbackPropRef.Size = new System.Drawing.Size(366, 20);
			this.textBoxFeedbackPropRef.TabIndex = 0;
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
			this.numericUpDownTimeDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// EPCommandFailureUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(groupBoxCommandFailure);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "EPCommandFailureUC";
			this.Size = new System.Drawing.Size(434, 147);
			groupBoxCommandFailure.ResumeLayout(false);
			this.groupBoxFeedbackPropRef.ResumeLayout(false);
			this.groupBoxFeedbackPropRef.PerformLayout();
			this.groupBoxTimeDelay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

	}


}
