/*
 * Edits one IP data-link configuration item in a modal dialog and writes the values back only on a
 * validated OK. The constructor builds the controls and then loads the item's values into them.
 * Checkbox and BBMD button handlers re-run updateControlStates, so BBMD mode and foreign-device
 * mode exclude each other in the UI. On closing with OK, the values are checked against the shared
 * list of all data links. Passing values are copied into the item in place; failing ones cancel
 * the close so the user can correct them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace BACstack.Config
{
    internal partial class DataLinkIPPropertiesForm : Form
    {
        /// <summary>
        /// Row limit for the BBMD table; updateControlStates disables Add once the table holds this
        /// many rows.
        /// </summary>
        private const int maxBBMDCount = 150;
        /// <summary>
        /// Item edited in place; it is changed only by storeAttributes.
        /// </summary>
        private DataLinkConfigItemIP dataLinkConfigItem;
        /// <summary>
        /// All configured data links, used for the duplicate checks; entries are compared by
        /// reference so the edited item is skipped.
        /// </summary>
        private List<DataLinkConfigItem> dataLinkConfigItemList;

        internal DataLinkIPPropertiesForm( DataLinkConfigItemIP dataLinkConfigItem, List<DataLinkConfigItem> dataLinkConfigItemList )
        {
            // Must come before initControls, which writes into the controls created here.
            InitializeComponent();
            this.dataLinkConfigItem = dataLinkConfigItem;
            this.dataLinkConfigItemList = dataLinkConfigItemList;
            this.ActiveControl = nudPortId;
            initControls();
        }

        private void initControls()
        {
            errorProvider.Clear();
            nudPortId.Value = dataLinkConfigItem.PortId;
            nudPortNetworkNumber.Value = dataLinkConfigItem.NetNumber;

            // IP address.
            comboBoxPortIPAddr.Items.Add( "Default" );
            comboBoxPortIPAddr.SelectedIndex = 0;
            IPHostEntry hostEntry = Dns.GetHostEntry( Dns.GetHostName() );
            foreach ( IPAddress ipAddr in hostEntry.AddressList )
            {
                if ( ipAddr.AddressFamily == AddressFamily.InterNetwork )
                {
                    comboBoxPortIPAddr.Items.Add( ipAddr.ToString() );
                    // Addresses are compared as strings; right after each add, Count - 1 is the
                    // index of the entry just added.
                    if ( dataLinkConfigItem.IPAddress.ToString() == ipAddr.ToString() )
                    {
                        comboBoxPortIPAddr.SelectedIndex = comboBoxPortIPAddr.Items.Count - 1;
                    }
                }
            }
            // Stored values must lie inside the spinner ranges, otherwise setting Value throws
            // ArgumentOutOfRangeException.
            nudPortUdpPort.Value = dataLinkConfigItem.UdpPort;
            numericUpDownMaxMsgReq.Value = dataLinkConfigItem.MaxMsgReq;

            // BBMD Device.
            checkBoxBBMDActive.Checked = dataLinkConfigItem.BBMDActive;
            checkBoxBBMDTwoHop.Checked = dataLinkConfigItem.TwoHop;
            if ( checkBoxBBMDTwoHop.Checked )
            {
                textBoxBBMDSubnetMask.Text = "255.255.255.255";
            }
            for ( int i = 0; i < dataLinkConfigItem.BBMDItems.Count; i++ )
            {
                BBMDConfigItem bbmdConfigItem = dataLinkConfigItem.BBMDItems[ i ];
                ListViewItem item = bbmdConfigItem.CreateListViewItem( i );
                // The Tag keeps the entry itself, so selection and storing read the object, not
                // the column text.
                item.Tag = bbmdConfigItem;
                listViewBBMD.Items.Add( item );
            }

            // Foreign device.
            checkBoxFDActive.Checked = dataLinkConfigItem.ForeignDevActive;
            textBoxFDIPAddr.Text = dataLinkConfigItem.ForeignDevIpAddress.ToString();
            nudFDUdpPort.Value = dataLinkConfigItem.ForeignDevUdpPort;
            nudFDReRegTimeout.Value = dataLinkConfigItem.ForeignDevReRegTimeout;
            // If both modes are stored as active, BBMD wins: foreign device is unchecked and
            // locked.
            if ( checkBoxBBMDActive.Checked )
            {
                checkBoxFDActive.Checked = false;
                checkBoxFDActive.Enabled = false;
            }
            else if ( checkBoxFDActive.Checked )
            {
                checkBoxBBMDActive.Checked = false;
                checkBoxBBMDActive.Enabled = false;
            }
            updateControlStates();
        }

        /// <summary>
        /// Cancel or any other non-OK close leaves the item untouched; with OK, a failed validation
        /// sets e.Cancel and the dialog stays open.
        /// </summary>
        private void DataLinkIPPropertiesForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            if ( DialogResult != DialogResult.OK )
            {
                return;
            }
            if ( validateAttributes() )
            {
                storeAttributes();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks run in order, and the first hard failure marks its control, switches to its tab
        /// and returns false. A duplicate network number is asked about last, only after every hard
        /// check passes; answering No also returns false.
        /// </summary>
        private bool validateAttributes()
        {
            errorProvider.Clear();
            // Checks for duplicates.
            int portId = (int)nudPortId.Value;
            int netNumber = (int)nudPortNetworkNumber.Value;
            bool netNumberWarning = false;
            foreach ( DataLinkConfigItem item in dataLinkConfigItemList )
            {
                if ( dataLinkConfigItem != item && portId == item.PortId )
                {
                    errorProvider.SetError( nudPortId, Properties.Resources.IDS_E_Validate );
                    tabControl.SelectedTab = tabPagePort;
                    return false;
                }
                if ( dataLinkConfigItem != item && netNumber == item.NetNumber )
                {
                    netNumberWarning = true;
                }
            }

            // Also rejected here, in addition to the UI locking of the other checkbox.
            if ( checkBoxBBMDActive.Checked && checkBoxFDActive.Checked )
            {
                errorProvider.SetError( checkBoxBBMDActive, Properties.Resources.IDS_E_Validate );
                tabControl.SelectedTab = tabPageBBMD;
                return false;
            }

            if ( checkBoxBBMDActive.Checked )
            {
                // Checks, if at least one BBMD item has been configured.
                if ( listViewBBMD.Items.Count == 0 )
                {
                    errorProvider.SetError( buttonBBMDAdd, Properties.Resources.IDS_E_Validate );
                    tabControl.SelectedTab = tabPageBBMD;
                    return false;
                }
            }

            // The address is checked only when foreign device is active; otherwise invalid text
            // passes and storeAttributes keeps the old address.
            if ( checkBoxFDActive.Checked )
            {
                IPAddress ipAddr;
                if ( IPAddress.TryParse( textBoxFDIPAddr.Text, out ipAddr ) == false )
                {
                    errorProvider.SetError( textBoxFDIPAddr, Properties.Resources.IDS_E_Validate );
                    tabControl.SelectedTab = tabPageForeignDevice;
                    return false;
                }
            }

            // Example: two links both on network 1 reach this prompt, and Yes accepts the
            // duplicate.
            if ( netNumberWarning )
            {
                tabControl.SelectedTab = tabPagePort;
                if ( MessageBox.Show( this, Properties.Resources.IDS_NetNumberWarning, Properties.Resources.IDS_AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) != DialogResult.Yes )
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Expects validateAttributes to have passed; it copies every control value into the item.
        /// </summary>
        private void storeAttributes()
        {
            dataLinkConfigItem.PortId = (int)nudPortId.Value;
            dataLinkConfigItem.NetNumber = (int)nudPortNetworkNumber.Value;
            string ipAddr = (string)comboBoxPortIPAddr.SelectedItem;
            if ( ipAddr == "Default" )
            {
                dataLinkConfigItem.IPAddress = new IPAddress( 0 );
            }
            else
            {
                dataLinkConfigItem.IPAddress = IPAddress.Parse( ipAddr );
            }
            dataLinkConfigItem.UdpPort = (int)nudPortUdpPort.Value;
            dataLinkConfigItem.MaxMsgReq = (int)numericUpDownMaxMsgReq.Value;

            // BBMD.
            dataLinkConfigItem.BBMDActive = checkBoxBBMDActive.Checked;
            dataLinkConfigItem.TwoHop = checkBoxBBMDTwoHop.Checked;
            // Rebuilt from the row Tags in list order, so adds and removals made in the table
            // become the stored list.
            dataLinkConfigItem.BBMDItems.Clear();
            foreach ( ListViewItem item in listViewBBMD.Items )
            {
                BBMDConfigItem bbmdConfigItem = (BBMDConfigItem)item.Tag;
                dataLinkConfigItem.BBMDItems.Add( bbmdConfigItem );
            }

            // Foreign device.
            dataLinkConfigItem.ForeignDevActive = checkBoxFDActive.Checked;
            IPAddress fdIpAddr;
            // Unparsable text can reach here only with foreign device inactive; the previous
            // address is then kept.
            if ( IPAddress.TryParse( textBoxFDIPAddr.Text, out fdIpAddr ) )
            {
                dataLinkConfigItem.ForeignDevIpAddress = fdIpAddr;
            }
            dataLinkConfigItem.ForeignDevUdpPort = (int)nudFDUdpPort.Value;
            dataLinkConfigItem.ForeignDevReRegTimeout = (int)nudFDReRegTimeout.Value;
        }

        /// <summary>
        /// Enabling is derived only from the two checkboxes and the row count. Each active mode
        /// disables the other mode's checkbox. Add stays enabled while rows are below the limit: at
        /// 149 rows it is enabled, and after one more add it is disabled.
        /// </summary>
        private void updateControlStates()
        {
            if ( checkBoxBBMDActive.Checked )
            {
                groupBoxBBMD.Enabled = true;
                checkBoxFDActive.Enabled = false;
            }
            else
            {
                groupBoxBBMD.Enabled = false;
                checkBoxFDActive.Enabled = true;
            }
            buttonBBMDAdd.Enabled = ( listViewBBMD.Items.Count < maxBBMDCount );
            if ( checkBoxFDActive.Checked )
            {
                // Foreign device.
                labelFDIPAddr.Enabled = true;
                textBoxFDIPAddr.Enabled = true;
                labelFDUdpPort.Enabled = true;
                nudFDUdpPort.Enabled = true;
                labelFDReRegTimeout.Enabled = true;
                labelFDReRegTimeoutUnit.Enabled = true;
                nudFDReRegTimeout.Enabled = true;
                checkBoxBBMDActive.Enabled = false;
            }
            else
            {
                labelFDIPAddr.Enabled = false;
                textBoxFDIPAddr.Enabled = false;
                labelFDUdpPort.Enabled = false;
                nudFDUdpPort.Enabled = false;
                labelFDReRegTimeout.Enabled = false;
                labelFDReRegTimeoutUnit.Enabled = false;
                nudFDReRegTimeout.Enabled = false;
                checkBoxBBMDActive.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the selected entry into the input fields so it can serve as a template for a new
        /// entry; without a selection, the fields keep their text.
        /// </summary>
        private void updateBBMDItemControlStates()
        {
            bool itemSelected = ( listViewBBMD.SelectedItems.Count > 0 );

            buttonBBMDRemove.Enabled = itemSelected;
            if ( itemSelected )
            {
                BBMDConfigItem item = (BBMDConfigItem)listViewBBMD.SelectedItems[ 0 ].Tag;
                textBoxBBMDIpAddr.Text = item.IpAddr.ToString();
                nudBBMDUdpPort.Value = item.UdpPort;
                textBoxBBMDSubnetMask.Text = item.SubnetMask.ToString();
            }
        }

        private void addBBMDItem()
        {
            IPAddress ipAddr;
            int udpPort;
            IPAddress subnetMask;
            if ( verifyBBMDItem( out ipAddr, out udpPort, out subnetMask ) )
            {
                // Add item.
                BBMDConfigItem item = new BBMDConfigItem( ipAddr, udpPort, subnetMask );
                // The current count becomes the new row's index, so rows stay numbered in order.
                ListViewItem listViewItem = item.CreateListViewItem( listViewBBMD.Items.Count );
                listViewItem.Tag = item;
                listViewBBMD.Items.Add( listViewItem );

                // Selecting the new row raises SelectedIndexChanged, which refills the inputs and
                // enables Remove.
                listViewItem.Selected = true;
            }
        }

        /// <summary>
        /// Both addresses are checked even after the first fails, so both errors can show at once;
        /// out values are assigned on every path.
        /// </summary>
        private bool verifyBBMDItem( out IPAddress ipAddr, out int udpPort, out IPAddress subnetMask )
        {
            errorProvider.Clear();
            bool ok = true;
            if ( IPAddress.TryParse( textBoxBBMDIpAddr.Text, out ipAddr ) == false )
            {
                errorProvider.SetError( textBoxBBMDIpAddr, Properties.Resources.IDS_E_Validate );
                ok = false;
            }
            udpPort = (int)nudBBMDUdpPort.Value;
            if ( IPAddress.TryParse( textBoxBBMDSubnetMask.Text, out subnetMask ) == false )
            {
                errorProvider.SetError( textBoxBBMDSubnetMask, Properties.Resources.IDS_E_Validate );
                ok = false;
            }
            return ok;
        }

        private void removeSelectedBBMDItem()
        {
            // Index 0 of SelectedIndices is used; Remove is enabled only while a row is selected.
            if ( MessageBox.Show( this, Properties.Resources.IDS_QueryRemove, Properties.Resources.IDS_AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes )
            {
                return;
            }
            int itemIndex = listViewBBMD.SelectedIndices[ 0 ];
            // Remove item from list view.
            listViewBBMD.Items.RemoveAt( itemIndex );
            // Correct item numbering.
            for ( int i = 0; i < listViewBBMD.Items.Count; i++ )
            {
                listViewBBMD.Items[ i ].Text = ( i + 1 ).ToString();
            }
            // Re-enables Add once the count drops below the limit.
            updateControlStates();
        }

        private void checkBoxBBMDActive_CheckedChanged( object sender, EventArgs e )
        {
            updateControlStates();
        }

        private void listViewBBMD_SelectedIndexChanged( object sender, EventArgs e )
        {
            updateBBMDItemControlStates();
        }

        private void buttonBBMDAdd_Click( object sender, EventArgs e )
        {
            addBBMDItem();
            // Called after adding so Add is disabled on reaching the limit.
            updateControlStates();
        }

        private void buttonBBMDRemove_Click( object sender, EventArgs e )
        {
            removeSelectedBBMDItem();
        }

        private void checkBoxFDActive_CheckedChanged( object sender, EventArgs e )
        {
            updateControlStates();
        }
    }
}
