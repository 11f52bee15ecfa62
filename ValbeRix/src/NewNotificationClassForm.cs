/*
 * Collects the settings for a new notification class object on one device and sends a
 * create-object request for it. OK validates the name and any ticked optional text, disables
 * itself and queues the request from createObject. createObjectRequest_Completed then either shows
 * the error and re-enables OK, or adds the new object to the device's object list and tree and
 * closes with OK.
 */
using System;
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
    public partial class NewNotificationClassForm : Form
    {
        /// <summary>
        /// Its Tag is cast to BACnetDevice to get the address, string type and object list.
        /// </summary>
        BACnetDeviceTreeNode bacnetDeviceTreeNode = null;

        public NewNotificationClassForm(BACnetDeviceTreeNode bacnetDeviceTreeNode)
        {
            this.InitializeComponent();
            this.bacnetDeviceTreeNode = bacnetDeviceTreeNode;
            ActiveControl = this.textBoxObjName;
            // initControls must follow InitializeComponent because it sets the text of controls
            // that the designer code creates.
            initControls();
        }

        private void initControls()
        {
            labelObjName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectName);
            checkBoxDescr.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.Description);
            checkBoxProfileName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ProfileName);
        }

        private void NewNotificationClassForm_Load(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!validateAttributes()) { return; }
            // Disabling OK before queueing stops a second request while one is outstanding; only
            // the failure path turns it back on.
            this.buttonOk.Enabled = false;
            createObject();
        }

        /// <summary>
        /// Stops at the first empty or whitespace-only field, so only one error mark is set per
        /// click; optional fields count only when their box is ticked.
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
        /// Each check box enables its own input; unticked inputs are neither validated nor sent.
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
                // A ticked instance number sends the full identifier; otherwise only the type is
                // sent, and the assigned instance is read from request.ObjectID on completion.
                if (checkBoxInstNum.Checked)
                {
                    using (BACnetObjectID objectId = new BACnetObjectID(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)numericUpDownInstNum.Value))
                    {
                        objectSpecifier.InitID(objectId);
                    }
                }
                else
                {
                    objectSpecifier.InitType(BACnetObjectType.OBJECT_NOTIFICATION_CLASS);
                }

                // The last argument, 3, equals the most property values added below: name,
                // description and profile name.
                BACnetCreateObjectRequest request = new BACnetCreateObjectRequest(new BACnetAddress(bACnetDevice.Address), objectSpecifier, 3);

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
                request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bACnetDevice.MaxAPDULengthAccepted);
                request.Completed += new BACnetRequest.CompletionHandler(createObjectRequest_Completed);
                // The completion handler touches controls and closes the form, so the request is
                // given the current context to run it on.
                request.SyncContext = SynchronizationContext.Current;
                BACnetSession.RequestHandler.EnqueueRequest(request);
            }
        }

        private void createObjectRequest_Completed(BACnetRequest sender)
        {
            BACnetCreateObjectRequest request = (BACnetCreateObjectRequest)sender;
            if (!request.Succeeded)
            {
                this.buttonOk.Enabled = true;
                MessageBox.Show(this, request.GetErrorDetails().FormatDisplayString(), ValbeRix.Properties.Resources.IDS_APP_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // add new object
            LannonexObjectIdentifier objectId = request.ObjectID.ToLannonexObjectIdentifier();
            BACnetDevice bACnetDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;
            // Name and description are trimmed as in the request, and an unticked description is
            // stored as an empty string. The index returned by the list add positions the new tree
            // node under the device node.
            BACnetProcessObject bACnetProcessObject = new BACnetProcessObject(objectId, this.textBoxObjName.Text.Trim(), checkBoxDescr.Checked ? this.textBoxDescr.Text.Trim() : "", bACnetDevice);
            int index = bACnetDevice.BACnetObjectList.Add(bACnetProcessObject, false);
            new BACnetObjectTreeNode(bACnetProcessObject, this.bacnetDeviceTreeNode, index);

            // close the dtlg
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
