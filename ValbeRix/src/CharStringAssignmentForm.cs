/*
 * Lets the user edit a list of strings for one BACnet property in a modal dialog. The constructor
 * fills the list box from the given array and titles the window with the property's display name.
 * The Add and Remove buttons change only the list box. Assignment then reads the list box back
 * into a fresh array, so callers read it after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex;
using Lannonex.Data;
using ValbeRix.Properties;

namespace ValbeRix
{
    public partial class CharStringAssignmentForm : Form
    {
        public CharStringAssignmentForm(
                BACnetPropertyID propertyId,
                LannonexArray<LannonexCharString> lannonexArray
                )
        {
            InitializeComponent();
            ActiveControl = listBoxValues;
            initControls(propertyId, lannonexArray);
        }

        /// <summary>
        /// A new array is built on each read. Because the designer sets the list box to Sorted, the
        /// strings come back in sorted order, not in the order they were passed in.
        /// </summary>
        public LannonexArray<LannonexCharString> Assignment
        {
            get
            {
                LannonexArray<LannonexCharString> lannonexArray = new LannonexArray<LannonexCharString>();
                foreach (String s in listBoxValues.Items)
                {
                    lannonexArray.Items.Add(new LannonexCharString(s));
                }
                return lannonexArray;
            }
        }

        private void initControls(
                BACnetPropertyID propertyId,
                LannonexArray<LannonexCharString> lannonexArray
                )
        {
            Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (Int32)propertyId);
            // Starts disabled because no item is selected yet; listBoxValues_SelectedIndexChanged
            // turns it on and off from then on.
            buttonRemoveValue.Enabled = false;
            foreach (LannonexCharString s in lannonexArray.Items)
            {
                listBoxValues.Items.Add(s.Value);
            }
        }

        private void CharStringAssignmentForm_Load(object sender, EventArgs e)
        {
        }

        private void CharStringAssignmentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, or any other result, closes the dialog without the validate-and-store step.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            if (validateAttributes())
            {
                storeAttributes();
            }
            else
            {
                // Cancelling the close keeps the dialog open.
                e.Cancel = true;
            }
        }

        private bool validateAttributes()
        {
            return true;
        }

        private void storeAttributes()
        {
        }

        private void buttonAddValue_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only text is rejected, but accepted text is added as typed,
            // without trimming.
            if (String.IsNullOrWhiteSpace(textBoxNewValue.Text))
            {
                MessageBox.Show(this, Resources.IDS_E_TEXT, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (String s in listBoxValues.Items)
            {
                // The comparison is exact and case-sensitive, so "Abc" and "abc" can both be
                // added.
                if (textBoxNewValue.Text == s)
                {
                    MessageBox.Show(this, Resources.IDS_E_TEXT, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            listBoxValues.Items.Add(textBoxNewValue.Text);
        }

        private void buttonRemoveValue_Click(object sender, EventArgs e)
        {
            // The button is enabled only while SelectedIndex is not -1.
            Int32 itemIndex = listBoxValues.SelectedIndex;
            listBoxValues.Items.RemoveAt(itemIndex);
        }

        private void listBoxValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxValues.SelectedIndex == -1)
            {
                buttonRemoveValue.Enabled = false;
            }
            else
            {
                buttonRemoveValue.Enabled = true;
            }
        }
    }
}
