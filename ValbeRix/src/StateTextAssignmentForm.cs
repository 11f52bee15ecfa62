using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Edits a list of states of a multistate object, such as its alarm values or fault values:
    /// every state of the object is offered with its state text ("[n] text", n from 1), and the
    /// checked ones make up Assignment, in ascending order.
    /// </summary>
    public class StateTextAssignmentForm : Form
    {
        private CheckedListBox checkedListBox;

        public StateTextAssignmentForm(BACnetPropertyID propertyId, LannonexArray<LannonexUnsigned> values, List<string> stateTextList)
        {
            this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (Int32)propertyId);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 320);

            this.checkedListBox = new CheckedListBox { Location = new Point(12, 12), Size = new Size(316, 258), CheckOnClick = true };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(172, 282), Width = 75 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 282), Width = 75 };
            this.Controls.AddRange(new Control[] { this.checkedListBox, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            // A value beyond the state texts is still offered, so that no assigned state gets lost.
            int stateCount = stateTextList.Count;
            foreach (LannonexUnsigned value in values.Items)
            {
                stateCount = Math.Max(stateCount, (int)value.Value);
            }
            for (int state = 1; state <= stateCount; state++)
            {
                string text = state <= stateTextList.Count ? stateTextList[state - 1] : "";
                bool assigned = values.Items.Exists(v => v.Value == (uint)state);
                this.checkedListBox.Items.Add(string.Format("[{0}] {1}", state, text), assigned);
            }
        }

        /// <summary>
        /// The checked states (1-based), in ascending order; each read builds a new array.
        /// </summary>
        public LannonexArray<LannonexUnsigned> Assignment
        {
            get
            {
                LannonexArray<LannonexUnsigned> assignment = new LannonexArray<LannonexUnsigned>();
                for (int i = 0; i < this.checkedListBox.Items.Count; i++)
                {
                    if (this.checkedListBox.GetItemChecked(i))
                    {
                        assignment.Items.Add(new LannonexUnsigned((uint)(i + 1)));
                    }
                }
                return assignment;
            }
        }
    }
}
