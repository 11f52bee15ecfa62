/*
 * Lists the BACnet devices found on the network in a wizard page and lets the user check the ones
 * to use. StartLoadData either broadcasts a device search and collects I-Am answers until timerIAm
 * has ticked 101 times, or builds rows from the form's known-device list. Each I-Am is marshalled
 * to the UI thread and becomes a grid row and a BACnetDevice whose asynchronous read is counted in
 * outstandingDeviceResponses. When the timer has stopped and that counter reaches zero,
 * processOutstandingDeviceResponses enables the selection buttons and the wizard's Finish or Next
 * button. Every change to a row's checkbox is mirrored into form.NewFilter.DeviceIdHashSet.
 */
#region Using Directives

using Lannonex.Data;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Advanced;
using BACnet.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.Runtime.InteropServices;
using System.Linq;

#endregion

namespace BACnet.UI 
{
	/// <summary>
	/// This region contains the code for the user control DevicesUserControl which could be
	/// used inside a wizard control (it is not part of the designer generated code)
	/// </summary>
	internal class DevicesUserControl : UserControl 
	{
		/// <summary>
		/// Each value is the index of its grid column, because initGrid adds the columns in this
		/// order. The hard-coded cell indexes 0 to 9 used throughout the class rely on this order.
		/// </summary>
		private enum ColumnTypeGrid
		{
			Checked		 = 0,
			Status		 = 1,
			Instance	 = 2,
			ObjName		 = 3,
			Descr		 = 4,
			VendorName   = 5,
			NetworkNumber= 6,
			MacAddress	 = 7,
			Location	 = 8,
			IsNew		 = 9
		};

		/// <summary>
		/// These indexes follow the order of the images in imageListGrid (0 Ok, 1 hourglass, 2
		/// cross). The CSV export reads them back out of the Status cell to get the status text.
		/// </summary>
		private const int ImageIndexOk = 0;
		private const int ImageIndexHourClass = 1;
		private const int ImageIndexError = 2;
		
		/// <summary>
		/// Taken from ParentForm on Load, so any member that touches form must not run before the
		/// control is loaded inside a BACnetObjectWizardForm.
		/// </summary>
		private BACnetObjectWizardForm	form;

		/// <summary>
		/// This dictionary maps the ID of the found device to the BACnetDevice Object
		/// </summary>
		private Dictionary<int, BACnetObjectWizardForm.BACnetDevice> bacnetDeviceDictionary;
		/// <summary>
		/// Raised by one in loadDevice before each read starts and lowered by
		/// processOutstandingDeviceResponses(true) when that read completes or fails to start. Zero
		/// together with a stopped timer is the sign that the scan has finished.
		/// </summary>
		private int outstandingDeviceResponses;

		/// <summary>
		/// Counts timer ticks since the scan started. Ticks 1 to 100 drive the progress bar and
		/// tick 101 ends the scan.
		/// </summary>
		private int timerPercent;
		/// <summary>
		/// When true, the IsNew column is shown, marking devices that AddKnownDevice reported as
		/// new.
		/// </summary>
		private bool useKnownDevices = false;
		/// <summary>
		/// Unmanaged block whose address serves as the transaction handle of the running device
		/// search. It is BACnetHandle.InvalidHandle whenever no search is pending, and
		/// cancelRetrieveListOfNetworkDevices frees it.
		/// </summary>
		private IntPtr retrieveListOfNetworkDevicesTransactionHandle;

		#region Constructors

		public DevicesUserControl() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Starts empty, so GetDevices and the counters work before any scan. StartLoadData
			// replaces it with a new dictionary on every load.
			bacnetDeviceDictionary = new Dictionary<int, BACnetObjectWizardForm.BACnetDevice>();
			outstandingDeviceResponses = 0;
			this.timerPercent = 0;

			// In demo mode only one device may be checked, so Select All stays disabled.
			if (BACnetObjectWizardForm.IsDemoMode)
				this.buttonSelectAll.Enabled = false;

			retrieveListOfNetworkDevicesTransactionHandle = BACnetHandle.InvalidHandle; 
		}

