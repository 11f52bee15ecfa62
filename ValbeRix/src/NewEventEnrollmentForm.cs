/*
 * Collects the settings for a new event enrollment object on one device and sends a create-object
 * request for it. The user enters a name, an optional description, profile name and instance
 * number, and picks an event type. A second dialog picks a device-object-property reference, which
 * is kept in the read-only text box's Tag. OK validates the text fields, and createObject builds
 * and queues the request. createObjectRequest_Completed then either reports the error and allows
 * another try, or adds the new object to the device's object list and tree and closes the dialog
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Access;
using BACnet.Types;
using Lannonex.Data;
using System.Threading;

namespace ValbeRix
{
    public partial class NewEventEnrollmentForm : Form
    {
        /// <summary>
        /// Tree node of the target device; its Tag is cast to BACnetDevice wherever the address,
        /// string type or object list is needed.
        /// </summary>
        BACnetDeviceTreeNode bacnetDeviceTreeNode = null;
        /// <summary>
        /// Used only by the reference picker, to pause and resume communication and to enumerate
        /// the devices under its scan tree node.
        /// </summary>
        MainForm mainForm = null;
        /// <summary>
        /// Set when a request is queued and cleared only on failure, so repeated OK clicks while a
        /// request is outstanding send nothing.
        /// </summary>
        bool createPending = false;

        public NewEventEnrollmentForm(BACnetDeviceTreeNode bacnetDeviceTreeNode, MainForm mainForm)
        {
            this.InitializeComponent();
            this.mainForm = mainForm;
            this.bacnetDeviceTreeNode = bacnetDeviceTreeNode;
            ActiveControl = this.textBoxObjName;
            // initControls must follow InitializeComponent because it fills controls that the
            // designer code creates.
            initControls();
        }

        /// <summary>
        /// Labels take the application's property texts. The event type list holds eight types,
        /// with OutOfRange kept in a local so it can be preselected. The combo box is a drop-down
        /// list, so SelectedItem stays one of these items, which createObject relies on when it
        /// casts it.
        /// </summary>
        private void initControls()
        {
            labelObjName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectName);
            checkBoxDescr.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.Description);
            checkBoxProfileName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ProfileName);
            labelObjPropRef.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectPropertyReference);
            labelEventParameters.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.EventParameters);
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((uint)BACnetEventType.ChangeOfBitstring, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((uint)BACnetEventType.ChangeOfState, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((uint)BACnetEventType.ChangeOfValue, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((uint)BACnetEventType.CommandFailure, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((uint)BACnetEventType.FloatingLimit, typeof(BACnetEventType)));
            LannonexEnumerated lannonexEnumerated;
            comboBoxEventParameters.Items.Add(lannonexEnumerated = new LannonexEnumerated((uint)BACnetEventType.OutOfRange, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((uint)BACnetEventType.BufferReady, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((uint)BACnetEventType.UnsignedRange, typeof(BACnetEventType)));
            comboBoxEventParameters.SelectedItem = lannonexEnumerated;
        }

        private void NewEventEnrollmentForm_Load(object sender, EventArgs e)
        {
            this.errorProvider.Clear();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The guard comes before validation, so a click during an outstanding request neither
            // validates nor marks errors.
            if (createPending) { return; }
            if(!validateAttributes()) { return; }
            createPending = true;
            createObject();
        }

        /// <summary>
        /// Checks fields in order and stops at the first empty or whitespace-only one, so only that
        /// control gets an error mark per click. Description and profile name are checked only when
        /// their box is ticked. The instance number needs no check because the NumericUpDown caps
        /// it at 4194302.
        /// </summary>
        private bool validateAttributes()
        {
            if (string.IsNullOrWhiteSpace(this.textBoxObjName.Text))
            {
                this.errorProvider.SetError(this.textBoxObjName, Properties.Resources.IDS_E_INVALID);
                return false;
            }
            if (checkBoxDescr.Checked && string.IsNullOrWhiteSpace(this.textBoxDescr.Text))
            {
                this.errorProvider.SetError(this.textBoxDescr, Properties.Resources.IDS_E_INVALID);
                return false;
            }
            if (checkBoxProfileName.Checked && string.IsNullOrWhiteSpace(this.textBoxProfileName.Text))
            {
                this.errorProvider.SetError(this.textBoxProfileName, Properties.Resources.IDS_E_INVALID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each check box enables its own input; createObject reads only inputs whose box is
        /// ticked, so a disabled field's text is never sent.
        /// </summary>
        private void checkBoxInstNum_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownInstNum.Enabled = this.checkBoxInstNum.Checked;
        }

        private void checkBoxDescr_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxDescr.Enabled = this.checkBoxDescr.Checked;
        }

        private void checkBoxProfileName_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxProfileName.Enabled = this.checkBoxProfileName.Checked;
        }

        private void createObject()
        {
            BACnetDevice bACnetDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;
            using (BACnetObjectSpecifier objectSpecifier = new BACnetObjectSpecifier())
            {
                // With a number ticked, the request names the full identifier; otherwise only the
                // object type is sent, and the instance that was assigned is read from
                // request.ObjectID on completion.
                if (checkBoxInstNum.Checked)
                {
                    using (BACnetObjectID objectId = new BACnetObjectID(BACnetObjectType.OBJECT_EVENT_ENROLLMENT, (int)numericUpDownInstNum.Value))
                    {
                        objectSpecifier.InitID(objectId);
                    }
                }
                else
                {
                    objectSpecifier.InitType(BACnetObjectType.OBJECT_EVENT_ENROLLMENT);
                }
                // The last argument, 5, equals the most property values this method adds: name,
                // description, profile name, reference and event parameters.
                BACnetCreateObjectRequest request = new BACnetCreateObjectRequest(new BACnetAddress(bACnetDevice.Address), objectSpecifier, 5);

                // the Object_Name has to be present 
                request.AddPropValue(BACnetPropertyID.ObjectName, null, BACnetConvert.ToContents(new LannonexCharString(this.textBoxObjName.Text.Trim()),
                                bACnetDevice.StringType), null);
                // since device supports these properties, set them if present
                if (checkBoxDescr.Checked)
                {
                    request.AddPropValue(BACnetPropertyID.Description, null, BACnetConvert.ToContents(new LannonexCharString(this.textBoxDescr.Text.Trim()),
                                bACnetDevice.StringType), null);
                }
                if (checkBoxProfileName.Checked)
                {
                    request.AddPropValue(BACnetPropertyID.ProfileName, null, BACnetConvert.ToContents(new LannonexCharString(this.textBoxProfileName.Text.Trim()), 
                                bACnetDevice.StringType), null);
                }
                // Tag stays null until the picker dialog returns OK; in that case the reference
                // defaults to the PresentValue of an analog input with instance 4194303, so the
                // property is sent either way.
                var objPropRef = (LannonexDevObjPropReference)this.textBoxObjPropRef.Tag;
                if(objPropRef == null)
                    objPropRef = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_ANALOG_INPUT, 4194303), BACnetPropertyID.PresentValue);
                request.AddPropValue(BACnetPropertyID.ObjectPropertyReference, null, BACnetConvert.ToContents(objPropRef,
                            bACnetDevice.StringType), null);

                // The selected enumerated's value is cast back to BACnetEventType; for example,
                // the preselected item gives an OutOfRange parameter object.
                var lannonexEvParams = new LannonexEventParameter((BACnetEventType)((LannonexEnumerated)this.comboBoxEventParameters.SelectedItem).EnumValue);
                request.AddPropValue(BACnetPropertyID.EventParameters, null, BACnetConvert.ToContents(lannonexEvParams,
                            bACnetDevice.StringType), null);

                request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bACnetDevice.MaxAPDULengthAccepted);
                request.Completed += new BACnetRequest.CompletionHandler(createObjectRequest_Completed);
                // The current context is handed to the request; the completion handler shows
                // message boxes and closes this form, so it depends on running on this context.
                request.SyncContext = SynchronizationContext.Current;
                BACnetSession.RequestHandler.EnqueueRequest(request);
            }

        }

        private void createObjectRequest_Completed(BACnetRequest sender)
        {
            BACnetCreateObjectRequest request = (BACnetCreateObjectRequest)sender;
            if (!request.Succeeded)
            {
                // Clearing the flag on failure lets the user correct the input and press OK again;
                // on success the flag stays set because the form closes.
                createPending = false;
                MessageBox.Show(this, request.GetErrorDetails().FormatDisplayString(), ValbeRix.Properties.Resources.IDS_APP_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // add new object
            LannonexObjectIdentifier objectId = request.ObjectID.ToLannonexObjectIdentifier();
            BACnetDevice bACnetDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;
            // Name and description are trimmed the same way as in the request; an unticked
            // description is stored as an empty string.
            BACnetProcessObject bACnetProcessObject = new BACnetProcessObject(objectId, this.textBoxObjName.Text.Trim(), checkBoxDescr.Checked ? this.textBoxDescr.Text.Trim() : "", bACnetDevice);
            int index = bACnetDevice.BACnetObjectList.Add(bACnetProcessObject, false);
            // The index returned by the list add positions the new tree node under the device
            // node.
            new BACnetObjectTreeNode(bACnetProcessObject, this.bacnetDeviceTreeNode, index);

            // close the dtlg
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Communication is stopped before the modal picker opens and is restarted after it,
        /// whatever the dialog result.
        /// </summary>
        private void buttonSelectObjPropRef_Click(object sender, EventArgs e)
        {
            // first stop any active comm
            mainForm.StopCommunication();
            // create the list of devices that we know
            List<BACnetDevice> devList = new List<BACnetDevice>();
            // The device list holds the Tag of each node under the main form's scan node.
            foreach (BACnetDeviceTreeNode node in this.mainForm.ScanTreeNode.Nodes)
            {
                BACnetDevice bACnetDevice = (BACnetDevice)node.Tag;
                devList.Add(bACnetDevice);
            }
            // our device if of course in the list
            var ourDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;
            // Preselection defaults to this device and no object; an earlier choice overrides the
            // object, and overrides the device only when that choice named one.
            int? preselDeviceNum = ourDevice.DeviceNumber;
            // default selected item data
            LannonexObjectIdentifier selObjectID = null;
            // if we already have something selected, preselect this
            if (this.textBoxObjPropRef.Tag != null)
            {
                var objPropRef = (LannonexDevObjPropReference)this.textBoxObjPropRef.Tag; ;
                if (objPropRef.DeviceID != null)
                    preselDeviceNum = objPropRef.DeviceID.InstNum;
                selObjectID = objPropRef.ObjectID;
            }
            // open the dlg
            var selectDevObjPropForm = new SelectDevObjPropForm(devList, preselDeviceNum, selObjectID, null, false);
            if (selectDevObjPropForm.ShowDialog(this) == DialogResult.OK)
            {
                // get the value
                var selection = selectDevObjPropForm.GetSelectedItem();
                // format
                LannonexDevObjPropReference devObjPropRef = null;
                // A reference to this device omits the device identifier; any other device is
                // written as a device object with the selected instance number. The Tag set below
                // is what createObject sends.
                if (selection.DevInstNum == ourDevice.DeviceNumber)
                    devObjPropRef = new LannonexDevObjPropReference(selection.ObjId, selection.Property);
                else
                    devObjPropRef = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, selection.DevInstNum), selection.ObjId, selection.Property);

                this.textBoxObjPropRef.Text = MainForm.FormatDevObjPropRefDisplayString(devObjPropRef);
                // save in the tag
                this.textBoxObjPropRef.Tag = devObjPropRef;
            }
            mainForm.StartCommunication();
            return;
        }
    }
}
