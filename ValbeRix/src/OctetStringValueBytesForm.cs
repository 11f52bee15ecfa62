using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Lannonex.Data;
using ValbeRix.Properties;

namespace ValbeRix
{
    /// <summary>
    /// Edits the bytes of the present value of an octet string value object: one row per byte
    /// (numbered from 0) with its value as two hex digits. Bytes are added at the end and removed
    /// from the end. OK is refused while a value is not a hex number from 00 to FF. The caller
    /// writes the result (OctetString); the object-attribute form is passed for that caller's
    /// context only.
    /// </summary>
    public class OctetStringValueBytesForm : Form
    {
        private DataGridView grid;

        public OctetStringValueBytesForm(LannonexOctetString octetString, IObjAttrForm iObjAttrForm)
        {
            this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType), (Int32)BACnet.Types.BACnetObjectType.OBJECT_OCTETSTRING_VALUE);
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 360);

            string[] cols = Resources.IDS_OCTETSTRINGVALUE_BYTES_COLS.Split(',');
            this.grid = new DataGridView
            {
                Location = new Point(12, 12),
                Size = new Size(296, 298),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
            this.grid.Columns.Add("Byte", cols[0]);
            this.grid.Columns.Add("Value", cols.Length > 1 ? cols[1] : "");
            this.grid.Columns[0].ReadOnly = true;
            this.grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            Button buttonAdd = new Button { Text = "Add", Location = new Point(12, 322), Width = 60, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonAdd.Click += (s, e) => addRow(0);
            Button buttonRemove = new Button { Text = "Remove", Location = new Point(78, 322), Width = 60, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonRemove.Click += (s, e) => { if (this.grid.Rows.Count > 0) this.grid.Rows.RemoveAt(this.grid.Rows.Count - 1); };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(168, 322), Width = 67, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(241, 322), Width = 67, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.Controls.AddRange(new Control[] { this.grid, buttonAdd, buttonRemove, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            if (octetString != null && octetString.OctetString != null)
            {
                foreach (byte b in octetString.OctetString)
                {
                    addRow(b);
                }
            }
            this.OctetString = octetString;

            this.FormClosing += OctetStringValueBytesForm_FormClosing;
        }

        /// <summary>
        /// The edited octet string, set when the dialog closes with OK; until then the one passed in.
        /// </summary>
        public LannonexOctetString OctetString { get; private set; }

        private void addRow(byte value)
        {
            this.grid.Rows.Add(this.grid.Rows.Count, value.ToString("X2"));
        }

        private void OctetStringValueBytesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;

            this.grid.EndEdit();
            byte[] bytes = new byte[this.grid.Rows.Count];
            for (int i = 0; i < bytes.Length; i++)
            {
                string text = ((string)this.grid.Rows[i].Cells[1].Value ?? "").Trim();
                if (text.Length == 0 || text.Length > 2 || !byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    MessageBox.Show(this, Resources.IDS_E_INVALID, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.grid.CurrentCell = this.grid.Rows[i].Cells[1];
                    e.Cancel = true;
                    return;
                }
            }
            this.OctetString = new LannonexOctetString(bytes);
        }
    }
}
