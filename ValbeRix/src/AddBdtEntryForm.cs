/*
 * Builds a dialog that asks for a broadcast distribution table entry. The text boxes are created
 * through addRow and read only in the FormClosing handler. On OK that handler checks both
 * addresses first, then the port, and fills the three properties only when every check passes; any
 * failure shows a message and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Asks for one entry of a broadcast distribution table (BDT): the IPv4 address and UDP port of
    /// a BACnet/IP broadcast management device and its distribution mask. OK is refused while an
    /// address or the mask is not an IPv4 address or the port is not a number from 1 to 65535.
    /// </summary>
    public class AddBdtEntryForm : Form
    {
        private TextBox textBoxIpAddress;
        private TextBox textBoxUdpPort;
        private TextBox textBoxDistributionMask;

        public AddBdtEntryForm()
        {
            this.Text = Properties.Resources.IDS_BDT;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 150);

            this.textBoxIpAddress = addRow("IP Address:", 12, "");
            // 47808 (0xBAC0) is the BACnet/IP port.
            this.textBoxUdpPort = addRow("UDP Port:", 42, "47808");
            // All ones: the device forwards broadcasts to this peer directly.
            this.textBoxDistributionMask = addRow("Distribution Mask:", 72, "255.255.255.255");

            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 112), Width = 75 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 112), Width = 75 };
            this.Controls.AddRange(new Control[] { buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            this.FormClosing += AddBdtEntryForm_FormClosing;
        }

        /// <summary>
        /// These stay null or 0 until the dialog closes with OK and valid input.
        /// </summary>
        public IPAddress IpAddress { get; private set; }
        public ushort UdpPort { get; private set; }
        public IPAddress DistributionMask { get; private set; }

        /// <summary>
        /// Adds a label and a text box at height y, with the label 3 pixels lower, and returns the
        /// box.
        /// </summary>
        private TextBox addRow(string label, int y, string text)
        {
            TextBox textBox = new TextBox { Location = new Point(130, y), Width = 178, Text = text };
            this.Controls.Add(new Label { Text = label, Location = new Point(12, y + 3), AutoSize = true });
            this.Controls.Add(textBox);
            return textBox;
        }

        private static IPAddress parseIPv4(string text)
        {
            IPAddress address;
            // The four-part check is needed because IPAddress.TryParse also accepts shorter forms,
            // such as "192.168.1", which would otherwise pass. The address-family test rejects
            // IPv6 text such as "::1".
            string[] parts = text.Trim().Split('.');
            if (parts.Length == 4 && IPAddress.TryParse(text.Trim(), out address) && address.AddressFamily == AddressFamily.InterNetwork)
                return address;
            return null;
        }

        private void AddBdtEntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;

            IPAddress ipAddress = parseIPv4(this.textBoxIpAddress.Text);
            IPAddress mask = parseIPv4(this.textBoxDistributionMask.Text);
            ushort port;
            // Both addresses share one message, and they are checked before the port.
            if (ipAddress == null || mask == null)
            {
                MessageBox.Show(this, Properties.Resources.IDS_IPADDRESS_INVALID, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }
            // ushort.TryParse refuses values above 65535, and 0 is refused explicitly, which
            // leaves 1 to 65535.
            if (!ushort.TryParse(this.textBoxUdpPort.Text.Trim(), out port) || port == 0)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_INVALID, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }

            // The properties are set only here, after every check has passed.
            this.IpAddress = ipAddress;
            this.UdpPort = port;
            this.DistributionMask = mask;
        }
    }
}
