/*
 * Builds a dialog in code that edits one recipient-list entry. It loads a given destination into
 * its controls, or sets defaults when none is given. GetLannonexDestination then builds a new
 * destination from the controls. The recipient is held in a field rather than a control, because
 * it is replaced as a whole by SelectRecipientForm. A FormClosing handler checks OK before the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lannonex.Data;
using ValbeRix.Properties;

namespace ValbeRix
{
    /// <summary>
    /// Edits one entry (BACnetDestination) of the recipient list of a notification class: valid
    /// days, time window, recipient, process identifier, confirmed notifications and the
    /// transitions to report. The recipient is picked with SelectRecipientForm from the scanned
    /// devices. A new entry starts valid on every day, all day, for every transition. OK is
    /// refused while no recipient is picked.
    /// </summary>
    public class RecipientListEditForm : Form
    {
        /// <summary>
        /// Scanned devices and the current device; they are only passed on to SelectRecipientForm
        /// when picking a recipient.
        /// </summary>
        private readonly List<BACnetDevice> bacnetDeviceList;
        private readonly BACnetDevice curDevice;
        /// <summary>
        /// Null until an existing destination supplies a recipient or one is picked; OK is refused
        /// while it stays null.
        /// </summary>
        private LannonexRecipient recipient;

        private DateTimePicker dateTimePickerFrom;
        private DateTimePicker dateTimePickerTo;
        private CheckBox[] checkBoxDays;
        private TextBox textBoxRecipient;
        private NumericUpDown numericUpDownProcessId;
        private CheckBox checkBoxConfirmed;
        private CheckBox[] checkBoxTransitions;

        public RecipientListEditForm(LannonexDestination destination, List<BACnetDevice> bacnetDeviceList, BACnetDevice curDevice)
        {
            this.bacnetDeviceList = bacnetDeviceList;
            this.curDevice = curDevice;

            // From Time,To Time,Mo,Tu,We,Th,Fr,Sa,Su,Recipient,Process Id,Confirmed,To OffNormal,To Fault,To Normal
            string[] cols = Resources.IDS_RECIPIENTLIST_COLS.Split(',');

            // All controls are placed at fixed pixel positions in a fixed-size dialog, so changing
            // a text length or adding a row means moving the coordinates below it.
            this.Text = Resources.IDS_RECIPIENT;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(440, 250);

            // Both pickers show only the time of day; the date part is today and is dropped when
            // the value becomes a LannonexTime.
            this.dateTimePickerFrom = addTimePicker(cols[0], 12);
            this.dateTimePickerTo = addTimePicker(cols[1], 42);

            // Bit 0 of the valid days is Monday, bit 6 Sunday.
            this.checkBoxDays = new CheckBox[7];
            for (int i = 0; i < 7; i++)
            {
                // Column texts 2 to 8 label the days, and each box is placed 44 pixels to the
                // right of the previous one. The resource must therefore split into at least 15
                // entries, since indices up to 14 are read.
                this.checkBoxDays[i] = new CheckBox { Text = cols[2 + i], Location = new Point(120 + i * 44, 72), AutoSize = true };
                this.Controls.Add(this.checkBoxDays[i]);
            }

            // The recipient box is read-only; the only way to change the recipient is the "..."
            // button.
            this.Controls.Add(new Label { Text = cols[9], Location = new Point(12, 105), AutoSize = true });
            this.textBoxRecipient = new TextBox { Location = new Point(120, 102), Width = 270, ReadOnly = true };
            Button buttonRecipient = new Button { Text = "...", Location = new Point(396, 101), Width = 32 };
            buttonRecipient.Click += buttonRecipient_Click;
            this.Controls.AddRange(new Control[] { this.textBoxRecipient, buttonRecipient });

            this.Controls.Add(new Label { Text = cols[10], Location = new Point(12, 135), AutoSize = true });
            // Process identifiers are Unsigned32; the property holds them as int.
            this.numericUpDownProcessId = new NumericUpDown { Location = new Point(120, 132), Width = 120, Minimum = 0, Maximum = int.MaxValue };
            // The confirmed box sits on the same row as the process identifier.
            this.checkBoxConfirmed = new CheckBox { Text = cols[11], Location = new Point(260, 133), AutoSize = true };
            this.Controls.AddRange(new Control[] { this.numericUpDownProcessId, this.checkBoxConfirmed });

            // Bit 0 of the transitions is to-offnormal, bit 1 to-fault, bit 2 to-normal.
            this.checkBoxTransitions = new CheckBox[3];
            for (int i = 0; i < 3; i++)
            {
                // Column texts 12 to 14 label the transitions, 100 pixels apart.
                this.checkBoxTransitions[i] = new CheckBox { Text = cols[12 + i], Location = new Point(120 + i * 100, 165), AutoSize = true };
                this.Controls.Add(this.checkBoxTransitions[i]);
            }

            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(272, 212), Width = 75 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(353, 212), Width = 75 };
            this.Controls.AddRange(new Control[] { buttonOk, buttonCancel });
            // OK and Cancel set DialogResult, so pressing Enter or Esc closes the dialog; the OK
            // path still passes through the closing check.
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            if (destination != null)
            {
                // Times go through toDateTime, which turns unspecified parts into 0 and caps the
                // hour, minute and second so the picker stays within today.
                this.dateTimePickerFrom.Value = toDateTime(destination.FromTime);
                this.dateTimePickerTo.Value = toDateTime(destination.ToTime);
                for (int i = 0; i < 7; i++)
                    this.checkBoxDays[i].Checked = destination.ValidDays.TestBit(i);
                this.recipient = destination.Recipient;
                // Setting a NumericUpDown below its Minimum of 0 throws, so a negative stored
                // identifier is shown as 0.
                this.numericUpDownProcessId.Value = Math.Max(0, destination.ProcessId);
                this.checkBoxConfirmed.Checked = destination.ConfFlag;
                for (int i = 0; i < 3; i++)
                    this.checkBoxTransitions[i].Checked = destination.EventTransitions.TestBit(i);
            }
            else
            {
                // A new entry covers the whole day, from 00:00:00 to 23:59:59.
                this.dateTimePickerFrom.Value = DateTime.Today;
                this.dateTimePickerTo.Value = DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59);
                foreach (CheckBox checkBox in this.checkBoxDays)
                    checkBox.Checked = true;
                foreach (CheckBox checkBox in this.checkBoxTransitions)
                    checkBox.Checked = true;
            }
            // Runs in both branches, so a new entry shows an empty recipient box.
            showRecipient();

            this.FormClosing += RecipientListEditForm_FormClosing;
        }

        /// <summary>
        /// The destination as edited; each call builds a new one.
        /// </summary>
        public LannonexDestination GetLannonexDestination()
        {
            // The bits are read back from the boxes by the same index used when loading, so bit i
            // always matches box i.
            LannonexBitString validDays = new LannonexBitString(typeof(BACnet.Types.BACnetDayOfWeekBits));
            for (int i = 0; i < 7; i++)
                validDays.SetBit(i, this.checkBoxDays[i].Checked);
            LannonexBitString transitions = new LannonexBitString(typeof(BACnet.Types.BACnetEventTransitionBits));
            for (int i = 0; i < 3; i++)
                transitions.SetBit(i, this.checkBoxTransitions[i].Checked);

            // The picker value's date part is ignored; only its time fields are used.
            LannonexTime toTime = new LannonexTime(this.dateTimePickerTo.Value);
            // The window ends with the last hundredth of its last second.
            toTime = new LannonexTime(toTime.Hour, toTime.Minute, toTime.Second, 99);

            // The numeric value fits in int because the control's Maximum is int.MaxValue. After a
            // confirmed OK the recipient is not null.
            return new LannonexDestination(validDays,
                new LannonexTime(this.dateTimePickerFrom.Value),
                toTime,
                this.recipient,
                (int)this.numericUpDownProcessId.Value,
                this.checkBoxConfirmed.Checked,
                transitions);
        }

        private DateTimePicker addTimePicker(string label, int y)
        {
            // The label sits 3 pixels lower than the picker so that its text lines up with the
            // picker's text.
            this.Controls.Add(new Label { Text = label, Location = new Point(12, y + 3), AutoSize = true });
            DateTimePicker picker = new DateTimePicker
            {
                Location = new Point(120, y),
                Width = 120,
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "HH:mm:ss",
                ShowUpDown = true
            };
            this.Controls.Add(picker);
            return picker;
        }

        /// <summary>
        /// Unspecified parts of the time count as 0.
        /// </summary>
        private static DateTime toDateTime(LannonexTime time)
        {
            // A missing time shows as midnight.
            if (time == null)
                return DateTime.Today;
            // Example: an hour of 30 shows as 23, and an unspecified minute shows as 0.
            int hour = time.IsHourUnspecified ? 0 : Math.Min((int)time.Hour, 23);
            int minute = time.IsMinuteUnspecified ? 0 : Math.Min((int)time.Minute, 59);
            int second = time.IsSecondUnspecified ? 0 : Math.Min((int)time.Second, 59);
            return DateTime.Today.AddHours(hour).AddMinutes(minute).AddSeconds(second);
        }

        private void showRecipient()
        {
            // An empty box means no recipient is picked.
            this.textBoxRecipient.Text = this.recipient != null ? this.recipient.FormatDisplayString() : "";
        }

        private void buttonRecipient_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current recipient. Cancelling it keeps the old recipient
            // unchanged.
            SelectRecipientForm form = new SelectRecipientForm(this.bacnetDeviceList, this.recipient, this.curDevice);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.recipient = form.GetSelectedRecipient();
                showRecipient();
            }
        }

        private void RecipientListEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closing with OK is checked; Cancel, Esc or the close box leave without
            // validation.
            if (this.DialogResult != DialogResult.OK)
                return;

            if (this.recipient == null)
            {
                MessageBox.Show(this, Resources.IDS_E_SELECT, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Cancelling the close keeps the dialog open so that a recipient can still be
                // picked.
                e.Cancel = true;
            }
        }
    }
}
