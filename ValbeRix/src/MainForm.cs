/*
 * Defines the scanner's main window: its constants, its shared state and its construction. The
 * constructor builds the designer controls and then records the new form as the static current
 * instance. It then resets and re-checks the document-settings flag, creates empty application and
 * project settings, and fills in the report layout used for printing and CSV export. Read-only
 * properties hand other classes the same instances the form holds, so changes made through them
 * are seen by the form. The ObjAttrInfoEvent event lets other code subscribe to object-attribute
 * notifications.
 */
namespace ValbeRix
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Windows.Forms;
	using BACnet;
	using BACnet.Access;
	using BACnet.ServiceModel;
	using BACnet.Types;
	using BACnet.UI;
	using ValbeRix;
	using ValbeRix.CustomControls;
	using ALROREN.Collections.Generic;
	using ALROREN.Common;
	using ALROREN.Common.Reporting;
	using ALROREN.Controls;
	using ALROREN.Database;
	using Microsoft.Web.WebView2.Core;
	/// <summary>Form for BACnet scanner application</summary>
	public partial class MainForm : System.Windows.Forms.Form, ALROREN.Database.ITextProvider, ALROREN.Trend.ITrendConfig {

		#region + Constants and enums ========================================================================

		private MainForm.CommunicationState communicationState;
		/// <summary>
		/// Width constants for grid columns; GridColMinWidth and gridLF are public, so other
		/// classes can use the same values.
		/// </summary>
		private const int gridColVerticalWidth = 35;
		public const int GridColMinWidth = 30;
		private const string gridEntryTrue = "X";
		public const string gridLF = "\n";
		/// <summary> For imageListGridObjects</summary>
		public const int ObjectsImageIndexEmpty					 = -1;
		/// <summary>
		/// Indices 0 to 15 map command priorities 1 to 16 as priority minus one, so priority 8 uses
		/// index 7. Each value must match the position of its image in imageListGridObjects, so
		/// adding or reordering images there shifts every mapping below it.
		/// </summary>
		public const int ObjectsImageIndexCmdPrio1				 = 0;
		public const int ObjectsImageIndexCmdPrio2				 = 1;
		public const int ObjectsImageIndexCmdPrio3				 = 2;
		public const int ObjectsImageIndexCmdPrio4				 = 3;
		public const int ObjectsImageIndexCmdPrio5				 = 4;
		public const int ObjectsImageIndexCmdPrio6				 = 5;
		public const int ObjectsImageIndexCmdPrio7				 = 6;
		public const int ObjectsImageIndexCmdPrio8				 = 7;
		public const int ObjectsImageIndexCmdPrio9				 = 8;
		public const int ObjectsImageIndexCmdPrio10				 = 9;
		public const int ObjectsImageIndexCmdPrio11				 = 10;
		public const int ObjectsImageIndexCmdPrio12				 = 11;
		public const int ObjectsImageIndexCmdPrio13				 = 12;
		public const int ObjectsImageIndexCmdPrio14				 = 13;
		public const int ObjectsImageIndexCmdPrio15				 = 14;
		public const int ObjectsImageIndexCmdPrio16				 = 15;
		/// <summary>
		/// The four named priority kinds continue right after priority 16, at indices 16 to 19.
		/// </summary>
		public const int ObjectsImageIndexCmdPrioLifeSafety		 = 16;
		public const int ObjectsImageIndexCmdPrioUnitProtect	 = 17;
		public const int ObjectsImageIndexCmdPrioManual			 = 18;
		public const int ObjectsImageIndexCmdPrioSchedule		 = 19;
		/// <summary>
		/// Alarm images come in groups of three (active, active and acknowledged, inactive but not
		/// acknowledged): 20 to 22 for in-alarm and 23 to 25 for fault.
		/// </summary>
		public const int ObjectsImageIndexInAlActive			 = 20;
		public const int ObjectsImageIndexInAlActiveAcked		 = 21;
		public const int ObjectsImageIndexInAlInactiveNotAcked	 = 22;
		public const int ObjectsImageIndexFltActive				 = 23;
		public const int ObjectsImageIndexFltActiveAcked		 = 24;
		public const int ObjectsImageIndexFltInactiveNotAcked	 = 25;
		/// <summary>
		/// Single-flag images fill 26 to 31, so imageListGridObjects needs at least 32 images for
		/// every index here to resolve.
		/// </summary>
		public const int ObjectsImageIndexOvr					 = 26;
		public const int ObjectsImageIndexOoS					 = 27;
		public const int ObjectsImageIndexTrend					 = 28;
		public const int ObjectsImageIndexSchedule				 = 29;
		public const int ObjectsImageIndexEventDetectionEnable	 = 30;
		public const int ObjectsImageIndexEventAlgorithmInhibit	 = 31;

		#endregion


		#region + Fields =====================================================================================

		/// <summary>
		/// Starts at 0 and is exposed only through the read-only ReturnCode property; nothing in
		/// this class changes it.
		/// </summary>
		private int returnCode = 0;

		private AppSettings appSettings;
		private PrjSettings prjSettings;
		private PrjInfo prjInfo;
		private ObjAttrInfo objAttrInfo;

		/// <summary>
		/// Created once with the field, and BACVendorList returns this same instance, so every
		/// caller fills and reads one shared list.
		/// </summary>
		private ALROREN.Collections.Generic.SortedArrayList<BACnet.UI.BACnetObjectWizardForm.BACnetVendor> bacVendorList = new ALROREN.Collections.Generic.SortedArrayList<BACnet.UI.BACnetObjectWizardForm.BACnetVendor>( true );

		private bool isInitialized;
		private bool readExtPropertiesInProgress;

		private MainForm.LicenseActivationFlags licenseActivation;

		/// <summary>
		/// Created here but not configured or started; a Windows Forms timer raises its ticks on
		/// the UI thread.
		/// </summary>
		private System.Windows.Forms.Timer refreshTimer = new System.Windows.Forms.Timer();
		private BACnet.UI.ScanFilter scanFilter = new BACnet.UI.ScanFilter();
		/// <summary>
		/// Setting for current selected device only
		/// </summary>
		private BACnetDevice curBACnetDevice;
		/// <summary>
		/// For prf only, determine whether to use DOC settings (default) or overwrite by app settings.
		/// </summary>
		public static bool UseDocSettings = false;
		private string test;

		private BACnetTreeNode bacnetTreeNode;
		private HistoryTreeNode historyTreeNode;
		private ScanTreeNode scanTreeNode;
		private System.Drawing.Color histDiffColor = System.Drawing.Color.Red;

		/// <summary>
		/// OdbUnitList returns this same list, so callers change the form's own collection rather
		/// than a copy.
		/// </summary>
		private System.Collections.Generic.List<OdbUnit> odbUnitList = new System.Collections.Generic.List<OdbUnit>();

		private System.Drawing.Printing.PageSettings printPageSettings = new System.Drawing.Printing.PageSettings();   // the default printer's page, handed to the trend charts
		private ALROREN.Common.Reporting.ReportBuilder.Layout reportLayout;

		// Only true when commands from MenuStrips File -> Open or File -> New (or IOMngState set) are to be used:
		private bool mustReadObjAttrProperties = false;

		private CommunicationHandler communicationHandler;

		/// <summary>
		/// Nullable, so it stays null until some code assigns a limit.
		/// </summary>
		private System.Nullable<int> maxLicensedObjects;
		private int maxScannedObjects;
		private int maxScannedDevices;

		/// <summary>
		/// Unlike the reliabilities dictionary, this one has no public property, so only this class
		/// reaches it.
		/// </summary>
		private System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<BACnet.Types.BACnetPropertyID, string>> bacPropertiesDictionary =
			new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<BACnet.Types.BACnetPropertyID, string>>();

		private System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<BACnet.Types.BACnetReliability, string>> bacReliabilitiesDictionary =
			new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<BACnet.Types.BACnetReliability, string>>();


		private System.Collections.Generic.List<BACnetProperty> curPropertyList = new System.Collections.Generic.List<BACnetProperty>();

		/// <summary>
		/// Static, so the most recently constructed MainForm replaces any earlier one as Current.
		/// </summary>
		private static MainForm current = null;
		private System.Collections.Generic.List<string> exportImageTextList = new System.Collections.Generic.List<string>();

		private ALROREN.Common.LogFile logFile;

		#endregion


		#region + Controls ===================================================================================


		#endregion


		#region + Construction and Destruction ===============================================================

		/// <summary>
		/// Initializes a new instance of the MainForm.
		/// </summary>
		public MainForm()
		{
			// Must run first: it creates the designer controls, including
			// toolStripStatusLabelLocalAddress, which the last line of the constructor uses.
			InitializeComponent();

			// Assigned before the rest of the setup, so MainForm.Current already returns this form
			// while the constructor is still running, for example during checkUseDocSettings.
			current = this;
			// UseDocSettings is static and keeps its value across instances, so it is reset to its
			// default before checkUseDocSettings runs.
			UseDocSettings = false;
			checkUseDocSettings();

			this.isInitialized = false;
			this.readExtPropertiesInProgress = false;

			this.prjInfo = new PrjInfo();

			this.appSettings = new AppSettings();
			// Both settings objects start as new defaults; anything loaded later has to replace or
			// fill these instances.
			this.prjSettings = new PrjSettings();
			// The one layout that every print and CSV export of the main window fills in.
			this.reportLayout = new ALROREN.Common.Reporting.ReportBuilder.Layout();
			// The application title heads every report, and the CSV file type reuses it with "
			// Export" appended, so a title T gives the type "T Export".
			this.reportLayout.Head_1 = Properties.Resources.IDS_APP_TITLE;
			this.reportLayout.CSV.TypeOfFile = Properties.Resources.IDS_APP_TITLE + " Export";
			// Fixed at 1 for the CSV layout that this form writes.
			this.reportLayout.CSV.LayoutVersion = 1;

			// The local-address status label starts hidden.
			this.toolStripStatusLabelLocalAddress.Visible = false;
		}

		#endregion


		#region + Properties =================================================================================

		/// <summary>
		/// Null until the first MainForm has been constructed.
		/// </summary>
		public static MainForm Current {
			get { return current; }
		}
		public int ReturnCode {
			get { return this.returnCode; }
		}
		public ALROREN.Collections.Generic.SortedArrayList<BACnet.UI.BACnetObjectWizardForm.BACnetVendor> BACVendorList {
			get {return this.bacVendorList;}
		}
		public AppSettings AppSettings {
			get {return this.appSettings;}
		}
		public System.Collections.Generic.List<OdbUnit> OdbUnitList {
			get {return this.odbUnitList;}
		}
		public CommunicationHandler CommunicationHandler {
			get {return this.communicationHandler;}
		}
		public ScanTreeNode ScanTreeNode {
			get {return this.scanTreeNode;}
		}
		public PrjSettings PrjSettings {
			get {return this.prjSettings;}
		}
		public PrjInfo PrjInfo {
			get {return this.prjInfo;}
		}
		public MainForm.LicenseActivationFlags LicenseActivation {
			get {return this.licenseActivation;}
		}
		public System.Drawing.Printing.PageSettings PrintPageSettings {
			get {return this.printPageSettings;}
		}
		internal ALROREN.Common.LogFile LogFile {
			get {return this.logFile;}
		}
		public ALROREN.Common.Reporting.ReportBuilder.Layout ReportLayout {
			get {return this.reportLayout;}
		}
		/// <summary>Dictionary with key =  BACnet object type, value = Dictionary with key = Reliability (code), value = Reliability (string) </summary>
		public System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<BACnet.Types.BACnetReliability, string>> BACReliabilitiesDictionary {
			get {return this.bacReliabilitiesDictionary;}
		}
		/// <summary>
		/// Unlike the other properties, this one can be set, so any caller can change which device
		/// counts as the current one.
		/// </summary>
		public BACnetDevice CurBACnetDevice { 
			get { return this.curBACnetDevice; } 
			set { this.curBACnetDevice = value; } 
		}

		#endregion


		#region + Methods =====================================================================================

		#region   + Main ...........................................................................................

		/// <summary>
		/// Stays null while nothing has subscribed, so code that raises it must check for null
		/// first.
		/// </summary>
		public event EventHandler<ObjAttrInfoEventArgs> ObjAttrInfoEvent;


		#endregion

		#endregion
	}
}
