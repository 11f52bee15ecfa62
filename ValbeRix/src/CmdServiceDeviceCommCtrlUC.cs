/*
 * A user control that sends a BACnet DeviceCommunicationControl request to one device, built from
 * a control value, an optional duration in minutes and a password. The three-argument constructor
 * subscribes to the device panel's UpdatePropValues event, and each refresh enables or disables
 * the whole control according to whether the device reports support for the service. Changing the
 * control value or the infinite checkbox recomputes which duration controls are enabled. The send
 * button reads the current inputs and queues an asynchronous request on the shared session
 * handler. The completion handler shows a message box only on timeout or error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Lannonex.Data;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;

namespace ValbeRix
{
    public class CmdServiceDeviceCommCtrlUC : UserControl
    {
        /// <summary>
        /// Supplies the address, object ID and maximum APDU length for each request; only the
        /// three-argument constructor sets it.
        /// </summary>
        private BACnetDeviceObject bacnetDeviceObject;
        private MainForm mainForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label lbTimeDuration;
        private System.Windows.Forms.NumericUpDown nudTimeDuration;
        private System.Windows.Forms.Label lbUnitTimeDuration;
        private System.Windows.Forms.CheckBox cbInfinite;
        private System.Windows.Forms.ComboBox cbControlValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip;


        /// <summary>
        /// Only builds the designer controls, so bacnetDeviceObject and mainForm stay null and
        /// initControls is not run.
        /// </summary>
        public CmdServiceDeviceCommCtrlUC()
        {
            InitializeComponent();
        }

        public CmdServiceDeviceCommCtrlUC(
            BACnetDeviceObject bacnetDeviceObject,
            ObjAttrDeviceUC deviceUC,
            MainForm mainForm)
            : this()
        {
            this.bacnetDeviceObject = bacnetDeviceObject;
            // From here on, every property refresh of the device panel decides this control's
            // Enabled state.
            deviceUC.UpdatePropValues += deviceUC_UpdatePropValues;

            this.mainForm = mainForm;
            // initControls reads mainForm, so the field must be assigned before this call.
            initControls();
        }

        private void initControls()
        {
            var items = LannonexEnumListItem<BACnetDCCValue>.CreateEnumItems();
            cbControlValue.Items.AddRange(items);
            // Setting SelectedItem raises SelectedIndexChanged, which already runs
            // updateControlStates with a valid selection; the cast there needs an item to be
            // selected.
            cbControlValue.SelectedItem = items.First(item => item.Value == BACnetDCCValue.Enable);

            updateUnitText();
            updateControlStates();
            toolTip.SetToolTip(btnDownload, Properties.Resources.IDS_SEND);


            // The AND keeps only the WriteProperties bits; unless all of them are set in
            // LicenseActivation, sending is disabled, and updateControlStates never re-enables the
            // button.
            if ((mainForm.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties)
                != MainForm.LicenseActivationFlags.WriteProperties)
            {
                btnDownload.Enabled = false;
            }
        }

        /// <summary>
        /// Enabled is set on the whole control, so its child controls are disabled too; a missing
        /// ProtocolServicesSupported entry, a value of another type or a cleared DCC bit all give
        /// false.
        /// </summary>
        private void deviceUC_UpdatePropValues (object sender, UpdatePropValuesEventArgs e)
        {
            bool enabled = false;

            if (e.PropValues.ContainsKey(BACnetPropertyID.ProtocolServicesSupported))
            {
                var bits = (e.PropValues[BACnetPropertyID.ProtocolServicesSupported]
                              as ILannonexServicesBits);
                enabled = (bits != null) && bits.IsDeviceCommControlSupported;
            }


            Enabled = enabled;
        }

        private void updateUnitText()
        {
            var odbUnit = new OdbUnit(BACnetEngineeringUnits.Minutes);
            // BinarySearch needs OdbUnitList sorted by OdbUnit's ordering; a negative index means
            // no Minutes entry exists, and the unit label is then blanked.
            int index = mainForm.OdbUnitList.BinarySearch(odbUnit);


            if (index >= 0)
            {
                odbUnit = mainForm.OdbUnitList[index];
                lbUnitTimeDuration.Text = odbUnit.TextS1;
            }
            else
            {
                lbUnitTimeDuration.Text = string.Empty;
            }
        }

        /// <summary>
        /// Example: with Enable selected, byTimeDuration is false and every duration control is
        /// disabled; with another value and Infinite checked (the designer default), the checkbox
        /// and its label are enabled but the number box and unit label stay disabled.
        /// </summary>
        private void updateControlStates()
        {
            var dccValue = ((LannonexEnumListItem<BACnetDCCValue>)cbControlValue.SelectedItem).Value;


            bool byTimeDuration = (dccValue != BACnetDCCValue.Enable);
            bool isInfinite = cbInfinite.Checked;


            cbInfinite.Enabled = byTimeDuration;
            nudTimeDuration.Enabled = !isInfinite && byTimeDuration;
            lbUnitTimeDuration.Enabled = !isInfinite && byTimeDuration;
            lbTimeDuration.Enabled = byTimeDuration;
        }

        private void cbInfinite_CheckedChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        private void cbControlValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        private void btnDownload_Click (object sender, EventArgs e)
        {
            deviceCommControl();
        }

        private void deviceCommControl()
        {
            using (new BACnetObjectID(bacnetDeviceObject.ObjId.Type,
                bacnetDeviceObject.ObjId.InstNum))
            {
                var req = new BACnetDeviceCommControlRequest(
                    new BACnetAddress(bacnetDeviceObject.BACnetDevice.Address),
                    ((LannonexEnumListItem<BACnetDCCValue>)cbControlValue.SelectedItem).Value);

                // A duration of 0 is sent for Enable or when Infinite is checked; otherwise the
                // number box value in minutes is sent, e.g. 30 gives TimeDuration 30, and the
                // designer minimum of 1 keeps a timed value above 0.
                if ((req.DCCInfo.DCCValue == BACnetDCCValue.Enable) || cbInfinite.Checked)
                {
                    req.DCCInfo.TimeDuration = 0;
                }
                else
                {
                    req.DCCInfo.TimeDuration = Convert.ToUInt32(nudTimeDuration.Value);
                }
                // The password is taken from the masked text box as an ANSI string; an empty box
                // sends an empty string.
                req.DCCInfo.Password.Init(tbPassword.Text, BACnetStringType.ANSI);

                req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties
                    (bacnetDeviceObject.BACnetDevice.MaxAPDULengthAccepted);
                req.Tag = bacnetDeviceObject;
                req.Completed += commControlReq_Completed;
                // Captured while the click runs on the UI thread, so the request carries the
                // context of the thread that owns the message boxes shown in
                // commControlReq_Completed.
                req.SyncContext = SynchronizationContext.Current;
                // Enqueuing returns at once; the outcome arrives only through the Completed event.
                BACnetSession.RequestHandler.EnqueueRequest(req);
            }
        }

        /// <summary>
        /// A timeout is reported first; after that only a DeviceCommControl result is inspected,
        /// and a successful one shows nothing.
        /// </summary>
        private void commControlReq_Completed(BACnetRequest sender)
        {
            if (sender.IsStatusTimeout)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_WRITE_TIMEOUT,
                    Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            if (sender.ServiceType == BACnetServicesBits.DeviceCommControl)
            {
                var commControlReq = (BACnetDeviceCommControlRequest)sender;

                if (!sender.Succeeded)
                {
                    MessageBox.Show(this, commControlReq.GetErrorDetails().FormatDisplayString(),
                        Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the password box masks input, Infinite starts checked, and the duration
        /// box starts at its minimum of 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CmdServiceDeviceCommCtrlUC));
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.lbTimeDuration = new System.Windows.Forms.Label();
            this.nudTimeDuration = new System.Windows.Forms.NumericUpDown();
            this.lbUnitTimeDuration = new System.Windows.Forms.Label();
            this.cbInfinite = new System.Windows.Forms.CheckBox();
            this.cbControlValue = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Image = Properties.Resources.Send2IO_16;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lbTimeDuration
            // 
            resources.ApplyResources(this.lbTimeDuration, "lbTimeDuration");
            this.lbTimeDuration.Name = "lbTimeDuration";
            // 
            // nudTimeDuration
            // 
            resources.ApplyResources(this.nudTimeDuration, "nudTimeDuration");
            this.nudTimeDuration.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nudTimeDuration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTimeDuration.Name = "nudTimeDuration";
            this.nudTimeDuration.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbUnitTimeDuration
            // 
            resources.ApplyResources(this.lbUnitTimeDuration, "lbUnitTimeDuration");
            this.lbUnitTimeDuration.Name = "lbUnitTimeDuration";
            // 
            // cbInfinite
            // 
            resources.ApplyResources(this.cbInfinite, "cbInfinite");
            this.cbInfinite.Checked = true;
            this.cbInfinite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbInfinite.Name = "cbInfinite";
            this.cbInfinite.UseVisualStyleBackColor = true;
            this.cbInfinite.CheckedChanged += new System.EventHandler(this.cbInfinite_CheckedChanged);
            // 
            // cbControlValue
            // 
            resources.ApplyResources(this.cbControlValue, "cbControlValue");
            this.cbControlValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControlValue.FormattingEnabled = true;
            this.cbControlValue.Name = "cbControlValue";
            this.cbControlValue.SelectedIndexChanged += new System.EventHandler(this.cbControlValue_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CmdServiceDeviceCommCtrlUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbControlValue);
            this.Controls.Add(this.cbInfinite);
            this.Controls.Add(this.lbUnitTimeDuration);
            this.Controls.Add(this.nudTimeDuration);
            this.Controls.Add(this.lbTimeDuration);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDownload);
            this.Name = "CmdServiceDeviceCommCtrlUC";
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
