/*
 * Shows the threshold and previous-count values of a Buffer_Ready_2 event parameter in two numeric
 * boxes and reads them back. updateControls looks up the EventParameter entry in
 * objAttrInfo.PropertyList, copies the two values into the boxes and enables the group boxes
 * around them, which the designer creates disabled. The EPBufferReady2 property builds a value
 * from whatever the boxes hold at the moment it is read. initControls and updateControls override
 * ObjAttrUserControl methods, and this file does not show when they are called.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lannonex.Data;
using BACnet.Types;

#endregion

namespace ValbeRix
{
	/// <summary>
	/// Shows the Buffer_Ready_2 event parameter's notification threshold and previous notification
	/// count.
	/// </summary>
	public class EPBufferReady2UC : ObjAttrUserControl
	{
		#region Component Designer generated code

		private IContainer components;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBoxNotifyThreshold;
		private System.Windows.Forms.NumericUpDown numericUpDownNotifyThreshold;
		private System.Windows.Forms.GroupBox groupBoxPrevNotifyCount;
		private System.Windows.Forms.NumericUpDown numericUpDownPrevNotifyCount;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBoxNotifyThreshold = new System.Windows.Forms.GroupBox();
            this.numericUpDownNotifyThreshold = new System.Windows.Forms.NumericUpDown();
            this.groupBoxPrevNotifyCount = new System.Windows.Forms.GroupBox();
            this.numericUpDownPrevNotifyCount = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            System.Windows.Forms.GroupBox groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox1.SuspendLayout();
            this.groupBoxNotifyThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNotifyThreshold)).BeginInit();
            this.groupBoxPrevNotifyCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrevNotifyCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.groupBoxNotifyThreshold);
            groupBox1.Controls.Add(this.groupBoxPrevNotifyCount);
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBoxBufferReady2";
            groupBox1.Size = new System.Drawing.Size(214, 139);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            groupBox1.Text = "Buffer_Ready_2";
            // 
            // groupBoxNotifyThreshold
            // 
            this.groupBoxNotifyThreshold.Controls.Add(this.numericUpDownNotifyThreshold);
            this.groupBoxNotifyThreshold.Enabled = false;
            this.groupBoxNotifyThreshold.Location = new System.Drawing.Point(6, 19);
            this.groupBoxNotifyThreshold.Name = "groupBoxNotifyThreshold";
            this.groupBoxNotifyThreshold.Size = new System.Drawing.Size(200, 50);
            this.groupBoxNotifyThreshold.TabIndex = 5;
            this.groupBoxNotifyThreshold.TabStop = false;
            this.groupBoxNotifyThreshold.Text = "Notification-Threshold";
            // 
            // numericUpDownNotifyThreshold
            // 
            this.numericUpDownNotifyThreshold.Location = new System.Drawing.Point(7, 20);
            this.numericUpDownNotifyThreshold.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownNotifyThreshold.Name = "numericUpDownNotifyThreshold";
            this.numericUpDownNotifyThreshold.Size = new System.Drawing.Size(153, 20);
            this.numericUpDownNotifyThreshold.TabIndex = 0;
            this.numericUpDownNotifyThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxPrevNotifyCount
            // 
            this.groupBoxPrevNotifyCount.Controls.Add(this.numericUpDownPrevNotifyCount);
            this.groupBoxPrevNotifyCount.Enabled = false;
            this.groupBoxPrevNotifyCount.Location = new System.Drawing.Point(6, 75);
            this.groupBoxPrevNotifyCount.Name = "groupBoxPrevNotifyCount";
            this.groupBoxPrevNotifyCount.Size = new System.Drawing.Size(200, 50);
            this.groupBoxPrevNotifyCount.TabIndex = 6;
            this.groupBoxPrevNotifyCount.TabStop = false;
            this.groupBoxPrevNotifyCount.Text = "Previous-Notifictation-Count";
            // 
            // numericUpDownPrevNotifyCount
            // 
            this.numericUpDownPrevNotifyCount.Location = new System.Drawing.Point(7, 19);
            this.numericUpDownPrevNotifyCount.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownPrevNotifyCount.Name = "numericUpDownPrevNotifyCount";
            this.numericUpDownPrevNotifyCount.Size = new System.Drawing.Size(153, 20);
            this.numericUpDownPrevNotifyCount.TabIndex = 1;
            this.numericUpDownPrevNotifyCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EPBufferReady2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(groupBox1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EPBufferReady2UC";
            this.Size = new System.Drawing.Size(221, 148);
            groupBox1.ResumeLayout(false);
            this.groupBoxNotifyThreshold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNotifyThreshold)).EndInit();
            this.groupBoxPrevNotifyCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrevNotifyCount)).EndInit();
            this.ResumeLayout(false);
		}

		#endregion

		#region Constructors

		public EPBufferReady2UC()
		{
			InitializeComponent();
		} 

		#endregion

		#region Overriden ObjAttrUserControl Methods

		protected override void initControls()
		{
            // Only the threshold group's caption is replaced with the property text from MainForm.
            // The previous-count caption keeps its designer text.
            this.ActiveControl = groupBoxNotifyThreshold;
            groupBoxNotifyThreshold.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.NotificationThreshold);
		}

		protected override void updateControls()
		{
            // Skips the refresh while a numeric box has focus, so a value being typed is not
            // overwritten.
            if ((this.ActiveControl == numericUpDownNotifyThreshold) || (this.ActiveControl == numericUpDownPrevNotifyCount))
                return;
            
			// This instance serves only as the search key, carrying the EventParameter ID for
			// BinarySearch.
			BACnetProperty property = new BACnetProperty(BACnetPropertyID.EventParameter);
			// BinarySearch needs PropertyList sorted by BACnetProperty's comparison. A negative
			// result means there is no EventParameter, and the controls keep their current state.
			int index = objAttrInfo.PropertyList.BinarySearch(property);
			if (index < 0)
				return;

			property = objAttrInfo.PropertyList[index];
			LannonexType type = property.Value;
			// When the value is null or is not an EventParameter, the method returns before
			// touching the controls. Group boxes that were never enabled therefore stay disabled.
			if (type == null || type.AppDataType != LannonexType.BACnetAppDataType.EventParameter)
				return;

			// The parameter is read from this new object only, so the fallback never changes the
			// stored property value.
			LannonexEventParameter eventParameter = (LannonexEventParameter)type;
			// With another event type, a default Buffer_Ready_2 parameter is displayed instead.
			if (eventParameter.Tag != BACnetEventType.BufferReady2)
				eventParameter = new LannonexEventParameter(BACnetEventType.BufferReady2);

			LannonexEPBufferReady2 epBufferReady2 = eventParameter.EPBufferReady2;

			// Notification Threshold
			groupBoxNotifyThreshold.Enabled = true;
			// Maximum is decimal(-1, 0, 0, 0), which is 4294967295 (uint.MaxValue), so any uint
			// value is accepted here.
			numericUpDownNotifyThreshold.Value = (decimal)epBufferReady2.NotifyThreshold;

			// Previous Notification Count
			groupBoxPrevNotifyCount.Enabled = true;
			// The count has the same uint.MaxValue maximum as the threshold, so any uint value is
			// accepted.
			numericUpDownPrevNotifyCount.Value = (decimal)epBufferReady2.PrevNotifyCount;
		}

		#endregion

		#region Properties

		public LannonexEPBufferReady2 EPBufferReady2
		{
			// Both values lie between 0 and uint.MaxValue, so ToUInt32 cannot overflow. A new
			// object is built on every read.
			get { return new LannonexEPBufferReady2(Convert.ToUInt32(numericUpDownNotifyThreshold.Value), Convert.ToUInt32(numericUpDownPrevNotifyCount.Value)); }
		}

		#endregion
	}
}
