/*
 * A fixed dialog that edits a LannonexDate, a LannonexTime, or both, using the date grid and the
 * time grid plus an "unspecified" check box. The constructor picks the mode from which arguments
 * are non-null, hides a grid that is not needed and narrows the form to fit. When the check box is
 * ticked, both grids are disabled and the Date and Time properties return new default objects.
 * Closing with OK is blocked, with a message, while a visible grid still holds wildcards.
 */
using Lannonex.Data;
using BACnet.Types;
using System;
using System.Windows.Forms;

namespace ValbeRix
{
    public partial class DateTimeForm : Form
    {
        public DateTimeForm(LannonexDate date, LannonexTime time)
        {
            InitializeComponent();

            this.initControls(date, time);
        }

        /// <summary>
        /// Otherwise returns the date grid's clone, which holds the committed edits and not the
        /// object passed to the constructor.
        /// </summary>
        public LannonexDate Date
        {
            get
            {
                // While the box is checked, a new default LannonexDate is returned. The grid's values
                // are kept but ignored.
                if (this.checkBoxUnspecified.Checked)
                    return new LannonexDate();

                return this.dateGridControl.Date;
            }
        }

        public LannonexTime Time 
        {
            get
            {
                // While the box is checked, returns a new default LannonexTime and ignores the
                // grid's values.
                if (this.checkBoxUnspecified.Checked)
                    return new LannonexTime();

                return this.timeGridControl.Time;
            }
        }

        /// <summary>
        /// The form title is set before the grids are initialized because each grid uses it as the
        /// caption for its own message boxes.
        /// </summary>
        private void initControls(LannonexDate date, LannonexTime time)
        {
            if (date != null && time != null)
            {
                this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetTimestampType), (int)BACnetTimestampType.DATE_TIME);
                this.dateGridControl.Init(date, this.Text);
                this.timeGridControl.Init(time, this.Text);

                // In combined mode the box starts checked only when both values are fully
                // unspecified; if only one is, the grids stay enabled.
                if (date.IsFullyUnspecified && time.IsFullyUnspecified)
                {
                    this.checkBoxUnspecified.Checked = true;
                    this.dateGridControl.Enabled = false;
                    this.timeGridControl.Enabled = false;
                }
            }
            else if (date != null)
            {
                this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetCalendarEntryType), (int)BACnetCalendarEntryType.Date);

                this.timeGridControl.Visible = false;
                // Removes the hidden time grid's width plus a 15-pixel margin.
                this.Width = this.Width - this.timeGridControl.Width - 15;

                this.dateGridControl.Init(date, this.Text);
                if (date.IsFullyUnspecified)
                {
                    this.checkBoxUnspecified.Checked = true;
                    this.dateGridControl.Enabled = false;
                }
            }
            else if (time != null)
            {
                this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetTimestampType), (int)BACnetTimestampType.TIME);

                this.dateGridControl.Visible = false;
                // Here the margin is 5 pixels, and the time grid moves into the date grid's place
                // at the left.
                this.Width = this.Width - this.dateGridControl.Width - 5;

                this.timeGridControl.Location = this.dateGridControl.Location;
                this.timeGridControl.Init(time, this.Text);
                if (time.IsFullyUnspecified)
                {
                    this.checkBoxUnspecified.Checked = true;
                    this.timeGridControl.Enabled = false;
                }
            }
            else 
                throw new ArgumentNullException("date/time");
            
        }

        private void DateTimeForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disables both grids together while the box is checked, even a grid that is hidden in the
        /// current mode.
        /// </summary>
        private void checkBoxUnspecified_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxUnspecified.Checked)
            {
                this.dateGridControl.Enabled = false;
                this.timeGridControl.Enabled = false;
            }
            else 
            {
                this.dateGridControl.Enabled = true;
                this.timeGridControl.Enabled = true;
            }
        }

        private void DateTimeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any route other than OK skips validation, so Cancel or the close box
            // always closes the dialog.
            if (this.DialogResult != DialogResult.OK)
                return;

            // Setting e.Cancel keeps the dialog open after a failed check so the user can correct
            // the values.
            if (this.validateAttributes())
                this.storeAttributes();
            else
                e.Cancel = true;
        }

        /// <summary>
        /// A checked box needs no check. Otherwise only the grids that are visible are tested for
        /// wildcards, and the message shown names date and time, date alone or time alone to match
        /// the mode.
        /// </summary>
        private bool validateAttributes()
        {
            if (!this.checkBoxUnspecified.Checked)
            {

                if (this.dateGridControl.Visible && this.timeGridControl.Visible)
                {
                    if (this.dateGridControl.Date.HasWildcards || this.timeGridControl.Time.HasWildcards)
                    {
                        MessageBox.Show(this, Properties.Resources.IDS_E_DATETIME, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else if (this.dateGridControl.Visible)
                {
                    if (this.dateGridControl.Date.HasWildcards)
                    {
                        MessageBox.Show(this, Properties.Resources.IDS_E_DATE, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else if (this.timeGridControl.Visible)
                {
                    if (this.timeGridControl.Time.HasWildcards)
                    {
                        MessageBox.Show(this, Properties.Resources.IDS_E_TIME, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }

            return true;
        }

        private void storeAttributes()
        {
        }
    }
}
