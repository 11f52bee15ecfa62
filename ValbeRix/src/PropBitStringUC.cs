/*
 * Shows a BACnet bit-string property of the selected object as up to three check boxes inside a
 * group box, and sends edited bits back. initControls sets the caption and gates writing on the
 * license flags. The Load handler labels the boxes for the given PropertyId and hides the write
 * button for ids it treats as read-only. updateControls copies the current value from
 * objAttrInfo.PropertyList into the boxes. The write click builds a new bit string from the boxes
 * and hands it to iObjAttrForm.WriteProperty.
 */
using System;
using Lannonex.Data;
using BACnet.Types;
using System.Windows.Forms;

namespace ValbeRix
{
	public partial class PropBitStringUC : ObjAttrUserControl
	{
		/// <summary>
		/// Height right after InitializeComponent, recorded before the Load handler can shrink the
		/// control; the LimitEnable layout subtracts one check-box row from it.
		/// </summary>
		int
		originalHeight;

		public BACnetPropertyID
		PropertyId
		{
			get;
			set;
		}

		public
		PropBitStringUC()
		{
			this.InitializeComponent();

			this.originalHeight =
			this.Height;
		}

		/// <summary>
		/// The write button is disabled unless every bit of WriteProperties is set in the license
		/// activation flags; a partial match also disables it.
		/// </summary>
		protected override
		void initControls()
		{
			this.groupBox.Text =
			  MainForm.Current.GetBACnetPropertyText(
			    this.PropertyId);

			this.toolTip.SetToolTip(
			  this.buttonWrite,
			  ValbeRix.Properties.Resources.IDS_SEND);

			if (((MainForm.Current.LicenseActivation &
			  MainForm.LicenseActivationFlags.WriteProperties) !=
			  MainForm.LicenseActivationFlags.WriteProperties))
			{
				this.buttonWrite.Enabled =
				  false;
			}
		}

		protected override
		void updateControls()
		{
			var
			objAttrInfo =
			this.objAttrInfo;

			var
			objId =
			objAttrInfo.BACnetObject;

			var
			propertyList =
			objAttrInfo.PropertyList;

			var
			property = new BACnetProperty(this.PropertyId);
			// A negative index means the property is absent, and the group box keeps its state;
			// the designer starts it disabled.
			var
			iProp =
			propertyList.BinarySearch(property);

			if (iProp >= 0)
			{
				property =
				propertyList[iProp];

				var
				value =
				property.Value;

				// Only a bit-string value enables the group box; a null value or any other type
				// leaves every control untouched.
				if ((value != null) &&
				  (value.AppDataType ==
				  LannonexType.BACnetAppDataType.BACnetBitString))
				{
					this.groupBox.Enabled =
					  true;

					// Skips the refresh while one of the boxes has focus, so an update does not
					// overwrite a box the user is changing.
					if ((this.ActiveControl != this.checkBox1) &&
					  (this.ActiveControl != this.checkBox2) &&
					  (this.ActiveControl != this.checkBox3))
					{
						// For the three event-transition ids, checkBox1..3 map to ToOffNormal,
						// ToFault and ToNormal. In the LimitEnable case checkBox1 is the high
						// limit and checkBox2 the low limit, and checkBox3 is left as it is.
						switch (this.PropertyId)
						{
						case
						  BACnetPropertyID.AckedTransitions:
						case
						  BACnetPropertyID.AckRequired:
						case
						  BACnetPropertyID.EventEnable:
							ILannonexEventTransitionBits
							tb =
							(ILannonexEventTransitionBits)value;
							this.checkBox1.Checked =
							  tb.ToOffNormal;
							this.checkBox2.Checked =
							  tb.ToFault;
							this.checkBox3.Checked =
							  tb.ToNormal;
							break;

						case (BACnetPropertyID)52: // LimitEnable
							ILannonexLimitEnableBits
							lb =
							(ILannonexLimitEnableBits)value;
							this.checkBox1.Checked =
							  lb.HighLimitEnable;
							this.checkBox2.Checked =
							  lb.LowLimitEnable;
							break;
						}
					}
				}
			}
		}

