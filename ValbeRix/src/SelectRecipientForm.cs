/*
 * Shows a dialog where the user picks a BACnet recipient from a list of devices, either as the
 * device's object identifier, as the device's address, or as a broadcast on the current device's
 * network. The constructor fills a tree with one node per device and preselects the node matching
 * the current recipient; tree selection and the three radio buttons then feed
 * updateRecipientTextBox, which previews the recipient that GetSelectedRecipient will build. The
 * OK button stays disabled until a node is selected, and the caller reads the result through
 * GetSelectedRecipient after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    public partial class SelectRecipientForm : Form
    {
        /// <summary>
        /// The order matters: the controls must exist before initControls fills them, and curDevice
        /// is stored first because the local broadcast address is derived from it.
        /// </summary>
        public SelectRecipientForm(List<BACnetDevice> bacnetDeviceList, LannonexRecipient curRecipient, BACnetDevice curDevice)
        {
            InitializeComponent();
            this.curDevice = curDevice;
            ActiveControl = treeView;
            initControls(bacnetDeviceList, curRecipient);
        }

        private BACnetDevice curDevice;

        /// <summary>
        /// Builds a new recipient from the radio state at the time of the call: local broadcast
        /// takes precedence, then device mode gives a device object identifier, and otherwise the
        /// selected device's address is used.
        /// </summary>
        public LannonexRecipient GetSelectedRecipient()
        {
            var dev = (BACnetDevice)((BaseTreeNode)treeView.SelectedNode).Tag;

            if (radioButtonLocalBroadcast.Checked)
            {
                return new LannonexRecipient(getLocalBroadcastAddress());
            }
            else if (radioButtonDevice.Checked)
            {
                return new LannonexRecipient(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, dev.DeviceNumber));
            }

            return new LannonexRecipient(dev.Address);
        }

        private void SelectDevForm_Load(object sender, EventArgs e)
        {
        }

        #region SelectDevForm Controls
        /// <summary>
        /// Starts with OK disabled so the dialog cannot be confirmed before a tree node is
        /// selected, which enables it through treeView_AfterSelect.
        /// </summary>
        private void initControls(List<BACnetDevice> bacnetDeviceList, LannonexRecipient curRecipient)
        {
            buttonOk.Enabled = false;
            // Images are appended in a fixed order, so each one's position is its index in
            // imageListTree.
            imageListTree.Images.Add(new Icon(Properties.Resources.FolderABlue, 16, 16).ToBitmap());
            imageListTree.Images.Add(new Icon(Properties.Resources.Network_Blue, 16, 16).ToBitmap());
            imageListTree.Images.Add(new Icon(Properties.Resources.Database_Blue, 16, 16).ToBitmap());
            imageListTree.Images.Add(new Icon(Properties.Resources.Network_Green, 16, 16).ToBitmap());
            imageListTree.Images.Add(new Icon(Properties.Resources.Device_Green, 16, 16).ToBitmap());
            initTree(bacnetDeviceList, curRecipient);
        }

        /// <summary>
        /// Adds each device as an expanded top-level node and remembers the node matching
        /// curRecipient; if several devices match, the last one wins because the loop does not
        /// stop.
        /// </summary>
        private void initTree(List<BACnetDevice> bacnetDeviceList, LannonexRecipient curRecipient)
        {
            BaseTreeNode nodeToSelect = null;

            foreach (BACnetDevice dev in bacnetDeviceList)
            {
                BACnetDeviceTreeNode devtn = new BACnetDeviceTreeNode(dev, false, null);

                devtn.Expand();
                treeView.Nodes.Add(devtn);

                if(curRecipient != null)
                {
                    // A device recipient matches on device number and leaves the designer's
                    // default device mode checked.
                    if(curRecipient.Tag == BACnetRecipientType.DEVICE)
                    {
                        if(dev.DeviceNumber == curRecipient.Device.InstNum)
                        {
                            nodeToSelect = devtn;
                        }
                    }
                    else if(curRecipient.Tag == BACnetRecipientType.ADDRESS)
                    {
                        if (Equals(dev.Address, curRecipient.Address))
                        {
                            nodeToSelect = devtn;
                            // An address match also switches the dialog to address mode, firing
                            // radioButtonAddress_CheckedChanged.
                            radioButtonAddress.Checked = true;
                        }
                    }
                }
            }

            if(nodeToSelect != null)
            {
                // Setting SelectedNode raises AfterSelect, which enables OK and fills the preview
                // text box.
                treeView.SelectedNode = nodeToSelect;
            }
        }
        #endregion

        #region ControlEvents
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if(treeView.SelectedNode != null)
            {
                buttonOk.Enabled = true;
            }
            else
            {
                buttonOk.Enabled = false;
            }

            updateRecipientTextBox();
        }

        /// <summary>
        /// Shows the recipient that GetSelectedRecipient would return for the current choices, or
        /// clears the box when no node is selected outside broadcast mode.
        /// </summary>
        private void updateRecipientTextBox()
        {
            LannonexRecipient rec;

            if (radioButtonLocalBroadcast.Checked)
            {
                rec = new LannonexRecipient(getLocalBroadcastAddress());
                textBoxRecipient.Text = rec.FormatDisplayString();
            }
            else if (treeView.SelectedNode == null)
            {
                textBoxRecipient.Text = "";
            }
            else
            {

                BACnetDevice dev = (BACnetDevice)((BaseTreeNode)treeView.SelectedNode).Tag;

                LannonexRecipient tmpRec = null;

                if (radioButtonDevice.Checked)
                {
                    tmpRec = new LannonexRecipient(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, dev.DeviceNumber));
                }
                else
                {
                    tmpRec = new LannonexRecipient(dev.Address);
                }

                textBoxRecipient.Text = tmpRec.FormatDisplayString();
            }

        }

        /// <summary>
        /// Only a closing with DialogResult.OK is checked; since validateAttributes returns true,
        /// such a closing is currently never cancelled.
        /// </summary>
        private void SelectDevForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            if (validateAttributes())
                storeAttributes();
            else
                e.Cancel = true;
        }
        #endregion

        #region Validation
        private bool validateAttributes()
        {
            return true;
        }

        private void storeAttributes()
        {
        }
        #endregion

        /// <summary>
        /// Each radio handler clears the other two buttons and then refreshes the preview; the
        /// handler also runs when its button is unchecked, so a switch refreshes the preview more
        /// than once.
        /// </summary>
        private void radioButtonDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDevice.Checked)
            {
                radioButtonAddress.Checked = false;
                radioButtonLocalBroadcast.Checked = false;
                treeView.Enabled = true;
            }
            updateRecipientTextBox();
        }

        private void radioButtonAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAddress.Checked)
            {
                radioButtonDevice.Checked = false;
                radioButtonLocalBroadcast.Checked = false;
                treeView.Enabled = true;
            }
            updateRecipientTextBox();
        }

        private void radioButtonLocalBroadcast_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLocalBroadcast.Checked)
            {
                radioButtonDevice.Checked = false;
                radioButtonAddress.Checked = false;
                // The tree is disabled in broadcast mode because the broadcast address does not
                // depend on the selected node.
                treeView.Enabled = false;
            }
            updateRecipientTextBox();
        }

        /// <summary>
        /// Takes the network number from curDevice's address and marks the new address as a
        /// broadcast on that network.
        /// </summary>
        private LannonexAddress getLocalBroadcastAddress()
        {
            LannonexAddress retVal = new LannonexAddress();
            retVal.NetworkNumber = curDevice.Address.NetworkNumber;
            retVal.SetBroadcast();
            return retVal;
        }
    }
}