		/// <summary>
		/// Chains to the default constructor first, so the grid is still built on Load with the
		/// useKnownDevices value set here.
		/// </summary>
		public DevicesUserControl(bool useKnownDevices)
			:this()
		{
			this.useKnownDevices = useKnownDevices;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Sets the length of one tick in milliseconds as value×10. The scan stops on the 101st
		/// tick, so the whole scan lasts about value seconds. For example, 3 gives a 30 ms interval
		/// and roughly 101×30 = 3030 ms.
		/// </summary>
		public int ScanTimeout
		{
			set
			{
				this.timerIAm.Interval = value*10;
			}
		}

		#endregion


		#region Form Event Handling

		/// <summary>
		/// Wires the control to its parent wizard. The grid columns must exist before fillGrid
		/// sorts on "Instance", so initGrid runs first.
		/// </summary>
		private void DevicesUserControl_Load(object sender, EventArgs e) 
		{
			// The cast throws if the control is hosted by any other form type.
			this.form = (BACnetObjectWizardForm)this.ParentForm;
			// The filter-save and CSV buttons are hidden in demo mode and in EdeDevice mode.
			if (BACnetObjectWizardForm.IsDemoMode || form.mode == BACnetObjectWizardForm.Mode.EdeDevice)
			{
				this.buttonFilterSave.Visible = false;
				this.buttonCsvExport.Visible = false;
			}

			initGrid();
			this.fillGrid();
			
			//----------------------------------------------------------------------------------------
			// register event handling for timer which implements the Scan-Timout
			timerIAm.Tick += new EventHandler(timerIAm_Tick);

			// We trap the selected index changed event here, because the user could select another 
			// filter but the checkbox disabled and with lesser time as the timer did not tick.
			this.form.DeviceRangeUC.comboBoxFilter.SelectedIndexChanged += new EventHandler(comboBoxFilter_SelectedIndexChanged);
		}

		#endregion

		#region Initalisations

		private void initGrid()
		{
			// The resource string must hold at least ten comma-separated headers, one for each
			// entry in colHeader, or the loop indexes past its end.
			string[] headerColumns = Strings.IDS_DEVICES_COLS.Split(',');

			// The widths, keys and headers are matched by index to the ColumnTypeGrid order.
			int[]	colWidth = new int[]{20,20,80,160,150,150,40,240,150,40};
			string[] colHeader = new string[]{"Checked","Status","Instance","ObjName", "Descr", "VendorName", "NetworkNumber", "MacAddress", "Location","IsNew"};

			this.iGrid.RowMode = true;
			this.iGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

			this.iGrid.Cols.Clear();
			// Each column's key from colHeader is what fillGrid's SortObject refers to by name.
			for(int i=0;i<colHeader.Length;i++)
			{
				iGCol col = this.iGrid.Cols.Add(colHeader[i], headerColumns[i], colWidth[i]);
				col.SortType = iGSortType.ByValue;

				// The Status column sorts by image index, so rows group by Ok, waiting and error
				// rather than by an empty value.
				switch((ColumnTypeGrid)i)
				{
					case ColumnTypeGrid.Checked:
						col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
						col.CellStyle.Type = iGCellType.Check;
						break;

					case ColumnTypeGrid.Status:
						col.SortType = iGSortType.ByImageIndex;
						col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
						break;

					case ColumnTypeGrid.Instance:
					case ColumnTypeGrid.NetworkNumber:
					case ColumnTypeGrid.MacAddress:
						col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						break;

					case ColumnTypeGrid.IsNew:
						col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
						// The IsNew column makes sense only when new devices are tracked against
						// the known list.
						if (!this.useKnownDevices)
							col.Visible = false;
						break;

					default:
						col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
						col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
						break;
				}

				// Tags each column with its ColumnTypeGrid value, so code can identify a column
				// without relying on its position.
				this.iGrid.Cols[i].Tag = (ColumnTypeGrid)i;
			}

            this.iGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.iGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.iGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.iGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.iGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.iGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
        }

		/// <summary>
		/// Removes all rows and sorts by the Instance column. That sort key is added only if none
		/// exists yet, so a sort the user has chosen is kept across reloads.
		/// </summary>
		private void fillGrid()
		{
            this.iGrid.Rows.Clear();
            if (iGrid.SortObject.Count == 0)
                iGrid.SortObject.Add("Instance");
            iGrid.Sort();
        }

		#endregion
		
		#region Public Methods

		/// <summary>
		/// Returns the devices of all rows whose checkbox holds true, in ascending device-number
		/// order. Rows whose checkbox value is null are skipped.
		/// </summary>
		public List<BACnetObjectWizardForm.BACnetDevice> GetDevices()
		{
			List<BACnetObjectWizardForm.BACnetDevice> resultList = new List<BACnetObjectWizardForm.BACnetDevice>();

            foreach (iGRow iGRow in this.iGrid.Rows)
			{
  				// take only checked devices
				if (iGRow.Cells[0].Value != null && (bool)iGRow.Cells[0].Value == true)
					resultList.Add((BACnetObjectWizardForm.BACnetDevice)iGRow.Tag);
			}

			// sort the list by device number
			resultList.Sort(compareBACnetDevices);

			return resultList;
		}

		/// <summary>
		/// Returns the checked devices sorted by number, or null when no row's checkbox holds
		/// false. This means null stands for "no restriction", which is also returned for an empty
		/// grid. For example, 5 rows all checked give null, while 3 checked and 2 unchecked give
		/// the 3 checked devices.
		/// </summary>
		public List<BACnetObjectWizardForm.BACnetDevice> GetFilterDevices()
		{
			List<BACnetObjectWizardForm.BACnetDevice> resultList = new List<BACnetObjectWizardForm.BACnetDevice>();

			// Rows with a null checkbox value neither add to the result nor clear this flag.
			bool allSelected = true;

            foreach (iGRow iGRow in this.iGrid.Rows)
            {
                // take only checked devices
                if (iGRow.Cells[0].Value != null && (bool)iGRow.Cells[0].Value == true)
                    resultList.Add((BACnetObjectWizardForm.BACnetDevice)iGRow.Tag);
                else if (iGRow.Cells[0].Value != null && (bool)iGRow.Cells[0].Value == false)
                    allSelected = false;
            }

			if (allSelected)
				return null;

			// sort the list by device number
			resultList.Sort(compareBACnetDevices);

			return resultList;
		}

		/// <summary>
		/// Gives a negative, zero or positive result by subtracting the device numbers, so
		/// List.Sort orders ascending. For example, 100 and 250 give −150, which puts 100 first.
		/// </summary>
		private static int compareBACnetDevices(BACnetObjectWizardForm.BACnetDevice deviceX, BACnetObjectWizardForm.BACnetDevice deviceY)
		{
			return (deviceX.DeviceNumber - deviceY.DeviceNumber);
		}

		#endregion

		#region Main Logic

 		/// <summary>
 		/// Puts the page into its read-only finished state. All action buttons are disabled and
 		/// hidden and the count label is replaced by the finish text.
 		/// </summary>
 		public void DisableButtons()
		{
			this.buttonRefreshStop.Enabled = false;
			this.buttonSelectAll.Enabled = false;
			this.buttonDeselectAll.Enabled = false;
			this.buttonFilterSave.Enabled = false;

			this.buttonRefreshStop.Visible = false;
			this.buttonSelectAll.Visible = false;
			this.buttonDeselectAll.Visible = false;
			this.buttonFilterSave.Visible = false;
            this.buttonCsvExport.Visible = false;

            this.labelDeviceCount.Visible = false;
			this.labelDeviceCountText.Text = Strings.IDS_FINISH;
		}

		/// <summary>
		/// Advances the scan progress and ends the scan when the scan timeout has elapsed
		/// </summary>
		private void timerIAm_Tick(object sender, EventArgs e) 
		{
			// Runs on the UI thread because timerIAm is a Windows Forms timer.
			this.timerPercent++;

			// The progress bar shows the tick count directly as a percentage, so 100 ticks fill
			// it.
			if (this.timerPercent <= 100)
			{
				this.progressBar.Value = Math.Min(this.timerPercent+1, 100);
				this.progressBar.Value = this.timerPercent;
			}
			else
			{
				// Tick 101 ends the scan with the same steps as the Stop button, and additionally
				// saves the known-device list.
				progressBar.Visible = false;
				this.buttonRefreshStop.Text = Strings.IDS_REFRESH;
				timerIAm.Stop();
                
                buttonCsvExport.Visible = true;

				// Unhooking first means no further I-Am answers reach this control after the scan
				// has ended.
				BACnetSession.IAm -= new EventHandler<BACnetHookEventArgs<BACnetIAmInfo>>(BACnetSession_IAm);

				// Cancels the search in the BACnet stack and frees the handle memory allocated in
				// StartLoadData.
				cancelRetrieveListOfNetworkDevices();

				this.doTrace("timerIAm_Tick (Matched Device-Count={0})", bacnetDeviceDictionary.Count);

				// Saved here because iAm may have added devices to the known list during the scan.
				this.form.SaveKnownDeviceList();

				this.form.EnableBackButton(true);

				// With no device found, a hint is shown that names the local IP and port when they
				// are known. Otherwise the remaining reads are checked through
				// processOutstandingDeviceResponses without lowering the counter.
				if (this.bacnetDeviceDictionary.Count == 0)
				{
					this.form.Cursor = Cursors.Default;

					if (BACnetObjectWizardForm.LocalIpAddr != null)
						MessageBox.Show(this, Strings.IDS_NO_DEVICESFormat(BACnetObjectWizardForm.LocalIpAddr, BACnetObjectWizardForm.LocalPort), this.form.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					else
						MessageBox.Show(this, Strings.IDS_NO_DEVICES_SC, this.form.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
					this.processOutstandingDeviceResponses(false);
			}
		}

		/// <summary>
		/// Returns true unless a vendor filter is set and lacks vendorId, or a device range is set
		/// and deviceNumber lies outside it.
		/// </summary>
		private bool isFilterMatch(int deviceNumber, int vendorId)
		{
			bool result = true;

			// A null SelectedVendorDictionary means no vendor restriction.
			if (this.form.SelectedVendorDictionary != null)
			{
				if (!this.form.SelectedVendorDictionary.ContainsKey(vendorId))
					result = false;
			}

			if (result)
			{
				// The range applies only when both bounds are set, since −1 marks an open bound.
				// For example, with FilterMin 100 and FilterMax 200, device 250 is rejected, while
				// with FilterMax −1 every number passes.
				if (this.form.FilterMin != -1 && this.form.FilterMax != -1)
				{
					if (deviceNumber < this.form.FilterMin || deviceNumber > this.form.FilterMax)
						result = false;
				}
			}

			return result;
		}

		/// <summary>
		/// Handles the IAm event of the BACnetSession.
		/// This is run on a different thread. IAm responses could come in even after the 
		/// maximum scan time has elapsed.
		/// </summary>
		private void BACnetSession_IAm(object sender, BACnetHookEventArgs<BACnetIAmInfo> e) 
		{
			// The trace call is compiled out unless TRACE is defined, so its arguments are not
			// evaluated in such builds.
			this.doTrace("IAm (DevNum={0}, VendorId={1}, Address={2})", e.Context.Info.DeviceNumber, e.Context.Info.VendorID, e.Context.Source.ToLannonexAddress().FormatDisplayString());

			// as we run on another thread, we have to perform a BeginInvoke an make a delegate, to switch to UI thread
			IAmDelegate iAmDelegate = new IAmDelegate(iAm);

			// BeginInvoke queues the call and returns at once, so the stack's thread never waits
			// on the UI. The event data is packed into an IAmInfo for the UI-thread handler.
			this.BeginInvoke(iAmDelegate, new object[] { sender, new IAmInfo(e.Context.Source.ToLannonexAddress(), e.Context.Info.DeviceNumber, e.Context.Info.MaxAPDULengthAccepted, e.Context.Info.VendorID) });
		}

		/// <summary>
		/// Runs on the UI thread. AddKnownDevice stores the device in the form's known list, and
		/// its result marks the row as new.
		/// </summary>
		private void iAm(object sender, IAmInfo iAmInfo)
		{
			// The known list is updated even for devices that createBACnetDevice then filters out
			// or already has.
			bool isNewKnownDevice = form.AddKnownDevice(iAmInfo.DeviceNumber, iAmInfo.LannonexAddr, iAmInfo.VendorId, iAmInfo.MaxAPDULengthAccepted);
			createBACnetDevice(iAmInfo.DeviceNumber, iAmInfo.LannonexAddr, iAmInfo.VendorId, iAmInfo.MaxAPDULengthAccepted, isNewKnownDevice);
		}

		private delegate void IAmDelegate(object sender, IAmInfo IAmInfo);

		/// <summary>
		/// Creates an object of type "BACnetDevice" and issues all service requests
		/// </summary>
		private void createBACnetDevice(int devInstNum, LannonexAddress lannonexAddr, int vendorId, int maxAPDULengthAccepted, bool isNewKnownDevice)
		{
			// A device instance already in the dictionary is ignored, so repeated I-Am answers
			// from one device yield a single row and a single read.
			if (!bacnetDeviceDictionary.ContainsKey(devInstNum))
			{
				// Apply any filter-criterias
				if (!isFilterMatch(devInstNum, vendorId))
					return;

				// Stays empty when there is no vendor list or the vendor ID is not in it.
				string vendorName = "";

				if (this.form.VendorList != null)
				{
					BACnetObjectWizardForm.BACnetVendor tmpVendor = new BACnetObjectWizardForm.BACnetVendor(vendorId);
					// List.BinarySearch gives a valid index only if VendorList is sorted in the
					// order BACnetVendor compares by. A negative result means the vendor was not
					// found.
					int index = form.VendorList.BinarySearch(tmpVendor);
					if (index >= 0)
						vendorName = this.form.VendorList[index].Name;
				}

				BACnetObjectWizardForm.BACnetDevice bacnetDevice = new BACnetObjectWizardForm.BACnetDevice(devInstNum, lannonexAddr, vendorId, maxAPDULengthAccepted, isNewKnownDevice, form);

                iGRow iGRow;

                // The row starts with a disabled, unchecked checkbox and the hourglass status.
                // bacnetDevice_ReadDeviceCompleted enables the checkbox only when the read
                // succeeds.
                iGRow = this.iGrid.Rows.Add();
                iGRow.Cells[0].ValueType = typeof(bool);                                      // Checked
                iGRow.Cells[0].Enabled = iGBool.False;
                iGRow.Cells[0].Value = false;
                iGRow.Cells[1].ValueType = typeof(int);                                       // Status
                iGRow.Cells[1].ReadOnly = iGBool.True;
                iGRow.Cells[1].ImageIndex = ImageIndexHourClass;
                iGRow.Cells[2].ValueType = typeof(int);                                       // Instance
                iGRow.Cells[2].ReadOnly = iGBool.True;
                iGRow.Cells[2].Value = devInstNum;
                iGRow.Cells[3].ValueType = typeof(string);                                    // ObjectName
                iGRow.Cells[3].ReadOnly = iGBool.True;
                iGRow.Cells[3].Value = "";
                iGRow.Cells[4].ValueType = typeof(string);                                    // Descr
                iGRow.Cells[4].ReadOnly = iGBool.True;
                iGRow.Cells[4].Value = "";
                iGRow.Cells[5].ValueType = typeof(string);                                    // VendorName
                iGRow.Cells[5].ReadOnly = iGBool.True;
                iGRow.Cells[5].Value = vendorName;
                iGRow.Cells[6].ValueType = typeof(string);                                    // NetworkNumber
                iGRow.Cells[6].ReadOnly = iGBool.True;
                iGRow.Cells[6].Value = lannonexAddr.NetworkNumber;
                iGRow.Cells[7].ValueType = typeof(string);                                    // MacAddress
                iGRow.Cells[7].ReadOnly = iGBool.True;
                iGRow.Cells[7].Value = lannonexAddr.MacAddress.FormatDisplayString();
                iGRow.Cells[8].ValueType = typeof(string);                                    // Location
                iGRow.Cells[8].ReadOnly = iGBool.True;
                iGRow.Cells[8].Value = "";
                iGRow.Cells[9].ValueType = typeof(string);                                    // IsNew
                iGRow.Cells[9].ReadOnly = iGBool.True;
                iGRow.Cells[9].Value = "";
                // −1 shows no image, so only devices that AddKnownDevice reported as new get the
                // Ok mark.
                iGRow.Cells[9].ImageIndex = isNewKnownDevice ? ImageIndexOk : -1;

                // The row's Tag carries the device, and every later handler reads the device back
                // from there.
                iGRow.Tag = bacnetDevice;

                // Added before loadDevice, so the completion handler's dictionary lookup can find
                // this exact instance.
                bacnetDeviceDictionary.Add(devInstNum, bacnetDevice);

				// The new row counts toward the total but not toward the enabled count, so the
				// label reads for example "2 von 3".
				updateDeviceCount();

				// load information of device
				loadDevice(bacnetDevice);
			}
		}

		/// <summary>
		/// Load Information and Properties of device
		/// </summary>
		/// <param name="bacnetDevice"></param>
		private void loadDevice(BACnetObjectWizardForm.BACnetDevice bacnetDevice)
		{
			// Starts the asynchronous read of one device's properties and keeps
			// outstandingDeviceResponses balanced even if starting fails.
			try
			{
				// Counted before the read starts, so a completion that arrives at once cannot take
				// the counter below zero.
				this.outstandingDeviceResponses++;
				// Subscribed before StartReadDevice, so a completion raised during that call still
				// reaches the handler.
				bacnetDevice.ReadDeviceCompleted += new BACnetObjectWizardForm.BACnetDevice.ReadDeviceCompletedDelegate(bacnetDevice_ReadDeviceCompleted);

				this.doTrace("StartReadDevice (DevNum={0}, VendorId={1}, Address={2})", bacnetDevice.DeviceNumber, bacnetDevice.VendorId, bacnetDevice.Address.FormatDisplayString());
				bacnetDevice.StartReadDevice();
			}
				

			catch (Exception)
			{
				// On a failed start the handler is removed and the counter lowered here, because
				// no completion will come for this read.
				bacnetDevice.ReadDeviceCompleted -= new BACnetObjectWizardForm.BACnetDevice.ReadDeviceCompletedDelegate(bacnetDevice_ReadDeviceCompleted);
				this.processOutstandingDeviceResponses(true);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Updates the device object with information of all property read requests.
		/// Displays the device information of a completely read device
		/// </summary>
		private void bacnetDevice_ReadDeviceCompleted(BACnetObjectWizardForm.ReadDeviceCompletedEventArgs e)
		{
			// Fills the device's row from the finished read, sets its status and checkbox, and
			// lowers the outstanding counter.
			BACnetObjectWizardForm.BACnetDevice bacnetDevice = e.BACnetDevice;

			// A read started by an earlier load whose device is no longer listed is ignored.
			BACnetObjectWizardForm.BACnetDevice listedDevice;
			// A stale completion returns before the counter is lowered. This is correct because
			// StartLoadData reset the counter to zero when it replaced the dictionary.
			if (!bacnetDeviceDictionary.TryGetValue(bacnetDevice.DeviceNumber, out listedDevice) || !object.ReferenceEquals(listedDevice, bacnetDevice))
				return;

			string objectName = "";
			string description = bacnetDevice.Descr;
			string location = bacnetDevice.Location;
			string vendorName = "";

			// A failed device shows the text of its first error in the name column, and it is not
			// written back to the known list.
			if (bacnetDevice.HasErrors)
			{
				objectName = bacnetDevice.ErrorList[0].ErrorText;
			}
			else
			{
				objectName = bacnetDevice.DeviceName;
				form.UpdateKnownDevice(bacnetDevice.DeviceNumber, objectName, description, location);
			}

			if (this.form.VendorList != null)
			{
				BACnetObjectWizardForm.BACnetVendor tmpVendor = new BACnetObjectWizardForm.BACnetVendor(bacnetDevice.VendorId);
				int index = form.VendorList.BinarySearch(tmpVendor);
				if (index >= 0)
					vendorName = this.form.VendorList[index].Name;
			}

			doTrace("bacnetDevice_ReadDeviceCompleted (DevNum={0}, VendorId={1}, Address={2}, ObjName={3}, Descr={4})", bacnetDevice.DeviceNumber, bacnetDevice.VendorId, bacnetDevice.Address.FormatDisplayString(), objectName, description);
			
			iGRow iGRow = null;
            // Rows are found by device number, which is unique in the grid because
            // createBACnetDevice adds each number only once per load.
            foreach (iGRow riGRow in this.iGrid.Rows)
                {
                    BACnetObjectWizardForm.BACnetDevice tmp = (BACnetObjectWizardForm.BACnetDevice)riGRow.Tag;
                    if (tmp.DeviceNumber == bacnetDevice.DeviceNumber)
                    {
                        iGRow = riGRow;
                        break;
                    }
                }

			// Only error-free devices can be checked by the user, and updateDeviceCount counts
			// them as enabled.
			iGRow.Cells[0].Enabled = bacnetDevice.HasErrors ? iGBool.False : iGBool.True;
			iGRow.Cells[1].ImageIndex = bacnetDevice.HasErrors ? ImageIndexError : ImageIndexOk;
			iGRow.Cells[3].Value = objectName;
			iGRow.Cells[4].Value = description;
			iGRow.Cells[5].Value = vendorName;
			iGRow.Cells[6].Value = bacnetDevice.Address.NetworkNumber;
			iGRow.Cells[7].Value = bacnetDevice.Address.MacAddress.FormatDisplayString();
			iGRow.Cells[8].Value = location;

			// Red text marks failed rows, alongside the cross image in the Status column.
			if (bacnetDevice.HasErrors)
				iGRow.CellStyle.ForeColor = Color.Red;

			// Demo mode and EditMode should not set the checkbox
			if (!BACnetObjectWizardForm.IsDemoMode && form.mode != BACnetObjectWizardForm.Mode.EdeDevice)
			{
				// check the checkbox of the grid, if the filter active flag is set an the currently selected filter contains the device
				if (this.form.DeviceRangeUC.checkBoxFilterActive.Checked)
				{
					// Pre-checks the device when it belongs to the filter chosen on the range
					// page. SelectedItem may be null, and then the row stays unchecked.
					Filter filter = (Filter)this.form.DeviceRangeUC.comboBoxFilter.SelectedItem;
					if (filter != null && filter.DeviceIdHashSet.Contains(bacnetDevice.DeviceNumber))
						iGRow.Cells[0].Value = true;
					else
						iGRow.Cells[0].Value = false;
				}
			}
			
			// Recounted because this row's checkbox may just have become enabled.
			updateDeviceCount();
			
			// Re-sorted so that new names and statuses take their place under the current sort.
			iGrid.Sort();

			// Lowers the counter for this read and, if it was the last one and the scan is over,
			// finishes the page.
			processOutstandingDeviceResponses(true);
		}

		/// <summary>
		/// Shows the plain row count when every row is usable, otherwise "enabled von total". For
		/// example, 4 enabled of 6 rows gives "4 von 6".
		/// </summary>
		private void updateDeviceCount()
		{
			int enabled = 0;
			int total = iGrid.Rows.Count;

			foreach (iGRow iGRow in this.iGrid.Rows)
			{
				if (iGRow.Cells[0].Enabled == iGBool.True)
					enabled++;
			}
			// Rows still loading or failed have disabled checkboxes, so the two numbers differ
			// until all reads succeed.
			if (enabled == total)
				this.labelDeviceCount.Text = iGrid.Rows.Count.ToString();
			else
				this.labelDeviceCount.Text = string.Format("{0} von {1}", enabled, iGrid.Rows.Count);
		}

		/// <summary>
		/// Enables/Disables controls, depending on the outstandig device responses
		/// </summary>
		/// <param name="increment">True: decrement the outstanding device counter</param>
		private void processOutstandingDeviceResponses(bool increment)
		{
			// True is passed when one read has finished. False only re-checks the state, as done
			// after the scan ends.
			if (increment)
				this.outstandingDeviceResponses--;

			// CSV export becomes available as soon as the scan timer stops, even while reads are
			// still running.
			if (!timerIAm.Enabled)
				this.buttonCsvExport.Visible = true;

			// Have we received all responses?
			if (this.outstandingDeviceResponses == 0 && !timerIAm.Enabled)
			{
				// Runs once the scan is stopped and every started read is done.
				if (!BACnetObjectWizardForm.IsDemoMode)
					this.buttonSelectAll.Enabled = true;

				this.buttonDeselectAll.Enabled = false;
				this.buttonFilterSave.Enabled = true;

				this.buttonSelectAll.Visible = true;
				this.buttonDeselectAll.Visible = true;

                if(!BACnetObjectWizardForm.IsDemoMode && form.mode != BACnetObjectWizardForm.Mode.EdeDevice)
				    this.buttonFilterSave.Visible = true;

				if (form.mode != BACnetObjectWizardForm.Mode.Ede)
					this.form.ShowFinishButton();

				this.form.Cursor = Cursors.Default;

				// Works on a copy of the set, so ids can be removed from
				// form.NewFilter.DeviceIdHashSet inside the loop.
				List<int> deviceIdList = form.NewFilter.DeviceIdHashSet.ToList();

				// Each id in the new filter is looked up among the grid rows by device number.
				foreach (int deviceId in deviceIdList)
				{
					bool found = false;
					foreach (iGRow iGRow in this.iGrid.Rows)
					{
						BACnetObjectWizardForm.BACnetDevice tmp = (BACnetObjectWizardForm.BACnetDevice)iGRow.Tag;
						if (tmp.DeviceNumber == deviceId)
						{
							found = true;
							break;
						}
					}
					// Ids of devices not listed after this load are dropped from the new filter.
					if (!found)
					{
						// if the found device does not belong to the newly created filter
						// it could be removed
						if (form.NewFilter.DeviceIdHashSet.Contains(deviceId))
							form.NewFilter.DeviceIdHashSet.Remove(deviceId);
					}
				}

				// Sets Select All, Deselect All and the wizard's Next or Finish button from the
				// now-final checkbox states.
				this.processCheckedCount();

				// Saves the known list, which UpdateKnownDevice may have changed as reads
				// completed.
				this.form.SaveKnownDeviceList();
			}
		}

		#endregion

		/// <summary>
		/// Starts a fresh load. It locks the wizard navigation and action buttons, clears the grid,
		/// counter and dictionary, then opens BACnet and either scans the network or uses the
		/// known-device list.
		/// </summary>
		public void StartLoadData()
		{
			this.form.Cursor = Cursors.WaitCursor;

			this.form.EnableBackButton(false);
			if (this.form.mode == BACnetObjectWizardForm.Mode.Ede)
				this.form.EnableNextButton(false);
			else
				this.form.EnableFinishButton(false);
            
			this.buttonSelectAll.Enabled = false;
			this.buttonDeselectAll.Enabled = false;
			this.buttonFilterSave.Enabled = false;

			this.buttonSelectAll.Visible = false;
			this.buttonDeselectAll.Visible = false;
			this.buttonFilterSave.Visible = false;
            this.buttonCsvExport.Visible = false;
            
            this.Refresh();

			// Rows are cleared before the dictionary is replaced. Reads still running from an
			// earlier load then fail the reference check in bacnetDevice_ReadDeviceCompleted.
			fillGrid();
			
			bacnetDeviceDictionary = new Dictionary<int, BACnetObjectWizardForm.BACnetDevice>();
			outstandingDeviceResponses = 0;
			this.labelDeviceCount.Text = "0";

			// If BACnet cannot be opened, only the cursor is restored and nothing is loaded.
			if (!form.OpenBACnet())
			{
				this.form.Cursor = Cursors.Default;

				return;
			}

			// MustScan chooses between a live network search and building rows from the stored
			// known devices.
			if (form.MustScan)
			{
				// The IsNew column is shown only when tracking against known devices.
				if (!useKnownDevices)
					this.iGrid.Cols[9].Visible = false;
				else
					this.iGrid.Cols[9].Visible = true;


				// Hooked before the search is sent, so no early I-Am answer is missed.
				BACnetSession.IAm += new EventHandler<BACnetHookEventArgs<BACnetIAmInfo>>(BACnetSession_IAm);

				this.doTrace("WhoIs (FilterMin={0}, FilterMax={1})", this.form.FilterMin, this.form.FilterMax);

				// Default APDU properties are used when the form has none.
				LannonexAPDUProperties APDUProperties = this.form.APDUProperties;
				if (APDUProperties == null)
					APDUProperties = new LannonexAPDUProperties();

				// Cancels and frees any search still pending from an earlier load before a new
				// handle is allocated.
				cancelRetrieveListOfNetworkDevices();

				// Only the address of this block is used, as an identifier of the search that
				// cancelRetrieveListOfNetworkDevices can cancel later.
				retrieveListOfNetworkDevicesTransactionHandle = Marshal.AllocHGlobal(1);

				BACnetAdvancedHandler advancedHandler = new BACnetAdvancedHandler();

				// The device range from the form is passed as unsigned values, so a −1 bound
				// becomes the maximum uint value.
				BACnetStatus status = advancedHandler.RetrieveListOfNetworkDevices(0xFFFF, (uint)this.form.FilterMin, (uint)this.form.FilterMax, 10, false, false, false, false, false, new BACnetAPDUProperties(APDUProperties), retrieveListOfNetworkDevicesTransactionHandle);

				progressBar.Visible = true;
				this.buttonRefreshStop.Text = Strings.IDS_STOP;
				this.timerPercent = 0;
				// The scan now runs until timerIAm_Tick reaches tick 101 or the user presses Stop.
				timerIAm.Start();
			}
			else
			{
				progressBar.Visible = false;
				this.buttonRefreshStop.Text = Strings.IDS_REFRESH;
				this.timerPercent = 0;

				// Rows built from the known list are never marked new, so the IsNew column is
				// hidden.
				this.iGrid.Cols[9].Visible = false;

				// Each known device passes through the same filter, row creation and read as a
				// scanned one. No timer runs in this path.
				foreach (KnownDevice knownDevice in this.form.KnownDeviceDictionary.Values)
				{
					createBACnetDevice(knownDevice.DevInstNum, knownDevice.LannonexAddr, knownDevice.VendorId, knownDevice.MaxAPDULengthAccepted, false);
				}

				this.form.EnableBackButton(true);

				// Mirrors the end of a scan: a hint when nothing matched, otherwise a check of the
				// outstanding reads without lowering the counter.
				if (this.bacnetDeviceDictionary.Count == 0)
				{
					this.form.Cursor = Cursors.Default;

					if (BACnetObjectWizardForm.LocalIpAddr != null)
						MessageBox.Show(this, Strings.IDS_NO_DEVICESFormat(BACnetObjectWizardForm.LocalIpAddr, BACnetObjectWizardForm.LocalPort), this.form.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					else
						MessageBox.Show(this, Strings.IDS_NO_DEVICES_SC, this.form.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
					this.processOutstandingDeviceResponses(false);
			}
		}

		/// <summary>
		/// Does nothing when no search is pending, which makes repeated calls from tick, Stop,
		/// StartLoadData and Dispose harmless.
		/// </summary>
		private void cancelRetrieveListOfNetworkDevices()
		{
			if (this.retrieveListOfNetworkDevicesTransactionHandle != BACnetHandle.InvalidHandle) 
			{
				try 
				{
					// Any exception from the cancel is ignored, so the handle memory below is
					// always freed.
					BACnetStatus status = BACnetAdvancedHandler.CancelPendingConfirmedRequest(retrieveListOfNetworkDevicesTransactionHandle);
				}
				catch (Exception) { }

				//Free the handle's allocated memory.
				Marshal.FreeHGlobal(retrieveListOfNetworkDevicesTransactionHandle);
				// Reset so that a later call does not free the same block a second time.
				retrieveListOfNetworkDevicesTransactionHandle = BACnetHandle.InvalidHandle;
			}
		}

		/// <summary>
		/// Acts as Stop while the scan timer runs and as Refresh, a new load, otherwise.
		/// </summary>
		private void buttonRefreshStop_Click(object sender, EventArgs e) 
		{
			// Stopping ends the scan early with the same steps as timer tick 101, except that the
			// known-device list is not saved here.
			if (timerIAm.Enabled)
			{
				progressBar.Visible = false;
				this.buttonRefreshStop.Text = Strings.IDS_REFRESH;
				timerIAm.Stop();

				// Unhooked so that answers arriving after Stop no longer add rows.
				BACnetSession.IAm -= new EventHandler<BACnetHookEventArgs<BACnetIAmInfo>>(BACnetSession_IAm);

				cancelRetrieveListOfNetworkDevices();

				this.doTrace("timerIAm_Stop (Matched Device-Count={0})", bacnetDeviceDictionary.Count);

				this.form.EnableBackButton(true);

				if (this.bacnetDeviceDictionary.Count == 0)
				{
					this.form.Cursor = Cursors.Default;

					if (BACnetObjectWizardForm.LocalIpAddr != null)
						MessageBox.Show(this, Strings.IDS_NO_DEVICESFormat(BACnetObjectWizardForm.LocalIpAddr, BACnetObjectWizardForm.LocalPort), this.form.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					else
						MessageBox.Show(this, Strings.IDS_NO_DEVICES_SC, this.form.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
					this.processOutstandingDeviceResponses(false);
			}
			else
				this.StartLoadData();
		}

		/// <summary>
		/// Runs after the user toggles a cell. It enforces single selection in demo mode, updates
		/// the buttons, and mirrors the checkbox into the new filter.
		/// </summary>
		private void iGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
		{
			iGRow iGRow = null;
			int rowIndex = e.RowIndex;

			// In demo mode every row is unchecked first and the edited row is checked, so exactly
			// one device stays selected.
			if (BACnetObjectWizardForm.IsDemoMode)
			{
				// allow exactly one checkbox to be checked in demo mode
				if (e.ColIndex == 0)
				{
					foreach (iGRow foreachRow in this.iGrid.Rows)
					{
						foreachRow.Cells[0].Value = false;
					}

					iGRow = this.iGrid.Rows[rowIndex];
					iGRow.Cells[0].Value = true;
				}
			}
			processCheckedCount();

			// Only the checkbox column affects the new filter. Edits in other columns stop after
			// the button update.
			if (e.ColIndex == 0)
			{
				iGRow = this.iGrid.Rows[rowIndex];
				BACnetObjectWizardForm.BACnetDevice bacnetDevice = (BACnetObjectWizardForm.BACnetDevice)iGRow.Tag;
				bool isChecked = false;
				
				if (iGRow.Cells[0].Value != null && (bool)iGRow.Cells[0].Value == true)
                    isChecked = true;

				// The id is added to the new filter when checked and removed when unchecked, so
				// the set mirrors the grid.
				if (isChecked)
				{
					if (!form.NewFilter.DeviceIdHashSet.Contains(bacnetDevice.DeviceNumber))
						form.NewFilter.DeviceIdHashSet.Add(bacnetDevice.DeviceNumber);
				}
				else
				{
					if (form.NewFilter.DeviceIdHashSet.Contains(bacnetDevice.DeviceNumber))
					form.NewFilter.DeviceIdHashSet.Remove(bacnetDevice.DeviceNumber);
				}
			}
        }

		/// <summary>
		/// Show progress bar with given value
		/// </summary>
		/// <param name="value">value in percent</param>
		public void SetProgressBar(int value)
		{
			// The first call shows the bar and switches the button to Stop.
			if (!this.progressBar.Visible)
			{
				this.progressBar.Visible = true;
				this.buttonRefreshStop.Text = Strings.IDS_STOP;
			}
			
			// Shows one more than the given percentage, capped at 100. For example, 0 gives 1, 99
			// gives 100 and 150 gives 100.
			this.progressBar.Value = Math.Min(value+1, 100);
		}

		/// <summary>
		/// Checks every row whose device has no errors and adds those ids to the new filter. Failed
		/// rows keep their state.
		/// </summary>
		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
            foreach (iGRow iGRow in this.iGrid.Rows)
            {
                BACnetObjectWizardForm.BACnetDevice bacnetDevice = (BACnetObjectWizardForm.BACnetDevice)iGRow.Tag;

                // The device is read from the row's Tag, so error state is judged by the device
                // object rather than by the cell.
                if (!bacnetDevice.HasErrors)
                {
                    iGRow.Cells[0].Value = true;

                    if (!form.NewFilter.DeviceIdHashSet.Contains(bacnetDevice.DeviceNumber))
                        form.NewFilter.DeviceIdHashSet.Add(bacnetDevice.DeviceNumber);
                }
            }
            processCheckedCount();
        }

		/// <summary>
		/// Unchecks every row and removes all listed devices from the new filter, including rows
		/// whose checkbox is disabled.
		/// </summary>
		private void buttonDeselectAll_Click(object sender, EventArgs e)
		{
            foreach (iGRow iGRow in this.iGrid.Rows)
			{
					iGRow.Cells[0].Value = false;

					BACnetObjectWizardForm.BACnetDevice bacnetDevice = (BACnetObjectWizardForm.BACnetDevice)iGRow.Tag;
					if (form.NewFilter.DeviceIdHashSet.Contains(bacnetDevice.DeviceNumber))
						form.NewFilter.DeviceIdHashSet.Remove(bacnetDevice.DeviceNumber);
			}
            processCheckedCount();
        }

		/// <summary>
		/// Counts checked rows and sets the button states from that count. For example, with 3 of 5
		/// checked, Select All and Deselect All are both enabled.
		/// </summary>
		private void processCheckedCount()
		{
			int count = 0;
            int total = this.iGrid.Rows.Count;

			foreach (iGRow iGRow in this.iGrid.Rows)
			{
				if (iGRow.Cells[0].Value != null && (bool)iGRow.Cells[0].Value == true)
					count++;
			}

			// Select All stays disabled in demo mode, and otherwise is offered only while some row
			// is still unchecked.
			if (!BACnetObjectWizardForm.IsDemoMode)
                this.buttonSelectAll.Enabled = count < total;

			// Deselect All is offered as soon as one row is checked.
			this.buttonDeselectAll.Enabled = (count > 0);

			// Scan finished?
			if (!this.timerIAm.Enabled && this.outstandingDeviceResponses == 0)
			{
				// The wizard may go on only once the scan and all reads are done and at least one
				// device is checked. EDE mode uses Next, the other modes Finish.
				if (form.mode == BACnetObjectWizardForm.Mode.Ede)
					this.form.EnableNextButton(count > 0);
				else
					this.form.EnableFinishButton(count > 0);
			}
		}

		#region Tracing

		/// <summary>
		/// Because of ConditionalAttribute, calls to this method and the evaluation of their
		/// arguments exist only in builds that define TRACE.
		/// </summary>
		[System.Diagnostics.ConditionalAttribute("TRACE")]
		private void doTrace(string format, params object[] args)
		{
			DateTime dateTime = System.DateTime.Now;
			// Prefixes the message with date, time and milliseconds padded to three digits. For
			// example, 7 ms becomes "007".
			string trace = string.Format(@"{0} {1}:{2,3:D3}", dateTime.ToShortDateString(), dateTime.ToLongTimeString(), dateTime.Millisecond);
			trace += "   ";
			trace += string.Format(format, args);
			System.Diagnostics.Trace.WriteLine(trace);
		}

		#endregion

		/// <summary>
		/// Lets the user save the current new filter into the filter list. Only on OK are the range
		/// page's combo box and the stored filter file updated.
		/// </summary>
		private void buttonFilterSave_Click(object sender, EventArgs e)
		{
			FilterSaveForm filterSaveForm = new FilterSaveForm(form.NewFilter, form.FilterList);

			// The dialog receives form.NewFilter and form.FilterList. What it changes in them
			// happens inside FilterSaveForm.
			if (filterSaveForm.ShowDialog(this) == DialogResult.OK)
			{
				// update the Filter Combobox control of the DeviceRangeUserControl
				this.form.DeviceRangeUC.FilterListChanged();

				// Save filter list to file
				this.form.SaveFilterList();
			}
		}

		/// <summary>
		/// When the checkbox "Filter" is checked, the user could switch filters manually
		/// if the checkbox is not checked, this event handler is called
		/// </summary>
		private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// the usercontrol will handle this
			if (this.form.DeviceRangeUC.checkBoxFilterActive.Checked)
				return;

			// Applies the chosen filter to the grid only while the filter checkbox is off. With it
			// on, bacnetDevice_ReadDeviceCompleted applies the filter as each read completes.
			Filter filter = (Filter)this.form.DeviceRangeUC.comboBoxFilter.SelectedItem;
			// Mono raises this event while the range page reorders the combo (the selected item
			// removed, nothing selected); there is no filter to apply then.
			if (filter == null)
				return;
			// Checks each usable row whose device is in the chosen filter and unchecks every other
			// row. The new filter is updated the same way, so both end up holding exactly that
			// selection.
			foreach (iGRow iGRow in this.iGrid.Rows)
			{
				BACnetObjectWizardForm.BACnetDevice bacnetDevice = (BACnetObjectWizardForm.BACnetDevice)iGRow.Tag;
				// Rows with a disabled checkbox, still loading or failed, are always unchecked
				// here even when the filter lists them.
				if (iGRow.Cells[0].Enabled == iGBool.True && filter.DeviceIdHashSet.Contains(bacnetDevice.DeviceNumber))
				{
					iGRow.Cells[0].Value = true;
					if (!form.NewFilter.DeviceIdHashSet.Contains(bacnetDevice.DeviceNumber))
						form.NewFilter.DeviceIdHashSet.Add(bacnetDevice.DeviceNumber);
				}
				else
				{
					iGRow.Cells[0].Value = false;
					if (form.NewFilter.DeviceIdHashSet.Contains(bacnetDevice.DeviceNumber))
						form.NewFilter.DeviceIdHashSet.Remove(bacnetDevice.DeviceNumber);
				}
			}
			processCheckedCount();
		}

		/// <summary>
		/// Writes every grid row, checked or not, in its current sort order to a user-chosen CSV
		/// file. A status text is taken from the Status image.
		/// </summary>
		private void buttonCsvExport_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			saveFileDialog.Filter = Strings.IDS_SCAN_CSV_FILTER;
			saveFileDialog.FileName = Strings.IDS_SCAN_CSV_FILENAME + ".csv";

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				ScanCsvFileWriter scanCsvFileWriter = null;
				try
				{
					Cursor.Current = Cursors.WaitCursor;

					DateTime dt = DateTime.Now;

					// Note: Export has to be done using Encoding.Default (Ansi).
					scanCsvFileWriter = new ScanCsvFileWriter(saveFileDialog.FileName, Encoding.Default);

					// Data used to write the header.
					scanCsvFileWriter.HeaderInfo.TypeOfFile = "BACnet Scan-Export";
					// The header names the encoding as Ansi to match the Encoding.Default used to
					// open the writer.
					scanCsvFileWriter.HeaderInfo.Encoding = "Ansi";
					scanCsvFileWriter.HeaderInfo.LayoutVersion = 1;
					scanCsvFileWriter.HeaderInfo.DateTime = string.Format(@"{0} {1}", dt.ToShortDateString(), dt.ToLongTimeString());
					// Eight columns are exported: grid columns 1 to 8 without the checkbox and
					// IsNew columns. Each data row must use this same order.
					scanCsvFileWriter.HeaderInfo.ColumnNames = new string[8];
					scanCsvFileWriter.HeaderInfo.ColumnNames[0] = "Status";
					scanCsvFileWriter.HeaderInfo.ColumnNames[1] = "Geräte-Identifier";
					scanCsvFileWriter.HeaderInfo.ColumnNames[2] = "Objektname";
					scanCsvFileWriter.HeaderInfo.ColumnNames[3] = "Objektbeschreibung";
					scanCsvFileWriter.HeaderInfo.ColumnNames[4] = "Gerätehersteller";
					scanCsvFileWriter.HeaderInfo.ColumnNames[5] = "Netzwerk-Nummer";
					scanCsvFileWriter.HeaderInfo.ColumnNames[6] = "MAC-Adresse";
					scanCsvFileWriter.HeaderInfo.ColumnNames[7] = "Location";

					// Write header into file.
					scanCsvFileWriter.WriteHeaderInfo();

					// Counts the written rows for the success message, so an empty grid reports 0.
					int exportCount = 0;

					foreach (iGRow iGRow in this.iGrid.Rows)
					{
						BACnetObjectWizardForm.BACnetDevice bacnetDevice = (BACnetObjectWizardForm.BACnetDevice)iGRow.Tag;

						string[] bacnetDevParameterStrings = new string[8]; 
						// Status is taken from the image index because the Status cell holds no
						// text value. Any other index, such as −1, is written as "???".
						switch (iGRow.Cells[1].ImageIndex)
						{
							case ImageIndexOk:
								bacnetDevParameterStrings[0] = "OK";
								break;
							case ImageIndexError:
								bacnetDevParameterStrings[0] = "Error";
								break;
							case ImageIndexHourClass:
								bacnetDevParameterStrings[0] = "Waiting";
								break;
							default:
								bacnetDevParameterStrings[0] = "???";
								break;
						}
						// Every exported cell has a value set when its row is created. A null
						// value here would end in the catch block's warning.
						bacnetDevParameterStrings[1] = iGRow.Cells[2].Value.ToString();
						bacnetDevParameterStrings[2] = iGRow.Cells[3].Value.ToString();
						bacnetDevParameterStrings[3] = iGRow.Cells[4].Value.ToString();
						bacnetDevParameterStrings[4] = iGRow.Cells[5].Value.ToString();
						bacnetDevParameterStrings[5] = iGRow.Cells[6].Value.ToString();
						bacnetDevParameterStrings[6] = iGRow.Cells[7].Value.ToString();
						bacnetDevParameterStrings[7] = iGRow.Cells[8].Value.ToString();

						scanCsvFileWriter.WriteDataColumns(bacnetDevParameterStrings);
						exportCount++;
					}
					Cursor.Current = Cursors.Default;
					MessageBox.Show(this, Strings.IDS_SCAN_EXPORT_OKFormat(exportCount), form.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(this, ex.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				finally
				{
					// The writer is closed on success and on failure. It stays null only if
					// opening the file itself failed.
					if (scanCsvFileWriter != null)
						scanCsvFileWriter.Close();
				}
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Its text switches between the Stop and Refresh strings to match the two roles handled in
		/// buttonRefreshStop_Click.
		/// </summary>
		private System.Windows.Forms.Button buttonRefreshStop;
		/// <summary>
		/// Its Interval sets the scan length through ScanTimeout, and while it runs,
		/// processOutstandingDeviceResponses and processCheckedCount treat the scan as not
		/// finished.
		/// </summary>
		private System.Windows.Forms.Timer timerIAm;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button buttonSelectAll;
		private System.Windows.Forms.Button buttonDeselectAll;
		/// <summary>
		/// Holds one row per listed device, each with its BACnetDevice in the Tag and its cells in
		/// ColumnTypeGrid order.
		/// </summary>
		private TenTec.Windows.iGridLib.iGrid iGrid;
		private System.Windows.Forms.Button buttonFilterSave;
		private System.Windows.Forms.Label labelDeviceCount;
		private System.Windows.Forms.Label labelDeviceCountText;
		/// <summary>
		/// The image order here must match ImageIndexOk, ImageIndexHourClass and ImageIndexError.
		/// </summary>
		private System.Windows.Forms.ImageList imageListGrid;
		private System.Windows.Forms.Button buttonCsvExport;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Stops the scan before the control goes away, so neither the timer nor I-Am answers
			// call into a disposed control.
			if (disposing)
			{
				timerIAm.Stop();
				// Without this unhook, later answers would still call BeginInvoke on this control.
				BACnetSession.IAm -= new EventHandler<BACnetHookEventArgs<BACnetIAmInfo>>(BACnetSession_IAm);
				cancelRetrieveListOfNetworkDevices();
			}
			// The designer's components container owns the timer and the image list.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevicesUserControl));
			this.labelDeviceCountText = new System.Windows.Forms.Label();
			this.buttonRefreshStop = new System.Windows.Forms.Button();
			this.timerIAm = new System.Windows.Forms.Timer(this.components);
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.buttonDeselectAll = new System.Windows.Forms.Button();
			this.iGrid = new TenTec.Windows.iGridLib.iGrid();
			this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
			this.buttonFilterSave = new System.Windows.Forms.Button();
			this.labelDeviceCount = new System.Windows.Forms.Label();
			this.buttonCsvExport = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.iGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// labelDeviceCountText
			// 
			resources.ApplyResources(this.labelDeviceCountText, "labelDeviceCountText");
			this.labelDeviceCountText.Name = "labelDeviceCountText";
			// 
			// buttonRefreshStop
			// 
			resources.ApplyResources(this.buttonRefreshStop, "buttonRefreshStop");
			this.buttonRefreshStop.Name = "buttonRefreshStop";
			this.buttonRefreshStop.UseVisualStyleBackColor = true;
			this.buttonRefreshStop.Click += new System.EventHandler(this.buttonRefreshStop_Click);
			// 
			// timerIAm
			// 
			this.timerIAm.Interval = 50;
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.MarqueeAnimationSpeed = 0;
			this.progressBar.Name = "progressBar";
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// buttonSelectAll
			// 
			resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.UseVisualStyleBackColor = true;
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// buttonDeselectAll
			// 
			resources.ApplyResources(this.buttonDeselectAll, "buttonDeselectAll");
			this.buttonDeselectAll.Name = "buttonDeselectAll";
			this.buttonDeselectAll.UseVisualStyleBackColor = true;
			this.buttonDeselectAll.Click += new System.EventHandler(this.buttonDeselectAll_Click);
			// 
			// iGrid
			// 
			resources.ApplyResources(this.iGrid, "iGrid");
			this.iGrid.ImageList = this.imageListGrid;
			this.iGrid.Name = "iGrid";
			this.iGrid.SingleClickEdit = true;
			this.iGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.iGrid_AfterCommitEdit);
			// 
			// imageListGrid
			// 
			this.imageListGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
			this.imageListGrid.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");
			this.imageListGrid.Images.SetKeyName(1, "HourGlass_LtBlue_16.png");
			this.imageListGrid.Images.SetKeyName(2, "Cross_Red_16.png");
			// 
			// buttonFilterSave
			// 
			resources.ApplyResources(this.buttonFilterSave, "buttonFilterSave");
			this.buttonFilterSave.Name = "buttonFilterSave";
			this.buttonFilterSave.UseVisualStyleBackColor = true;
			this.buttonFilterSave.Click += new System.EventHandler(this.buttonFilterSave_Click);
			// 
			// labelDeviceCount
			// 
			resources.ApplyResources(this.labelDeviceCount, "labelDeviceCount");
			this.labelDeviceCount.Name = "labelDeviceCount";
			// 
			// buttonCsvExport
			// 
			resources.ApplyResources(this.buttonCsvExport, "buttonCsvExport");
			this.buttonCsvExport.Name = "buttonCsvExport";
			this.buttonCsvExport.UseVisualStyleBackColor = true;
			this.buttonCsvExport.Click += new System.EventHandler(this.buttonCsvExport_Click);
			// 
			// DevicesUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonCsvExport);
			this.Controls.Add(this.labelDeviceCount);
			this.Controls.Add(this.labelDeviceCountText);
			this.Controls.Add(this.buttonFilterSave);
			this.Controls.Add(this.iGrid);
			this.Controls.Add(this.buttonDeselectAll);
			this.Controls.Add(this.buttonSelectAll);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonRefreshStop);
			this.Name = "DevicesUserControl";
			this.Load += new System.EventHandler(this.DevicesUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.iGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
