/*
 * Builds a resizable dialog in code that lists state texts in a two-column grid. The first column
 * is the state number and is read-only; the second is the editable text. Rows are added with the
 * next number and removed only from the end, so row i always holds state i + 1. When OK is
 * pressed, the closing handler rejects blank texts. StateText then reads the rows back into a new
 * array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lannonex.Data;
using ValbeRix.Properties;

namespace ValbeRix
{
    /// <summary>
    /// Edits the state texts of a multistate object: one row per state (numbered from 1) with its
    /// text. Rows are added at the end and removed from the end, so the states stay numbered
    /// 1..n. OK is refused while a text is blank.
    /// </summary>
    public class StateTextEditForm : Form
    {
        private DataGridView grid;

        public StateTextEditForm(LannonexArray<LannonexCharString> stateText)
        {
            // The title is the display name of the state-text property.
            this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetPropertyID), (Int32)BACnet.Types.BACnetPropertyID.PropStateText);
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(400, 360);

            // The resource must yield at least one column title; the second one is optional.
            string[] cols = Resources.IDS_STATETEXT_EDIT_COLS.Split(',');
            // With user-added rows turned off, the grid has no blank new-row at the end. Every row
            // is then a real state for both StateText and the blank check.
            this.grid = new DataGridView
            {
                Location = new Point(12, 12),
                Size = new Size(376, 298),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
            this.grid.Columns.Add("State", cols[0]);
            this.grid.Columns.Add("StateText", cols.Length > 1 ? cols[1] : "");
            // Numbers are assigned only by addRow, so users cannot edit them.
            this.grid.Columns[0].ReadOnly = true;
            this.grid.Columns[0].Width = 60;
            this.grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            Button buttonAdd = new Button { Text = "Add", Location = new Point(12, 322), Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonAdd.Click += (s, e) => addRow("");
            Button buttonRemove = new Button { Text = "Remove", Location = new Point(93, 322), Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            // Removing from an empty grid does nothing.
            buttonRemove.Click += (s, e) => { if (this.grid.Rows.Count > 0) this.grid.Rows.RemoveAt(this.grid.Rows.Count - 1); };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, 322), Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(313, 322), Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.Controls.AddRange(new Control[] { this.grid, buttonAdd, buttonRemove, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            // A null array starts with an empty grid.
            if (stateText != null)
            {
                foreach (LannonexCharString s in stateText.Items)
                {
                    addRow(s.Value);
                }
            }

            this.FormClosing += StateTextEditForm_FormClosing;
        }

        /// <summary>
        /// The texts of all rows in state order; each read builds a new array.
        /// </summary>
        public LannonexArray<LannonexCharString> StateText
        {
            get
            {
                LannonexArray<LannonexCharString> stateText = new LannonexArray<LannonexCharString>();
                foreach (DataGridViewRow row in this.grid.Rows)
                {
                    // A null cell value is read as an empty text.
                    stateText.Items.Add(new LannonexCharString((string)row.Cells[1].Value ?? ""));
                }
                return stateText;
            }
        }

        private void addRow(string text)
        {
            // The new state number is the row count before adding; with 3 rows, the new row is
            // numbered 4.
            this.grid.Rows.Add(this.grid.Rows.Count + 1, text);
        }

        private void StateTextEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closing with OK is validated; other ways of closing keep no edits.
            if (this.DialogResult != DialogResult.OK)
                return;

            // Commits any cell still being edited, so text typed just before OK is included in the
            // check.
            this.grid.EndEdit();
            foreach (DataGridViewRow row in this.grid.Rows)
            {
                // Whitespace-only text counts as blank. The first blank row gets the focus, and
                // cancelling the close keeps the dialog open for it to be fixed.
                if (string.IsNullOrWhiteSpace((string)row.Cells[1].Value))
                {
                    MessageBox.Show(this, Resources.IDS_E_TEXT, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.grid.CurrentCell = row.Cells[1];
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
