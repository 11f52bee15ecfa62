/*
 * A user control that sends a BACnet ReinitializeDevice request to one device, with a coldstart or
 * warmstart type and a password. The three-argument constructor subscribes to the device panel's
 * UpdatePropValues event, and each refresh enables the control only when the device reports
 * support for the service. The license check in initControls can disable the send button on its
 * own. Clicking the button builds a request from the current inputs and queues it asynchronously.
 * The completion handler shows a message box on timeout or on an error reply and stays silent on
 * success.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Lannonex.Data;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;

namespace ValbeRix
{
    public class CmdServiceReinitDeviceUC : UserControl
    {
        private BACnetDeviceObject bacnetDeviceObject;
        private MainForm mainForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbReinitType;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.ToolTip toolTip;


        public CmdServiceReinitDeviceUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets the fields and calls initControls; the parameterless one
        /// leaves them null.
        /// </summary>
        public CmdServiceReinitDeviceUC(
            BACnetDeviceObject bacnetDeviceObject,
            ObjAttrDeviceUC deviceUC,
            MainForm mainForm)
            : this()
        {
            this.bacnetDeviceObject = bacnetDeviceObject;
            deviceUC.UpdatePropValues += deviceUC_UpdatePropValues;

            this.mainForm = mainForm;
            initControls();
        }

        private void initControls()
        {
            {
                // Only Coldstart and Warmstart are offered, with Coldstart preselected; the
                // drop-down-list style stops typed entries, so the cast in reinitializeDevice
                // always finds a list item.
                var item = new LannonexEnumListItem<BACnetReinitType>(BACnetReinitType.Coldstart);
                cbReinitType.Items.Add(item);
                cbReinitType.Items.Add(new LannonexEnumListItem<BACnetReinitType>(BACnetReinitType.Warmstart));
                cbReinitType.SelectedItem = item;
            }

            toolTip.SetToolTip(btnDownload, Properties.Resources.IDS_SEND);


            // Sending is disabled unless every WriteProperties bit is set in LicenseActivation; no
            // other code here re-enables the button.
            if ((mainForm.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties)
                != MainForm.LicenseActivationFlags.WriteProperties)
            {
                btnDownload.Enabled = false;
            }
        }

        /// <summary>
        /// Raised on each property refresh of the device panel; disabling this control also greys
        /// out its child controls.
        /// </summary>
        private void deviceUC_UpdatePropValues(object sender, UpdatePropValuesEventArgs e)
        {
            // Starts false, so a missing property or a value that is not ILannonexServicesBits disables
            // the panel.
            bool enabled = false;

            if (e.PropValues.ContainsKey(BACnetPropertyID.ProtocolServicesSupported))
            {
                var bits = (e.PropValues[BACnetPropertyID.ProtocolServicesSupported]
                              as ILannonexServicesBits);
                enabled = (bits != null) && bits.IsReinitializeDeviceSupported;
            }


            Enabled = enabled;
        }

        private void btnDownload_Click (object sender, EventArgs e)
        {
            reinitializeDevice();
        }

        /// <summary>
        /// The reinit type and the raw password text are read at click time and passed straight to
        /// the request constructor.
        /// </summary>
        private void reinitializeDevice()
        {
            using (new BACnetObjectID(bacnetDeviceObject.ObjId.Type,
                bacnetDeviceObject.ObjId.InstNum))
            {
                var req = new BACnetReinitDeviceRequest(
                    new BACnetAddress(bacnetDeviceObject.BACnetDevice.Address),
                    ((LannonexEnumListItem<BACnetReinitType>)cbReinitType.SelectedItem).Value,
                    tbPassword.Text);
                req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties
                    (bacnetDeviceObject.BACnetDevice.MaxAPDULengthAccepted);
                req.Tag = bacnetDeviceObject;
                req.Completed += reinitDeviceReq_Completed;
                // Captured during the click on the UI thread, so the request carries the context
                // of the thread that owns the message boxes in reinitDeviceReq_Completed.
                req.SyncContext = SynchronizationContext.Current;
                BACnetSession.RequestHandler.EnqueueRequest(req);
            }
        }

        /// <summary>
        /// A timeout is checked before the service type; only a ReinitializeDevice reply is
        /// examined for failure.
        /// </summary>
        private void reinitDeviceReq_Completed(BACnetRequest sender)
        {
            if (sender.IsStatusTimeout)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_WRITE_TIMEOUT,
                    Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            if (sender.ServiceType == BACnetServicesBits.ReinitializeDevice)
            {
                var reinitDeviceReq = (BACnetReinitDeviceRequest)sender;

                if (!sender.Succeeded)
                {
                    MessageBox.Show(this, reinitDeviceReq.GetErrorDetails().FormatDisplayString(),
                        Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        /// <summary>
        /// The components container owns the tooltip, so disposing it releases that too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two labels are locals rather than fields, since no other code refers to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CmdServiceReinitDeviceUC));
            this.cbReinitType = new System.Windows.Forms.ComboBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // cbReinitType
            // 
            resources.ApplyResources(this.cbReinitType, "cbReinitType");
            this.cbReinitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReinitType.FormattingEnabled = true;
            this.cbReinitType.Name = "cbReinitType";
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Image = Properties.Resources.Send2IO_16;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // CmdServiceReinitDeviceUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(label2);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.cbReinitType);
            this.Controls.Add(label1);
            this.Name = "CmdServiceReinitDeviceUC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
