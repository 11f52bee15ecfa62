/*
 * Builds a BACnet GetEnrollmentSummary request for one device from filters picked in this control,
 * sends it, and shows the results. initControls fills the acknowledgement, state and event-type
 * combos from enums and the notification-class combo from the device's object list. The update
 * methods enable each filter's inputs only while its checkbox is ticked. The download button and a
 * refresh request from the open result dialog both run getEnrollmentSummary, which adds only the
 * ticked filters and queues the request. The completion handler converts the returned summaries
 * and either opens a modal EnrollmentSummaryForm or, if one is already open, passes the new data
 * to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using Lannonex.Data;
using Lannonex.Data.ServiceInfo;
using BACnet.Types;

namespace ValbeRix
{
    /// <summary>
    /// Summary description for CmdServiceGetEnrollmentSummaryUC.
    /// </summary>
    public partial class CmdServiceGetEnrollmentSummaryUC : UserControl
    {
        /// <summary>
        /// The value -1 cast to the enum, unchecked; excludedEventTypes hands it to CreateEnumItems
        /// so it never shows up in the event-type list.
        /// </summary>
        private const BACnetEventType ExcludedEventType = unchecked((BACnetEventType)(-1));

        private BACnetDeviceObject bacnetDeviceObject;
        private MainForm mainForm;

        private LannonexRecipient recipient;

        /// <summary>
        /// Results of the last successful request; cleared to null at the start of every new
        /// request.
        /// </summary>
        private LannonexEnrollmentSummary[] summaries;
        /// <summary>
        /// Non-null only while the result dialog is open; the completion handler uses it to choose
        /// between opening a new dialog and refreshing the open one.
        /// </summary>
        private EnrollmentSummaryForm enrollmentSummaryForm;

        public CmdServiceGetEnrollmentSummaryUC()
        {
            InitializeComponent();
        }

        public CmdServiceGetEnrollmentSummaryUC(BACnetDeviceObject bacnetDeviceObject, ObjAttrDeviceUC deviceUC, MainForm mainForm)
            : this()
        {
            this.bacnetDeviceObject = bacnetDeviceObject;
            this.mainForm = mainForm;

            // Default recipient, the device with instance 1, until the user picks another through
            // btnAddr_Click.
            this.recipient = new LannonexRecipient(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, 1));

            // Needs bacnetDeviceObject to be set first, because it reads the device's supported
            // services and its object list.
            initControls();
        }

        // Liefert die Eventtypen, die in der Auswahl der Eventtypen ausgeschlossen werden
        private IEnumerable<BACnetEventType> excludedEventTypes()
        {
            yield return ExcludedEventType;
        }

        private void initControls()
        {
            tbAddress.Text = this.recipient.FormatDisplayString();

            // A device that does not report GetEnrollmentSummary support gets a disabled download
            // button, so no request can be sent from this control.
            if (!this.bacnetDeviceObject.BACnetDevice.ServicesBits.IsGetEnrollmentSummarySupported)
            {
                this.btnDownload.Enabled = false;
            }

            // BACnetAckFilter

            /// erstellt ein Array aus Klasse LannonexEnumListItem mit allen Enumerationen aus BACnetAckFilter
            var enumAckFilter = LannonexEnumListItem<BACnetAckFilter>.CreateEnumItems();

            /// fügt alle Enumerationen für BacnetAckFilter im BACnetAckFilter-UserControl ein.
            this.comboAckFilter.Items.AddRange(enumAckFilter);

            /// wählt das Element mit 'item.Value == BACnetAckFilter.ALL' aus
            this.comboAckFilter.SelectedItem = enumAckFilter.First(item => item.Value == BACnetAckFilter.ALL);

            // Hinzufügen des restlichen UserControls (vgl. comboStateFilter, comboEventType)
            var enumStateFilter = LannonexEnumListItem<BACnetStateFilter>.CreateEnumItems();
            this.comboStateFilter.Items.AddRange(enumStateFilter);
            // First() throws if the enum items lack the wanted value, so each default selection
            // here must be one CreateEnumItems returns.
            this.comboStateFilter.SelectedItem = enumStateFilter.First(item => item.Value == BACnetStateFilter.ACTIVE);

            // BacnetEventType
            var enumEventType = LannonexEnumListItem<BACnetEventType>.CreateEnumItems(excludedEventTypes());
            this.comboEventType.Items.AddRange(enumEventType);
            // OutOfRange must not be in the excluded set, or First() finds no match.
            this.comboEventType.SelectedItem = enumEventType.First(item => item.Value == BACnetEventType.OutOfRange);

            // NotificationClass
            foreach (BACnetObject bacnetObject in this.bacnetDeviceObject.BACnetDevice.BACnetObjectList)
            {
                // Only notification-class objects are listed; the combo holds the BACnetObject
                // itself, and getEnrollmentSummary later reads its instance number.
                if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_NOTIFICATION_CLASS)
                {
                    comboBoxNotificationClass.Items.Add(bacnetObject);
                }
            }

            // With no notification-class objects the combo stays empty with nothing selected, and
            // the notification-class filter is then left out of the request.
            if (comboBoxNotificationClass.Items.Count > 0)
            {
                comboBoxNotificationClass.SelectedIndex = 0;
            }

            this.toolTip.SetToolTip(this.btnDownload, ValbeRix.Properties.Resources.IDS_READ);

            // Brings the enabled state of every filter input in line with its checkbox, since some
            // inputs start enabled in the designer.
            updateControls();
        }

        private void updateControls()
        {
            updateOtherControls();
            updateRecipientControls();
            updatePriorityControls();
        }

        private void updateOtherControls()
        {
            this.comboStateFilter.Enabled = this.cbEventState.Checked;
            this.comboEventType.Enabled = this.cbEventType.Checked;
            this.comboBoxNotificationClass.Enabled = this.cbNotifClass.Checked;
        }

        private void updateRecipientControls()
        {
            var enabled = this.cbEnrollment.Checked;
            this.lbProcessId.Enabled = enabled;
            this.nudProcessId.Enabled = enabled;
            this.lbAddress.Enabled = enabled;
            this.tbAddress.Enabled = enabled;
            this.btnAddr.Enabled = enabled;
        }

        private void updatePriorityControls()
        {
            var enabled = this.cbPriority.Checked;
            this.lbMinPrio.Enabled = enabled;
            this.lbMaxPrio.Enabled = enabled;
            this.nudMinPrio.Enabled = enabled;
            this.nudMaxPrio.Enabled = enabled;
        }

        private void cbRecipient_CheckedChanged(object sender, EventArgs e)
        {
            updateRecipientControls();
        }

        private void checkboxOther_CheckedChanged(object sender, EventArgs e)
        {
            updateOtherControls();
        }

        private void cbPriority_CheckedChanged(object sender, EventArgs e)
        {
            updatePriorityControls();
        }

        private void btnAddr_Click(object sender, EventArgs e)
        {
            var form = new RecipientForm(this.recipient);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // The recipient is replaced only when the dialog ends with OK; Cancel keeps the
                // previous one and its displayed text.
                this.recipient = form.Recipient;
                this.tbAddress.Text = this.recipient.FormatDisplayString();
            }
        }

        /// <summary>
        /// Deferred iterator: it reads this.summaries when enumerated, not when called.
        /// </summary>
        private IEnumerable<LannonexObjectIdentifier> enumObjectIDs()
        {
            foreach (var entry in this.summaries)
            {
                yield return entry.ObjectID;
            }
        }

        private void getEnrollmentSummary()
        {
            // Clears stale results so nothing from an earlier request stays in place while this
            // one is pending.
            this.summaries = null;

            using (new BACnetObjectID(
                this.bacnetDeviceObject.BACnetDevice.BACnetDeviceObject.ObjId.Type,
                this.bacnetDeviceObject.BACnetDevice.BACnetDeviceObject.ObjId.InstNum))
            {
                // The acknowledgement filter is always sent; the other filters below are added
                // only when their checkbox is ticked.
                var req = new BACnetGetEnrollmentSummaryRequest(
                    new BACnetAddress(
                        this.bacnetDeviceObject.BACnetDevice.Address),
                        ((LannonexEnumListItem<BACnetAckFilter>)this.comboAckFilter.SelectedItem).Value,
                        0);

                if (this.cbEventState.Checked)
                {
                    req.Filter.EventState = ((LannonexEnumListItem<BACnetStateFilter>)comboStateFilter.SelectedItem).Value;
                }

                if (this.cbEventType.Checked)
                {
                    req.Filter.EventType = ((LannonexEnumListItem<BACnetEventType>)comboEventType.SelectedItem).Value;
                }

                if (this.cbNotifClass.Checked)
                {
                    // The 'as' cast yields null when nothing is selected, so a ticked but empty
                    // notification-class combo adds no filter.
                    var cmbItem = comboBoxNotificationClass.SelectedItem as BACnetObject;
                    if (cmbItem != null)
                    {
                        req.Filter.NotificationClass = cmbItem.ObjId.InstNum;
                    }
                }

                if (this.cbEnrollment.Checked)
                {
                    // The wrapper is disposed right after CopyRecipient, so the filter must hold
                    // its own copy of the recipient and process id.
                    using (var recipiantProcess =
                        new BACnetRecipientProcess(
                            new LannonexRecipientProcess(
                                this.recipient,
                                (uint)this.nudProcessId.Value)))
                    {
                        req.Filter.CopyRecipient(recipiantProcess);
                    }
                }

                if (this.cbPriority.Checked)
                {
                    // Decimal values are cast to byte; nudMaxPrio goes up to 255, so for example
                    // min 3 and max 255 give SetPriority(3, 255).
                    req.Filter.SetPriority((byte)this.nudMinPrio.Value,(byte)this.nudMaxPrio.Value);
                }

                // APDU settings are built from the maximum APDU length the device accepts.
                req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bacnetDeviceObject.BACnetDevice.MaxAPDULengthAccepted);

                req.Completed += this.getEnrollmentSummaryReq_Completed;
                // The caller's synchronization context is handed to the request; from a click
                // handler this is the UI thread's context.
                req.SyncContext = System.Threading.SynchronizationContext.Current;
                // Queuing does not block: the method returns at once and the result arrives later
                // in getEnrollmentSummaryReq_Completed.
                BACnetSession.RequestHandler.EnqueueRequest(req);
            }
        }

        private void getEnrollmentSummaryReq_Completed(BACnetRequest sender)
        {
            if (sender.IsStatusTimeout)
            {
                MessageBox.Show(
                    this,
                    ValbeRix.Properties.Resources.IDS_E_WRITE_TIMEOUT,
                    ValbeRix.Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                return;
            }


            // Completions of any other service type are ignored.
            if (sender.ServiceType == BACnetServicesBits.SERVICE_GET_ENROLLMENT_SUMMARY)
            {
                var req = (BACnetGetEnrollmentSummaryRequest)sender;

                if (!sender.Succeeded)
                {
                    MessageBox.Show(
                        this,
                        req.GetErrorDetails().FormatDisplayString(),
                        ValbeRix.Properties.Resources.IDS_APP_TITLE,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);

                    return;
                }

                var summaries = new LannonexEnrollmentSummary[req.Summaries.Length];
                for (int i = 0 ; i < req.Summaries.Length ; i++)
                {
                    summaries[i] = req.Summaries[i].ToLannonexEnrollmentSummary();
                }

                this.summaries = summaries;

                // First download: the field is null, so a dialog is created, and ShowDialog blocks
                // until the user closes it. A refresh asked for from inside that dialog completes
                // while the field is still set and goes to the else branch.
                if (this.enrollmentSummaryForm == null)
                {
                    this.enrollmentSummaryForm = new EnrollmentSummaryForm(
                        this.bacnetDeviceObject.BACnetDevice,
                        this.summaries,
                        this.mainForm);

                    // Lets the dialog ask for a fresh request using this control's current filter
                    // settings.
                    this.enrollmentSummaryForm.UpdateEnrollmentSummary += enrollmentSummaryForm_UpdateEnrollmentSummary;

                    this.enrollmentSummaryForm.ShowDialog(this);

                    // Reset after closing so the next download opens a new dialog instead of
                    // updating a closed one.
                    this.enrollmentSummaryForm = null;
                }
                else
                {
                    this.enrollmentSummaryForm.UpdateEnrollmentSummaryData(this.summaries);
                }
            }
        }

        private void enrollmentSummaryForm_UpdateEnrollmentSummary(object sender, EventArgs e)
        {
            // Runs the same request path as the download button, and its result goes to the open
            // dialog.
            getEnrollmentSummary();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            getEnrollmentSummary();
        }
    }
}
