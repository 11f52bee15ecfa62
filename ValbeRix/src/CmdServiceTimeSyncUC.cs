/*
 * Sends a BACnet TimeSynchronization request to one device. The three-argument constructor
 * subscribes to the device panel's property updates, and those updates decide whether this control
 * is enabled and whether the UTC choice is locked. The send button is disabled when the license
 * lacks write access. On click, the chosen time (picked date and time, or the current local time)
 * goes into a request that is queued on the session handler. The completion handler reports
 * timeouts and failures in a message box.
 */
using System;
using System.Windows.Forms;

using Lannonex.Data;
using BACnet;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Access;
using BACnet.Access.DateTime;

namespace ValbeRix
{
   public partial class CmdServiceTimeSyncUC : UserControl
   {
      private BACnetDeviceObject bacnetDeviceObject;
      private MainForm mainForm;

      /// <summary>
      /// Constructor
      /// </summary>
      public CmdServiceTimeSyncUC()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Sending needs this constructor. The parameterless one leaves bacnetDeviceObject and
      /// mainForm unset, and timeSync reads bacnetDeviceObject.
      /// </summary>
      public CmdServiceTimeSyncUC(BACnetDeviceObject bacnetDeviceObject, ObjAttrDeviceUC deviceUC, MainForm mainForm): this()
      {
         this.bacnetDeviceObject = bacnetDeviceObject;
         deviceUC.UpdatePropValues += new EventHandler<UpdatePropValuesEventArgs>(deviceUC_UpdatePropValues);
         this.mainForm = mainForm;
         initControls();
      }

      private void initControls()
      {
         toolTip.SetToolTip(btnDownload, Properties.Resources.IDS_SEND);

         // The mask test passes only when the WriteProperties bit is set in LicenseActivation. Any
         // other combination of flags leaves the button disabled.
         if ((mainForm.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
         {
            btnDownload.Enabled = false;
         }
      }

      private void updateControlStates()
      {
         // The pickers are editable only while rbThisTime is checked. Otherwise getBACnetDateTime
         // ignores them and uses the current time.
         bool enable_datetime_controls = rbThisTime.Checked;

         dtpDate.Enabled = enable_datetime_controls;
         dtpTime.Enabled = enable_datetime_controls;
      }

      private void deviceUC_UpdatePropValues(object sender, UpdatePropValuesEventArgs e)
      {
         bool supported = false;
         bool supported_utc = false;

         if (e.PropValues.ContainsKey(BACnetPropertyID.ProtocolServicesSupported))
         {
            ILannonexServicesBits bit_util = e.PropValues[BACnetPropertyID.ProtocolServicesSupported] as ILannonexServicesBits;

            if (bit_util != null)
            {
               supported = bit_util.IsTimeSynchronizationSupported;
               supported_utc = bit_util.IsUTCTimeSynchronizationSupported;
            }
         }

         // The panel stays disabled when the property is absent or is not an ILannonexServicesBits.
         this.Enabled = supported || supported_utc;

         // When the device supports only one variant, the checkbox is forced to that variant and
         // locked. For example, supported false with supported_utc true gives UTC checked and
         // disabled. When both are supported, the checkbox is left as it is.
         if (this.Enabled)
         {
            if (!supported)
            {
               this.cbUTC.Checked = true;
               this.cbUTC.Enabled = false;
            }
            else if (!supported_utc)
            {
               this.cbUTC.Checked = false;
               this.cbUTC.Enabled = false;
            }
         }
      }

      //------------------------event handler------------------------
      private void rbThisTime_CheckedChanged(object sender, EventArgs e)
      {
         updateControlStates();
      }

      private void btnDownload_Click(object sender, EventArgs e)
      {
         timeSync();
      }

      //------------------------helper------------------------
      //get us date&time
      private BACnetDateTime getBACnetDateTime()
      {
         DateTime dt = DateTime.MinValue;

         if (this.rbThisTime.Checked)
         {
            System.DateTime dt_date =  this.dtpDate.Value.Date;
            System.DateTime dt_time =  this.dtpTime.Value;
            // The calendar day comes from dtpDate and the clock time from dtpTime. For example, a
            // picked day plus 14:30:00 gives that day at 14:30:00.
            dt = dt_date + dt_time.TimeOfDay;
         }
         else
            dt = DateTime.Now;

         // The value is not converted to UTC here, even when cbUTC is checked. The UTC choice is
         // passed to the request separately.
         return BACnetDateTime.FromDateTime(dt);
      }

      private void timeSync()
      {
         using (BACnetObjectID objId = new BACnetObjectID(bacnetDeviceObject.ObjId.Type, bacnetDeviceObject.ObjId.InstNum))
         {
            BACnetTimeSyncRequest req = new BACnetTimeSyncRequest(new BACnetAddress(bacnetDeviceObject.BACnetDevice.Address),
                  getBACnetDateTime(), this.cbUTC.Checked);
            req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bacnetDeviceObject.BACnetDevice.MaxAPDULengthAccepted);
            req.Tag = bacnetDeviceObject;
            req.Completed += timeSyncReq_Completed;
            // The context is read on the thread running the click handler, which is the UI thread.
            // The completion handler shows message boxes owned by this control.
            req.SyncContext = System.Threading.SynchronizationContext.Current;
            BACnetSession.RequestHandler.EnqueueRequest(req);
         }
      }

      private void timeSyncReq_Completed(BACnetRequest sender)
      {
         // A timeout returns early. Any other failure is reported only for the TimeSynchronization
         // service type, using the request's error details.
         if (sender.IsStatusTimeout)
         {
            MessageBox.Show(this, Properties.Resources.IDS_E_WRITE_TIMEOUT, Properties.Resources.IDS_APP_TITLE,
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }

         if (sender.ServiceType == BACnetServicesBits.TimeSynchronization)
         {
            BACnetTimeSyncRequest req = (BACnetTimeSyncRequest)sender;

            if (!sender.Succeeded)
            {
               MessageBox.Show(this, req.GetErrorDetails().FormatDisplayString(), Properties.Resources.IDS_APP_TITLE,
                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
         }
      }
   }
}
