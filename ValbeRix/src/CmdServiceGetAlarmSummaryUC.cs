/*
 * A user control with one button that reads the alarm summary of a BACnet device and shows it in a
 * modal AlarmSummaryForm. Both a button click and the form's UpdateAlarmSummary event call
 * getAlarmSummary, which clears the stored result and queues an asynchronous GetAlarmSummary
 * request. On success, the completion handler converts each returned entry. It then either opens
 * the dialog or, if the dialog is already open, passes the new data into it. The summaries field
 * holds the last converted result, and alarmSummaryForm is non-null only while the dialog is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Lannonex.Data;
using Lannonex.Data.ServiceInfo;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;

namespace ValbeRix
{
    public class CmdServiceGetAlarmSummaryUC : UserControl
    {
        private BACnetDeviceObject bacnetDeviceObject;
        private MainForm mainForm;
        /// <summary>
        /// Last converted response; set to null when each request starts, so it stays null after a
        /// timeout or error.
        /// </summary>
        private LannonexAlarmSummary[] summaries;
        /// <summary>
        /// Non-null only while the dialog is open, so a refresh asked for from inside the dialog
        /// updates it instead of opening a second one.
        /// </summary>
        private AlarmSummaryForm alarmSummaryForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ToolTip toolTip;


        public CmdServiceGetAlarmSummaryUC()
        {
            InitializeComponent();
        }

        public CmdServiceGetAlarmSummaryUC(
            BACnetDeviceObject bacnetDeviceObject,
            ObjAttrDeviceUC deviceUC,
            MainForm mainForm)
            : this()
        {
            this.bacnetDeviceObject = bacnetDeviceObject;
            this.mainForm = mainForm;
            initControls();
        }

        private void initControls()
        {
            // The support bit is read once from the device object at construction; no
            // property-refresh event is subscribed here, so the button state stays as set now.
            if (!bacnetDeviceObject.BACnetDevice.ServicesBits.IsGetAlarmSummarySupported)
            {
                btnDownload.Enabled = false;
            }

            toolTip.SetToolTip(btnDownload, Properties.Resources.IDS_READ);
        }

        /// <summary>
        /// Yields lazily from summaries, so it must only be enumerated after a successful response
        /// has stored a non-null array.
        /// </summary>
        private System.Collections.Generic.IEnumerable<LannonexObjectIdentifier> enumObjectIDs()
        {
            foreach (var summary in summaries)
            {
                yield return summary.ObjectID;
            }
        }

        private void getAlarmSummary()
        {
            summaries = null;


            using (new BACnetObjectID(bacnetDeviceObject.ObjId.Type,
                bacnetDeviceObject.ObjId.InstNum))
            {
                // The request targets the device's own address; the 0 is passed through as given.
                var req = new BACnetGetAlarmSummaryRequest(
                    new BACnetAddress(bacnetDeviceObject.BACnetDevice.Address), 0);

                req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties
                    (bacnetDeviceObject.BACnetDevice.MaxAPDULengthAccepted);
                req.Tag = bacnetDeviceObject;
                req.Completed += getAlarmSummaryReq_Completed;
                req.SyncContext = SynchronizationContext.Current;
                BACnetSession.RequestHandler.EnqueueRequest(req);
            }
        }

        private void getAlarmSummaryReq_Completed(BACnetRequest sender)
        {
            if (sender.IsStatusTimeout)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_WRITE_TIMEOUT,
                    Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            if (sender.ServiceType == BACnetServicesBits.GetAlarmSummary)
            {
                var getAlarmSummaryReq = (BACnetGetAlarmSummaryRequest)sender;

                if (!sender.Succeeded)
                {
                    MessageBox.Show(this, getAlarmSummaryReq.GetErrorDetails().FormatDisplayString(),
                        Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    // Entries are converted into a local array that is stored in the field only
                    // when complete, e.g. three returned entries give a three-element array before
                    // the field changes.
                    var summaries = new LannonexAlarmSummary[getAlarmSummaryReq.Summaries.Length];
                    for (int i = 0; i < getAlarmSummaryReq.Summaries.Length; i++)
                    {
                        summaries[i] = getAlarmSummaryReq.Summaries[i].ToLannonexAlarmSummary();
                    }
                    this.summaries = summaries;

                    // ShowDialog blocks in a nested message loop; a refresh during that time
                    // completes in the else branch, and resetting the field after the dialog
                    // closes lets the next click open a new dialog.
                    if (alarmSummaryForm == null)
                    {
                        alarmSummaryForm = new AlarmSummaryForm(bacnetDeviceObject,
                            summaries, mainForm);
                        alarmSummaryForm.UpdateAlarmSummary += alarmSummaryForm_UpdateAlarmSummary;
                        alarmSummaryForm.ShowDialog(this);
                        alarmSummaryForm = null;
                    }
                    else
                    {
                        alarmSummaryForm.UpdateAlarmSummaryData(summaries);
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the open dialog to request fresh data; the reply is routed back through
        /// getAlarmSummaryReq_Completed.
        /// </summary>
        private void alarmSummaryForm_UpdateAlarmSummary(object sender, EventArgs e)
        {
            getAlarmSummary();
        }

        private void btnDownload_Click (object sender, EventArgs e)
        {
            getAlarmSummary();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDownload = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Image = Properties.Resources.Send2PDM_16;
            this.btnDownload.Location = new System.Drawing.Point(47, 0);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(28, 28);
            this.btnDownload.TabIndex = 6;
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // CmdServiceGetAlarmSummaryUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDownload);
            this.Name = "CmdServiceGetAlarmSummaryUC";
            this.Size = new System.Drawing.Size(82, 59);
            this.ResumeLayout(false);
        }
    }
}
