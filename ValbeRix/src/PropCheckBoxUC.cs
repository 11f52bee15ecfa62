/*
 * Shows a boolean property of the selected object as a check box with a write button.
 * updateControls copies the current value into the box, unless the box has focus. The Load handler
 * and updateControls decide whether the property can be written. Clicking the button sends the
 * box's state through iObjAttrForm.WriteProperty.
 */
using System;
using Lannonex.Data;
using BACnet.Types;
using System.Windows.Forms;

namespace ValbeRix
{
	public partial class PropCheckBoxUC : ObjAttrUserControl
	{
		public BACnetPropertyID
		PropertyId
		{
			get;
			set;
		}

		public
		PropCheckBoxUC()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The same property text is used for the group caption and the box label. The write button
		/// is disabled unless all WriteProperties license bits are set.
		/// </summary>
		protected override
		void initControls()
		{
			this.groupBox.Text =
			  MainForm.Current.GetBACnetPropertyText(
			    this.PropertyId);
			this.checkBox.Text =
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

				if ((value != null) &&
				  (value.AppDataType ==
				  LannonexType.BACnetAppDataType.BOOLEAN))
				{
					this.groupBox.Enabled =
					  true;

					// Leaves the box alone while it has focus, so a refresh does not undo an edit
					// in progress.
					if (this.ActiveControl != this.checkBox)
					{
						this.checkBox.Checked =
						((LannonexBoolean)value).Value;
					}
				}
			}
			// For property 354, the entry 355 decides writability. Unless its object instance
			// number equals the value marked wildcard, the button is hidden and the box disabled.
			// This runs on every update and overrides what the Load handler set.
			if (this.PropertyId == (BACnetPropertyID)354)
			{
				property =
				new BACnetProperty((BACnetPropertyID)355);
				iProp =
				propertyList.BinarySearch(property);

				if (iProp >= 0)
				{
					property =
					propertyList[iProp];

					var
					value =
					property.Value;

					if ((value != null) &&
					  (value.AppDataType ==
					  LannonexType.BACnetAppDataType.BACnetDeviceObjectPropertyReference))
					{
						if (((LannonexObjPropReference)value).ObjectID.InstNum !=
						  4194303/*wildcard*/)
						{
							this.buttonWrite.Visible =
							  false;

							this.checkBox.Enabled =
							  false;
						}
						else
						{
							this.buttonWrite.Visible =
							  true;

							this.checkBox.Enabled =
							  true;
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
			// Writes the box's current state as a new boolean value; the control reads the result
			// back only on a later update.
			this.iObjAttrForm.WriteProperty(
			  this.PropertyId,
			  new LannonexBoolean(
			  this.checkBox.Checked));
		}

		void
		CheckBoxUC_Load(object
		sender,
		EventArgs
		e)
		{
			if (this.DesignMode)
			{
				this.groupBox.Text =
				  this.PropertyId.ToString();

				this.checkBox.Text =
				  this.PropertyId.ToString();
			}

			var
			isVisible =
			true;

			// The listed ids get no write button and a disabled box. Every other id is shown as
			// writable, with the button still subject to the license check in initControls.
			switch (this.PropertyId)
			{
			case
			  BACnetPropertyID.AllWritesSuccessful: // -
			case
			  BACnetPropertyID.Archive: // -
			case
			  BACnetPropertyID.InProcess: // -
			case
			  BACnetPropertyID.ReadOnly: // -
			case (BACnetPropertyID)4194309: // -
			case (BACnetPropertyID)4194313: // -
			case (BACnetPropertyID)4194322: // -
				isVisible =
				  false;
				break;
			}
			this.buttonWrite.Visible =
			  isVisible;

			this.checkBox.Enabled =
			  isVisible;
		}
	}
}
