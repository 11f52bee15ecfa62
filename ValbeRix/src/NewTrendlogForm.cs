/*
 * Collects attributes for a new trend log object and sends a CreateObject request to the device
 * held by the given tree node. Only the object name is mandatory. Each optional property is
 * included only when its checkbox is ticked. The request runs asynchronously. While it is pending
 * the OK button is disabled. On success the completion handler adds the new object to the device's
 * object list and the tree, then closes with OK. On failure it re-enables OK and shows the error.
 * The log reference travels in the reference text box's Tag, which is seeded with a default and
 * replaced by the picker dialog.
 */
using System;
using System.Collections.Generic;
using Lannonex.Data;
using BACnet.Types;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using System.Windows.Forms;
using System.Threading;

namespace ValbeRix
{
	public partial class NewTrendlogForm: Form
	{
		/// <summary>
		/// The node's Tag holds the target BACnetDevice. The node also becomes the tree parent of
		/// the created object's node.
		/// </summary>
		private BACnetDeviceTreeNode bacnetDeviceTreeNode;

		public NewTrendlogForm(BACnetDeviceTreeNode bacnetDeviceTreeNode)
		{
			InitializeComponent();

			this.bacnetDeviceTreeNode = bacnetDeviceTreeNode;

			// Starts keyboard focus on the only required field.
			ActiveControl = textBoxObjName;

			initControls();
		}

