/*
 * Shows and edits the Change_Of_Value event parameter of the current object: a time delay plus
 * either a bitmask or a referenced-property increment. updateControls reads PROP_EVENT_PARAMETERS
 * from objAttrInfo and fills the controls. It records the chosen criteria in criteriaType and
 * shows only the group box for that criteria. The EPChangeOfValue getter then uses criteriaType to
 * decide which text box to parse, so it reflects the most recent updateControls.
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
	public class EPChangeOfValueUC : ObjAttrUserControl
	{
		#region members

		/// <summary>
		/// Criteria last shown by updateControls. Until the first update, the getter parses the
		/// increment box.
		/// </summary>
		private BACnetEPCOVCriteriaType criteriaType = BACnetEPCOVCriteriaType.COV_Referenced_Property;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBoxTimeDelay;
		private System.Windows.Forms.NumericUpDown numericUpDownTimeDelay;
		private System.Windows.Forms.GroupBox groupBoxBitmask;
		private System.Windows.Forms.TextBox textBoxBitmask;
		private System.Windows.Forms.GroupBox groupBoxRefPropIncrement;
		private System.Windows.Forms.TextBox textBoxRefPropIncrement;
		private System.Windows.Forms.GroupBox groupBoxChangeOfValue;

		#endregion

		#region construction

		public EPChangeOfValueUC ()
		{
			InitializeComponent();
		}

		#endregion

		#region overrides

		public LannonexEPChangeOfValue EPChangeOfValue
		{
			get {
				LannonexEPChangeOfValue epCOV = null;
				// Only the text box that matches the shown criteria is parsed; the hidden one is
				// ignored.
				switch (criteriaType) {
					case BACnetEPCOVCriteriaType.COV_Subscribed_Properties:
						epCOV = new LannonexEPChangeOfValue (Convert.ToUInt32 (numericUpDownTimeDelay.Value), createBitString(textBoxBitmask.Text));
						break;
					case BACnetEPCOVCriteriaType.COV_Referenced_Property:
						epCOV = new LannonexEPChangeOfValue (Convert.ToUInt32 (numericUpDownTimeDelay.Value), Convert.ToDouble (textBoxRefPropIncrement.Text));
						break;
					default:
						throw new ArgumentException ("invalid criteria-type", criteriaType.ToString());
				}
				return epCOV;
			}
		}

		protected override void initControls ()
		{
			ActiveControl = groupBoxTimeDelay;
			groupBoxTimeDelay.Text = MainForm.Current.GetBACnetPropertyText (
				BACnetPropertyID.PROP_TIME_DELAY, null);

			// Both criteria boxes stay hidden until updateControls knows which one applies.
			groupBoxBitmask.Visible = false;
			groupBoxRefPropIncrement.Visible = false;
		}

		protected override void updateControls ()
		{
			// Skips the refresh while any input has focus, so the periodic update does not
			// overwrite what the user is typing.
			if (!IsActiveControl (numericUpDownTimeDelay) && !IsActiveControl (textBoxRefPropIncrement)
				 && !IsActiveControl (textBoxBitmask)) {
				BACnetProperty objAttr = new BACnetProperty (BACnetPropertyID.PROP_EVENT_PARAMETERS);
				// BinarySearch needs PropertyList sorted under BACnetProperty's comparison. A
				// negative index means the property is absent, and the controls are left as they
				// are.
				int index = objAttrInfo.PropertyList.BinarySearch (objAttr);
				if (index >= 0) {
					objAttr = objAttrInfo.PropertyList [index];
					if (objAttr.Value != null && objAttr.Value.AppDataType == LannonexType.BACnetAppDataType.LANNONEXEventParameter) {
						LannonexEventParameter epMember = (LannonexEventParameter)objAttr.Value;
						// If the object holds a different event type, a default Change_Of_Value is
						// shown instead. Its criteria depend on the referenced property.
						if (epMember.Tag != BACnetEventType.ChangeOfValue) {
							epMember = new LannonexEventParameter (BACnetEventType.ChangeOfValue);
							objAttr = new BACnetProperty (BACnetPropertyID.PROP_OBJECT_PROPERTY_REFERENCE);
							index = objAttrInfo.PropertyList.BinarySearch (objAttr);
							if (index >= 0) {
								objAttr = objAttrInfo.PropertyList [index];
								if (objAttr.Value != null && objAttr.Value is LannonexDevObjPropReference) {
									LannonexDevObjPropReference devObjPropRef = (LannonexDevObjPropReference)objAttr.Value;
									int? bitCount = LannonexBitString.GetBitCount (devObjPropRef.PropertyID);
									// When the object's referenced property has a known bit count
									// above zero, the default switches to bitmask criteria with a
									// bit string of that length.
									if (bitCount.HasValue && bitCount.Value > 0) {
										epMember.EPChangeOfValue.CriteriaType = BACnetEPCOVCriteriaType.COV_Subscribed_Properties;
										epMember.EPChangeOfValue.BitMask = new LannonexBitString(bitCount.Value);
									}
								}
							}
						}
						LannonexEPChangeOfValue epChangeOfValue = epMember.EPChangeOfValue;

						groupBoxTimeDelay.Enabled = true;
						numericUpDownTimeDelay.Value = epChangeOfValue.TimeDelay;

						criteriaType = epChangeOfValue.CriteriaType;
						switch (epChangeOfValue.CriteriaType) {
							case BACnetEPCOVCriteriaType.COV_Subscribed_Properties:
								groupBoxBitmask.Visible = true;
								groupBoxRefPropIncrement.Visible = false;
								groupBoxBitmask.Enabled = true;
								textBoxBitmask.Text = ((LannonexType)epChangeOfValue.BitMask).FormatDisplayString ();
								break;
							case BACnetEPCOVCriteriaType.COV_Referenced_Property:
								groupBoxRefPropIncrement.Visible = true;
								groupBoxBitmask.Visible = false;
								// Moves the increment box into the bitmask box's slot, so either
								// criteria appears in the same place.
								groupBoxRefPropIncrement.Location = groupBoxBitmask.Location;
								groupBoxRefPropIncrement.Enabled = true;
								// A NaN increment leaves the text box unchanged rather than
								// showing NaN.
								if (!double.IsNaN (epChangeOfValue.ReferencedPropertyIncrement)) {
									textBoxRefPropIncrement.Text = ((LannonexType)new LannonexReal (epChangeOfValue.ReferencedPropertyIncrement)).FormatDisplayString ();
								}
								break;
							default:
								throw new ArgumentException ("invalid criteria-type", epChangeOfValue.CriteriaType.ToString ());
						}
					}
				}
			}
		}

		/// <summary>
		/// Parses user text into a bit string. Each '0' or '1' becomes one bit and commas are
		/// skipped as separators, so "1,0,1" gives bits {1,0,1} with count 3. Any other character,
		/// including an inner space, throws.
		/// </summary>
		LannonexBitString createBitString (string text)
		{
			// Empty or whitespace-only text is rejected. Text made only of commas passes and
			// yields a zero-length bit string.
			if (string.IsNullOrWhiteSpace (text)) throw new ArgumentException ("empty Bitstring");
			List<byte> byteList = new List<byte>();
			foreach (char c in text) {
				if (c != '0' && c != '1' && c != ',') throw new ArgumentException ("invalid Bitstring");
				if (c == '0') byteList.Add (0);
				else if (c == '1') byteList.Add (1);
			}
			return new LannonexBitString (byteList.Count) { BitField = byteList.ToArray() };
		}

		#endregion

		#region dispose & InitializeComponent

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose (bool disposing)
		{
			// components holds the tooltip, so it is released here with the control.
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
			this.groupBoxChangeOfValue = new System.Windows.Forms.GroupBox();
			this.groupBoxTimeDelay = new System.Windows.Forms.GroupBox();
			this.numericUpDownTimeDelay = new System.Windows.Forms.NumericUpDown();
			this.groupBoxRefPropIncrement = new System.Windows.Forms.GroupBox();
			this.textBoxRefPropIncrement = new System.Windows.Forms.TextBox();
			this.groupBoxBitmask = new System.Windows.Forms.GroupBox();
			this.textBoxBitmask = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxChangeOfValue.SuspendLayout();
			this.groupBoxTimeDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).BeginInit();
			this.groupBoxRefPropIncrement.SuspendLayout();
			this.groupBoxBitmask.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxChangeOfValue
			// 
			this.groupBoxChangeOfValue.Controls.Add(this.groupBoxTimeDelay);
			this.groupBoxChangeOfValue.Controls.Add(this.groupBoxRefPropIncrement);
			this.groupBoxChangeOfValue.Controls.Add(this.groupBoxBitmask);
			this.groupBoxChangeOfValue.Location = new System.Drawing.Point(0, 0);
			this.groupBoxChangeOfValue.Name = "groupBoxChangeOfValue";
			this.groupBoxChangeOfValue.Size = new System.Drawing.Size(283, 137);
			this.groupBoxChangeOfValue.TabIndex = 10;
			this.groupBoxChangeOfValue.TabStop = false;
			this.groupBoxChangeOfValue.Text = "Change_Of_Value";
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
			// groupBoxRefPropIncrement
			// 
			this.groupBoxRefPropIncrement.Controls.Add(this.textBoxRefPropIncrement);
			this.groupBoxRefPropIncrement.Enabled = false;
			this.groupBoxRefPropIncrement.Location = new System.Drawing.Point(83, 69);
			this.groupBoxRefPropIncrement.Name = "groupBoxRefPropIncrement";
			this.groupBoxRefPropIncrement.Size = new System.Drawing.Size(200, 50);
			this.groupBoxRefPropIncrement.TabIndex = 7;
			this.groupBoxRefPropIncrement.TabStop = false;
			this.groupBoxRefPropIncrement.Text = "Referenced_Property_Increment";
			// 
			// textBoxRefPropIncrement
			// 
			this.textBoxRefPropIncrement.Location = new System.Drawing.Point(7, 21);
			this.textBoxRefPropIncrement.Name = "textBoxRefPropIncrement";
			this.textBoxRefPropIncrement.Size = new System.Drawing.Size(153, 20);
			this.textBoxRefPropIncrement.TabIndex = 0;
			this.textBoxRefPropIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBoxBitmask
			// 
			this.groupBoxBitmask.Controls.Add(this.textBoxBitmask);
			this.groupBoxBitmask.Enabled = false;
			this.groupBoxBitmask.Location = new System.Drawing.Point(6, 75);
			this.groupBoxBitmask.Name = "groupBoxBitmask";
			this.groupBoxBitmask.Size = new System.Drawing.Size(200, 50);
			this.groupBoxBitmask.TabIndex = 6;
			this.groupBoxBitmask.TabStop = false;
			this.groupBoxBitmask.Text = "Bitmask";
			// 
			// textBoxBitmask
			// 
			this.textBoxBitmask.Location = new System.Drawing.Point(7, 21);
			this.textBoxBitmask.Name = "textBoxBitmask";
			this.textBoxBitmask.Size = new System.Drawing.Size(153, 20);
			this.textBoxBitmask.TabIndex = 0;
			this.textBoxBitmask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// EPChangeOfValueUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxChangeOfValue);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "EPChangeOfValueUC";
			this.Size = new System.Drawing.Size(289, 147);
			this.groupBoxChangeOfValue.ResumeLayout(false);
			this.groupBoxTimeDelay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).EndInit();
			this.groupBoxRefPropIncrement.ResumeLayout(false);
			this.groupBoxRefPropIncrement.PerformLayout();
			this.groupBoxBitmask.ResumeLayout(false);
			this.groupBoxBitmask.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