		void
		buttonWrite_Click(object
		sender,
		EventArgs
		e)
		{
			// A new bit string is built from the boxes instead of editing the read value: 3 bits
			// for event transitions, 2 for LimitEnable. AckedTransitions has no case here, but the
			// Load handler hides its write button.
			switch (this.PropertyId)
			{
			case
			  BACnetPropertyID.EventEnable:
			case
			  BACnetPropertyID.AckRequired: // BACnetEventTransitionBits
				var
				valueET =
				new LannonexBitString(3);
				var
				etb =
				valueET.AsEventTransitionBits();
				etb.ToOffNormal =
				  this.checkBox1.Checked;
				etb.ToFault =
				  this.checkBox2.Checked;
				etb.ToNormal =
				  this.checkBox3.Checked;
				this.iObjAttrForm.WriteProperty(
				  this.PropertyId,
				  valueET);
				break;

			case (BACnetPropertyID)52: // LimitEnable
				var
				valueLE =
				new LannonexBitString(2);
				var
				leb =
				valueLE.AsLimitEnableBits();
				leb.LowLimitEnable =
				  this.checkBox2.Checked;
				leb.HighLimitEnable =
				  this.checkBox1.Checked;
				this.iObjAttrForm.WriteProperty(
				  this.PropertyId,
				  valueLE);
				break;

			default:
				throw new
				  NotImplementedException(
				  "unknown PropertyID");
			}
		}

		void
		BitStringUC_Load(object
		sender,
		EventArgs
		e)
		{
			if (this.DesignMode)
			{
				this.groupBox.Text =
				  this.PropertyId.ToString();
			}

			// Stays true only for the writable ids. AckedTransitions and any unlisted id set it to
			// false, which hides the write button and disables all three boxes.
			var
			isVisible =
			true;

			switch (this.PropertyId)
			{
			case
			  BACnetPropertyID.EventEnable:
			case
			  BACnetPropertyID.AckRequired: // BACnetEventTransitionBits
				this.checkBox1.Text =
				  LannonexEnumerated.GetDisplayStringForType(
				    typeof(BACnetEventTransitionBits), 0);
				this.checkBox2.Text =
				  LannonexEnumerated.GetDisplayStringForType(
				    typeof(BACnetEventTransitionBits), 1);
				this.checkBox3.Text =
				  LannonexEnumerated.GetDisplayStringForType(
				    typeof(BACnetEventTransitionBits), 2);
				break;

			case
			  BACnetPropertyID.AckedTransitions:
				isVisible =
				  false;
				this.checkBox1.Text =
				  LannonexEnumerated.GetDisplayStringForType(
				    typeof(BACnetEventTransitionBits), 0);
				this.checkBox2.Text =
				  LannonexEnumerated.GetDisplayStringForType(
				    typeof(BACnetEventTransitionBits), 1);
				this.checkBox3.Text =
				  LannonexEnumerated.GetDisplayStringForType(
				    typeof(BACnetEventTransitionBits), 2);
				break;

			// checkBox1 takes display index 1 and checkBox2 index 0, matching the click handler's
			// pairing of checkBox1 with HighLimitEnable. The control then loses one row: with the
			// designer positions 66 and 43, 94 - 23 = 71.
			case (BACnetPropertyID)52: // LimitEnable
				this.checkBox1.Text =
				  LannonexEnumerated.GetDisplayStringForType(
				    typeof(BACnetLimitEnableBits), 1);
				this.checkBox2.Text =
				  LannonexEnumerated.GetDisplayStringForType(
				    typeof(BACnetLimitEnableBits), 0);
				this.Height =
				  (this.originalHeight -
				  (this.checkBox3.Location.Y -
				  this.checkBox2.Location.Y));
				this.checkBox3.Visible =
				  false;
				break;

			default:
				isVisible =
				  false;
				break;
			}

			if (!isVisible)
			{
				this.buttonWrite.Visible =
				  false;

				this.checkBox1.Enabled =
				  false;
				this.checkBox2.Enabled =
				  false;
				this.checkBox3.Enabled =
				  false;
				return;
			}

			this.buttonWrite.Visible =
			  true;
		}
	}
}