		private void initControls ()
        {
			LannonexDevObjPropReference  devObjPropRef;

			labelObjName.Text				= MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectName, null);
			checkBoxDescr.Text				= MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.Description, null);
			checkBoxProfileName.Text		= MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ProfileName, null);
			checkBoxBufferSize.Text			= MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.BufferSize, null);
			checkBoxLogInterval.Text		= MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.LogInterval, null);
			checkBoxDevObjPropRef.Text		= MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.LogDeviceObjectProperty, null);
			
			// Seeds a default reference so that createObject always finds a value in the Tag, even
			// if the user never opens the picker.
			devObjPropRef			= new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_ANALOG_INPUT, 4194303), BACnetPropertyID.PresentValue);
			textBoxDevObjPropRef.Text	= MainForm.FormatDevObjPropRefDisplayString(devObjPropRef);
			// createObject and the picker read the reference from the Tag. The Text is only its
			// display form.
			textBoxDevObjPropRef.Tag	= devObjPropRef;			
		}

        private void NewTrendlogForm_Load(object sender, EventArgs e)
        {
			errorProvider.Clear();
        }

		private void buttonOk_Click (object sender, EventArgs e)
        {
			// When validation fails, nothing is sent and the first failing control is marked with
			// an error icon.
			if (!validateAttributes()) return;
			// Blocks a second request while this one is pending. Only the failure path of the
			// completion handler re-enables the button.
			this.buttonOk.Enabled = false;
			createObject();
		}

		/// <summary>
		/// Checks run in order and stop at the first failure. The object name is always required.
		/// Description and profile name are required only when their checkboxes are ticked. Text
		/// that is only whitespace counts as empty.
		/// </summary>
		private bool validateAttributes ()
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

        /// <summary>
        /// These handlers only enable or disable the matching input. createObject decides what to
        /// send from the checkboxes, not from the inputs' enabled state.
        /// </summary>
        private void checkBoxInstNum_CheckedChanged(object sender, EventArgs e)
        {
			numericUpDownInstNum.Enabled = checkBoxInstNum.Checked;
        }

		private void checkBoxDescr_CheckedChanged(object sender, EventArgs e)
		{
			textBoxDescr.Enabled = checkBoxDescr.Checked;
		}

        private void checkBoxProfileName_CheckedChanged(object sender, EventArgs e)
        {
			textBoxProfileName.Enabled = checkBoxProfileName.Checked;
		}

        private void checkBoxBufferSize_CheckedChanged(object sender, EventArgs e)
        {
			numericUpDownBufferSize.Enabled = checkBoxBufferSize.Checked;
		}

        private void checkBoxLogInterval_CheckedChanged(object sender, EventArgs e)
        {
			numericUpDownLogInterval.Enabled = checkBoxLogInterval.Checked;
		}

        private void createObject ()
        {
			BACnetDevice					bacnetDevice;
			BACnetCreateObjectRequest		request;
			BACnetAddress					destAddress;

			bacnetDevice	= (BACnetDevice)bacnetDeviceTreeNode.Tag;

			// With an instance number ticked, the device is asked for that exact ID. Otherwise
			// only the object type is given, and the device picks the instance.
			using (BACnetObjectSpecifier objSpec = new BACnetObjectSpecifier())
			{
				if (checkBoxInstNum.Checked)
				{
					using (BACnetObjectID objId = new BACnetObjectID(BACnetObjectType.OBJECT_TRENDLOG, (int)numericUpDownInstNum.Value))
						objSpec.InitID(objId);
				}
				else											objSpec.InitType(BACnetObjectType.OBJECT_TRENDLOG);

				destAddress		= new BACnetAddress(bacnetDevice.Address);

				request			= new BACnetCreateObjectRequest(destAddress, objSpec, 6);
				// The object name is always sent, trimmed and encoded with the device's string
				// type.
				request.AddPropValue(BACnetPropertyID.ObjectName, null,
									 BACnetConvert.ToContents(new LannonexCharString(textBoxObjName.Text.Trim()), bacnetDevice.StringType), null);

				if (checkBoxDescr.Checked)
					request.AddPropValue(BACnetPropertyID.Description, null,
										 BACnetConvert.ToContents(new LannonexCharString(textBoxDescr.Text.Trim()), bacnetDevice.StringType), null);

				if (checkBoxProfileName.Checked)
					request.AddPropValue(BACnetPropertyID.ProfileName, null,
										 BACnetConvert.ToContents(new LannonexCharString(textBoxProfileName.Text.Trim()), bacnetDevice.StringType), null);

				if (checkBoxBufferSize.Checked)
					request.AddPropValue(BACnetPropertyID.BufferSize, null,
										 BACnetConvert.ToContents(new LannonexUnsigned((uint)numericUpDownBufferSize.Value), bacnetDevice.StringType), null);

				// The interval box allows two decimal places, and the value is scaled by 100
				// before the cast. For example, 60 becomes 6000 and 1.25 becomes 125.
				if (checkBoxLogInterval.Checked)
					request.AddPropValue(BACnetPropertyID.LogInterval, null,
										 BACnetConvert.ToContents(new LannonexUnsigned((uint)(numericUpDownLogInterval.Value * 100)), bacnetDevice.StringType), null);

				// The Tag is cast without a null check. It holds either the default set in
				// initControls or a value chosen in the picker.
				if (checkBoxDevObjPropRef.Checked)
	            {
					LannonexDevObjPropReference		devObjPropRef = (LannonexDevObjPropReference)textBoxDevObjPropRef.Tag;

					request.AddPropValue(BACnetPropertyID.LogDeviceObjectProperty, null,
										 BACnetConvert.ToContents(devObjPropRef, bacnetDevice.StringType), null);
				}
				
				// Sizes the request's APDU settings from the device's maximum accepted APDU
				// length.
				request.APDUProperties				= MainForm.Current.BuildBACnetAPDUProperties(bacnetDevice.MaxAPDULengthAccepted);
				request.Completed					+= createObjectRequest_Completed;
				// The completion handler touches form controls, so the request is given the
				// synchronization context of the calling UI thread.
				request.SyncContext					= SynchronizationContext.Current;

				// Returns at once. The outcome arrives through createObjectRequest_Completed, and
				// the form stays open until then.
				BACnetSession.RequestHandler.EnqueueRequest(request);
			}
		}

		private void createObjectRequest_Completed (BACnetRequest sender)
        {
			BACnetCreateObjectRequest	request = (BACnetCreateObjectRequest)sender;

			if (!request.Succeeded)
			{
				this.buttonOk.Enabled = true;
				MessageBox.Show(this, request.GetErrorDetails().FormatDisplayString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Uses the object ID reported back by the device, which matters when the instance was
			// left for the device to choose.
			LannonexObjectIdentifier objId = request.ObjectID.ToLannonexObjectIdentifier();

			BACnetDevice			bacnetDevice		= (BACnetDevice)bacnetDeviceTreeNode.Tag;
			BACnetProcessObject	trendlog			= new BACnetProcessObject(objId, textBoxObjName.Text.Trim(), checkBoxDescr.Checked ? textBoxDescr.Text.Trim() : "", bacnetDevice);

			// The returned list position is passed to the tree node so the node is placed to match
			// the object's place in the device's list.
			int							trendlogPos			= bacnetDevice.BACnetObjectList.Add(trendlog, false);

			new BACnetObjectTreeNode(trendlog, bacnetDeviceTreeNode, trendlogPos);
		
			DialogResult		= DialogResult.OK;

			Close();
		}

        private void checkBoxDevObjPropRef_CheckedChanged(object sender, EventArgs e)
        {
			buttonSelectDevObjPropRef.Enabled = checkBoxDevObjPropRef.Checked;
        }

        /// <summary>
        /// Communication is stopped while the modal picker is open and started again after it
        /// closes, whether the user confirms or cancels.
        /// </summary>
        private void buttonSelectDevObjPropRef_Click(object sender, EventArgs e)
		{
			List<BACnetDevice>		availableDevices	= new List<BACnetDevice>();
			int?					selectedObjDevInstNum;
			LannonexObjectIdentifier		selectObjId;

			MainForm.Current.StopCommunication();

			// Every device under the scan tree node is offered in the picker.
			foreach (BACnetDeviceTreeNode bacnetDeviceTN in MainForm.Current.ScanTreeNode.Nodes)
            {
				BACnetDevice		bacnetDevice = (BACnetDevice)bacnetDeviceTN.Tag;

				availableDevices.Add(bacnetDevice);
			}

			BACnetDevice	srcBacnetDevice             = (BACnetDevice)bacnetDeviceTreeNode.Tag;
			// By default the picker opens on this trend log's own device. If the stored reference
			// names another device, that device is preselected instead.
			selectedObjDevInstNum						= srcBacnetDevice.DeviceNumber;
			selectObjId									= null;

			if (textBoxDevObjPropRef.Tag != null)
            {
				LannonexDevObjPropReference	devObjPropRef = (LannonexDevObjPropReference)textBoxDevObjPropRef.Tag;

				if (devObjPropRef.DeviceID != null)	selectedObjDevInstNum	= devObjPropRef.DeviceID.InstNum;

				selectObjId					= devObjPropRef.ObjectID;
			}

			SelectDevObjPropForm	form					= new SelectDevObjPropForm(availableDevices, selectedObjDevInstNum, selectObjId, null, false); ;

			if (form.ShowDialog(this) == DialogResult.OK)
			{
				SelectDevObjPropForm.DevObjProp		selectedItem	= form.GetSelectedItem();
				LannonexDevObjPropReference				selectedVal		= null;

				// A property on the trend log's own device is stored without a device ID. For
				// example, with the log on device 100, picking an object on device 200 stores a
				// reference carrying device 200's object identifier.
				if (selectedItem.DevInstNum == srcBacnetDevice.DeviceNumber)		selectedVal	= new LannonexDevObjPropReference(selectedItem.ObjId, selectedItem.Property);
				else																selectedVal	= new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, (int)selectedItem.DevInstNum), selectedItem.ObjId, selectedItem.Property);
				
				textBoxDevObjPropRef.Text		= MainForm.FormatDevObjPropRefDisplayString(selectedVal);
				textBoxDevObjPropRef.Tag		= selectedVal;				
			}

			MainForm.Current.StartCommunication();
		}
    }
}
