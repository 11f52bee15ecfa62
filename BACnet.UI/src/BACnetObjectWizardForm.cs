/*
 * A three-page wizard (device range, device list, execution) that reads BACnet objects and their
 * properties from the chosen devices. It then either imports them or writes EDE files. The
 * constructor builds the three page controls, loads the saved filter list and the known-device
 * list, and decides whether a network scan is forced. Finish starts object-list reading on each
 * device. Object-list completions are counted until every device has reported. The summed object
 * count then sizes the progress bar and property reading starts. Property completions are counted
 * the same way before the session is closed, EDE files are written, errors are shown and the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ALROREN.Collections.Generic;
using BACnet.Types;
using Lannonex.Data;
using BACnet.ServiceModel;
using BA = BACnet.Access;

namespace BACnet.UI
{
  public partial class BACnetObjectWizardForm : Form
  {
    /// <summary>
    /// Chosen once in the constructor; it decides the title, which pages and buttons appear, and
    /// what Finish and the completion handlers do.
    /// </summary>
    internal Mode mode;
    private DeviceRangeUserControl deviceRangeUC;
    private DevicesUserControl devicesUC;
    private ExecutionUserControl executionUC;
    /// <summary>
    /// The page currently shown; Next and Back switch on it to pick the neighbouring page.
    /// </summary>
    private UserControlSelection ucSelection;
    /// <summary>
    /// Shared by both completion handlers as a barrier counter. Each phase resets it to zero, or
    /// the second phase would start counting from the first phase's total.
    /// </summary>
    private int deviceCompletedCount;
    private string projectName;
    private string userName;
    private SortedArrayList<EdeStateTextReference> edeStateTextRefList;
    /// <summary>
    /// Starts at 1 in the constructor.
    /// </summary>
    private int curStateTextRefId;
    private SortedArrayList<EdeObjectTypeReference> edeObjectTypeRefList;
    private SortedArrayList<EdeUnitReference> edeUnitRefList;
    /// <summary>
    /// progressMaxObjectCount is the summed object count of devices without errors.
    /// progressCurObjectCount grows with each ReadObjects event; together they give the percentage
    /// shown.
    /// </summary>
    private long progressMaxObjectCount, progressCurObjectCount;
    private SortedArrayList<BACnetVendor> vendorList;
    private LannonexAPDUProperties apduProperties;
    private int maxNrOfPendingRequests;
    private BACnetEdeDevice bacnetEdeDevice;
    private List<Filter> filterList;
    private Filter newFilter;
    private string deviceFilterFilePath;
    private Dictionary<int, KnownDevice> knownDeviceDictionary;
    private string knownDeviceListFilePath;
    private Label seperatorHeader;
    private Label labelHeader1;
    private Label seperatorFooter;
    private Button buttonBack;
    private Button buttonNext;
    private Button buttonCancel;
    internal Button buttonFinish;
    private Label labelHeader2;
    private Button buttonShowKnownDevices;
    /// <summary>
    /// mustCloseBACnet is set only when OpenBACnet starts the session itself, so closeBACnet leaves
    /// a session opened elsewhere running.
    /// </summary>
    private bool mustCloseBACnet = false, mustScan = false;
    private System.ComponentModel.IContainer components = null;

    public BACnetObjectWizardForm(string projectName, string userName, Mode mode, List<BACnetVendor> vendorList, LannonexAPDUProperties apduProperties = null, bool useDocSettings = false, bool isDemoMode = false, BACnetEdeDevice bacnetEdeDevice = null, int scanTimeout = 5, bool scanAlways = false, string deviceFilterFilePath = null, string knownDeviceListFilePath = null, int maxNrOfPendingRequests = 20)
    {
      this.InitializeComponent();

      // Mode is stored before the switch below so every later step can rely on it.
      UseDocSettings = useDocSettings;
      IsDemoMode = isDemoMode;
      this.mode = mode;
      switch(mode)
      {
        case Mode.Import:
        case Mode.ImportAll:
          Text = Strings.IDS_TEXT_IMPORT;
          break;
        case Mode.Ede:
          Text = Strings.IDS_TEXT_EDE;
          break;
        case Mode.EdeDevice:
          Text = Strings.IDS_TEXT_EDE;
          // EdeDevice mode skips device selection, so the one device to read must be supplied
          // here.
          if(bacnetEdeDevice == null) throw new Exception(@"no BACnetEdeDevice!");
          break;
        default:
          // An unknown mode only fails in debug builds; in release the title is left unchanged.
          System.Diagnostics.Debug.Assert(false);
          break;
      }      
      this.vendorList = new SortedArrayList<BACnetVendor>(true);
      foreach(BACnetVendor vendor in vendorList)
      {
        // Keeps only the first of any vendors that compare equal: a vendor is added only when
        // BinarySearch on the sorted list finds no match, so two equal entries in the input leave
        // one.
        if(this.vendorList.BinarySearch(vendor) < 0) this.vendorList.Add(vendor);
      }
      this.apduProperties = apduProperties;
      this.maxNrOfPendingRequests = maxNrOfPendingRequests;
      // A filter file is required except in demo mode and EdeDevice mode, since only those skip
      // saving the device filter.
      if(!isDemoMode && mode != Mode.EdeDevice && String.IsNullOrWhiteSpace(deviceFilterFilePath)) throw new ArgumentNullException(@"deviceFilterFilePath");
      this.deviceRangeUC = new DeviceRangeUserControl();
      this.deviceRangeUC.Visible = false;
      this.Controls.Add(this.deviceRangeUC);
      // The device page is told whether a known-device file path was given.
      this.devicesUC = new DevicesUserControl(!String.IsNullOrWhiteSpace(knownDeviceListFilePath));
      this.devicesUC.Visible = false;
      this.Controls.Add(this.devicesUC);
      this.devicesUC.ScanTimeout = scanTimeout;
      this.executionUC = new ExecutionUserControl();
      this.executionUC.Visible = false;
      this.Controls.Add(this.executionUC);
      // Runs after all three page controls are added so each can be sized.
      setUCSize();      
      this.deviceFilterFilePath = deviceFilterFilePath;
      filterList = new List<Filter>();
      this.newFilter = new Filter();
      loadFilterList();
      this.knownDeviceListFilePath = knownDeviceListFilePath;
      knownDeviceDictionary = new Dictionary<int, KnownDevice>();
      // Fills knownDeviceDictionary from the file before the scan decision below, which depends on
      // its count.
      BACnetObjectWizardForm.LoadKnownDeviceList(this.knownDeviceListFilePath, knownDeviceDictionary, this, Text);
      // Three cases: with no known-device file a scan is forced and its checkbox hidden, along
      // with the known-devices button. With a file but no entries a scan is forced but the
      // checkbox stays visible. Otherwise scanAlways decides.
      if(this.knownDeviceListFilePath == null)
      {
        this.mustScan = true;
        this.deviceRangeUC.checkBoxScan.Checked = true;
        this.deviceRangeUC.checkBoxScan.Visible = false;
        this.buttonShowKnownDevices.Visible = false;
      }
      else if(knownDeviceDictionary.Count == 0)
      {
        this.mustScan = true;
        this.deviceRangeUC.checkBoxScan.Checked = true;
      }
      else
      {
        this.mustScan = scanAlways;
        this.deviceRangeUC.checkBoxScan.Checked = scanAlways;
      }
      this.deviceCompletedCount = 0;
      this.projectName = projectName;
      this.userName = userName;
      this.edeStateTextRefList = new SortedArrayList<EdeStateTextReference>(true);
      this.curStateTextRefId = 1;
      this.edeObjectTypeRefList = new SortedArrayList<EdeObjectTypeReference>(true);
      this.edeUnitRefList = new SortedArrayList<EdeUnitReference>(true);
      this.progressMaxObjectCount = 0L;
      this.progressCurObjectCount = 0L;
      this.bacnetEdeDevice = bacnetEdeDevice;      
    }

    internal DeviceRangeUserControl DeviceRangeUC
    {
      get { return this.deviceRangeUC; }
    }

    internal Filter NewFilter
    {
      get { return this.newFilter; }
      set { this.newFilter = value; }
    }

    /// <summary>
    /// Builds a new filter on every read from the current page state. The vendor and device id
    /// lists are filled only when something is selected. For example, two selected vendors and no
    /// filter devices give a VendorIdList of two ids and leave DeviceIdList as ScanFilter created
    /// it.
    /// </summary>
    public ScanFilter ScanFilter
    {
      get
      {
        ScanFilter scanFilter = new ScanFilter();
        scanFilter.DevInstNumMin = this.deviceRangeUC.FilterMin;
        scanFilter.DevInstNumMax = this.deviceRangeUC.FilterMax;
        Dictionary<int,BACnetVendor> dict = this.deviceRangeUC.SelectedVendorDictionary;
        if((dict != null) && dict.Count > 0)
        {
          scanFilter.VendorIdList = new List<int>();
          foreach(KeyValuePair<int,BACnetVendor> kvp in dict)   scanFilter.VendorIdList.Add(kvp.Value.Id);
        }
        List<BACnetDevice> devices = this.devicesUC.GetFilterDevices();
        if((devices != null) && devices.Count > 0)
        {
          scanFilter.DeviceIdList = new List<int>();
          foreach(BACnetDevice device in devices) scanFilter.DeviceIdList.Add(device.DeviceNumber);
        }
        return scanFilter;
      }
    }

    internal int FilterMin
    {
      get { return this.deviceRangeUC.FilterMin; }
    }

    internal int FilterMax
    {
      get { return this.deviceRangeUC.FilterMax; }
    }

    internal SortedArrayList<BACnetVendor> VendorList
    {
      get { return this.vendorList; }
    }

    internal Dictionary<int,BACnetVendor> SelectedVendorDictionary
    {
      get { return this.deviceRangeUC.SelectedVendorDictionary; }
    }

    internal String ProjectName
    {
      get { return projectName; }
    }

    internal String UserName
    {
      get { return userName; }
    }

    internal List<Filter> FilterList
    {
      get { return this.filterList; }
      set { this.filterList = value; }
    }

    internal bool MustScan
    {
      get { return this.mustScan; }
      set { this.mustScan = value; }
    }

    internal Dictionary<int, KnownDevice> KnownDeviceDictionary
    {
      get { return this.knownDeviceDictionary; }
    }

    internal LannonexAPDUProperties APDUProperties
    {
      get { return this.apduProperties; }
    }

    internal void EnableBackButton(bool enable)
    {
      this.buttonBack.Enabled = enable;
    }

    internal void EnableNextButton(bool enable)
    {
      this.buttonNext.Enabled = enable;
    }

    internal void EnableFinishButton(bool enable)
    {
      this.buttonFinish.Enabled = enable;
    }

    /// <summary>
    /// Swaps Next for Finish; the enabled state of Finish is left unchanged.
    /// </summary>
    internal void ShowFinishButton()
    {
      this.buttonNext.Visible = false;
      this.buttonFinish.Visible = true;
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      // EdeDevice mode already has its device, so it opens on the execution page; every other mode
      // starts at the range page.
      if(this.mode == Mode.EdeDevice) showUserControl(UserControlSelection.Execution);
      else                            showUserControl(UserControlSelection.DeviceRange);
    }

    /// <summary>
    /// get List of BACnetDevices whose object list contains the device object
    /// </summary>
    public List<BACnetDevice> GetBACnetDevices()
    {
      // Keeps only devices whose object list contains an OBJECT_DEVICE entry. A device with an
      // empty list, or one lacking that entry, is left out.
      List<BACnetDevice> devices = this.devicesUC.GetDevices();
      List<BACnetDevice> exportedDevices = new List<BACnetDevice>();
      foreach(BACnetDevice device in devices)
      {
        bool hasExportedObjects = false;
        foreach(BACnetObject o in device.BACnetObjectList)
        {
          if(o.ObjType == BACnetObjectType.OBJECT_DEVICE)
          {
            hasExportedObjects = true;
            break;
          }
        }
        if(hasExportedObjects) exportedDevices.Add(device);
      }   
      return exportedDevices;
    }

    /// <summary>
    /// show user control
    /// </summary>
    private void showUserControl(UserControlSelection ucSelection)
    {
      // Stored first so Next and Back know where they are when clicked later.
      this.ucSelection = ucSelection;
      switch(this.ucSelection)
      {
        case UserControlSelection.DeviceRange:
          // Back is disabled here because the range page is the first page.
          this.buttonBack.Enabled = false;
          this.buttonNext.Visible = true;
          this.buttonNext.Enabled = true;
          this.buttonFinish.Visible = false;
          this.labelHeader1.Text = Strings.IDS_HEADER1_DEVICE_RANGE;
          this.labelHeader2.Text = Strings.IDS_HEADER2_DEVICE_RANGE;
          this.deviceRangeUC.Visible = true;
          this.devicesUC.Visible = false;
          this.executionUC.Visible = false;
          break;
        case UserControlSelection.Devices:
          this.buttonBack.Enabled = true;
          switch(this.mode)
          {
            // Import ends on the device page, so Finish replaces Next and is enabled only when at
            // least one device is listed.
            case Mode.Import:
            case Mode.ImportAll:
              this.buttonNext.Visible = false;
              this.buttonFinish.Enabled = (this.devicesUC.GetDevices().Count > 0);
              this.buttonFinish.Visible = true;
              break;
            case Mode.Ede:
              this.buttonNext.Visible = true;
              // EDE mode still needs the execution page, so Next is shown and is enabled only when
              // devices are listed.
              this.buttonNext.Enabled = (this.devicesUC.GetDevices().Count > 0);
              this.buttonFinish.Visible = false;
              break;
            default:
              System.Diagnostics.Debug.Assert(false);
              break;
          }
          this.labelHeader1.Text = Strings.IDS_HEADER1_DEVICES;
          this.labelHeader2.Text = Strings.IDS_HEADER2_DEVICES;
          this.deviceRangeUC.Visible = false;
          this.devicesUC.Visible = true;
          this.executionUC.Visible = false;
          // Reloads the device list only when the range page changed. The flag is cleared first so
          // a later visit does not reload again, and Refresh repaints before loading starts.
          if(this.deviceRangeUC.Modified)
          {
            this.deviceRangeUC.Modified = false;
            this.Refresh();                               // device setup has been modified -> old known device list has to be updated! (on screen and file!)
            this.devicesUC.StartLoadData();
          }
          break;
        case UserControlSelection.Execution:
          // Back from execution is allowed only in Ede mode; EdeDevice mode opens directly on this
          // page and has nothing to go back to.
          if(this.mode == Mode.Ede) this.buttonBack.Enabled = true;
          else                      this.buttonBack.Enabled = false;
          this.buttonNext.Visible = false;
          this.buttonNext.Enabled = false;
          this.buttonFinish.Visible = true;
          this.labelHeader1.Text = Strings.IDS_HEADER1_EXECUTION;
          this.labelHeader2.Text = Strings.IDS_HEADER2_EXECUTION;
          this.deviceRangeUC.Visible = false;
          this.devicesUC.Visible = false;
          this.executionUC.Visible = true;
          break;
        default:
          System.Diagnostics.Debug.Assert(false);
          break;
      }
    }

    private void buttonNext_Click(object sender, EventArgs e)
    {
      switch(this.ucSelection)
      {
        case UserControlSelection.DeviceRange:
          // Moves on only when the range page accepts its input; otherwise the wizard stays on the
          // range page.
          if(this.deviceRangeUC.ValidateData()) showUserControl(UserControlSelection.Devices);
          break;
        case UserControlSelection.Devices:
          showUserControl(UserControlSelection.Execution);
          break;
        case UserControlSelection.Execution:
        default:
          System.Diagnostics.Debug.Assert(false);
          break;
      }
    }

    private void buttonBack_Click(object sender, EventArgs e)
    {
      switch(this.ucSelection)
      {
        case UserControlSelection.Devices:
          showUserControl(UserControlSelection.DeviceRange);
          break;
        case UserControlSelection.Execution:
          showUserControl(UserControlSelection.Devices);
          break;
        case UserControlSelection.DeviceRange:
        default:
          System.Diagnostics.Debug.Assert(false);
          break;
      }
    }

    private void buttonFinish_Click(object sender, EventArgs e)
    {
      switch(this.mode)
      {
        case Mode.Import:
        case Mode.ImportAll:
          
          // for import mode
          
          this.buttonBack.Enabled = false;
          // Back, Finish and the device page buttons are disabled so reading cannot be started
          // twice while the asynchronous reads run.
          this.buttonFinish.Enabled = false;
          this.devicesUC.DisableButtons();
          this.Cursor = Cursors.WaitCursor;
          this.devicesUC.SetProgressBar(0);
          // The filter list is saved before reading starts.
          SaveFilterList();
          List<BACnetDevice> importDevices = this.devicesUC.GetDevices();
          foreach(BACnetDevice importDevice in importDevices)
          {
            // The handler is attached before StartReadObjects so no completion event is missed.
            importDevice.ReadObjectsCompleted += bacnetDevice_ReadObjectsCompleted;
            importDevice.StartReadObjects();
          }      
          break;
        case Mode.Ede:
        case Mode.EdeDevice:

          // for ede mode

          string fileName = Path.GetFullPath(this.executionUC.FilePath) + "_EDE.csv";
          if(File.Exists(fileName))
          {
            // Answering anything but Yes returns before any button is disabled, so the user can
            // change the path and retry.
            if(MessageBox.Show(this, Strings.IDS_EDEFILE_ALREADY_EXISTSFormat(fileName), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
          }

          this.buttonBack.Enabled = false;
          this.buttonFinish.Enabled = false;
          this.Cursor = Cursors.WaitCursor;
          this.executionUC.StartExecution();
          if(this.mode == Mode.Ede)
          {
            // BACnet setup of all devices
            SaveFilterList();
            List<BACnetDevice> devices = this.devicesUC.GetDevices();
            foreach(BACnetDevice device in devices)
            {
              device.ReadObjectsCompleted += bacnetDevice_ReadObjectsCompleted;
              device.StartReadObjects();
            }
          }
          else
          {
            // BACnet setup of individual device
            if(!OpenBACnet())
            {
              MessageBox.Show(this, Strings.IDS_E_DEVICES, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
              DialogResult = DialogResult.OK;
              this.Close();
              return;
            }
            // The max APDU length comes from the supplied APDU properties, or 1476 when none were
            // given.
            BACnetDevice bacnetDevice = new BACnetDevice(bacnetEdeDevice.DeviceNumber, bacnetEdeDevice.Address, -1, ((apduProperties != null) ? apduProperties.MaxLength : 1476), false, this);
            // Service bits are copied from the supplied EDE device to the new device.
            bacnetDevice.ServicesBits = bacnetEdeDevice.ServicesBits;
            bacnetDevice.ReadObjectsCompleted += bacnetDevice_ReadObjectsCompleted;
            bacnetDevice.StartReadObjects();
          }      
          break;
        default:
          System.Diagnostics.Debug.Assert(false);
          break;
      }
    }

    /// <summary>
    /// event handler for progress signal from BACnetDevice (object list of device has been read)
    /// </summary>
    private void bacnetDevice_ReadObjectsCompleted(object Sender, EventArgs e)
    {
      // for deviceRange scan
      // I have to wait until the object lists of all devices have been read, because from the result I know the number of objects, which I need for the progress bar
      if(this.mode != Mode.EdeDevice)
      {
        List<BACnetDevice> importDevices = this.devicesUC.GetDevices();
        // Barrier: each completion increments the counter, and only the last device to finish
        // continues. With three devices the first two return, and the third resets the counter and
        // goes on.
        if(++deviceCompletedCount < importDevices.Count) return;
        deviceCompletedCount = 0;
        foreach(BACnetDevice device in importDevices)
        {
          // Devices with errors do not add to the progress maximum.
          if(!device.HasErrors) progressMaxObjectCount += device.BACnetObjectList.Count;
        }
        foreach(BACnetDevice device in importDevices)
        {
          // Property handlers are attached only now, after every object list is known, so the
          // progress total is final before any ReadObjects event arrives.
          device.ReadPropertiesCompleted += this.bacnetDevice_ReadPropertiesCompleted;
          device.ReadObjects += this.bacnetDevice_ReadObjects;
          device.StartReadProperties();  // start property reading for all objects of the specific device
        }
      } 
      else 
      {       
        // for edeDevice scan
        // start reading all object properties of the selected device
        this.deviceCompletedCount = 0;
        BACnetDevice device = (BACnetDevice)Sender;
        if(!device.HasErrors) this.progressMaxObjectCount += device.BACnetObjectList.Count;
        device.ReadPropertiesCompleted += this.bacnetDevice_ReadPropertiesCompleted;
        device.ReadObjects += this.bacnetDevice_ReadObjects;
        device.StartReadProperties();  // start property reading for all objects of the specific device
      }
    }

    /// <summary>
    /// update the progress bar during ReadObject action
    /// </summary>
    private void bacnetDevice_ReadObjects(ReadObjectsEventArgs e)
    {
      // A zero maximum (no objects, or all devices in error) would divide by zero, so progress is
      // not updated.
      if(this.progressMaxObjectCount == 0) return;
      this.progressCurObjectCount += e.Count;
      // The multiplication is done in long before the division to keep precision. With a maximum
      // of 250, an event count of 40 after 60 already seen gives 100*100/250 = 40 percent.
      int value = (int)(this.progressCurObjectCount*100/this.progressMaxObjectCount);
      switch(this.mode)
      {
        case Mode.Import:
        case Mode.ImportAll:
          this.devicesUC.SetProgressBar(value);
          break;
        case Mode.Ede:
        case Mode.EdeDevice:
          this.executionUC.SetProgressBar(value);
          break;
        default:
          System.Diagnostics.Debug.Assert(false);
          break;
      }
    }

    /// <summary>
    /// event handler for completed signal from BACnetDevice (object properties of device have been read)
    /// </summary>
    private void bacnetDevice_ReadPropertiesCompleted(object Sender, EventArgs e)
    {
      List<BACnetDevice> bacnetDevices = null;

      if(this.mode != Mode.EdeDevice)
      {  
        // device range scan     
        bacnetDevices = this.devicesUC.GetDevices();
        // Same barrier as for object lists: the counter was reset to zero after that phase, so it
        // now counts property completions until every listed device has reported.
        if(++deviceCompletedCount < bacnetDevices.Count) return;
        switch(this.mode)
        {
          case Mode.Import:
          case Mode.ImportAll:
            // for import mode complete the progress bar and close the form
            this.devicesUC.SetProgressBar(99);
            this.devicesUC.SetProgressBar(100);
            this.closeBACnet();
            break;
          case Mode.Ede:
            // for ede mode complete the progress bar and create the ede file
            this.executionUC.SetProgressBar(99);
            this.executionUC.SetProgressBar(100);
            // The session is closed before the EDE files are written, since all property data has
            // been read by this point.
            this.closeBACnet();
            createEdeFiles(bacnetDevices);
            break;
          default:
            System.Diagnostics.Debug.Assert(false);
            break;
        }
      }
      else 
      {       
        // for edeDevice scan
        this.executionUC.SetProgressBar(99);
        this.executionUC.SetProgressBar(100);
        this.closeBACnet();
        // The sender is wrapped in a one-element list so file writing and error collection below
        // handle one or many devices the same way.
        BACnetDevice bacnetDevice = (BACnetDevice)Sender;
        bacnetDevices = new List<BACnetDevice>();
        bacnetDevices.Add(bacnetDevice);
        createEdeFiles(bacnetDevices);
      }      
      // Devices that report errors are collected and shown in one error form before the wizard
      // closes with OK.
      List<BACnetDevice> errDevices = new List<BACnetDevice>();
      foreach(BACnetDevice bacnetDevice in bacnetDevices)
      {
        if(bacnetDevice.HasErrors) errDevices.Add(bacnetDevice);
      }
      if(errDevices.Count > 0) processErrorForm(errDevices);
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    internal bool OpenBACnet()
    {
      try
      {
        // An already running stack is reused and mustCloseBACnet stays false, so closeBACnet will
        // not shut a session this form did not start.
        if(BACnetSession.BACnetStackInitialized) return true;
        this.mustCloseBACnet = true;
      
        System.Diagnostics.Debug.WriteLine(@"Open BACnetSession");
        this.Cursor = Cursors.WaitCursor;

        int numPorts = 0;
        // The network port count and the port count are read from bacstackd.ini in the 32-bit
        // system folder.
        string iniFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), @"bacstackd.ini");
        int networkPortObjectCount = BACnetCreateNetworkPortHandler.GetNetworkPortObjectCount(iniFile, out numPorts);
        Guid g = Guid.Empty;
        // A new GUID is generated only when the ini file reports ports; otherwise Guid.Empty is
        // passed.
        if(numPorts > 0)
        {
          g = Guid.NewGuid();
        }
        BA.BACnetTemplateDevice localDevice = createLocalDevice(99999, networkPortObjectCount, numPorts, g);
        // Starts the client with local device instance 99999 and the configured cap on pending
        // requests. APDU properties are wrapped only when some were supplied.
        BACnetSession.StartClient("BACnet.UI", 99999u, localDevice, (System.Diagnostics.TraceSource)null, ((this.apduProperties == null) ? null : new BA.BACnetAPDUProperties(this.apduProperties)), true, false, this.maxNrOfPendingRequests);
        System.Diagnostics.Debug.WriteLine(@"BACnetSession opened");
        // With no ports configured, the local IPv4 address and port are taken from the created
        // local device.
        if(numPorts == 0)
        {
          LocalIpAddr = localDevice.Address.GetIPv4Addr();
          LocalPort = localDevice.Address.GetIPv4Port();
        }
        return true;
      }
      catch(Exception ex)
      {
        // Any failure while opening is shown to the user and reported as false instead of being
        // thrown.
        MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
      }
    }

    private void closeBACnet()
    {
      // Returns at once unless OpenBACnet started the session in this form.
      if(!this.mustCloseBACnet) return;
      try
      {
        if(BACnetSession.BACnetStackInitialized)
        {
          System.Diagnostics.Debug.WriteLine(@"Close BACnetSession");
          if(this.Cursor != Cursors.WaitCursor) this.Cursor = Cursors.WaitCursor;
          BACnetSession.Close();
          System.Diagnostics.Debug.WriteLine(@"BACnetSession closed");
        }
      }
      catch(Exception ex)
      {
        // A failure while closing is only shown; the caller still goes on to write files and close
        // the form.
        MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
  }
}
