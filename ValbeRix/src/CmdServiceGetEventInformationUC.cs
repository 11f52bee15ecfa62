/*
 * Fetches a device's event summaries with paged GetEventInformation requests and shows them in
 * EventInformationForm. A click starts an empty list, and each completed request appends its
 * summaries. While the reply says more follow, the next request resumes after the last object
 * received. On the last page the collected list opens the form as a modal dialog or, if that
 * dialog is already open and asked for a refresh, replaces its data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ALROREN.Controls;
using TenTec.Windows.iGridLib;

using Lannonex.Data;
using Lannonex.Data.ServiceInfo;

using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;


namespace ValbeRix
{
	public partial class CmdServiceGetEventInformationUC : UserControl
	{
		/// <summary>
		/// Passed with every request as the limit on event summaries returned.
		/// </summary>
		const int maxEventSummaries = 1024;

		BACnetDeviceObject bacnetDeviceObject;
		MainForm mainForm;
		
		List<LannonexEventSummary> summaries;
		LannonexObjectIdentifier lastReceived;
		EventInformationForm eventInformationForm;
		
		#region Constructor and initialization

		public CmdServiceGetEventInformationUC()
		{
			InitializeComponent();
		}

		public CmdServiceGetEventInformationUC(BACnetDeviceObject bacnetDeviceObject, ObjAttrDeviceUC deviceUC, MainForm mainForm) : this()
		{
			this.bacnetDeviceObject = bacnetDeviceObject;
			this.mainForm = mainForm;

			initControls();
		}

		private void initControls()
		{
			// The button is disabled when the device's service bits do not list
			// GetEventInformation.
			if (!this.bacnetDeviceObject.BACnetDevice.ServicesBits.IsGetEventInformationSupported)
			{
				btnDownload.Enabled = false;
			}

			toolTip.SetToolTip(btnDownload, Properties.Resources.IDS_READ);
		}
		#endregion
		
		private IEnumerable<LannonexObjectIdentifier> enumObjectIDs()
		{
			foreach (var s in summaries)
				yield return s.ObjectID;
		}

		private void getEventInformation()
		{
			BACnetGetEventInformationRequest req = null;

			// A null lastReceived means the first page; otherwise the request carries the last
			// object identifier received so the listing continues after it.
			if (lastReceived == null)
			{
				req = new BACnetGetEventInformationRequest(new BACnetAddress(this.bacnetDeviceObject.BACnetDevice.Address), maxEventSummaries);
			}
			else
			{
				req = new BACnetGetEventInformationRequest(new BACnetAddress(this.bacnetDeviceObject.BACnetDevice.Address), maxEventSummaries, new BACnetObjectID(lastReceived));
			}
			req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(this.bacnetDeviceObject.BACnetDevice.MaxAPDULengthAccepted);
			req.Tag = bacnetDeviceObject;
			req.Completed += new BACnetRequest.CompletionHandler(getEventInformationReq_Completed);
			req.SyncContext = System.Threading.SynchronizationContext.Current;

			// Cleared once used, so a later download starts from the first page unless a
			// completion sets it again.
			lastReceived = null;

			BACnetSession.RequestHandler.EnqueueRequest(req);
		}

		private void getEventInformationReq_Completed(BACnetRequest sender)
		{
			BACnetDeviceObject deviceObject = (BACnetDeviceObject)sender.Tag;

			if (sender.IsStatusTimeout)
			{
				MessageBox.Show(this, Properties.Resources.IDS_E_WRITE_TIMEOUT, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (sender.ServiceType == BACnetServicesBits.GetEventInformation)
			{
				BACnetGetEventInformationRequest req = (BACnetGetEventInformationRequest)sender;

				if (!sender.Succeeded)
				{
					MessageBox.Show(this, req.GetErrorDetails().FormatDisplayString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}


				for (int i = 0; i < req.Summaries.Length; i++)
				{
					BACnetEventSummary s = req.Summaries[i];
					this.summaries.Add(s.ToLannonexEventSummary());
				}

				// Example: a reply with 3 summaries and More set stores the third summary's object
				// identifier and requests the next page, whose summaries append to the same list.
				if (req.EventInfo.More)
				{
					lastReceived = req.Summaries[req.Summaries.Length - 1].ObjectID.ToLannonexObjectIdentifier();
					getEventInformation();
				}
				else
				{
					// ShowDialog blocks until the dialog closes, so the field is non-null only
					// while it is open; a refresh raised from it lands in the else branch and
					// pushes the reloaded list into the open dialog.
					if (eventInformationForm == null)
					{
						eventInformationForm = new EventInformationForm(bacnetDeviceObject, summaries.ToArray());
						eventInformationForm.UpdateEventSummary += eventInformationForm_UpdateEventSummary;

						eventInformationForm.ShowDialog(this);
						eventInformationForm = null;
					}
					else
					{
						eventInformationForm.UpdateEventSummaryData(summaries.ToArray());
					}
				}
			}
		}

		private void eventInformationForm_UpdateEventSummary(object sender, EventArgs e)
		{
			// A new list keeps the refreshed data from appending to the previous load.
			summaries = new List<LannonexEventSummary>();
			getEventInformation();
		}

		private void btnDownload_Click(object sender, EventArgs e)
		{
			this.summaries = new List<LannonexEventSummary>();

			getEventInformation();
		}
	}
}
