/*
 * Shows a dialog that gathers an object name, an optional description, an optional profile name
 * and an optional instance number, and then asks the BACnet device behind a tree node to create an
 * averaging object. The OK click validates the fields, disables the button, builds a create-object
 * request from the checked fields and queues it. The request's Completed event then either
 * re-enables OK and shows the error, or records the new object locally and closes the dialog with
 * OK. The checkbox handlers keep each optional input enabled only while its box is checked.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using Lannonex;
using Lannonex.Data;
using BACnet;
using BACnet.Types;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;

namespace ValbeRix
{
	using System.Reflection;
	
	/// <summary>
	/// Summary description for NewAveragingForm.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
	public partial class NewAveragingForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// The Tag of this node must hold the BACnetDevice: both createObject and the completion
        /// handler cast it, and the new object's tree node is added beneath it.
        /// </summary>
        private BACnetDeviceTreeNode bacnetDeviceTreeNode;

		#region Form Code
		
		public NewAveragingForm(BACnetDeviceTreeNode bacnetDeviceTreeNode)
		{
			// This must run before ActiveControl and initControls, because both use controls that
			// InitializeComponent creates.
			InitializeComponent();

            this.bacnetDeviceTreeNode = bacnetDeviceTreeNode;
            this.ActiveControl = textBoxObjName;

            initControls();
		}

        private void initControls()
        {
            // These labels use the main form's property-name text, which replaces the text that
            // ApplyResources set.
            labelObjName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectName);
            checkBoxDescr.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.Description);
            checkBoxProfileName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ProfileName);
        }

        private void NewAveragingForm_Load(object sender, System.EventArgs e)
        {
            errorProvider.Clear();
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            if (!validateAttributes())
                return;

            // Disabling OK stops a second click from queuing a duplicate request. Only a failed
            // completion turns it back on.
            this.buttonOk.Enabled = false;
            createObject();
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so each click flags at most one
        /// field. Text made only of whitespace counts as empty. The optional fields are checked
        /// only while their boxes are checked.
        /// </summary>
        private bool validateAttributes()
        {
            if (String.IsNullOrWhiteSpace(textBoxObjName.Text))
            {
                errorProvider.SetError(textBoxObjName, Properties.Resources.IDS_E_INVALID);
                return false;
            }

            if (checkBoxDescr.Checked && String.IsNullOrWhiteSpace(textBoxDescr.Text))
            {
                errorProvider.SetError(textBoxDescr, Properties.Resources.IDS_E_INVALID);
                return false;
            }

            if (checkBoxProfileName.Checked && String.IsNullOrWhiteSpace(textBoxProfileName.Text))
            {
                errorProvider.SetError(textBoxProfileName, Properties.Resources.IDS_E_INVALID);
                return false;
            }

            return true;
        }

        private void checkBoxInstNum_CheckedChanged(object sender, System.EventArgs e)
        {
            numericUpDownInstNum.Enabled = checkBoxInstNum.Checked;
        }

        private void checkBoxDescr_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxDescr.Enabled = checkBoxDescr.Checked;
        }

        private void checkBoxProfileName_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxProfileName.Enabled = checkBoxProfileName.Checked;
        }

        private void createObject()
        {
            BACnetDevice device = (BACnetDevice)bacnetDeviceTreeNode.Tag;

            using (BACnetObjectSpecifier objectSpecifier = new BACnetObjectSpecifier())
            {
                // If the box is checked, a specific instance is requested: the control limits the
                // value to 0..4194302. Otherwise only the type is sent, and the device picks the
                // instance.
                if (checkBoxInstNum.Checked)
                    using (BACnetObjectID wantedObjectID = new BACnetObjectID(BACnetObjectType.OBJECT_AVERAGING, (int)numericUpDownInstNum.Value))
                        objectSpecifier.InitID(wantedObjectID);
                else
                    objectSpecifier.InitType(BACnetObjectType.OBJECT_AVERAGING);

                BACnetCreateObjectRequest request = new BACnetCreateObjectRequest(new BACnetAddress(device.Address), objectSpecifier, 3);

                // The name is always sent. It is trimmed and encoded in the device's string type.
                request.AddPropValue(BACnetPropertyID.ObjectName,
						 null,
						 BACnetConvert.ToContents(new LannonexCharString(textBoxObjName.Text.Trim()), device.StringType));

                if (checkBoxDescr.Checked)
                    request.AddPropValue(BACnetPropertyID.Description,
						 null,
						 BACnetConvert.ToContents(new LannonexCharString(textBoxDescr.Text.Trim()), device.StringType));

                if (checkBoxProfileName.Checked)
                    request.AddPropValue(BACnetPropertyID.ProfileName,
						 null,
						 BACnetConvert.ToContents(new LannonexCharString(textBoxProfileName.Text.Trim()), device.StringType));

                // The APDU settings are built from the largest APDU length this device accepts.
                request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(device.MaxAPDULengthAccepted);

                request.Completed += createObjectRequest_Completed;
				request.SyncContext = SynchronizationContext.Current;
				BACnetSession.RequestHandler.EnqueueRequest(request);
            }
		}

		private void createObjectRequest_Completed(BACnetRequest sender)
		{
			BACnetCreateObjectRequest request = (BACnetCreateObjectRequest)sender;

			if (!request.Succeeded)
			{
				// On failure the dialog stays open, and OK is re-enabled so the user can change
				// the fields and try again.
				this.buttonOk.Enabled = true;
				MessageBox.Show(this, request.GetErrorDetails().FormatDisplayString(), 
					Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
			}

			// The ID comes from the device's reply rather than from the form, so it is correct
			// even when no instance number was chosen.
			LannonexObjectIdentifier newObjID = request.ObjectID.ToLannonexObjectIdentifier();
			BACnetDevice device = (BACnetDevice)bacnetDeviceTreeNode.Tag;
			// The description is an empty string when its box is unchecked, which matches what was
			// sent.
			BACnetProcessObject bacnetObject = new BACnetProcessObject(newObjID, textBoxObjName.Text.Trim(), checkBoxDescr.Checked? textBoxDescr.Text.Trim() : "", device);

			// The index that Add returns places the new tree node for this object.
			int newObjIdx = device.BACnetObjectList.Add(bacnetObject, false);
			new BACnetObjectTreeNode(bacnetObject, bacnetDeviceTreeNode, newObjIdx);

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

        #endregion
    }
}
