/*
 * Shows and refreshes the properties of one BACnet device object as a tabbed WinForms user
 * control. initControls seeds the device lookup tables from the scan tree, sets up every grid's
 * columns and builds one command control for each tree node, and it has to run before
 * updateControls. updateControls walks the device's property list and sends each property ID to a
 * fill method that writes grid rows or enables a button, and at the end it raises UpdatePropValues
 * with every value it collected. The two COV subscription grids resolve each recipient to a device
 * name through four dictionaries that share one lock. Recipients not yet known are queued for
 * background property reads, and the completion handler marshals back to the UI thread, records
 * the result and rewrites the matching rows. The multiple-subscription grid is grouped by
 * recipient and monitored object, and a snapshot of the previous array decides whether a refresh
 * rebuilds the groups or only rewrites the values in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;
using ALROREN.Controls;
using Lannonex.Data;

namespace ValbeRix
{
    #region ObjAttrDeviceUC Section

    /// <summary>
    /// ObjAttrDeviceUC
    /// </summary>
    #region ObjAttrDeviceUC
    public class ObjAttrDeviceUC : ObjAttrUserControl, ICmdServiceDataHost
    {
        #region private enums
        //------------------------------------------------------------------
        private enum ColumnTypeGridTimeSyncRecipients
        {
            /// <summary>
            /// Enum members are cast from column indices. Their order must match colNames,
            /// colWidths and colTexts, and their names must match the column keys used by
            /// SortObject and GroupObject.
            /// </summary>
            Recipient
        }
        //------------------------------------------------------------------
        private enum ColumnTypeGridServices
        {
             /// <summary>
             /// Column 0 shows only the support image and column 1 holds the service text.
             /// fillGridServices and updateGridServices index cells by these members, so their
             /// order must match colNames and the comma-separated header resource read in
             /// initGridServices.
             /// </summary>
             Supported,
             Service
        }
        //------------------------------------------------------------------
        private enum ColumnTypeGridObjTypes
        {
            /// <summary>
            /// This grid has the same layout as the services grid: column 0 carries the check image
            /// and column 1 the object-type text. initGridObjTypes, fillGridObjTypes and
            /// updateGridObjTypes all rely on this order when they cast column indices.
            /// </summary>
            Supported,
            ObjType
        }
        //------------------------------------------------------------------
        private enum ColumnTypeGridConfigurationFiles
        {
            /// <summary>
            /// This is the only column of the configuration-files grid. Its name is also the sort
            /// key added in initGridConfigurationFiles, so renaming the member changes the key the
            /// grid sorts by.
            /// </summary>
            ObjectIdentifier
        }
        //------------------------------------------------------------------
        private enum ColumnTypeGridObjectList
        {
            /// <summary>
            /// This is the only column of the object-list grid, and its cells hold
            /// GridObjectIdentifier values. The member name is reused as the SortObject key, so it
            /// must stay equal to the column key "ObjectIdentifier".
            /// </summary>
            ObjectIdentifier
        }
        //------------------------------------------------------------------
        private enum ColumnTypeGridObjTypeList
        {
            /// <summary>
            /// ObjType is column 0 and holds the type's display text, which is also the sort key.
            /// Count is column 1 and holds an int. The order must match colNames and the header
            /// resource in initGridObjTypeList.
            /// </summary>
            ObjType,
            Count
        }
        //------------------------------------------------------------------
        private enum ColumnTypeGridActiveCovSubscriptions
        {
            /// <summary>
            /// Number must stay first and every member must keep its position. Fill code indexes
            /// cells by (int) of these values.
            /// </summary>
            Number,
            /// <summary>
            /// ObjectIdentifier, ObjName and Descr describe the monitored object on this device.
            /// Property through IssueConfirmedNotification describe the subscription itself, and
            /// the last three members describe the subscriber.
            /// </summary>
            ObjectIdentifier,
            ObjName, 
            Descr,
            Property,
            CovIncrement,
            TimeRemaining,
            IssueConfirmedNotification,
            /// <summary>
            /// Recipient holds the process ID followed by the recipient text. RecipientObjName and
            /// RecipientDescr may be written later, outside the fill method, by
            /// UnknownDeviceReader_ReaderCompleted once a read for that recipient finishes.
            /// </summary>
            Recipient,
            RecipientObjName,
            RecipientDescr
        }
        //------------------------------------------------------------------
        private enum ColumnTypeGridActiveCovMultipleSubscriptions
        {
            /// <summary>
            /// Recipient and MonitoredObject are the group keys. Their values appear as group
            /// headers rather than in the data rows.
            /// </summary>
            Recipient,
            /// <summary>
            /// MonitoredObject is the second group key. The data rows visibly carry only
            /// MonitoredProperty, CovIncrement and Timestamped, because the two group-key columns
            /// are given width 0 in initGridActiveCovMultipleSubscriptions.
            /// </summary>
            MonitoredObject,
            MonitoredProperty,
            CovIncrement,
            Timestamped
        }
        #endregion

        #region delegates
        //------------------------------------------------------------------
        private delegate void UnknownDeviceReaderCompletedDelegate(object sender, ReadPropertiesEventArgs e);
        #endregion

        #region fields
        //------------------------------------------------------------------
        private Lannonex.Data.LannonexArray<Lannonex.Data.LannonexCOVMultipleSubscription> prvLannonexCOVMultipleSubscriptions;
        /// <summary>
        /// The grid-level values must follow the GroupObject order: Recipient is added first (level
        /// 0), MonitoredObject second (level 1), and data rows come last (level 2).
        /// </summary>
        private const int covMultipleSubscriptionGridLevelRecipient = 0;
        /// <summary>
        /// Object headers sit at level 1 under their recipient header. The tooltip handler, the
        /// ellipsis handler and the header-text loop in fillGridActiveCovMultipleSubscriptions
        /// compare iGRow.Level with these constants to tell header rows from data rows.
        /// </summary>
        private const int covMultipleSubscriptionGridLevelMonitoredObject = 1;
        /// <summary>
        /// Level 2 rows are the data rows. They are the only rows whose Tag is a
        /// COVMultipleSubscriptionTag, which is why header code always reaches down to one of them
        /// to read its values.
        /// </summary>
        private const int covMultipleSubscriptionGridLevelProperty = 2;

        /// <summary>
        /// The known dictionaries map to a resolved device. A null value means a read is pending or
        /// has failed, and the key blocks another read. The unknown dictionaries collect recipients
        /// during one fill and are emptied after their reads are queued.
        /// </summary>
        private Dictionary<int, BACnetDevice> knownDeviceInstNumDictionary;
        /// <summary>
        /// This dictionary maps a network address to a device. It is seeded from the scan tree in
        /// initControls and extended whenever a fill method or the reader callback learns a device,
        /// so a recipient given by address can be resolved without a read.
        /// </summary>
        private Dictionary<Lannonex.Data.LannonexAddress, BACnetDevice> knownDeviceAddressDictionary;
        /// <summary>
        /// This dictionary holds fictive devices keyed by instance number whose name and
        /// description still have to be read. Entries exist only between the row loop and the
        /// read-queuing step of a single fill method, which clears it after queuing.
        /// </summary>
        private Dictionary<int, BACnetDevice> unknownDeviceInstNumDictionary;
        /// <summary>
        /// This is the address-keyed counterpart of unknownDeviceInstNumDictionary. Broadcast
        /// addresses never enter it, because the fill methods only create fictive devices for
        /// non-broadcast addresses.
        /// </summary>
        private Dictionary<Lannonex.Data.LannonexAddress, BACnetDevice> unknownDeviceAddressDictionary;
        /// <summary>
        /// This lock guards all four device dictionaries. The callback and the fill methods both
        /// take it. Monitor locks are re-entrant, so the nested lock on the same object in the
        /// ellipsis handler does not block its own thread.
        /// </summary>
        private object lockObjectDeviceDictionary;

        /// <summary>
        /// The designer container for non-control components. imageListGrid and toolTip are created
        /// against it in InitializeComponent.
        /// </summary>
        private IContainer components;
        #region controls
        private TabControl tabControl;
        /// <summary>
        /// In order, the eight numbered pages hold the general device properties, the command tree,
        /// date and time, communication settings, supported services and object types, backup and
        /// restore, the object list, and the plain COV subscriptions.
        /// </summary>
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private ToolTip toolTip;
        /// <summary>
        /// Each PropTextBoxUC is bound to one property through the PropertyId set in
        /// InitializeComponent. No code in this file writes their text directly.
        /// </summary>
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCTimeOfDeviceRestart;
        private PropTextBoxUC textBoxUCLastRestoreTime;
        private PropTextBoxUC textBoxUCBackupFailureTimeout;
        private PropTextBoxUC textBoxUCBackupPreparationTime;
        private PropTextBoxUC textBoxUCMaxInfoFrames;
        private PropTextBoxUC textBoxUCMaxManager;
        private PropTextBoxUC textBoxUCBackupAndRestoreState;
        private PropTextBoxUC textBoxUCSegmentationSupported;
        private PropTextBoxUC textBoxUCMaxSegmentsAccepted;
        private PropTextBoxUC textBoxUCApduTimeout;
        private PropTextBoxUC textBoxUCApduSegmentTimeout;
        private PropTextBoxUC textBoxUCNumberOfApduRetries;
        private PropTextBoxUC textBoxUCMaxApduLengthAccepted;
        private PropComboBoxUC comboBoxUCDaylightSavingsStatus;
        private PropTextBoxUC textBoxUCLocalTime;
        private PropTextBoxUC textBoxUCLocalDate;
        private PropTextBoxUC textBoxUCLastRestartReason;
        private PropTextBoxUC textBoxUCSystemStatus;
        private PropTextBoxUC textBoxUCProtocolRevision;
        private PropTextBoxUC textBoxUCProtocolVersion;
        private PropTextBoxUC textBoxUCDatabaseRevision;
        private PropTextBoxUC textBoxUCApplicationSoftwareVersion;
        private PropTextBoxUC textBoxUCFirmwareRevision;
        private PropTextBoxUC textBoxUCModelName;
        private PropTextBoxUC textBoxUCVendorName;
        private PropTextBoxUC textBoxUCVendorIdentifier;
        private PropTextBoxUC textBoxUCLocation;
        private PropTextBoxUC propTextBoxUC1;
        /// <summary>
        /// The button starts disabled. updateControls enables it and stores a cloned recipient
        /// array in its Tag once the restart-notification-recipients property arrives with the
        /// expected type.
        /// </summary>
        private Button buttonRestartNotificationRecipients;
        private PropTextBoxUC textBoxUCDeviceUuid;
        private PropTextBoxUC textBoxUCDeployedProfileLocation;
        private PropTextBoxUC textBoxUCProfileLocation;
        /// <summary>
        /// This recipient grid sits on the date and time page. It gets rows only when the
        /// time-synchronization-recipients property arrives as a recipient array, and its group box
        /// stays disabled otherwise.
        /// </summary>
        private ExtGrid extGridTimeSyncRecipients;
        private GroupBox groupBoxTimeSyncRecipients;
        private GroupBox groupBoxObjTypes;
        private ExtGrid extGridObjTypes;
        private GroupBox groupBoxServices;
        private ExtGrid extGridServices;
        private GroupBox groupBoxConfigurationFiles;
        private ExtGrid extGridConfigurationFiles;
        private GroupBox groupBoxObjectList;
        private ExtGrid extGridObjectList;
        /// <summary>
        /// This grid shares the object-list group box with extGridObjectList. It shows one row per
        /// object type with the number of identifiers of that type.
        /// </summary>
        private ExtGrid extGridObjTypeList;
        private GroupBox groupBoxActiveCovSubscriptions;
        /// <summary>
        /// The grid allows extended multi-selection. Its SelectionChanged handler writes the number
        /// of selected rows into labelActiveCovSubscriptionsCount.
        /// </summary>
        private ExtGrid extGridActiveCovSubscriptions;
        private GroupBox groupBoxCmdService;
        private Panel panelCmdService;
        /// <summary>
        /// The tree's eight top-level nodes are named in InitializeComponent.
        /// initCmdServiceControls maps each name to a command control stored in the node's Tag, and
        /// AfterSelect shows that control in panelCmdService.
        /// </summary>
        private TreeView treeViewCmdService;
        /// <summary>
        /// This page is removed in initControls when the device's MAC address is longer than one
        /// octet.
        /// </summary>
        private TabPage tabPageMSTP;
        /// <summary>
        /// The list holds one image at index 0, used as the check mark in the Supported,
        /// IssueConfirmedNotification and Timestamped cells. Cells use ImageIndex -1 to show no
        /// image.
        /// </summary>
        private ImageList imageListGrid;
        private TabPage tabPageActiveCOVMultipleSubscriptions;
        private PropNumericUpDownUnitUC numericUpDownUnitUCTimeSyncInterval;
        private PropNumericUpDownUnitUC numericUpDownUnitUCUTCOffset;
        private GroupBox groupBoxActiveCovMultipleSubscriptions;
        /// <summary>
        /// This grid is grouped by recipient and then by monitored object. Header text is written
        /// by fillGridActiveCovMultipleSubscriptions and again by the reader callback once a
        /// recipient's name is known.
        /// </summary>
        private ExtGrid extGridActiveCovMultipleSubscriptions;
        /// <summary>
        /// The label shows the number of selected subscription rows and starts at "0" from the
        /// designer.
        /// </summary>
        private Label labelActiveCovSubscriptionsCount;
        #endregion
        #endregion

        #region constructors
        //------------------------------------------------------------------
        public ObjAttrDeviceUC()
        {
            // Grid columns, device dictionaries and command controls are set up later in
            // initControls, not in the constructor.
            InitializeComponent();
        }
        #endregion

        #region methods

        #region initControls
        //------------------------------------------------------------------
        protected override void initControls()
        {
            this.ActiveControl = this.tabControl;
            // All four dictionaries are replaced with new empty ones, so any devices or null
            // placeholders collected by an earlier run of initControls are dropped along with
            // them.
            this.knownDeviceInstNumDictionary = new Dictionary<int, BACnetDevice>();
            this.knownDeviceAddressDictionary = new Dictionary<LannonexAddress, BACnetDevice>();
            this.unknownDeviceInstNumDictionary = new Dictionary<int, BACnetDevice>();
            this.unknownDeviceAddressDictionary = new Dictionary<LannonexAddress, BACnetDevice>();
            // The lock object has to exist before any fill method or reader callback runs, because
            // every dictionary access below locks on it.
            lockObjectDeviceDictionary = new object();
            // The known-device dictionaries start from every device in the scan tree. When two
            // nodes share an instance number or an address, the first one wins because later
            // duplicates are skipped.
            BACnetDevice dev = null;
            // The scan tree is read only here, so devices added to the tree afterwards reach these
            // dictionaries only if a fill method or a reader callback records them.
            foreach (BACnetDeviceTreeNode node in MainForm.Current.ScanTreeNode.Nodes)
            {
                // Each node's Tag is expected to be a BACnetDevice. Another type makes the cast
                // throw, and a null Tag makes the DeviceNumber access on the next line throw.
                dev = (BACnetDevice)node.Tag;
                if (!knownDeviceInstNumDictionary.ContainsKey(dev.DeviceNumber))
                {
                    knownDeviceInstNumDictionary.Add(dev.DeviceNumber, dev);
                }
                if (!knownDeviceAddressDictionary.ContainsKey(dev.Address))
                {
                    knownDeviceAddressDictionary.Add(dev.Address, dev);
                }
            }

            // These captions come from MainForm's property texts and replace the texts set in
            // InitializeComponent, so the group boxes and the button read like the property names
            // used elsewhere.
            this.groupBoxTimeSyncRecipients.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_TIME_SYNCHRONIZATION_RECIPIENTS);
            this.groupBoxConfigurationFiles.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_CONFIGURATION_FILES);
            this.groupBoxObjectList.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_LIST);
            this.groupBoxActiveCovSubscriptions.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_ACTIVE_COV_SUBSCRIPTIONS);
            this.groupBoxActiveCovMultipleSubscriptions.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_ACTIVE_COV_MULTIPLE_SUBSCRIPTIONS);
            this.buttonRestartNotificationRecipients.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_RESTART_NOTIFICATION_RECIPIENTS);

            // MS/TP station addresses are a single octet. A device whose MAC is longer is not on
            // MS/TP, so the MS/TP tab is removed.
            if (1 < this.objAttrInfo.BACnetObject.BACnetDevice.Address.MacAddress.OctetString.Length)
            {
                this.tabControl.TabPages.Remove(this.tabPageMSTP);
            }

            // The grids must have their columns before updateControls fills rows, and the
            // command-service controls are built against the now-initialised object info.
            this.initGrids();
            this.initCmdServiceControls();
        }
        //------------------------------------------------------------------
        #endregion

        #region init grids
        //------------------------------------------------------------------
        private void initGrids()
        {
            // Each call clears and re-creates one grid's columns. The grids do not depend on each
            // other, so only their running before the first fill matters, not their order.
            this.initGridTimeSyncRecipients();
            this.initGridServices();
            this.initGridObjTypes();
            this.initGridConfigurationFiles();
            this.initGridObjectList();
            this.initGridObjTypeList();
            this.initGridActiveCovSubscriptions();
            this.initGridActiveCovMultipleSubscriptions();
        }
        //------------------------------------------------------------------
        private void initGridTimeSyncRecipients()
        {
            // The header is the property caption split at commas. With a single column, only the
            // text before the first comma is used, so a caption "A,B" gives the header "A".
            string[] colTexts = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_TIME_SYNCHRONIZATION_RECIPIENTS).Split(',');
            //                     Recipient
            int[] colWidths = {    650 };
            // These column keys are what SortObject and GroupObject refer to, which is why each
            // key is spelled exactly like the matching enum member.
            string[] colNames = { "Recipient" };

            this.extGridTimeSyncRecipients.RowMode = true;
            this.extGridTimeSyncRecipients.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToBottomAndRight;
            // The columns are cleared before they are added, so calling this method again rebuilds
            // the header instead of adding duplicate columns.
            this.extGridTimeSyncRecipients.Cols.Clear();
            this.extGridTimeSyncRecipients.Header.AllowPress = false;
            // Every grid in this control uses 19-pixel rows. The multiple-subscription grid also
            // gives its group rows the same height.
            this.extGridTimeSyncRecipients.DefaultRow.Height = 19;
            for (int idxCols = 0; idxCols < colNames.Length; idxCols++)
            {
                // colTexts has to contain at least as many entries as colNames, or this index
                // throws. Here it is the property text split at commas.
                TenTec.Windows.iGridLib.iGCol col = this.extGridTimeSyncRecipients.Cols.Add(colNames[idxCols], colTexts[idxCols], colWidths[idxCols]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                // MinWidth stops the user from dragging a column narrower than 30 pixels.
                col.MinWidth = 30;

                // The enum has only the Recipient member, so the switch always takes the default
                // branch and the column is left-aligned.
                switch ((ColumnTypeGridTimeSyncRecipients)idxCols)
                {
                    default:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        break;
                }
                // The enum value in each column's Tag lets later code find a column's meaning
                // without relying on its index.
                this.extGridTimeSyncRecipients.Cols[idxCols].Tag = (ColumnTypeGridTimeSyncRecipients)idxCols;
            }

            // All six kinds of grid line share the light system control colour. The same block is
            // repeated in every init method.
            this.extGridTimeSyncRecipients.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridTimeSyncRecipients.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridTimeSyncRecipients.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridTimeSyncRecipients.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridTimeSyncRecipients.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridTimeSyncRecipients.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // The grid's Tag keeps the colWidths array that was used to create the columns.
            this.extGridTimeSyncRecipients.Tag = colWidths;
            // The sort key is the enum name, and it must equal the column key in colNames.
            this.extGridTimeSyncRecipients.SortObject.Add(ColumnTypeGridTimeSyncRecipients.Recipient.ToString());
            // Sort applies the sort key to the still-empty grid. fillGridTimeSyncRecipients calls
            // Sort again after adding rows.
            this.extGridTimeSyncRecipients.Sort();
        }
        //------------------------------------------------------------------
        private void initGridServices()
        {
            // The resource must hold at least two comma-separated header texts. With fewer,
            // colTexts[idxCols] throws IndexOutOfRangeException inside the column loop.
            string[] colTexts = ValbeRix.Properties.Resources.IDS_SERVICES_COLS.Split(',');
            //                     Supported, Service
            int[] colWidths = {    100,   250 };
            string[] colNames = { "Supported", "Service" };

            // No SortObject is added to this grid, so rows keep the order in which
            // fillGridServices adds them.
            this.extGridServices.RowMode = true;
            this.extGridServices.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToBottomAndRight;
            this.extGridServices.Cols.Clear();
            this.extGridServices.Header.AllowPress = false;
            this.extGridServices.DefaultRow.Height = 19;
            for (int idxCols = 0; idxCols < colNames.Length; idxCols++)
            {
                // The resource string holds the comma-separated header texts in enum order:
                // Supported, then Service.
                TenTec.Windows.iGridLib.iGCol col = this.extGridServices.Cols.Add(colNames[idxCols], colTexts[idxCols], colWidths[idxCols]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;
                // Both members have their own case, so the default branch is never reached for
                // this two-column enum.
                switch ((ColumnTypeGridServices)idxCols)
                {
                    case ColumnTypeGridServices.Supported:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        // ImageAlign centres the check mark, because this cell shows an image
                        // rather than text.
                        col.CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGridServices.Service:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        break;
                }
                this.extGridServices.Cols[idxCols].Tag = (ColumnTypeGridServices)idxCols;
            }

            this.extGridServices.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridServices.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridServices.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridServices.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridServices.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridServices.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // No Sort is called for this grid, which leaves the row order to the fill code.
            this.extGridServices.Tag = colWidths;
        }
        //------------------------------------------------------------------
        private void initGridObjTypes()
        {
            // This method works like initGridServices with a different header resource. No sort
            // order is set either, so rows keep the order in which fillGridObjTypes adds them.
            string[] colTexts = ValbeRix.Properties.Resources.IDS_OBJTYPES_COLS.Split(',');
            //                     Supported, ObjType
            int[] colWidths = {    100,  250 };
            string[] colNames = { "Supported", "ObjType" };

            this.extGridObjTypes.RowMode = true;
            this.extGridObjTypes.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToBottomAndRight;
            this.extGridObjTypes.Cols.Clear();
            this.extGridObjTypes.Header.AllowPress = false;
            this.extGridObjTypes.DefaultRow.Height = 19;
            for (int idxCols = 0; idxCols < colNames.Length; idxCols++)
            {
                TenTec.Windows.iGridLib.iGCol col = this.extGridObjTypes.Cols.Add(colNames[idxCols], colTexts[idxCols], colWidths[idxCols]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;
                // Supported and ObjType both have cases, so the default branch is not reached here
                // either.
                switch ((ColumnTypeGridObjTypes)idxCols)
                {
                    case ColumnTypeGridObjTypes.Supported:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGridObjTypes.ObjType:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        break;
                }
                this.extGridObjTypes.Cols[idxCols].Tag = (ColumnTypeGridObjTypes)idxCols;
            }

            this.extGridObjTypes.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridObjTypes.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridObjTypes.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridObjTypes.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridObjTypes.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridObjTypes.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            this.extGridObjTypes.Tag = colWidths;
        }
        //------------------------------------------------------------------
        private void initGridConfigurationFiles()
        {
            // The header reuses the object-identifier property caption, and only its first
            // comma-separated part is used for the single column.
            string[] colTexts = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_IDENTIFIER).Split(',');
            //                     ObjectIdentifier
            int[] colWidths = {    450 };
            string[] colNames = { "ObjectIdentifier" };

            this.extGridConfigurationFiles.RowMode = true;
            this.extGridConfigurationFiles.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToBottomAndRight;
            this.extGridConfigurationFiles.Cols.Clear();
            this.extGridConfigurationFiles.Header.AllowPress = false;
            this.extGridConfigurationFiles.DefaultRow.Height = 19;
            for (int idxCols = 0; idxCols < colNames.Length; idxCols++)
            {
                TenTec.Windows.iGridLib.iGCol col = this.extGridConfigurationFiles.Cols.Add(colNames[idxCols], colTexts[idxCols], colWidths[idxCols]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;
                // There is no switch in this method: the only column is always left-aligned.
                col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                this.extGridConfigurationFiles.Cols[idxCols].Tag = (ColumnTypeGridConfigurationFiles)idxCols;
            }

            this.extGridConfigurationFiles.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridConfigurationFiles.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridConfigurationFiles.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridConfigurationFiles.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridConfigurationFiles.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridConfigurationFiles.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            this.extGridConfigurationFiles.Tag = colWidths;
            // Rows are sorted by the ObjectIdentifier column, which holds GridObjectIdentifier
            // values, so the order follows how the grid compares those values.
            this.extGridConfigurationFiles.SortObject.Add(ColumnTypeGridConfigurationFiles.ObjectIdentifier.ToString());
            this.extGridConfigurationFiles.Sort();
        }
        //------------------------------------------------------------------
        private void initGridObjectList()
        {
            // The same caption as in initGridConfigurationFiles is used. Only its first
            // comma-separated part becomes the header.
            string[] colTexts = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_IDENTIFIER).Split(',');
            //                     ObjectIdentifier
            int[] colWidths = {    350 };
            string[] colNames = { "ObjectIdentifier" };

            this.extGridObjectList.RowMode = true;
            this.extGridObjectList.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToBottomAndRight;
            this.extGridObjectList.Cols.Clear();
            this.extGridObjectList.Header.AllowPress = false;
            this.extGridObjectList.DefaultRow.Height = 19;
            for (int idxCols = 0; idxCols < colNames.Length; idxCols++)
            {
                TenTec.Windows.iGridLib.iGCol col = this.extGridObjectList.Cols.Add(colNames[idxCols], colTexts[idxCols], colWidths[idxCols]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;
                col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                // The column Tag holds the enum member, as in the other grids, even though this
                // grid has only one column.
                this.extGridObjectList.Cols[idxCols].Tag = (ColumnTypeGridObjectList)idxCols;
            }

            this.extGridObjectList.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridObjectList.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridObjectList.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridObjectList.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridObjectList.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridObjectList.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            this.extGridObjectList.Tag = colWidths;
            this.extGridObjectList.SortObject.Add(ColumnTypeGridObjectList.ObjectIdentifier.ToString());
            this.extGridObjectList.Sort();
        }
        //------------------------------------------------------------------
        private void initGridObjTypeList()
        {
            // The resource must provide at least two comma-separated texts, the type header first
            // and the count header second.
            string[] colTexts = ValbeRix.Properties.Resources.IDS_OVERVIEWOBJTYPES_COLS.Split(',');
            //                     ObjType, Count
            int[] colWidths = {    300,    80 };
            string[] colNames = { "ObjType", "Count" };

            this.extGridObjTypeList.RowMode = true;
            this.extGridObjTypeList.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToBottomAndRight;
            this.extGridObjTypeList.Cols.Clear();
            this.extGridObjTypeList.Header.AllowPress = false;
            this.extGridObjTypeList.DefaultRow.Height = 19;
            for (int idxCols = 0; idxCols < colNames.Length; idxCols++)
            {
                TenTec.Windows.iGridLib.iGCol col = this.extGridObjTypeList.Cols.Add(colNames[idxCols], colTexts[idxCols], colWidths[idxCols]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;
                // Only Count has its own case and is centred. ObjType falls through to the
                // default, left-aligned branch.
                switch ((ColumnTypeGridObjTypeList)idxCols)
                {
                    case ColumnTypeGridObjTypeList.Count:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        break;
                }
                this.extGridObjTypeList.Cols[idxCols].Tag = (ColumnTypeGridObjTypeList)idxCols;
            }

            this.extGridObjTypeList.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridObjTypeList.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridObjTypeList.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridObjTypeList.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridObjTypeList.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridObjTypeList.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            this.extGridObjTypeList.Tag = colWidths;
            // The ObjType column holds display strings, so the rows are ordered by the type's text
            // rather than by its numeric enum value.
            this.extGridObjTypeList.SortObject.Add(ColumnTypeGridObjTypeList.ObjType.ToString());
            this.extGridObjTypeList.Sort();
        }
        //------------------------------------------------------------------
        private void initGridActiveCovSubscriptions()
        {
            // The resource must provide eleven comma-separated header texts in enum order. With
            // fewer entries, the loop throws at the first missing index.
            string[] colTexts = ValbeRix.Properties.Resources.IDS_ACTIVECOVSUBSCRIPTIONS_COLS.Split(',');
            //                     Number, ObjectIdentifier, ObjName, Descr, Property, CovIncrement, TimeRemaining, IssueConfirmedNotification, Recipient, RecipientObjName, RecipientDescr
            int[] colWidths = {    40,     150,              150,     150,    140,      100,           130,           150,                          160,       150,              150 };
            // There are eleven keys here, matching the eleven colWidths entries and the eleven
            // enum members. The three lists must stay the same length.
            string[] colNames = { "Number", "ObjectIdentifier", "ObjName", "Descr", "Property", "CovIncrement", "TimeRemaining", "IssueConfirmedNotification", "Recipient", "RecipientObjName",  "RecipientDescr" };

            this.extGridActiveCovSubscriptions.RowMode = true;
            this.extGridActiveCovSubscriptions.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToBottomAndRight;
            this.extGridActiveCovSubscriptions.Cols.Clear();
            this.extGridActiveCovSubscriptions.Header.AllowPress = false;
            this.extGridActiveCovSubscriptions.DefaultRow.Height = 19;
            for (int idxCols = 0; idxCols < colNames.Length; idxCols++)
            {
                TenTec.Windows.iGridLib.iGCol col = this.extGridActiveCovSubscriptions.Cols.Add(colNames[idxCols], colTexts[idxCols], colWidths[idxCols]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;
                // Number, Property, CovIncrement, TimeRemaining and Recipient are centred.
                // IssueConfirmedNotification is centred and also centres its image.
                // ObjectIdentifier, ObjName, Descr, RecipientObjName and RecipientDescr take the
                // default left alignment.
                switch ((ColumnTypeGridActiveCovSubscriptions)idxCols)
                {
                    case ColumnTypeGridActiveCovSubscriptions.Number:
                    case ColumnTypeGridActiveCovSubscriptions.Property:
                    case ColumnTypeGridActiveCovSubscriptions.CovIncrement:
                    case ColumnTypeGridActiveCovSubscriptions.TimeRemaining:
                    case ColumnTypeGridActiveCovSubscriptions.Recipient:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGridActiveCovSubscriptions.IssueConfirmedNotification:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        break;
                }
                this.extGridActiveCovSubscriptions.Cols[idxCols].Tag = (ColumnTypeGridActiveCovSubscriptions)idxCols;
            }

            this.extGridActiveCovSubscriptions.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridActiveCovSubscriptions.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridActiveCovSubscriptions.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridActiveCovSubscriptions.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridActiveCovSubscriptions.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridActiveCovSubscriptions.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // No sort key is set, so rows stay in the order of the subscription array, and the
            // Number column counts them from 1.
            this.extGridActiveCovSubscriptions.Tag = colWidths;
        }
        //------------------------------------------------------------------
        private void initGridActiveCovMultipleSubscriptions()
        {
            // The header texts are taken from the resource in the enum order: Recipient,
            // MonitoredObject, MonitoredProperty, CovIncrement, Timestamped.
            string[] colTexts = ValbeRix.Properties.Resources.IDS_ACTIVECOVMULTIPLESUBSCRIPTIONS_COLS.Split(',');
            //                     Recipient, MonitoredObject, MonitoredProperty, CovIncrement, Timestamped
            int[] colWidths = {    0,         0,               265,               265,           265 };
            // Widths of 0 are passed for the two group-key columns, and the three data columns get
            // 265 pixels each.
            string[] colNames = { "Recipient", "MonitoredObject", "MonitoredProperty", "CovIncrement", "Timestamped" };

            this.extGridActiveCovMultipleSubscriptions.RowMode = true;
            this.extGridActiveCovMultipleSubscriptions.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToBottomAndRight;
            this.extGridActiveCovMultipleSubscriptions.Cols.Clear();
            this.extGridActiveCovMultipleSubscriptions.Header.AllowPress = false;
            this.extGridActiveCovMultipleSubscriptions.DefaultRow.Height = 19;
            // Group rows get the same height as data rows, so rows line up when groups open and
            // close.
            this.extGridActiveCovMultipleSubscriptions.DefaultAutoGroupRow.Height = 19;
            for (int idxCols = 0; idxCols < colNames.Length; idxCols++)
            {
                TenTec.Windows.iGridLib.iGCol col = this.extGridActiveCovMultipleSubscriptions.Cols.Add(colNames[idxCols], colTexts[idxCols], colWidths[idxCols]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;
                // Recipient, MonitoredProperty and CovIncrement are centred text. Timestamped also
                // centres its image. MonitoredObject falls to the default left alignment.
                switch ((ColumnTypeGridActiveCovMultipleSubscriptions)idxCols)
                {
                    case ColumnTypeGridActiveCovMultipleSubscriptions.Recipient:
                    case ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredProperty:
                    case ColumnTypeGridActiveCovMultipleSubscriptions.CovIncrement:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGridActiveCovMultipleSubscriptions.Timestamped:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        break;
                }
                this.extGridActiveCovMultipleSubscriptions.Cols[idxCols].Tag = (ColumnTypeGridActiveCovMultipleSubscriptions)idxCols;
            }

            this.extGridActiveCovMultipleSubscriptions.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridActiveCovMultipleSubscriptions.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridActiveCovMultipleSubscriptions.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridActiveCovMultipleSubscriptions.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridActiveCovMultipleSubscriptions.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridActiveCovMultipleSubscriptions.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            this.extGridActiveCovMultipleSubscriptions.Tag = colWidths;

            // The order in which these are added sets the group levels. Recipient becomes level 0
            // and MonitoredObject level 1, which the level constants assume.
            this.extGridActiveCovMultipleSubscriptions.GroupObject.Add(ColumnTypeGridActiveCovMultipleSubscriptions.Recipient.ToString());
            // GroupObject takes the same column keys as colNames, so these ToString results must
            // stay equal to the keys "Recipient" and "MonitoredObject".
            this.extGridActiveCovMultipleSubscriptions.GroupObject.Add(ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredObject.ToString());

            // The tooltip and ellipsis handlers are hooked up here and not in the designer,
            // because they depend on the grouped layout set up above.
            this.extGridActiveCovMultipleSubscriptions.RequestCellToolTipText += new TenTec.Windows.iGridLib.iGRequestCellToolTipTextEventHandler(this.ExtGridActiveCovMultipleSubscriptions_RequestCellToolTipText);
            // Each run of this method adds the handlers once more, so the method is meant to run
            // once per control.
            this.extGridActiveCovMultipleSubscriptions.CellEllipsisButtonClick += new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.ExtGridActiveCovMultipleSubscriptions_CellEllipsisButtonClick);
        }
        //------------------------------------------------------------------
        void ExtGridActiveCovMultipleSubscriptions_RequestCellToolTipText(object sender, TenTec.Windows.iGridLib.iGRequestCellToolTipTextEventArgs e)
        {
            // Tooltips are only shown on recipient header rows, because only those rows stand for
            // a whole subscription.
            if (this.extGridActiveCovMultipleSubscriptions.Rows[e.RowIndex].Level != covMultipleSubscriptionGridLevelRecipient)
            {
                // Object headers and data rows get no tooltip and return before any row lookup.
                return;
            }

            // Only recipient header rows get a tooltip. Header rows have no tag of their own, so
            // the subscription is taken from the first data row, two rows below the header
            // (recipient header, object header, data row).
            COVMultipleSubscriptionTag covMultipleSubscriptionTag = (COVMultipleSubscriptionTag)this.extGridActiveCovMultipleSubscriptions.Rows[e.RowIndex + 2].Tag;
            // The three subscription values are shown on separate lines joined by CRLF, in the
            // order confirmed flag, time remaining, notification delay.
            e.Text = string.Format("IssueConfirmedNotifications={0}\r\nTimeRemaining={1}\r\nMaxNotificationDelay={2}", covMultipleSubscriptionTag.COVMultipleSubscription.Confirmed, covMultipleSubscriptionTag.COVMultipleSubscription.TimeRemaining, covMultipleSubscriptionTag.COVMultipleSubscription.NotificationDelay);
        }
        //------------------------------------------------------------------
        void ExtGridActiveCovMultipleSubscriptions_CellEllipsisButtonClick(object sender, TenTec.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
        {
            // A click on an object header or a data row does nothing.
            if (this.extGridActiveCovMultipleSubscriptions.Rows[e.RowIndex].Level != covMultipleSubscriptionGridLevelRecipient)
            {
                return;
            }

            // This uses the same two-rows-below rule as the tooltip. It works because the ellipsis
            // button exists only on level-0 rows, which get it from GroupRowLevelStyles[0].
            COVMultipleSubscriptionTag covMultipleSubscriptionTag = (COVMultipleSubscriptionTag)this.extGridActiveCovMultipleSubscriptions.Rows[e.RowIndex + 2].Tag;
            // All data rows under one recipient header belong to the same subscription, so the
            // first data row is enough to find the recipient.
            LannonexRecipient recipient = covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.Recipient;
            // After this block, recipientDevice is the known device, or null when the recipient is
            // unknown, still has a null placeholder, is a broadcast address, or has another
            // recipient tag.
            BACnetDevice recipientDevice = null;
            lock (this.lockObjectDeviceDictionary)
            {
                // A broadcast address names no single device, so no device is looked up for it.
                // The dialog then shows empty name, description and location.
                if (recipient.Tag == BACnetRecipientType.Device)
                {
                    // Create fictive BACnet-Device
                    recipientDevice = new BACnetDevice(recipient.Device.InstNum);
                    lock (this.lockObjectDeviceDictionary)
                    {
                        // The known dictionary decides the result. A missing key or a null
                        // placeholder both give null, and the dialog shows empty name and
                        // description.
                        if (this.knownDeviceInstNumDictionary.ContainsKey(recipient.Device.InstNum))
                        {
                            recipientDevice = this.knownDeviceInstNumDictionary[recipient.Device.InstNum];
                        }
                        else
                        {
                            recipientDevice = null;
                        }
                    }
                }
                else if (recipient.Tag == BACnetRecipientType.Address && recipient.Address.IsBroadcast == false)
                {
                    // Create fictive BACnet-Device
                    recipientDevice = new BACnetDevice(recipient.Address);
                    lock (this.lockObjectDeviceDictionary)
                    {
                        if (this.knownDeviceAddressDictionary.ContainsKey(recipient.Address))
                        {
                            recipientDevice = this.knownDeviceAddressDictionary[recipient.Address];
                        }
                        else
                        {
                            recipientDevice = null;
                        }
                    }
                }
            }

            // These empty defaults reach the dialog whenever recipientDevice is null.
            string recipientDeviceName = "";
            string recipientDeviceDescr = "";
            string recipientDeviceLoc = "";
            // Location comes from the device object, which exists only after a successful read
            // stored one. Otherwise the location stays empty.
            if (recipientDevice != null)
            {
                recipientDeviceName = recipientDevice.DeviceName;
                recipientDeviceDescr = recipientDevice.Descr;
                if (recipientDevice.BACnetDeviceObject != null)
                {
                    recipientDeviceLoc = recipientDevice.BACnetDeviceObject.Location;
                }
            }
            // The dialog receives the subscription itself, so it can show the subscription's own
            // fields next to the resolved recipient name, description and location.
            COVMultipleSubscriptionDetailsForm dlg = new COVMultipleSubscriptionDetailsForm(recipientDeviceName, recipientDeviceDescr, recipientDeviceLoc, covMultipleSubscriptionTag.COVMultipleSubscription);
            // ShowDialog blocks this handler until the details form is closed. Passing this makes
            // the control the dialog's owner.
            dlg.ShowDialog(this);
        }
        //------------------------------------------------------------------
        #endregion

        #region fill grids
        //------------------------------------------------------------------
        private void fillGridTimeSyncRecipients(LannonexArray<LannonexRecipient> lannonexArray)
        {
            // Rows are rebuilt from scratch on every call, so recipients removed from the device
            // disappear from the grid.
            this.extGridTimeSyncRecipients.Rows.Clear();
            foreach (LannonexRecipient item in lannonexArray.Items)
            {
                TenTec.Windows.iGridLib.iGRow row = this.extGridTimeSyncRecipients.Rows.Add();
                // The row Tag references the recipient from the property's own array.
                // updateControls does not clone this array as it does for the COV properties.
                row.Tag = item;
                row.Cells[(int)ColumnTypeGridTimeSyncRecipients.Recipient].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridTimeSyncRecipients.Recipient].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // The cell text comes from the recipient's own FormatDisplayString, so the grid
                // shows the same form as the rest of the application.
                row.Cells[(int)ColumnTypeGridTimeSyncRecipients.Recipient].Value = item.FormatDisplayString();
            }
            // Sort re-applies the Recipient key set in initGridTimeSyncRecipients to the new rows.
            this.extGridTimeSyncRecipients.Sort();
        }
        //------------------------------------------------------------------
        private void fillGridServices(ILannonexServicesBits servicesBits)
        {
            // The first call adds one row per service in a fixed order, and later calls update
            // those rows in place. The services grid has no sort order, so rows keep the order of
            // these calls.
            if (0 < this.extGridServices.Rows.Count)
            {
                // There are 41 update calls. Each one scans the rows for a Tag equal to its
                // service, so a full refresh makes at most 41 × 41 row checks.
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_ACKNOWLEDGE_ALARM, servicesBits.IsAcknowledgeAlarmSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_ADD_LIST_ELEMENT, servicesBits.IsAddListElementSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_ATOMIC_READ_FILE, servicesBits.IsAtomicReadFileSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_ATOMIC_WRITE_FILE, servicesBits.IsAtomicWriteFileSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_AUTHENTICATE, servicesBits.IsAuthenticateSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CONFIRMED_COV_NOTIFICATION, servicesBits.IsConfCOVNotificationSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CONFIRMED_EVENT_NOTIFICATION, servicesBits.IsConfEventNotificationSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CONFIRMED_PRIVATE_TRANSFER, servicesBits.IsConfPrivateTransferSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CONFIRMED_TEXT_MESSAGE, servicesBits.IsConfTextMessageSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CREATE_OBJECT, servicesBits.IsCreateObjectSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_DELETE_OBJECT, servicesBits.IsDeleteObjectSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_DEVICE_COMMUNICATION_CONTROL, servicesBits.IsDeviceCommControlSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_GET_ALARM_SUMMARY, servicesBits.IsGetAlarmSummarySupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_GET_ENROLLMENT_SUMMARY, servicesBits.IsGetEnrollmentSummarySupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_GET_EVENT_INFORMATION, servicesBits.IsGetEventInformationSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_I_AM, servicesBits.IsIAmSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_I_HAVE, servicesBits.IsIHaveSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_LIFE_SAFETY_OPERATION, servicesBits.IsLifeSafetyOperationSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_READ_PROPERTY, servicesBits.IsReadPropertySupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_READ_PROP_CONDITIONAL, servicesBits.IsReadPropertyConditionalSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_READ_PROPERTY_MULTIPLE, servicesBits.IsReadPropertyMultipleSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_READ_RANGE, servicesBits.IsReadRangeSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_REINITIALIZE_DEVICE, servicesBits.IsReinitializeDeviceSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_REMOVE_LIST_ELEMENT, servicesBits.IsRemoveListElementSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_REQUEST_KEY, servicesBits.IsRequestKeySupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_SUBSCRIBE_COV, servicesBits.IsSubscribeCOVSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_SUBSCRIBE_COV_PROPERTY, servicesBits.IsSubscribeCOVPropertySupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_SUBSCRIBE_COV_PROPERTY_MULTIPLE, servicesBits.IsSubscribeCOVPropertyMultipleSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_TIME_SYNCHRONIZATION, servicesBits.IsTimeSynchronizationSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UNCONFIRMED_COV_NOTIFICATION, servicesBits.IsUnconfCOVNotificationSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UNCONFIRMED_EVENT_NOTIFICATION, servicesBits.IsUnconfEventNotificationSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UNCONFIRMED_PRIVATE_TRANSFER, servicesBits.IsUnconfPrivateTransferSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UNCONFIRMED_TEXT_MESSAGE, servicesBits.IsUnconfTextMessageSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UTC_TIME_SYNCHRONIZATION, servicesBits.IsUTCTimeSynchronizationSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_VT_CLOSE, servicesBits.IsVTCloseSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_VT_DATA, servicesBits.IsVTDataSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_VT_OPEN, servicesBits.IsVTOpenSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_WHO_HAS, servicesBits.IsWhoHasSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_WHO_IS, servicesBits.IsWhoIsSupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_WRITE_PROPERTY, servicesBits.IsWritePropertySupported);
                updateGridServices(BACnetServicesBits.SERVICES_SUPPORTED_WRITE_PROPERTY_MULTIPLE, servicesBits.IsWritePropertyMultipleSupported);
            }
            else
            {
                // The first call adds 41 rows in this list order. Later updates find rows by Tag,
                // so the list order only decides what the user sees.
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_ACKNOWLEDGE_ALARM, servicesBits.IsAcknowledgeAlarmSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_ADD_LIST_ELEMENT, servicesBits.IsAddListElementSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_ATOMIC_READ_FILE, servicesBits.IsAtomicReadFileSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_ATOMIC_WRITE_FILE, servicesBits.IsAtomicWriteFileSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_AUTHENTICATE, servicesBits.IsAuthenticateSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CONFIRMED_COV_NOTIFICATION, servicesBits.IsConfCOVNotificationSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CONFIRMED_EVENT_NOTIFICATION, servicesBits.IsConfEventNotificationSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CONFIRMED_PRIVATE_TRANSFER, servicesBits.IsConfPrivateTransferSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CONFIRMED_TEXT_MESSAGE, servicesBits.IsConfTextMessageSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_CREATE_OBJECT, servicesBits.IsCreateObjectSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_DELETE_OBJECT, servicesBits.IsDeleteObjectSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_DEVICE_COMMUNICATION_CONTROL, servicesBits.IsDeviceCommControlSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_GET_ALARM_SUMMARY, servicesBits.IsGetAlarmSummarySupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_GET_ENROLLMENT_SUMMARY, servicesBits.IsGetEnrollmentSummarySupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_GET_EVENT_INFORMATION, servicesBits.IsGetEventInformationSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_I_AM, servicesBits.IsIAmSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_I_HAVE, servicesBits.IsIHaveSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_LIFE_SAFETY_OPERATION, servicesBits.IsLifeSafetyOperationSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_READ_PROPERTY, servicesBits.IsReadPropertySupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_READ_PROP_CONDITIONAL, servicesBits.IsReadPropertyConditionalSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_READ_PROPERTY_MULTIPLE, servicesBits.IsReadPropertyMultipleSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_READ_RANGE, servicesBits.IsReadRangeSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_REINITIALIZE_DEVICE, servicesBits.IsReinitializeDeviceSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_REMOVE_LIST_ELEMENT, servicesBits.IsRemoveListElementSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_REQUEST_KEY, servicesBits.IsRequestKeySupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_SUBSCRIBE_COV, servicesBits.IsSubscribeCOVSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_SUBSCRIBE_COV_PROPERTY, servicesBits.IsSubscribeCOVPropertySupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_SUBSCRIBE_COV_PROPERTY_MULTIPLE, servicesBits.IsSubscribeCOVPropertyMultipleSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_TIME_SYNCHRONIZATION, servicesBits.IsTimeSynchronizationSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UNCONFIRMED_COV_NOTIFICATION, servicesBits.IsUnconfCOVNotificationSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UNCONFIRMED_EVENT_NOTIFICATION, servicesBits.IsUnconfEventNotificationSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UNCONFIRMED_PRIVATE_TRANSFER, servicesBits.IsUnconfPrivateTransferSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UNCONFIRMED_TEXT_MESSAGE, servicesBits.IsUnconfTextMessageSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_UTC_TIME_SYNCHRONIZATION, servicesBits.IsUTCTimeSynchronizationSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_VT_CLOSE, servicesBits.IsVTCloseSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_VT_DATA, servicesBits.IsVTDataSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_VT_OPEN, servicesBits.IsVTOpenSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_WHO_HAS, servicesBits.IsWhoHasSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_WHO_IS, servicesBits.IsWhoIsSupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_WRITE_PROPERTY, servicesBits.IsWritePropertySupported);
                fillGridServices(BACnetServicesBits.SERVICES_SUPPORTED_WRITE_PROPERTY_MULTIPLE, servicesBits.IsWritePropertyMultipleSupported);
            }
        }
        //------------------------------------------------------------------
        private void fillGridServices(BACnetServicesBits servicesBits, bool supported)
        {
            // This overload adds exactly one row. It is called only from the branch that runs
            // while the grid has no rows.
            TenTec.Windows.iGridLib.iGRow row = this.extGridServices.Rows.Add();
            // The enum value in Tag is the key updateGridServices matches on. Without it,
            // refreshed flags could not find their row.
            row.Tag = servicesBits;
            row.Cells[(int)ColumnTypeGridServices.Supported].ValueType = typeof(int);
            row.Cells[(int)ColumnTypeGridServices.Supported].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            row.Cells[(int)ColumnTypeGridServices.Supported].Value = null;
            // Image 0 in imageListGrid marks a supported service and -1 shows no image. The cell
            // value stays null, so only the image is drawn.
            row.Cells[(int)ColumnTypeGridServices.Supported].ImageIndex = (supported == true) ? 0 : -1;
            row.Cells[(int)ColumnTypeGridServices.Service].ValueType = typeof(string);
            row.Cells[(int)ColumnTypeGridServices.Service].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            // The display text is looked up from the enum's display strings by its integer value.
            row.Cells[(int)ColumnTypeGridServices.Service].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)servicesBits);
        }
        //------------------------------------------------------------------
        private void updateGridServices(BACnetServicesBits servicesBits, bool supported)
        {
            // Rows are found through the enum value stored in row.Tag. A service with no row is
            // skipped.
            foreach (TenTec.Windows.iGridLib.iGRow row in this.extGridServices.Rows)
            {
                // The cast assumes every row's Tag is a BACnetServicesBits. This holds because
                // only fillGridServices adds rows to this grid.
                if ((BACnetServicesBits)row.Tag == servicesBits)
                {
                    row.Cells[(int)ColumnTypeGridServices.Supported].ImageIndex = (supported == true) ? 0 : -1;
                    row.Cells[(int)ColumnTypeGridServices.Service].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetServicesBits), (int)servicesBits);
                    // The loop stops at the first match. fillGridServices adds one row per
                    // service, so there is at most one match.
                    break;
                }
            }
        }
        //------------------------------------------------------------------
        private void fillGridObjTypes(ILannonexObjectTypesSupported objectTypesSupported)
        {
            // This follows the same rule as services: rows are added once and updated afterwards,
            // keyed by the enum value in row.Tag.
            if (0 < this.extGridObjTypes.Rows.Count)
            {
                // There are 40 object types, each updated through a linear scan of the rows, the
                // same way as the services.
                updateGridObjTypes(BACnetObjectType.OBJECT_ACCUMULATOR, objectTypesSupported.IsAccumulator);
                updateGridObjTypes(BACnetObjectType.OBJECT_ANALOG_INPUT, objectTypesSupported.IsAnalogInput);
                updateGridObjTypes(BACnetObjectType.OBJECT_ANALOG_OUTPUT, objectTypesSupported.IsAnalogOutput);
                updateGridObjTypes(BACnetObjectType.OBJECT_ANALOG_VALUE, objectTypesSupported.IsAnalogValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_AVERAGING, objectTypesSupported.IsAveraging);
                updateGridObjTypes(BACnetObjectType.OBJECT_BINARY_INPUT, objectTypesSupported.IsBinaryInput);
                updateGridObjTypes(BACnetObjectType.OBJECT_BINARY_OUTPUT, objectTypesSupported.IsBinaryOutput);
                updateGridObjTypes(BACnetObjectType.OBJECT_BINARY_VALUE, objectTypesSupported.IsBinaryValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_BITSTRING_VALUE, objectTypesSupported.IsBitStringValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_CALENDAR, objectTypesSupported.IsCalendar);
                updateGridObjTypes(BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE, objectTypesSupported.IsCharacterStringValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_COMMAND, objectTypesSupported.IsCommand);
                updateGridObjTypes(BACnetObjectType.OBJECT_DATE_VALUE, objectTypesSupported.IsDateValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_DATETIME_VALUE, objectTypesSupported.IsDateTimeValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_DEVICE, objectTypesSupported.IsDevice);
                updateGridObjTypes(BACnetObjectType.OBJECT_EVENT_ENROLLMENT, objectTypesSupported.IsEventEnrollment);
                updateGridObjTypes(BACnetObjectType.OBJECT_EVENT_LOG, objectTypesSupported.IsEventlog);
                updateGridObjTypes(BACnetObjectType.OBJECT_FILE, objectTypesSupported.IsFile);
                updateGridObjTypes(BACnetObjectType.OBJECT_GLOBAL_GROUP, objectTypesSupported.IsGlobalGroup);
                updateGridObjTypes(BACnetObjectType.OBJECT_GROUP, objectTypesSupported.IsGroup);
                updateGridObjTypes(BACnetObjectType.OBJECT_INTEGER_VALUE, objectTypesSupported.IsIntegerValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE, objectTypesSupported.IsLargeAnalogValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_LIFE_SAFETY_POINT, objectTypesSupported.IsLifeSafetyPoint);
                updateGridObjTypes(BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE, objectTypesSupported.IsLifeSafetyZone);
                updateGridObjTypes(BACnetObjectType.OBJECT_LIGHTING_OUTPUT, objectTypesSupported.IsLightingOutput);
                updateGridObjTypes(BACnetObjectType.OBJECT_LOOP, objectTypesSupported.IsLoop);
                updateGridObjTypes(BACnetObjectType.OBJECT_MULTI_STATE_INPUT, objectTypesSupported.IsMultistateInput);
                updateGridObjTypes(BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT, objectTypesSupported.IsMultistateOutput);
                updateGridObjTypes(BACnetObjectType.OBJECT_MULTI_STATE_VALUE, objectTypesSupported.IsMultistateValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_NETWORK_PORT, objectTypesSupported.IsNetworkPort);
                updateGridObjTypes(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, objectTypesSupported.IsNotificationClass);
                updateGridObjTypes(BACnetObjectType.OBJECT_OCTETSTRING_VALUE, objectTypesSupported.IsOctetStringValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE, objectTypesSupported.IsPositiveIntegerValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_PROGRAM, objectTypesSupported.IsProgram);
                updateGridObjTypes(BACnetObjectType.OBJECT_PULSE_CONVERTER, objectTypesSupported.IsPulseConverter);
                updateGridObjTypes(BACnetObjectType.OBJECT_SCHEDULE, objectTypesSupported.IsSchedule);
                updateGridObjTypes(BACnetObjectType.OBJECT_STRUCTURED_VIEW, objectTypesSupported.IsStructuredView);
                updateGridObjTypes(BACnetObjectType.OBJECT_TIME_VALUE, objectTypesSupported.IsTimeValue);
                updateGridObjTypes(BACnetObjectType.OBJECT_TRENDLOG, objectTypesSupported.IsTrendlog);
                updateGridObjTypes(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE, objectTypesSupported.IsTrendlogMultiple);
            }
            else
            {
                // On the first call one row is added for each of these 40 types, in this order.
                // The grid has no sort key, so this is the order the user sees.
                fillGridObjTypes(BACnetObjectType.OBJECT_ACCUMULATOR, objectTypesSupported.IsAccumulator);
                fillGridObjTypes(BACnetObjectType.OBJECT_ANALOG_INPUT, objectTypesSupported.IsAnalogInput);
                fillGridObjTypes(BACnetObjectType.OBJECT_ANALOG_OUTPUT, objectTypesSupported.IsAnalogOutput);
                fillGridObjTypes(BACnetObjectType.OBJECT_ANALOG_VALUE, objectTypesSupported.IsAnalogValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_AVERAGING, objectTypesSupported.IsAveraging);
                fillGridObjTypes(BACnetObjectType.OBJECT_BINARY_INPUT, objectTypesSupported.IsBinaryInput);
                fillGridObjTypes(BACnetObjectType.OBJECT_BINARY_OUTPUT, objectTypesSupported.IsBinaryOutput);
                fillGridObjTypes(BACnetObjectType.OBJECT_BINARY_VALUE, objectTypesSupported.IsBinaryValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_BITSTRING_VALUE, objectTypesSupported.IsBitStringValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_CALENDAR, objectTypesSupported.IsCalendar);
                fillGridObjTypes(BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE, objectTypesSupported.IsCharacterStringValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_COMMAND, objectTypesSupported.IsCommand);
                fillGridObjTypes(BACnetObjectType.OBJECT_DATE_VALUE, objectTypesSupported.IsDateValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_DATETIME_VALUE, objectTypesSupported.IsDateTimeValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_DEVICE, objectTypesSupported.IsDevice);
                fillGridObjTypes(BACnetObjectType.OBJECT_EVENT_ENROLLMENT, objectTypesSupported.IsEventEnrollment);
                fillGridObjTypes(BACnetObjectType.OBJECT_EVENT_LOG, objectTypesSupported.IsEventlog);
                fillGridObjTypes(BACnetObjectType.OBJECT_FILE, objectTypesSupported.IsFile);
                fillGridObjTypes(BACnetObjectType.OBJECT_GLOBAL_GROUP, objectTypesSupported.IsGlobalGroup);
                fillGridObjTypes(BACnetObjectType.OBJECT_GROUP, objectTypesSupported.IsGroup);
                fillGridObjTypes(BACnetObjectType.OBJECT_INTEGER_VALUE, objectTypesSupported.IsIntegerValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE, objectTypesSupported.IsLargeAnalogValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_LIFE_SAFETY_POINT, objectTypesSupported.IsLifeSafetyPoint);
                fillGridObjTypes(BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE, objectTypesSupported.IsLifeSafetyZone);
                fillGridObjTypes(BACnetObjectType.OBJECT_LIGHTING_OUTPUT, objectTypesSupported.IsLightingOutput);
                fillGridObjTypes(BACnetObjectType.OBJECT_LOOP, objectTypesSupported.IsLoop);
                fillGridObjTypes(BACnetObjectType.OBJECT_MULTI_STATE_INPUT, objectTypesSupported.IsMultistateInput);
                fillGridObjTypes(BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT, objectTypesSupported.IsMultistateOutput);
                fillGridObjTypes(BACnetObjectType.OBJECT_MULTI_STATE_VALUE, objectTypesSupported.IsMultistateValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_NETWORK_PORT, objectTypesSupported.IsNetworkPort);
                fillGridObjTypes(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, objectTypesSupported.IsNotificationClass);
                fillGridObjTypes(BACnetObjectType.OBJECT_OCTETSTRING_VALUE, objectTypesSupported.IsOctetStringValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE, objectTypesSupported.IsPositiveIntegerValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_PROGRAM, objectTypesSupported.IsProgram);
                fillGridObjTypes(BACnetObjectType.OBJECT_PULSE_CONVERTER, objectTypesSupported.IsPulseConverter);
                fillGridObjTypes(BACnetObjectType.OBJECT_SCHEDULE, objectTypesSupported.IsSchedule);
                fillGridObjTypes(BACnetObjectType.OBJECT_STRUCTURED_VIEW, objectTypesSupported.IsStructuredView);
                fillGridObjTypes(BACnetObjectType.OBJECT_TIME_VALUE, objectTypesSupported.IsTimeValue);
                fillGridObjTypes(BACnetObjectType.OBJECT_TRENDLOG, objectTypesSupported.IsTrendlog);
                fillGridObjTypes(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE, objectTypesSupported.IsTrendlogMultiple);

            }
        }
        //------------------------------------------------------------------
        private void fillGridObjTypes(BACnetObjectType objType, bool supported)
        {
            // This overload adds one row and is used only while the grid is empty.
            TenTec.Windows.iGridLib.iGRow row = this.extGridObjTypes.Rows.Add();
            // The enum value in Tag lets updateGridObjTypes find this row on later refreshes.
            row.Tag = objType;
            row.Cells[(int)ColumnTypeGridObjTypes.Supported].ValueType = typeof(int);
            row.Cells[(int)ColumnTypeGridObjTypes.Supported].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            row.Cells[(int)ColumnTypeGridObjTypes.Supported].Value = null;
            row.Cells[(int)ColumnTypeGridObjTypes.Supported].ImageIndex = (supported == true) ? 0 : -1;
            row.Cells[(int)ColumnTypeGridObjTypes.ObjType].ValueType = typeof(string);
            row.Cells[(int)ColumnTypeGridObjTypes.ObjType].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            row.Cells[(int)ColumnTypeGridObjTypes.ObjType].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objType);
        }
        //------------------------------------------------------------------
        private void updateGridObjTypes(BACnetObjectType objType, bool supported)
        {
            // Rows are scanned from the top. A type that has no row is skipped without an error.
            foreach (TenTec.Windows.iGridLib.iGRow row in this.extGridObjTypes.Rows)
            {
                // The match is on the enum kept in Tag, not on the displayed text. The text is
                // rewritten because the display string can differ from the text set when the row
                // was added.
                if ((BACnetObjectType)row.Tag == objType)
                {
                    row.Cells[(int)ColumnTypeGridObjTypes.Supported].ImageIndex = (supported == true) ? 0 : -1;
                    row.Cells[(int)ColumnTypeGridObjTypes.ObjType].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objType);
                    break;
                }
            }
        }
        //------------------------------------------------------------------
        private void fillGridConfigurationFiles(LannonexArray<LannonexObjectIdentifier> lannonexArray)
        {
            // The grid is cleared on every refresh, so a file removed from the device disappears
            // from the list.
            this.extGridConfigurationFiles.Rows.Clear();
            // An empty array leaves the grid empty, and the group box stays enabled by
            // updateControls.
            foreach (LannonexObjectIdentifier item in lannonexArray.Items)
            {
                TenTec.Windows.iGridLib.iGRow row = this.extGridConfigurationFiles.Rows.Add();
                // The row Tag keeps the raw LannonexObjectIdentifier, while the cell shows it
                // wrapped in a GridObjectIdentifier.
                row.Tag = item;
                row.Cells[(int)ColumnTypeGridConfigurationFiles.ObjectIdentifier].ValueType = typeof(GridObjectIdentifier);
                row.Cells[(int)ColumnTypeGridConfigurationFiles.ObjectIdentifier].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridConfigurationFiles.ObjectIdentifier].Value = new GridObjectIdentifier(item, null, null);
            }
            // Sort orders the new rows by the ObjectIdentifier column key set in
            // initGridConfigurationFiles.
            this.extGridConfigurationFiles.Sort();
        }
        //------------------------------------------------------------------
        private void fillGridObjectList(LannonexArray<LannonexObjectIdentifier> lannonexArray)
        {
            int idx = 0;
            // The list is built by binary insertion. Every insert keeps it ordered under
            // GridObjectIdentifier's comparison, so the grid can be filled from top to bottom
            // afterwards.
            List<GridObjectIdentifier> gridObjectList = new List<GridObjectIdentifier>();
            GridObjectIdentifier gridObjectIdentifier;
            foreach (LannonexObjectIdentifier item in lannonexArray.Items)
            {
                gridObjectIdentifier = new GridObjectIdentifier(item);
                // BinarySearch returns the bitwise complement of the insertion point when the item
                // is absent. For example, a search in [A, C] for B returns -2, and ~(-2) = 1
                // inserts B between them. The identifiers must be distinct: for a duplicate, idx
                // is non-negative, so ~idx is negative.
                idx = gridObjectList.BinarySearch(gridObjectIdentifier);
                // Example: with [A, C] in the list and B searched, idx is -2, ~idx is 1, and the
                // list becomes [A, B, C].
                gridObjectList.Insert(~idx, gridObjectIdentifier);
            }
            // Setting Rows.Count resizes the grid in place instead of clearing it. Every row up to
            // the count is then rewritten, with rows filled in the order of the sorted list.
            this.extGridObjectList.Rows.Count = lannonexArray.Items.Count;
            // idx is reused as the row index after serving as the search result.
            idx = 0;

            foreach (GridObjectIdentifier item in gridObjectList)
            {
                // The list holds one entry per input item, the same number as Rows.Count, so idx
                // ends exactly at the row count.
                TenTec.Windows.iGridLib.iGRow row = this.extGridObjectList.Rows[idx++];
                // Here the row Tag is the GridObjectIdentifier, while the configuration-files grid
                // keeps the raw identifier.
                row.Tag = item;
                row.Cells[(int)ColumnTypeGridObjectList.ObjectIdentifier].ValueType = typeof(GridObjectIdentifier);
                row.Cells[(int)ColumnTypeGridObjectList.ObjectIdentifier].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridObjectList.ObjectIdentifier].Value = item;
            }
            // Sort is called after filling so the grid's SortObject order also applies to the rows
            // that were written.
            this.extGridObjectList.Sort();
        }
        //------------------------------------------------------------------
        private void fillGridObjTypeList(LannonexArray<LannonexObjectIdentifier> lannonexArray)
        {
            // The Hashtable is keyed by the boxed enum value and holds boxed int counts.
            Hashtable objTypeHashtable = new Hashtable();
            // Every enumerated object type gets a row, including types with a count of zero. For
            // example, a list with three analog inputs and one device shows 3 and 1 for those two
            // types and 0 for every other type.
            Array objTypeArray = Enum.GetValues(typeof(BACnetObjectType));
            foreach (BACnetObjectType objType in objTypeArray)
            {
                // Every type is entered with 0 first, so every type has a row even when no object
                // of that type is listed.
                objTypeHashtable.Add(objType, 0);
            }
            foreach (LannonexObjectIdentifier item in lannonexArray.Items)
            {
                // An identifier whose type is not a member of the enum has no key, so the indexer
                // returns null and the identifier is not counted.
                object objCount = objTypeHashtable[item.Type];
                if (objCount != null)
                {
                    int count = (int)objCount;
                    // Each increment unboxes the count, adds one and stores a new box. Two analog
                    // inputs take that entry from 0 to 1 to 2.
                    objTypeHashtable[item.Type] = count + 1;
                }
            }
            // There is one row per distinct enum value, and the rows are filled in the same enum
            // order before the grid sorts them by type name.
            this.extGridObjTypeList.Rows.Count = objTypeHashtable.Count;
            int idx = 0;
            // The enum array is walked again instead of the Hashtable, because a Hashtable's
            // enumeration order is not defined.
            foreach (BACnetObjectType objType in objTypeArray)
            {
                int count = 0;
                // Every enum value was entered with 0 above, so this lookup always finds a boxed
                // int.
                count = (int)objTypeHashtable[objType];
                TenTec.Windows.iGridLib.iGRow row = this.extGridObjTypeList.Rows[idx++];
                row.Cells[(int)ColumnTypeGridObjTypeList.ObjType].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridObjTypeList.ObjType].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridObjTypeList.ObjType].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objType);
                row.Cells[(int)ColumnTypeGridObjTypeList.Count].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridObjTypeList.Count].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridObjTypeList.Count].Value = count;
            }
            // Sort then orders the rows by the type text in the ObjType column.
            this.extGridObjTypeList.Sort();
        }
        //------------------------------------------------------------------
        private void fillGridActiveCovSubscriptions(LannonexArray<LannonexCOVSubscription> lannonexArray)
        {
            // The row count is set to the number of subscriptions and all rows are rewritten, so
            // rows left over from a longer earlier list are dropped.
            this.extGridActiveCovSubscriptions.Rows.Count = lannonexArray.Items.Count;
            int idx = 0;
            foreach (LannonexCOVSubscription item in lannonexArray.Items)
            {
                TenTec.Windows.iGridLib.iGRow row = this.extGridActiveCovSubscriptions.Rows[idx++];
                // The row Tag keeps the subscription. The reader callback reads it back to decide
                // which rows belong to the device it has just read.
                row.Tag = item;
                // Get object info
                string objName = "";
                string descr = "";
                BACnetObject bacnetObject = null;
                if (item.MonitoredPropRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
                {
                    bacnetObject = new BACnetDeviceObject(item.MonitoredPropRef.ObjectID);
                }
                else
                {
                    bacnetObject = new BACnetProcessObject(item.MonitoredPropRef.ObjectID);
                }
                // This lookup needs BACnetObjectList to be sorted under the comparer the probe
                // object uses. The probe's class matches the monitored type so that it compares
                // like the listed object. When the object is not found, the name and description
                // stay empty.
                int listIdx = this.bacnetDevice.BACnetObjectList.BinarySearch(bacnetObject);
                if (0 <= listIdx)
                {
                    // The found list entry replaces the probe, so the name and description come
                    // from the cached object rather than from the empty probe.
                    bacnetObject = this.bacnetDevice.BACnetObjectList[listIdx];
                    // Names and descriptions that are only whitespace count as missing and leave
                    // the cells empty.
                    if (!string.IsNullOrWhiteSpace(bacnetObject.ObjName))
                    {
                        objName += bacnetObject.ObjName;
                    }
                    if (!string.IsNullOrWhiteSpace(bacnetObject.Descr))
                    {
                        descr += bacnetObject.Descr;
                    }
                }
                // ---
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Number].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Number].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // idx has already been incremented for this row, so numbering is 1-based: the
                // first subscription shows 1.
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Number].Value = idx;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.ObjectIdentifier].ValueType = typeof(GridObjectIdentifier);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.ObjectIdentifier].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.ObjectIdentifier].Value = new GridObjectIdentifier(item.MonitoredPropRef.ObjectID);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.ObjName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.ObjName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.ObjName].Value = objName;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Descr].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Descr].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Descr].Value = descr;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Property].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Property].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // The property column shows MainForm's caption for the monitored property ID, not
                // the raw number.
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Property].Value = MainForm.Current.GetBACnetPropertyText(item.MonitoredPropRef.PropertyID, null);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.CovIncrement].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.CovIncrement].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // The increment column stays empty when the subscription carries no COV increment.
                // An empty cell is not the same as an increment of zero.
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.CovIncrement].Value = item.HasIncrement ? new LannonexReal(item.Increment).FormatDisplayString() : "";
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.TimeRemaining].ValueType = typeof(uint);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.TimeRemaining].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.TimeRemaining].Value = item.TimeRemaining;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.IssueConfirmedNotification].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.IssueConfirmedNotification].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.IssueConfirmedNotification].Value = null;
                // Confirmed subscriptions show the check image. Unconfirmed ones show no image and
                // no text, because the cell value is null.
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.IssueConfirmedNotification].ImageIndex = (item.Confirmed == true) ? 0 : -1;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Recipient].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Recipient].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // The cell shows the subscriber's process ID followed by the recipient. The name
                // and description columns start empty and are filled either here from a known
                // device or later by the reader callback.
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.Recipient].Value = string.Format("{0} {1}", item.Recipient.ProcessID, item.Recipient.Recipient.FormatDisplayString());
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientObjName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientObjName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientDescr].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientDescr].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // The known dictionaries are checked first. A key that holds the null placeholder
                // also yields null here.
                BACnetDevice recipientDevice = null;
                LannonexRecipient recipient = item.Recipient.Recipient;
                // Recipient tags other than Device and Address match no case and leave
                // recipientDevice null.
                switch (recipient.Tag)
                {
                    case BACnetRecipientType.Device:
                        lock (this.lockObjectDeviceDictionary)
                        {
                            if (this.knownDeviceInstNumDictionary.ContainsKey(recipient.Device.InstNum))
                            {
                                recipientDevice = this.knownDeviceInstNumDictionary[recipient.Device.InstNum];
                            }
                        }
                        break;
                    case BACnetRecipientType.Address:
                        lock (this.lockObjectDeviceDictionary)
                        {
                            if (this.knownDeviceAddressDictionary.ContainsKey(recipient.Address))
                            {
                                recipientDevice = this.knownDeviceAddressDictionary[recipient.Address];
                            }
                        }
                        break;
                }
                // A recipient already known gets its name and description at once. The known
                // device is added under both keys so that a device found by address can also be
                // found by instance number.
                if (recipientDevice != null)
                {
                    lock (this.lockObjectDeviceDictionary)
                    {
                        if (!this.knownDeviceInstNumDictionary.ContainsKey(recipientDevice.DeviceNumber))
                        {
                            this.knownDeviceInstNumDictionary.Add(recipientDevice.DeviceNumber, recipientDevice);
                        }
                        if (!this.knownDeviceAddressDictionary.ContainsKey(recipientDevice.Address))
                        {
                            this.knownDeviceAddressDictionary.Add(recipientDevice.Address, recipientDevice);
                        }
                    }
                    // A known device fills the name and description cells right away, so the
                    // reader callback is not needed for it.
                    row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientObjName].Value = recipientDevice.DeviceName;
                    row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientDescr].Value = recipientDevice.Descr;
                }
                else
                {
                    // Create fictive BACnet-Device
                    if (recipient.Tag == BACnetRecipientType.Device)
                    {
                        // The fictive device carries only the instance number. It travels as the
                        // read's Tag and, on success, receives the name and description that were
                        // read.
                        recipientDevice = new BACnetDevice(recipient.Device.InstNum);
                        lock (this.lockObjectDeviceDictionary)
                        {
                            // This branch runs only when the first lookup gave null. If the key
                            // exists here, recipientDevice is reset to that value, which the first
                            // lookup already found to be null, and the row shows no name.
                            if (this.knownDeviceInstNumDictionary.ContainsKey(recipient.Device.InstNum))
                            {
                                recipientDevice = this.knownDeviceInstNumDictionary[recipient.Device.InstNum];
                            }
                            else
                            {
                                // Several rows with the same recipient share one queued entry,
                                // because only the first fictive device for an instance number is
                                // kept.
                                if (!this.unknownDeviceInstNumDictionary.ContainsKey(recipient.Device.InstNum))
                                {
                                    this.unknownDeviceInstNumDictionary.Add(recipient.Device.InstNum, recipientDevice);
                                }
                            }
                        }
                    }
                    else if (recipient.Tag == BACnetRecipientType.Address && recipient.Address.IsBroadcast == false)
                    {
                        // This fictive device knows only the address. In the callback, the
                        // DeviceNumber -1 check is what separates such address-only devices from
                        // instance-number ones.
                        recipientDevice = new BACnetDevice(recipient.Address);
                        lock (this.lockObjectDeviceDictionary)
                        {
                            if (this.knownDeviceAddressDictionary.ContainsKey(recipient.Address))
                            {
                                recipientDevice = this.knownDeviceAddressDictionary[recipient.Address];
                            }
                            else
                            {
                                if (!this.unknownDeviceAddressDictionary.ContainsKey(recipient.Address))
                                {
                                    // Only the first row with this address queues a device, so
                                    // each address is read at most once per fill.
                                    this.unknownDeviceAddressDictionary.Add(recipient.Address, recipientDevice);
                                }
                            }
                        }
                    }
                }
            }
            // Reads for newly seen recipients start only after every row exists, so a callback
            // always finds the row it has to update. Each unknown list is cleared after its reads
            // are queued.
            lock (this.lockObjectDeviceDictionary)
            {
                // Queuing runs under the lock, so no other code can read the unknown lists between
                // queuing and clearing.
                foreach (BACnetDevice device in this.unknownDeviceInstNumDictionary.Values)
                {
                    // The device object for the instance-number read is built from the device's
                    // instance number, and the fictive device travels as the read's Tag. The
                    // handler needs that Tag to match rows when the read fails.
                    BACnetDeviceObject bacnetDeviceObject = new BACnetDeviceObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, device.DeviceNumber), device);
                    // Each device gets its own reader, and all readers use the same completion
                    // handler.
                    UnknownDevicePropertiesReader unknownDevicePropertiesReader = new UnknownDevicePropertiesReader();
                    unknownDevicePropertiesReader.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(this.UnknownDeviceReader_ReaderCompleted);
                    if (!this.knownDeviceInstNumDictionary.ContainsKey(device.DeviceNumber))
                    {
                        // The null value is a placeholder that marks this device as already
                        // queued. A later lookup finds the key, gets null, and takes the
                        // fictive-device branch. That branch finds the key again and does not add
                        // the device to the unknown list, so one device is read at most once. The
                        // completion handler replaces the null with the real device, or leaves it
                        // null on error.
                        this.knownDeviceInstNumDictionary.Add(device.DeviceNumber, null);
                    }
                    // The property order given here defines the indices the completion handler
                    // reads. PropertyList[0] is the name, [1] the description and [2] the
                    // location. Changing this array means changing those indices too.
                    unknownDevicePropertiesReader.StartRead(bacnetDeviceObject, new BACnetPropertyID[] { BACnetPropertyID.PROP_OBJECT_NAME, BACnetPropertyID.PROP_DESCRIPTION, BACnetPropertyID.PROP_LOCATION }, device);
                }
                // The dictionary is cleared after the loop, not inside it, because a Dictionary
                // cannot be changed while its Values are being enumerated.
                this.unknownDeviceInstNumDictionary.Clear();


                foreach (BACnetDevice device in this.unknownDeviceAddressDictionary.Values)
                {
                    UnknownDevicePropertiesReader unknownDevicePropertiesReader = new UnknownDevicePropertiesReader();
                    unknownDevicePropertiesReader.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(this.UnknownDeviceReader_ReaderCompleted);
                    if (!this.knownDeviceAddressDictionary.ContainsKey(device.Address))
                    {
                        // This is an address-keyed placeholder with the same purpose: a null value
                        // with a present key stops the address from being queued again while its
                        // read is in flight or after it failed.
                        this.knownDeviceAddressDictionary.Add(device.Address, null);
                    }
                    // A recipient known only by address is read through the address, because no
                    // instance number is known for it.
                    unknownDevicePropertiesReader.StartRead(device.Address, new BACnetPropertyID[] { BACnetPropertyID.PROP_OBJECT_NAME, BACnetPropertyID.PROP_DESCRIPTION, BACnetPropertyID.PROP_LOCATION }, device);
                }
                // After this point both unknown dictionaries are empty again, ready for the next
                // fill.
                this.unknownDeviceAddressDictionary.Clear();
            }
        }
        //------------------------------------------------------------------
        private void checkGridActiveCovMultipleSubscriptions(LannonexArray<LannonexCOVMultipleSubscription> lannonexArray)
        {
            // A rebuild is needed when there is no earlier snapshot. Otherwise the new array is
            // compared with the previous one position by position. The same subscriptions in a
            // different order count as different and trigger a full rebuild.
            bool equal = (this.prvLannonexCOVMultipleSubscriptions != null) ? true : false;
            // No comparison loop stops early. Once equal is false the remaining checks still run,
            // but none of them can set it back to true.
            if (equal == true)
            {
                // Check if both list are the same -> only change values
                if (lannonexArray.Items.Count != this.prvLannonexCOVMultipleSubscriptions.Items.Count)
                {
                    equal = false;
                }
                else
                {
                    // Check if recipient and subscriptionspec are equal
                    for (int idx = 0; idx < lannonexArray.Items.Count; idx++)
                    {
                        // Two subscriptions count as equal when process ID, recipient text,
                        // monitored objects and monitored property references match at the same
                        // indices. Increments, flags and time remaining are left out of the
                        // comparison, so changes to them only need an in-place update.
                        LannonexCOVMultipleSubscription actualCovMultipleSubscription = lannonexArray.Items[idx];
                        LannonexCOVMultipleSubscription prvCovMultipleSubscription = this.prvLannonexCOVMultipleSubscriptions.Items[idx];
                        // Recipients are compared by their ToString text here.
                        // updateGridActiveCovMultipleSubscriptions matches rows with Equals
                        // instead.
                        if (actualCovMultipleSubscription.Recipient.ProcessID != prvCovMultipleSubscription.Recipient.ProcessID ||
                            actualCovMultipleSubscription.Recipient.Recipient.ToString() != prvCovMultipleSubscription.Recipient.Recipient.ToString() ||
                            actualCovMultipleSubscription.ListOfCOVPMulSubSpec.Items.Count != prvCovMultipleSubscription.ListOfCOVPMulSubSpec.Items.Count)
                        {
                            equal = false;
                        }
                        else
                        {
                            for (int idxIn = 0; idxIn < actualCovMultipleSubscription.ListOfCOVPMulSubSpec.Items.Count; idxIn++)
                            {
                                LannonexCOVPMulSubsSpec actualCovPMulSubsSpec = actualCovMultipleSubscription.ListOfCOVPMulSubSpec.Items[idxIn];
                                LannonexCOVPMulSubsSpec prvCovPMulSubsSpec = prvCovMultipleSubscription.ListOfCOVPMulSubSpec.Items[idxIn];
                                // Monitored objects and the property references below are compared
                                // with Equals, position by position.
                                if (actualCovPMulSubsSpec.MonitoredObject.Equals(prvCovPMulSubsSpec.MonitoredObject) == false ||
                                    actualCovPMulSubsSpec.ListOfCOVReferences.Items.Count != prvCovPMulSubsSpec.ListOfCOVReferences.Items.Count)
                                {
                                    equal = false;
                                }
                                else
                                {
                                    for (int idxInIn = 0; idxInIn < actualCovPMulSubsSpec.ListOfCOVReferences.Items.Count; idxInIn++)
                                    {
                                        LannonexCOVPMulRefs actualCovPMulRefs = actualCovPMulSubsSpec.ListOfCOVReferences.Items[idxInIn];
                                        LannonexCOVPMulRefs prvCovPMulRefs = prvCovPMulSubsSpec.ListOfCOVReferences.Items[idxInIn];
                                        if (actualCovPMulRefs.MonitoredPropRef.Equals(prvCovPMulRefs.MonitoredPropRef) == false)
                                        {
                                            equal = false;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // If the shape is the same, the existing rows and groups are kept and only their
            // values are rewritten. Any change in shape clears the grid and groups it again.
            if (equal == true)
            {
                // Example: if only TimeRemaining changed, the counts and keys all match, equal
                // stays true, and existing rows get the new values without the groups being
                // rebuilt.
                updateGridActiveCovMultipleSubscriptions(lannonexArray);
            }
            else
            {
                fillGridActiveCovMultipleSubscriptions(lannonexArray);
            }
            // The comparison on the next refresh is made against this clone, not against the array
            // the grid rows now reference.
            this.prvLannonexCOVMultipleSubscriptions = lannonexArray.Clone();
        }
        //------------------------------------------------------------------
        private void fillGridActiveCovMultipleSubscriptions(LannonexArray<LannonexCOVMultipleSubscription> lannonexArray)
        {
            // BeginUpdate suspends redraw while all rows are cleared and re-added. The matching
            // EndUpdate follows Group().
            this.extGridActiveCovMultipleSubscriptions.BeginUpdate();
            // Clearing removes both the data rows and the header rows of the previous build before
            // new rows are added.
            this.extGridActiveCovMultipleSubscriptions.Rows.Clear();
            foreach (LannonexCOVMultipleSubscription multipleSubscription in lannonexArray.Items)
            {
                // Get BACnet-Device from recipient
                BACnetDevice recipientDevice = null;
                LannonexRecipient recipient = multipleSubscription.Recipient.Recipient;
                BACnetRecipientType recType = recipient.Tag;
                switch (recType)
                {
                    case BACnetRecipientType.Device:
                        lock (this.lockObjectDeviceDictionary)
                        {
                            if (this.knownDeviceInstNumDictionary.ContainsKey(recipient.Device.InstNum))
                            {
                                recipientDevice = this.knownDeviceInstNumDictionary[recipient.Device.InstNum];
                            }
                        }
                        break;
                    case BACnetRecipientType.Address:
                        lock (this.lockObjectDeviceDictionary)
                        {
                            if (this.knownDeviceAddressDictionary.ContainsKey(recipient.Address))
                            {
                                recipientDevice = this.knownDeviceAddressDictionary[recipient.Address];
                            }
                        }
                        break;
                }
                // Recipients are resolved as in fillGridActiveCovSubscriptions. A known device is
                // recorded under both keys, and an unknown one becomes a fictive device queued for
                // a read.
                if (recipientDevice != null)
                {
                    lock (this.lockObjectDeviceDictionary)
                    {
                        if (!this.knownDeviceInstNumDictionary.ContainsKey(recipientDevice.DeviceNumber))
                        {
                            this.knownDeviceInstNumDictionary.Add(recipientDevice.DeviceNumber, recipientDevice);
                        }
                        if (!this.knownDeviceAddressDictionary.ContainsKey(recipientDevice.Address))
                        {
                            this.knownDeviceAddressDictionary.Add(recipientDevice.Address, recipientDevice);
                        }
                    }
                }
                else
                {
                    // Create fictive BACnet-Device
                    if (recipient.Tag == BACnetRecipientType.Device)
                    {
                        recipientDevice = new BACnetDevice(recipient.Device.InstNum);
                        lock (this.lockObjectDeviceDictionary)
                        {
                            if (this.knownDeviceInstNumDictionary.ContainsKey(recipient.Device.InstNum))
                            {
                                recipientDevice = this.knownDeviceInstNumDictionary[recipient.Device.InstNum];
                            }
                            else
                            {
                                // One fictive device per instance number is kept, however many
                                // subscriptions name it.
                                if (!this.unknownDeviceInstNumDictionary.ContainsKey(recipient.Device.InstNum))
                                {
                                    this.unknownDeviceInstNumDictionary.Add(recipient.Device.InstNum, recipientDevice);
                                }
                            }
                        }
                    }
                    else if (recipient.Tag == BACnetRecipientType.Address && recipient.Address.IsBroadcast == false)
                    {
                        recipientDevice = new BACnetDevice(recipient.Address);
                        lock (this.lockObjectDeviceDictionary)
                        {
                            if (this.knownDeviceAddressDictionary.ContainsKey(recipient.Address))
                            {
                                recipientDevice = this.knownDeviceAddressDictionary[recipient.Address];
                            }
                            else
                            {
                                if (!this.unknownDeviceAddressDictionary.ContainsKey(recipient.Address))
                                {
                                    // One fictive device per address is kept in the same way.
                                    this.unknownDeviceAddressDictionary.Add(recipient.Address, recipientDevice);
                                }
                            }
                        }
                    }
                }
                // Add properties

                foreach (LannonexCOVPMulSubsSpec covPMulSubsSpec in multipleSubscription.ListOfCOVPMulSubSpec.Items)
                {
                    foreach (LannonexCOVPMulRefs covPMulRefs in covPMulSubsSpec.ListOfCOVReferences.Items)
                    {
                        // Each COV reference gets one data row. For example, one recipient with
                        // two monitored objects that have three and one properties gives 4 data
                        // rows, and Group() then adds 1 recipient header and 2 object headers, 7
                        // rows in total.
                        TenTec.Windows.iGridLib.iGRow row = this.extGridActiveCovMultipleSubscriptions.Rows.Add();
                        COVMultipleSubscriptionTag covMultipleSubscriptionTag = new COVMultipleSubscriptionTag(multipleSubscription, covPMulSubsSpec, covPMulRefs);
                        // Only these data rows get a tag. The header rows that Group() adds later
                        // have none, which the handlers depend on.
                        row.Tag = covMultipleSubscriptionTag;
                        // DeviceNumber -1 means no instance number is known (an address-only
                        // device). The recipient cell then shows only the process ID and recipient
                        // text.
                        if (recipientDevice != null && recipientDevice.DeviceNumber != -1)
                        {
                            // Passing the instance number makes the overload look up the name and
                            // description in the known dictionary and append them to the cell
                            // text.
                            this.setGridActiveCovMultipleSubscriptionsRowValues(row, recipientDevice.DeviceNumber);
                        }
                        else
                        {
                            this.setGridActiveCovMultipleSubscriptionsRowValues(row, null);
                        }
                    }
                }
            }
            // Level 0 gets the ellipsis button, and level 1 gets a copy without it. The copy is
            // cloned before the flag is set, so object headers never show a button. The level-0
            // style is the only place the button comes from.
            TenTec.Windows.iGridLib.iGCellStyle[] styles = this.extGridActiveCovMultipleSubscriptions.GroupRowLevelStyles;
            // styles[0] is the group row style for level 0, the recipient headers.
            TenTec.Windows.iGridLib.iGCellStyle style = styles[0];
            TenTec.Windows.iGridLib.iGCellStyle styleGroup = style.Clone();
            // OR-ing the flag adds the ellipsis button and keeps any other flags the style already
            // has.
            style.TypeFlags |= TenTec.Windows.iGridLib.iGCellTypeFlags.HasEllipsisButton;
            // A new two-element array, one style per group level, is assigned back to the grid.
            styles = new TenTec.Windows.iGridLib.iGCellStyle[2];
            styles[0] = style;
            styles[1] = styleGroup;
            this.extGridActiveCovMultipleSubscriptions.GroupRowLevelStyles = styles;
            // Invalidate requests a repaint so the changed header styles are drawn.
            this.extGridActiveCovMultipleSubscriptions.Invalidate();
            // Group() builds the header rows from the two GroupObject columns set in
            // initGridActiveCovMultipleSubscriptions. Row indices are only meaningful after this
            // call and EndUpdate. The header-text loop below depends on that order.
            this.extGridActiveCovMultipleSubscriptions.Group();
            this.extGridActiveCovMultipleSubscriptions.EndUpdate();
            // Every row is visited, but only header rows (levels 0 and 1) get their text set here.
            // A recipient header shows "<caption>: <recipient>[, name][, descr]" when the device
            // is known. If it is not, the header keeps the text Group() gave it.
            int idx = this.extGridActiveCovMultipleSubscriptions.Rows.Count;
            for (int idxGrid = 0; idxGrid < idx; idxGrid++)
            {
                // The grid was grouped by Recipient and then MonitoredObject, so its rows follow a
                // fixed pattern. A level-0 recipient header comes first, then a level-1
                // monitored-object header, then the level-2 data rows. For example, Rows[i] is a
                // recipient header, Rows[i+1] is that recipient's first object header, and
                // Rows[i+2] is the first data row. Only data rows carry a
                // COVMultipleSubscriptionTag, so each header reads its values from the data row
                // below it.
                TenTec.Windows.iGridLib.iGRow leveledRow = this.extGridActiveCovMultipleSubscriptions.Rows[idxGrid];
                // Interests rows as GroupHeader
                if (leveledRow.Level == covMultipleSubscriptionGridLevelRecipient)
                {
                    // Set recipient-object as header information
                    BACnetDevice recipientDevice = null;
                    // This works only on a level-0 row. The row two below is always the first data
                    // row of this recipient, and its tag holds the subscription that names the
                    // recipient.
                    LannonexRecipient recipient = ((COVMultipleSubscriptionTag)this.extGridActiveCovMultipleSubscriptions.Rows[idxGrid + 2].Tag).COVMultipleSubscription.Recipient.Recipient;
                    // The recipient's tag chooses which known dictionary to use. Other tags leave
                    // recipientDevice null and the header unchanged.
                    switch (recipient.Tag)
                    {
                        case BACnetRecipientType.Device:
                            if (this.knownDeviceInstNumDictionary.ContainsKey(recipient.Device.InstNum))
                            {
                                recipientDevice = this.knownDeviceInstNumDictionary[recipient.Device.InstNum];
                            }
                            break;
                        case BACnetRecipientType.Address:
                            if (this.knownDeviceAddressDictionary.ContainsKey(recipient.Address))
                            {
                                recipientDevice = this.knownDeviceAddressDictionary[recipient.Address];
                            }
                            break;
                    }
                    // Example: header caption C, recipient text R, device name N and a blank
                    // description give the header text "C: R, N".
                    if (recipientDevice != null)
                    {
                        // Header.Cells[0, column] is that column's caption in the first header
                        // row. It serves as the prefix of the header text.
                        string name = string.Format("{0}: {1}", this.extGridActiveCovMultipleSubscriptions.Header.Cells[0, (int)ColumnTypeGridActiveCovMultipleSubscriptions.Recipient].Value, recipient);
                        if (string.IsNullOrWhiteSpace(recipientDevice.DeviceName) == false)
                        {
                            name += ", ";
                            name += recipientDevice.DeviceName;
                        }
                        if (string.IsNullOrWhiteSpace(recipientDevice.Descr) == false)
                        {
                            name += ", ";
                            name += recipientDevice.Descr;
                        }
                        leveledRow.RowTextCell.Value = name;
                    }
                }
                // Interests rows as GroupHeader
                if (leveledRow.Level == covMultipleSubscriptionGridLevelMonitoredObject)
                {
                    // Set monitored-object as header information
                    COVMultipleSubscriptionTag covMultipleSubscriptionTag = (COVMultipleSubscriptionTag)this.extGridActiveCovMultipleSubscriptions.Rows[idxGrid + 1].Tag;
                    // An object header takes its text from the first data row below it (one row
                    // down), in the form "<caption>: <object>[, name][, descr]". Name and
                    // description are added only when the object is in this device's sorted object
                    // list.
                    string name = string.Format("{0}: {1}", this.extGridActiveCovMultipleSubscriptions.Header.Cells[0, (int)ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredObject].Value, covMultipleSubscriptionTag.COVPMulSubsSpec.MonitoredObject);
                    BACnetObject bacnetObject = null;
                    // The probe type follows the monitored object's type, as in
                    // fillGridActiveCovSubscriptions.
                    if (covMultipleSubscriptionTag.COVPMulSubsSpec.MonitoredObject.Type == BACnetObjectType.OBJECT_DEVICE)
                    {
                        bacnetObject = new BACnetDeviceObject(covMultipleSubscriptionTag.COVPMulSubsSpec.MonitoredObject);
                    }
                    else
                    {
                        bacnetObject = new BACnetProcessObject(covMultipleSubscriptionTag.COVPMulSubsSpec.MonitoredObject);
                    }
                    // Same as above, the binary search depends on BACnetObjectList being sorted.
                    // The probe type is chosen to match the monitored object's type.
                    int listIdx = this.bacnetDevice.BACnetObjectList.BinarySearch(bacnetObject);
                    if (0 <= listIdx)
                    {
                        bacnetObject = this.bacnetDevice.BACnetObjectList[listIdx];
                        if (string.IsNullOrWhiteSpace(bacnetObject.ObjName) == false)
                        {
                            name += ", ";
                            name += bacnetObject.ObjName;
                        }
                        if (string.IsNullOrWhiteSpace(bacnetObject.Descr) == false)
                        {
                            name += ", ";
                            name += bacnetObject.Descr;
                        }
                    }
                    // Object headers are always rewritten, with or without a name, while recipient
                    // headers are rewritten only for known devices.
                    leveledRow.RowTextCell.Value = name;
                }
            }
            // Reads are queued only after grouping and header text are done, so the callback can
            // rely on the row layout when it updates recipient headers.
            lock (this.lockObjectDeviceDictionary)
            {
                // This is the same queuing step as in fillGridActiveCovSubscriptions, but it runs
                // after grouping.
                foreach (BACnetDevice device in this.unknownDeviceInstNumDictionary.Values)
                {
                    // The fictive device itself becomes the object's device. On success the
                    // handler writes the name and description into it and stores it in both known
                    // dictionaries.
                    BACnetDeviceObject bacnetDeviceObject = new BACnetDeviceObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, device.DeviceNumber), device);
                    UnknownDevicePropertiesReader unknownDevicePropertiesReader = new UnknownDevicePropertiesReader();
                    unknownDevicePropertiesReader.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(this.UnknownDeviceReader_ReaderCompleted);
                    if (!this.knownDeviceInstNumDictionary.ContainsKey(device.DeviceNumber))
                    {
                        // This placeholder keeps the device from being queued again. Rows built
                        // before the read finishes show only the process ID and recipient text.
                        // The completion handler fills in name and description later.
                        this.knownDeviceInstNumDictionary.Add(device.DeviceNumber, null);
                    }
                    // The three property IDs must stay in this order, because the callback reads
                    // the name, description and location by index 0, 1 and 2.
                    unknownDevicePropertiesReader.StartRead(bacnetDeviceObject, new BACnetPropertyID[] { BACnetPropertyID.PROP_OBJECT_NAME, BACnetPropertyID.PROP_DESCRIPTION, BACnetPropertyID.PROP_LOCATION }, device);
                }
                // The list is cleared after enumeration, for the same reason as in the
                // plain-subscription fill.
                this.unknownDeviceInstNumDictionary.Clear();


                foreach (BACnetDevice device in this.unknownDeviceAddressDictionary.Values)
                {
                    UnknownDevicePropertiesReader unknownDevicePropertiesReader = new UnknownDevicePropertiesReader();
                    unknownDevicePropertiesReader.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(this.UnknownDeviceReader_ReaderCompleted);
                    if (!this.knownDeviceAddressDictionary.ContainsKey(device.Address))
                    {
                        this.knownDeviceAddressDictionary.Add(device.Address, null);
                    }
                    // Recipients known only by address are read through their address.
                    unknownDevicePropertiesReader.StartRead(device.Address, new BACnetPropertyID[] { BACnetPropertyID.PROP_OBJECT_NAME, BACnetPropertyID.PROP_DESCRIPTION, BACnetPropertyID.PROP_LOCATION }, device);
                }
                // Both unknown lists are empty again after this line.
                this.unknownDeviceAddressDictionary.Clear();
            }
        }
        //------------------------------------------------------------------
        private void updateGridActiveCovMultipleSubscriptions(LannonexArray<LannonexCOVMultipleSubscription> lannonexArray)
        {
            // Four nested loops: every grid row is scanned for each reference in the new data. For
            // example, 10 references over a 15-row grid make 150 row checks.
            foreach (LannonexCOVMultipleSubscription subscription in lannonexArray.Items)
            {
                foreach (LannonexCOVPMulSubsSpec pmulSubsSpec in subscription.ListOfCOVPMulSubSpec.Items)
                {
                    foreach (LannonexCOVPMulRefs covPMulSubsSpec in pmulSubsSpec.ListOfCOVReferences.Items)
                    {
                        // Every row is visited for each reference, header rows included. There is
                        // no break, so a match does not end the scan.
                        foreach (TenTec.Windows.iGridLib.iGRow row in this.extGridActiveCovMultipleSubscriptions.Rows)
                        {
                            COVMultipleSubscriptionTag covMultipleSubscriptionTag = (COVMultipleSubscriptionTag)row.Tag;
                            // Casting a null Tag yields null without throwing, which lets header
                            // rows reach this check and be skipped.
                            if (covMultipleSubscriptionTag != null &&
                                covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.Recipient.Equals(subscription.Recipient.Recipient) == true &&
                                covMultipleSubscriptionTag.COVPMulSubsSpec.MonitoredObject.Equals(pmulSubsSpec.MonitoredObject) == true &&
                                covMultipleSubscriptionTag.COVPMulRefs.MonitoredPropRef.Equals(covPMulSubsSpec.MonitoredPropRef) == true)
                            {
                                // Data rows are matched to the new data by recipient, monitored
                                // object and property reference. The tag is then pointed at the
                                // new objects, so the tooltip and dialog show current values.
                                // Header rows have a null tag and are skipped.
                                covMultipleSubscriptionTag.COVMultipleSubscription = subscription;
                                covMultipleSubscriptionTag.COVPMulSubsSpec = pmulSubsSpec;
                                covMultipleSubscriptionTag.COVPMulRefs = covPMulSubsSpec;
                                // The one-argument overload leaves the Recipient cell unchanged,
                                // so names resolved earlier for the recipient stay in the cell.
                                this.setGridActiveCovMultipleSubscriptionsRowValues(row);
                            }
                        }
                    }
                }
            }
        }
        //------------------------------------------------------------------
        private void UnknownDeviceReader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
        {
            // Reader completion can arrive on another thread. Invoke marshals the call
            // synchronously onto the UI thread, so the grids below are only touched there. The
            // calling thread waits until this finishes.
            if (this.InvokeRequired == true)
            {
                // The delegate points back at this same method, so the marshalled call runs again
                // on the UI thread and takes the else branch.
                UnknownDeviceReaderCompletedDelegate d = new UnknownDeviceReaderCompletedDelegate(UnknownDeviceReader_ReaderCompleted);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // The Tag handed to StartRead is the fictive device. After a failed read it is the
                // only thing that says which recipient the read was for.
                BACnetDevice fictiveBACnetDevice = (BACnetDevice)e.Tag;
                if (e.IsError == false)
                {
                    // Name
                    if (e.PropertyList[0] != null && e.PropertyList[0].Value != null && e.PropertyList[0].Value.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                    {
                        // The indices 0, 1 and 2 follow the order passed to StartRead:
                        // OBJECT_NAME, DESCRIPTION, LOCATION. A slot that is null, has no value,
                        // or is not a character string leaves the device field unchanged.
                        e.BACnetObject.BACnetDevice.DeviceName = ((LannonexCharString)e.PropertyList[0].Value).Value;
                    }
                    // Description
                    if (e.PropertyList[1] != null && e.PropertyList[1].Value != null && e.PropertyList[1].Value.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                    {
                        e.BACnetObject.BACnetDevice.Descr = ((LannonexCharString)e.PropertyList[1].Value).Value;
                    }
                    // Location
                    if (e.PropertyList[2] != null && e.PropertyList[2].Value != null && e.PropertyList[2].Value.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                    {
                        // The location is stored on the device object, so one is created for a
                        // device that has none yet.
                        if (e.BACnetObject.BACnetDevice.BACnetDeviceObject == null)
                        {
                            e.BACnetObject.BACnetDevice.BACnetDeviceObject = new BACnetDeviceObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, e.BACnetObject.BACnetDevice.DeviceNumber), e.BACnetObject.BACnetDevice);
                        }
                        e.BACnetObject.BACnetDevice.BACnetDeviceObject.Location = ((LannonexCharString)e.PropertyList[2].Value).Value;
                    }
                    // On success, the null placeholder (or an older entry) is replaced in both
                    // dictionaries. Later fills and the ellipsis dialog then resolve the recipient
                    // to this device.
                    lock (this.lockObjectDeviceDictionary)
                    {
                        if (!this.knownDeviceInstNumDictionary.ContainsKey(e.BACnetObject.BACnetDevice.DeviceNumber))
                        {
                            this.knownDeviceInstNumDictionary.Add(e.BACnetObject.BACnetDevice.DeviceNumber, e.BACnetObject.BACnetDevice);
                        }
                        else
                        {
                            this.knownDeviceInstNumDictionary[e.BACnetObject.BACnetDevice.DeviceNumber] = e.BACnetObject.BACnetDevice;
                        }
                        if (!this.knownDeviceAddressDictionary.ContainsKey(e.BACnetObject.BACnetDevice.Address))
                        {
                            this.knownDeviceAddressDictionary.Add(e.BACnetObject.BACnetDevice.Address, e.BACnetObject.BACnetDevice);
                        }
                        else
                        {
                            this.knownDeviceAddressDictionary[e.BACnetObject.BACnetDevice.Address] = e.BACnetObject.BACnetDevice;
                        }
                    }
                }
                else
                {
                    // On error, the key is kept with a null value in both dictionaries, so the
                    // failed device is not read again on the next refresh. A DeviceNumber of -1
                    // means the fictive device has no instance number and only its address is
                    // recorded. A null Address means the reverse.
                    lock (this.lockObjectDeviceDictionary)
                    {
                        if (fictiveBACnetDevice.DeviceNumber != -1)
                        {
                            if (!this.knownDeviceInstNumDictionary.ContainsKey(fictiveBACnetDevice.DeviceNumber))
                            {
                                this.knownDeviceInstNumDictionary.Add(fictiveBACnetDevice.DeviceNumber, null);
                            }
                            else
                            {
                                this.knownDeviceInstNumDictionary[fictiveBACnetDevice.DeviceNumber] = null;
                            }
                        }
                        if (fictiveBACnetDevice.Address != null)
                        {
                            if (!this.knownDeviceAddressDictionary.ContainsKey(fictiveBACnetDevice.Address))
                            {
                                this.knownDeviceAddressDictionary.Add(fictiveBACnetDevice.Address, null);
                            }
                            else
                            {
                                this.knownDeviceAddressDictionary[fictiveBACnetDevice.Address] = null;
                            }
                        }
                    }
                }
                // Update recipient objname/descr for active cov subscriptions
                int rowCount = this.extGridActiveCovSubscriptions.Rows.Count;
                // For each plain subscription row whose recipient matches the device just read,
                // this fills in the recipient name and description. On a failed read it writes the
                // error text and turns the row red. Rows with a recipient that is not a device or
                // an address are skipped.
                for (int gridRowIdx = 0; gridRowIdx < rowCount; gridRowIdx++)
                {
                    TenTec.Windows.iGridLib.iGRow row = this.extGridActiveCovSubscriptions.Rows[gridRowIdx];
                    // Rows filled by fillGridActiveCovSubscriptions carry the subscription in Tag.
                    // Rows with a null Tag are skipped.
                    LannonexCOVSubscription covSubscription = (LannonexCOVSubscription)row.Tag;
                    if (covSubscription != null)
                    {
                        if (covSubscription.Recipient.Recipient.Tag == BACnetRecipientType.Device)
                        {
                            LannonexRecipient compareRec = null;
                            if (e.IsError == false)
                            {
                                // On success the recipient to compare is rebuilt from the device
                                // that was read. A read of device 5 matches only rows whose
                                // recipient is the device identifier with instance 5.
                                compareRec = new LannonexRecipient(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, e.BACnetObject.BACnetDevice.DeviceNumber));
                            }
                            else
                            {
                                // An error result with DeviceNumber -1 came from an address-only
                                // read. It cannot match a recipient given by instance number.
                                if (fictiveBACnetDevice.DeviceNumber == -1)
                                {
                                    continue;
                                }
                                compareRec = new LannonexRecipient(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, fictiveBACnetDevice.DeviceNumber));
                            }
                            // A non-matching row is skipped with continue. The loop does not stop
                            // at the first match, so every row for this recipient is updated.
                            if (covSubscription.Recipient.Recipient.Equals(compareRec) == false)
                            {
                                continue;
                            }
                        }
                        else if (covSubscription.Recipient.Recipient.Tag == BACnetRecipientType.Address)
                        {
                            LannonexRecipient compareRec = null;
                            if (e.IsError == false)
                            {
                                // For an address recipient the comparison uses the read device's
                                // address.
                                compareRec = new LannonexRecipient(e.BACnetObject.BACnetDevice.Address);
                            }
                            else
                            {
                                // An error result with no address came from an instance-number
                                // read. It cannot match a recipient given by address.
                                if (fictiveBACnetDevice.Address == null)
                                {
                                    continue;
                                }
                                compareRec = new LannonexRecipient(fictiveBACnetDevice.Address);
                            }
                            if (covSubscription.Recipient.Recipient.Equals(compareRec) == false)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                        if (e.IsError == false)
                        {
                            // A blank name or description leaves the cell as it was: empty, or a
                            // value written earlier from a known device.
                            if (string.IsNullOrWhiteSpace(e.BACnetObject.BACnetDevice.DeviceName) == false)
                            {
                                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientObjName].Value = e.BACnetObject.BACnetDevice.DeviceName;
                            }
                            if (string.IsNullOrWhiteSpace(e.BACnetObject.BACnetDevice.Descr) == false)
                            {
                                row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientDescr].Value = e.BACnetObject.BACnetDevice.Descr;
                            }
                        }
                        else
                        {
                            // The error text goes into the name column and the whole row turns
                            // red. The description cell is not touched.
                            row.Cells[(int)ColumnTypeGridActiveCovSubscriptions.RecipientObjName].Value = e.Error;
                            row.CellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                // Update recipient objname/descr for active cov multiple subscriptions
                bool firstGroupHeaderRow = false;
                // The same matching is applied to the multiple-subscription grid. Header rows have
                // a null tag and are skipped. The cell becomes "<processId> <recipient>[, name][,
                // descr]", or "<processId> <recipient>, <error>" on failure.
                rowCount = this.extGridActiveCovMultipleSubscriptions.Rows.Count;
                for (int gridRowIdx = 0; gridRowIdx < rowCount; gridRowIdx++)
                {
                    TenTec.Windows.iGridLib.iGRow row = this.extGridActiveCovMultipleSubscriptions.Rows[gridRowIdx];
                    COVMultipleSubscriptionTag covMultipleSubscriptionTag = (COVMultipleSubscriptionTag)row.Tag;
                    // Header rows have a null tag, and a tag without a subscription is skipped as
                    // well.
                    if (covMultipleSubscriptionTag != null && covMultipleSubscriptionTag.COVMultipleSubscription != null)
                    {
                        if (covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.Recipient.Tag == BACnetRecipientType.Device)
                        {
                            LannonexRecipient compareRec = null;
                            if (e.IsError == false)
                            {
                                compareRec = new LannonexRecipient(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, e.BACnetObject.BACnetDevice.DeviceNumber));
                            }
                            else
                            {
                                // An address-only failed read cannot match a recipient given by
                                // instance number, just as in the first grid.
                                if (fictiveBACnetDevice.DeviceNumber == -1)
                                {
                                    continue;
                                }
                                compareRec = new LannonexRecipient(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, fictiveBACnetDevice.DeviceNumber));
                            }
                            if (covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.Recipient.Equals(compareRec) == false)
                            {
                                continue;
                            }
                        }
                        else if (covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.Recipient.Tag == BACnetRecipientType.Address)
                        {
                            LannonexRecipient compareRec = null;
                            if (e.IsError == false)
                            {
                                compareRec = new LannonexRecipient(e.BACnetObject.BACnetDevice.Address);
                            }
                            else
                            {
                                // A failed instance-number read has no address and cannot match an
                                // address recipient.
                                if (fictiveBACnetDevice.Address == null)
                                {
                                    continue;
                                }
                                compareRec = new LannonexRecipient(fictiveBACnetDevice.Address);
                            }
                            if (covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.Recipient.Equals(compareRec) == false)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                        // The cell text starts again from the process ID and the recipient, so
                        // names from an earlier callback are replaced rather than appended twice.
                        string cellValue = string.Format("{0} {1}", covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.ProcessID, covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.Recipient.FormatDisplayString());
                        if (e.IsError == false)
                        {
                            if (string.IsNullOrWhiteSpace(e.BACnetObject.BACnetDevice.DeviceName) == false)
                            {
                                cellValue += ", ";
                                cellValue += e.BACnetObject.BACnetDevice.DeviceName;
                            }
                            if (string.IsNullOrWhiteSpace(e.BACnetObject.BACnetDevice.Descr) == false)
                            {
                                cellValue += ", ";
                                cellValue += e.BACnetObject.BACnetDevice.Descr;
                            }
                        }
                        else
                        {
                            // On error the error text takes the place of the name and description.
                            cellValue += ", ";
                            cellValue += e.Error;
                        }
                        row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.Recipient].Value = cellValue;
                        // Check, if group row should be updated
                        if (firstGroupHeaderRow == false)
                        {
                            // The group header is two rows above the first matching data row. The
                            // flag limits this rewrite to the first match in this pass, and the
                            // header gets the column caption as a prefix: "<caption>: <cell
                            // text>".
                            TenTec.Windows.iGridLib.iGRow groupRow = this.extGridActiveCovMultipleSubscriptions.Rows[gridRowIdx - 2];
                            cellValue = string.Format("{0}: {1}", this.extGridActiveCovMultipleSubscriptions.Header.Cells[0, (int)ColumnTypeGridActiveCovMultipleSubscriptions.Recipient].Value, cellValue);
                            // RowTextCell is the text cell of the group header row, so this
                            // replaces the text that Group() or the header loop wrote.
                            groupRow.RowTextCell.Value = cellValue;
                            if (e.IsError == true)
                            {
                                // Only the header turns red here. The data rows of the
                                // multiple-subscription grid keep their colour.
                                groupRow.CellStyle.ForeColor = System.Drawing.Color.Red;
                            }
                            // Later matches in this pass update their own cells but leave the
                            // header text alone.
                            firstGroupHeaderRow = true;
                        }

                    }
                }
            }
        }
        //------------------------------------------------------------------
        private void setGridActiveCovMultipleSubscriptionsRowValues(TenTec.Windows.iGridLib.iGRow row)
        {
            // Add Device-Name and Object-Name from child/grandchild-row to device-Group
            COVMultipleSubscriptionTag covMultipleSubscriptionTag = (COVMultipleSubscriptionTag)row.Tag;
            // This overload writes every column except the Recipient value, so it can refresh a
            // row without losing a recipient name resolved earlier.
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.Recipient].ValueType = typeof(string);
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.Recipient].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredObject].ValueType = typeof(GridObjectIdentifier);
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredObject].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            // A new GridObjectIdentifier is created on every call from the current spec's
            // monitored object.
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredObject].Value = new GridObjectIdentifier(covMultipleSubscriptionTag.COVPMulSubsSpec.MonitoredObject);
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredProperty].ValueType = typeof(string);
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredProperty].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            // The property column shows MainForm's caption for the referenced property ID.
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.MonitoredProperty].Value = MainForm.Current.GetBACnetPropertyText(covMultipleSubscriptionTag.COVPMulRefs.MonitoredPropRef.PropertyID, null);
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.CovIncrement].ValueType = typeof(string);
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.CovIncrement].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.CovIncrement].Value = covMultipleSubscriptionTag.COVPMulRefs.HasIncrement ? new LannonexReal(covMultipleSubscriptionTag.COVPMulRefs.Increment).FormatDisplayString() : "";
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.Timestamped].ValueType = typeof(int);
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.Timestamped].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            // The cell value is null, so only the image is drawn for a timestamped reference.
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.Timestamped].Value = null;
            // The Timestamped cell has a null value and shows the first image in imageListGrid
            // when the flag is set. ImageIndex -1 shows no image.
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.Timestamped].ImageIndex = (covMultipleSubscriptionTag.COVPMulRefs.Timestamped == true) ? 0 : -1;
        }
        //------------------------------------------------------------------
        private void setGridActiveCovMultipleSubscriptionsRowValues(TenTec.Windows.iGridLib.iGRow row, int? devInstNum)
        {
            // Add Device-Name and Object-Name from child/grandchild-row to device-Group
            COVMultipleSubscriptionTag covMultipleSubscriptionTag = (COVMultipleSubscriptionTag)row.Tag;
            // A null instance number, or a key whose value is still the null placeholder, leaves
            // recipientDevice null. The cell then shows only the process ID and recipient.
            BACnetDevice recipientDevice = null;
            if (devInstNum != null)
            {
                lock (this.lockObjectDeviceDictionary)
                {
                    this.knownDeviceInstNumDictionary.TryGetValue(devInstNum.Value, out recipientDevice);
                }
            }
            // ---
            string cellValue = string.Format("{0} {1}", covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.ProcessID, covMultipleSubscriptionTag.COVMultipleSubscription.Recipient.Recipient.FormatDisplayString());
            if (recipientDevice != null)
            {
                if (string.IsNullOrWhiteSpace(recipientDevice.DeviceName) == false)
                {
                    cellValue += ", ";
                    cellValue += recipientDevice.DeviceName;
                }
                if (string.IsNullOrWhiteSpace(recipientDevice.Descr) == false)
                {
                    cellValue += ", ";
                    cellValue += recipientDevice.Descr;
                }
            }
            row.Cells[(int)ColumnTypeGridActiveCovMultipleSubscriptions.Recipient].Value = cellValue;
            // This overload writes the Recipient cell first and then lets the one-argument
            // overload fill the other columns, so a single call sets every column of the row.
            this.setGridActiveCovMultipleSubscriptionsRowValues(row);
        }
        //------------------------------------------------------------------
        #endregion

        #region fill grids events
        //------------------------------------------------------------------
        private void extGridActiveCovSubscriptions_SelectionChanged(object sender, EventArgs e)
        {
            // The label shows how many rows are selected. The grid allows extended
            // multi-selection.
            this.labelActiveCovSubscriptionsCount.Text = this.extGridActiveCovSubscriptions.SelectedRows.Count.ToString();
        }
        //------------------------------------------------------------------
        #endregion

        #region initCmdServiceControls
        //------------------------------------------------------------------
        private void initCmdServiceControls()
        {
            // Only the top-level nodes are visited. All eight command controls are created here,
            // before any node is selected.
            foreach (TreeNode node in this.treeViewCmdService.Nodes)
            {
                // Each tree node name chooses its command control. The names set in
                // InitializeComponent have to match these labels, and an unlisted name throws
                // NotImplementedException while the panel initialises.
                UserControl uc;
                switch (node.Name)
                {
                    case "RD":
                        // Each cast requires objAttrInfo.BACnetObject to be a BACnetDeviceObject.
                        // Any other object type makes the cast throw InvalidCastException.
                        uc = new CmdServiceReinitDeviceUC((BACnetDeviceObject)this.objAttrInfo.BACnetObject, this, MainForm.Current);
                        break;
                    case "DCC":
                        uc = new CmdServiceDeviceCommCtrlUC((BACnetDeviceObject)this.objAttrInfo.BACnetObject, this, MainForm.Current);
                        break;
                    case "TS":
                        uc = new CmdServiceTimeSyncUC((BACnetDeviceObject)this.objAttrInfo.BACnetObject, this, MainForm.Current);
                        break;
                    case "GetAlarmSummary":
                        uc = new CmdServiceGetAlarmSummaryUC((BACnetDeviceObject)this.objAttrInfo.BACnetObject, this, MainForm.Current);
                        break;
                    case "GetEnrollmentSummary":
                        uc = new CmdServiceGetEnrollmentSummaryUC((BACnetDeviceObject)this.objAttrInfo.BACnetObject, this, MainForm.Current);
                        break;
                    case "GetEventInformation":
                        uc = new CmdServiceGetEventInformationUC((BACnetDeviceObject)this.objAttrInfo.BACnetObject, this, MainForm.Current);
                        break;
                    case "Backup":
                        // Backup and Restore take no MainForm argument, unlike the other six
                        // controls.
                        uc = new CmdServiceBackupUC((BACnetDeviceObject)this.objAttrInfo.BACnetObject, this);
                        break;
                    case "Restore":
                        uc = new CmdServiceRestoreUC((BACnetDeviceObject)this.objAttrInfo.BACnetObject, this);
                        break;
                    default:
                        // A node name without a case ends initControls with this exception,
                        // because the switch has no fallback control.
                        throw new NotImplementedException();
                }
                // Each control is built once and kept in the node's Tag. Later selections show the
                // same instance again, so its state is kept between selections.
                node.Tag = uc;
            }
        }
        //------------------------------------------------------------------
        private void treeViewCmdService_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Any mouse button selects the node, so a right-click also brings up its command
            // panel.
            this.treeViewCmdService.SelectedNode = e.Node;
        }
        //------------------------------------------------------------------
        private void treeViewCmdService_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node with no control in its Tag leaves the panel empty after the Clear below.
            UserControl uc = e.Node.Tag as UserControl;
            // The panel shows one command control at a time. The previous one is removed but not
            // disposed, because its node still holds it.
            this.panelCmdService.Controls.Clear();
            if (uc != null)
            {
                this.panelCmdService.Controls.Add(uc);
                // Fill docking sizes the control to the panel and follows later resizes of the
                // panel.
                uc.Dock = DockStyle.Fill;
                // The Restore control reloads its list of existing backups each time it is shown.
                if (uc.GetType() == typeof(CmdServiceRestoreUC))
                {
                    ((CmdServiceRestoreUC)uc).RefreshExistingBackups();
                }
            }
        }
        //------------------------------------------------------------------
        #endregion

        #region updateControls         
        //------------------------------------------------------------------
        protected override void updateControls()
        {
            // This is the property list already read into objAttrInfo. This method only reads it
            // and sends out no requests of its own.
            List<BACnetProperty> propetyList = this.objAttrInfo.PropertyList;
            // One value per property ID is collected for the UpdatePropValues event, including IDs
            // the switch has no case for.
            Dictionary<BACnetPropertyID, LannonexType> propValues = new Dictionary<BACnetPropertyID, LannonexType>();
            bool objectListPropAvail = false;
            // Each known property is checked for both application data type and basic type before
            // the cast. A missing or mismatched value leaves its group box in the disabled state
            // set by the designer.
            foreach (BACnetProperty objProp in propetyList)
            {
                LannonexType value = objProp.Value;
                // IDs without a case are only collected into propValues below and do not touch the
                // grids.
                switch (objProp.PropertyId)
                {
                    case BACnetPropertyID.PROP_TIME_SYNCHRONIZATION_RECIPIENTS:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.BACnetRecipient && value.BasicType == LannonexType.BasicTypes.Array)
                        {
                            // Enabling the group box only here means it stays disabled when the
                            // device does not report the property.
                            this.groupBoxTimeSyncRecipients.Enabled = true;
                            // The cast relies on the AppDataType and BasicType checked above. The
                            // array is not cloned, so row Tags reference the property's own
                            // recipients.
                            LannonexArray<LannonexRecipient> lannonexArray = (LannonexArray<LannonexRecipient>)value;
                            this.fillGridTimeSyncRecipients(lannonexArray);
                        }
                        break;
                    case BACnetPropertyID.PROP_PROTOCOL_SERVICES_SUPPORTED:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.BitString)
                        {
                            this.groupBoxServices.Enabled = true;
                            LannonexBitString bitString = (LannonexBitString)value;
                            // AsServicesBits turns the bit string into one flag per service. The
                            // first call adds the rows and later calls update them.
                            this.fillGridServices(bitString.AsServicesBits());
                        }
                        break;
                    case BACnetPropertyID.PROP_PROTOCOL_OBJECT_TYPES_SUPPORTED:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.BitString)
                        {
                            this.groupBoxObjTypes.Enabled = true;
                            LannonexBitString bitString = (LannonexBitString)value;
                            // AsObjectTypesSupported turns the bit string into one flag per object
                            // type, used the same add-then-update way.
                            this.fillGridObjTypes(bitString.AsObjectTypesSupported());
                        }
                        break;
                    case BACnetPropertyID.PROP_CONFIGURATION_FILES:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.ObjectIdentifier && value.BasicType == LannonexType.BasicTypes.Array)
                        {
                            this.groupBoxConfigurationFiles.Enabled = true;
                            LannonexArray<LannonexObjectIdentifier> lannonexArray = (LannonexArray<LannonexObjectIdentifier>)value;
                            // The configuration-files grid is cleared and refilled from this array
                            // on each call.
                            this.fillGridConfigurationFiles(lannonexArray);
                        }
                        break;
                    case BACnetPropertyID.PROP_OBJECT_LIST:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.ObjectIdentifier && value.BasicType == LannonexType.BasicTypes.Array)
                        {
                            // objectListPropAvail records whether the device sent a usable object
                            // list. Without one, both grids are filled from the device's own
                            // cached object list below.
                            objectListPropAvail = true;
                            this.groupBoxObjectList.Enabled = true;
                            LannonexArray<LannonexObjectIdentifier> lannonexArray = (LannonexArray<LannonexObjectIdentifier>)value;
                            // The object list and the per-type counts come from the same array, so
                            // the two grids always agree.
                            this.fillGridObjectList(lannonexArray);
                            //  fill object type list
                            this.fillGridObjTypeList(lannonexArray);
                        }
                        break;
                    case BACnetPropertyID.PROP_ACTIVE_COV_SUBSCRIPTIONS:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.SequenceOf && value.BasicType == LannonexType.BasicTypes.Array)
                        {
                            this.groupBoxActiveCovSubscriptions.Enabled = true;
                            // The grid works on a clone rather than on the property's own array.
                            LannonexArray<LannonexCOVSubscription> lannonexArray = ((LannonexArray<LannonexCOVSubscription>)value).Clone();
                            // The cloned array is what the row Tags keep, and the reader callback
                            // later reads it.
                            this.fillGridActiveCovSubscriptions(lannonexArray);
                        }
                        break;
                    case BACnetPropertyID.PROP_ACTIVE_COV_MULTIPLE_SUBSCRIPTIONS:
                        // This property's data type is compared as a raw integer, not as a named
                        // BACnetAppDataType member.
                        if (value != null && (int)value.AppDataType == 218 && value.BasicType == LannonexType.BasicTypes.Array)
                        {
                            this.groupBoxActiveCovMultipleSubscriptions.Enabled = true;
                            // The clone is passed on, and checkGridActiveCovMultipleSubscriptions
                            // clones it once more for its snapshot.
                            LannonexArray<LannonexCOVMultipleSubscription> lannonexArray = ((LannonexArray<LannonexCOVMultipleSubscription>)value).Clone();
                            // This goes through the shape check, so an unchanged subscription
                            // layout only refreshes the values.
                            this.checkGridActiveCovMultipleSubscriptions(lannonexArray);
                        }
                        break;
                    case BACnetPropertyID.PROP_RESTART_NOTIFICATION_RECIPIENTS:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.BACnetRecipient && value.BasicType == LannonexType.BasicTypes.Array)
                        {
                            // The button stays disabled until this property arrives with the
                            // expected type.
                            this.buttonRestartNotificationRecipients.Enabled = true;
                            LannonexArray<LannonexRecipient> lannonexArray = (LannonexArray<LannonexRecipient>)value;
                            // The button's Tag holds a clone of the recipients. The click handler
                            // does nothing while Tag is null.
                            this.buttonRestartNotificationRecipients.Tag = lannonexArray.Clone();
                        }
                        break;
                    default:
                        // Properties not handled above still reach subscribers through propValues.
                        break;
                }
                // If a property ID occurs twice, only its first value is passed on.
                if (propValues.ContainsKey(objProp.PropertyId) == false)
                {
                    propValues.Add(objProp.PropertyId, objProp.Value);
                }
            }
            // If the device did not send PROP_OBJECT_LIST, the grids show the objects already
            // known for this device instead.
            if (objectListPropAvail == false)
            {
                // The box is enabled even when the cached list is empty, which gives an empty
                // object list and a type-count grid showing 0 for every type.
                this.groupBoxObjectList.Enabled = true;
                LannonexArray<LannonexObjectIdentifier> lannonexArray = new LannonexArray<LannonexObjectIdentifier>();
                foreach (BACnetObject obj in this.objAttrInfo.BACnetObject.BACnetDevice.BACnetObjectList)
                {
                    // Only the identifiers are copied. The names stay in the cached objects, where
                    // the COV grids look them up.
                    lannonexArray.Items.Add(obj.ObjId);
                }
                //  fill list and grid
                this.fillGridObjectList(lannonexArray);
                //  fill object type list
                this.fillGridObjTypeList(lannonexArray);
            }
            // Hook up value changed sub-system
            if (UpdatePropValues != null)
            {
                // Subscribers receive every property read, including those whose value is null.
                UpdatePropValues.Invoke(this, new UpdatePropValuesEventArgs(propValues));
            }
        }
        //------------------------------------------------------------------
        #endregion 

        #region events
        //------------------------------------------------------------------
        public event EventHandler<UpdatePropValuesEventArgs> UpdatePropValues;
        /// <summary>
        /// Shows the restart-notification-recipients dialog for the recipients stored in the
        /// button's Tag by updateControls.
        /// </summary>
        private void buttonRestartNotificationRecipients_Click(object sender, EventArgs e)
        {
            // Tag is set only once a valid recipient array has been read, so before that a click
            // has no effect.
            if (this.buttonRestartNotificationRecipients.Tag == null)
            {
                return;
            }
            // The Tag holds a clone, so the dialog does not work on the property's own array.
            LannonexArray<LannonexRecipient> lannonexArray = (LannonexArray<LannonexRecipient>)this.buttonRestartNotificationRecipients.Tag;

            // Stop of communication for the time being
            MainForm.Current.StopCommunication();

            // Communication is stopped while the modal dialog is open and started again after it
            // closes.
            RestartNotificationRecipientsForm frm = new RestartNotificationRecipientsForm(lannonexArray);
            // ShowDialog blocks until the form closes. Communication is started again only after
            // that.
            frm.ShowDialog(this);

            // Restart of communication after it stopped
            MainForm.Current.StartCommunication();
        }
        //------------------------------------------------------------------
        #endregion

        #region Dispose
        //-----------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The components container owns imageListGrid and toolTip and disposes them with this
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then releases the control itself and its child controls.
            base.Dispose(disposing);
        }
        //-----------------------------------------------------------------
        #endregion

        #region InitializeComponent
        /// <summary>
        /// ObjAttrUC (for [BACnet-Device] objects)
        /// </summary>
        //-----------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("ReinitializeDevice");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("DeviceCommunicationControl");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("TimeSynchronization");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("GetAlarmSummary");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("GetEnrollmentSummary");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("GetEventInformation");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Backup");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Restore");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjAttrDeviceUC));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBoxUCDeployedProfileLocation = new PropTextBoxUC();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            this.textBoxUCDeviceUuid = new PropTextBoxUC();
            this.buttonRestartNotificationRecipients = new System.Windows.Forms.Button();
            this.propTextBoxUC1 = new PropTextBoxUC();
            this.textBoxUCLocation = new PropTextBoxUC();
            this.textBoxUCLastRestartReason = new PropTextBoxUC();
            this.textBoxUCSystemStatus = new PropTextBoxUC();
            this.textBoxUCProtocolRevision = new PropTextBoxUC();
            this.textBoxUCProtocolVersion = new PropTextBoxUC();
            this.textBoxUCDatabaseRevision = new PropTextBoxUC();
            this.textBoxUCApplicationSoftwareVersion = new PropTextBoxUC();
            this.textBoxUCFirmwareRevision = new PropTextBoxUC();
            this.textBoxUCModelName = new PropTextBoxUC();
            this.textBoxUCVendorName = new PropTextBoxUC();
            this.textBoxUCVendorIdentifier = new PropTextBoxUC();
            this.textBoxUCTimeOfDeviceRestart = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBoxCmdService = new System.Windows.Forms.GroupBox();
            this.panelCmdService = new System.Windows.Forms.Panel();
            this.treeViewCmdService = new System.Windows.Forms.TreeView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.numericUpDownUnitUCUTCOffset = new PropNumericUpDownUnitUC();
            this.numericUpDownUnitUCTimeSyncInterval = new PropNumericUpDownUnitUC();
            this.textBoxUCLocalTime = new PropTextBoxUC();
            this.textBoxUCLocalDate = new PropTextBoxUC();
            this.comboBoxUCDaylightSavingsStatus = new PropComboBoxUC();
            this.groupBoxTimeSyncRecipients = new System.Windows.Forms.GroupBox();
            this.extGridTimeSyncRecipients = new ALROREN.Controls.ExtGrid();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.textBoxUCSegmentationSupported = new PropTextBoxUC();
            this.textBoxUCMaxSegmentsAccepted = new PropTextBoxUC();
            this.textBoxUCApduTimeout = new PropTextBoxUC();
            this.textBoxUCApduSegmentTimeout = new PropTextBoxUC();
            this.textBoxUCNumberOfApduRetries = new PropTextBoxUC();
            this.textBoxUCMaxApduLengthAccepted = new PropTextBoxUC();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBoxObjTypes = new System.Windows.Forms.GroupBox();
            this.extGridObjTypes = new ALROREN.Controls.ExtGrid();
            this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxServices = new System.Windows.Forms.GroupBox();
            this.extGridServices = new ALROREN.Controls.ExtGrid();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.textBoxUCBackupAndRestoreState = new PropTextBoxUC();
            this.textBoxUCBackupFailureTimeout = new PropTextBoxUC();
            this.textBoxUCBackupPreparationTime = new PropTextBoxUC();
            this.textBoxUCLastRestoreTime = new PropTextBoxUC();
            this.groupBoxConfigurationFiles = new System.Windows.Forms.GroupBox();
            this.extGridConfigurationFiles = new ALROREN.Controls.ExtGrid();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBoxObjectList = new System.Windows.Forms.GroupBox();
            this.extGridObjTypeList = new ALROREN.Controls.ExtGrid();
            this.extGridObjectList = new ALROREN.Controls.ExtGrid();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBoxActiveCovSubscriptions = new System.Windows.Forms.GroupBox();
            this.labelActiveCovSubscriptionsCount = new System.Windows.Forms.Label();
            this.extGridActiveCovSubscriptions = new ALROREN.Controls.ExtGrid();
            this.tabPageActiveCOVMultipleSubscriptions = new System.Windows.Forms.TabPage();
            this.groupBoxActiveCovMultipleSubscriptions = new System.Windows.Forms.GroupBox();
            this.extGridActiveCovMultipleSubscriptions = new ALROREN.Controls.ExtGrid();
            this.tabPageMSTP = new System.Windows.Forms.TabPage();
            this.textBoxUCMaxInfoFrames = new PropTextBoxUC();
            this.textBoxUCMaxManager = new PropTextBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            label1 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxCmdService.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxTimeSyncRecipients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridTimeSyncRecipients)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBoxObjTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjTypes)).BeginInit();
            this.groupBoxServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridServices)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.groupBoxConfigurationFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridConfigurationFiles)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.groupBoxObjectList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjTypeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectList)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.groupBoxActiveCovSubscriptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridActiveCovSubscriptions)).BeginInit();
            this.tabPageActiveCOVMultipleSubscriptions.SuspendLayout();
            this.groupBoxActiveCovMultipleSubscriptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridActiveCovMultipleSubscriptions)).BeginInit();
            this.tabPageMSTP.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 304);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(138, 13);
            label1.TabIndex = 24;
            label1.Text = "Anzahl selektierter Einträge:";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Controls.Add(this.tabPage7);
            this.tabControl.Controls.Add(this.tabPage8);
            this.tabControl.Controls.Add(this.tabPageActiveCOVMultipleSubscriptions);
            this.tabControl.Controls.Add(this.tabPageMSTP);
            this.tabControl.Location = new System.Drawing.Point(2, 2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 426);
            this.tabControl.TabIndex = 26;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBoxUCDeployedProfileLocation);
            this.tabPage1.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage1.Controls.Add(this.textBoxUCDeviceUuid);
            this.tabPage1.Controls.Add(this.buttonRestartNotificationRecipients);
            this.tabPage1.Controls.Add(this.propTextBoxUC1);
            this.tabPage1.Controls.Add(this.textBoxUCLocation);
            this.tabPage1.Controls.Add(this.textBoxUCLastRestartReason);
            this.tabPage1.Controls.Add(this.textBoxUCSystemStatus);
            this.tabPage1.Controls.Add(this.textBoxUCProtocolRevision);
            this.tabPage1.Controls.Add(this.textBoxUCProtocolVersion);
            this.tabPage1.Controls.Add(this.textBoxUCDatabaseRevision);
            this.tabPage1.Controls.Add(this.textBoxUCApplicationSoftwareVersion);
            this.tabPage1.Controls.Add(this.textBoxUCFirmwareRevision);
            this.tabPage1.Controls.Add(this.textBoxUCModelName);
            this.tabPage1.Controls.Add(this.textBoxUCVendorName);
            this.tabPage1.Controls.Add(this.textBoxUCVendorIdentifier);
            this.tabPage1.Controls.Add(this.textBoxUCTimeOfDeviceRestart);
            this.tabPage1.Controls.Add(this.textBoxUCDescr);
            this.tabPage1.Controls.Add(this.textBoxUCObjName);
            this.tabPage1.Controls.Add(this.textBoxUCProfileName);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 400);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Allgemein";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBoxUCDeployedProfileLocation
            // 
            this.textBoxUCDeployedProfileLocation.Location = new System.Drawing.Point(447, 342);
            this.textBoxUCDeployedProfileLocation.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCDeployedProfileLocation.Name = "textBoxUCDeployedProfileLocation";
            this.textBoxUCDeployedProfileLocation.PropertyId = ((BACnet.Types.BACnetPropertyID)(484));
            this.textBoxUCDeployedProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDeployedProfileLocation.TabIndex = 80;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(447, 286);
            this.textBoxUCProfileLocation.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = ((BACnet.Types.BACnetPropertyID)(485));
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 79;
            // 
            // textBoxUCDeviceUuid
            // 
            this.textBoxUCDeviceUuid.Location = new System.Drawing.Point(257, 118);
            this.textBoxUCDeviceUuid.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCDeviceUuid.Name = "textBoxUCDeviceUuid";
            this.textBoxUCDeviceUuid.PropertyId = ((BACnet.Types.BACnetPropertyID)(507));
            this.textBoxUCDeviceUuid.Size = new System.Drawing.Size(310, 50);
            this.textBoxUCDeviceUuid.TabIndex = 78;
            // 
            // buttonRestartNotificationRecipients
            // 
            this.buttonRestartNotificationRecipients.Enabled = false;
            this.buttonRestartNotificationRecipients.Location = new System.Drawing.Point(519, 193);
            this.buttonRestartNotificationRecipients.Name = "buttonRestartNotificationRecipients";
            this.buttonRestartNotificationRecipients.Size = new System.Drawing.Size(191, 23);
            this.buttonRestartNotificationRecipients.TabIndex = 77;
            this.buttonRestartNotificationRecipients.Text = "RestartNotificationRecipients";
            this.buttonRestartNotificationRecipients.UseVisualStyleBackColor = true;
            this.buttonRestartNotificationRecipients.Click += new System.EventHandler(this.buttonRestartNotificationRecipients_Click);
            // 
            // propTextBoxUC1
            // 
            this.propTextBoxUC1.Location = new System.Drawing.Point(756, 6);
            this.propTextBoxUC1.Margin = new System.Windows.Forms.Padding(4);
            this.propTextBoxUC1.Name = "propTextBoxUC1";
            this.propTextBoxUC1.PropertyId = ((BACnet.Types.BACnetPropertyID)(372));
            this.propTextBoxUC1.Size = new System.Drawing.Size(127, 50);
            this.propTextBoxUC1.TabIndex = 76;
            // 
            // textBoxUCLocation
            // 
            this.textBoxUCLocation.Location = new System.Drawing.Point(6, 342);
            this.textBoxUCLocation.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCLocation.Name = "textBoxUCLocation";
            this.textBoxUCLocation.PropertyId = ((BACnet.Types.BACnetPropertyID)(58));
            this.textBoxUCLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCLocation.TabIndex = 75;
            // 
            // textBoxUCLastRestartReason
            // 
            this.textBoxUCLastRestartReason.Location = new System.Drawing.Point(257, 174);
            this.textBoxUCLastRestartReason.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCLastRestartReason.Name = "textBoxUCLastRestartReason";
            this.textBoxUCLastRestartReason.PropertyId = ((BACnet.Types.BACnetPropertyID)(196));
            this.textBoxUCLastRestartReason.Size = new System.Drawing.Size(245, 50);
            this.textBoxUCLastRestartReason.TabIndex = 74;
            // 
            // textBoxUCSystemStatus
            // 
            this.textBoxUCSystemStatus.Location = new System.Drawing.Point(6, 118);
            this.textBoxUCSystemStatus.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSystemStatus.Name = "textBoxUCSystemStatus";
            this.textBoxUCSystemStatus.PropertyId = ((BACnet.Types.BACnetPropertyID)(112));
            this.textBoxUCSystemStatus.Size = new System.Drawing.Size(245, 50);
            this.textBoxUCSystemStatus.TabIndex = 73;
            // 
            // textBoxUCProtocolRevision
            // 
            this.textBoxUCProtocolRevision.Location = new System.Drawing.Point(756, 62);
            this.textBoxUCProtocolRevision.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCProtocolRevision.Name = "textBoxUCProtocolRevision";
            this.textBoxUCProtocolRevision.PropertyId = ((BACnet.Types.BACnetPropertyID)(139));
            this.textBoxUCProtocolRevision.Size = new System.Drawing.Size(127, 50);
            this.textBoxUCProtocolRevision.TabIndex = 72;
            // 
            // textBoxUCProtocolVersion
            // 
            this.textBoxUCProtocolVersion.Location = new System.Drawing.Point(623, 62);
            this.textBoxUCProtocolVersion.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCProtocolVersion.Name = "textBoxUCProtocolVersion";
            this.textBoxUCProtocolVersion.PropertyId = ((BACnet.Types.BACnetPropertyID)(98));
            this.textBoxUCProtocolVersion.Size = new System.Drawing.Size(127, 50);
            this.textBoxUCProtocolVersion.TabIndex = 71;
            // 
            // textBoxUCDatabaseRevision
            // 
            this.textBoxUCDatabaseRevision.Location = new System.Drawing.Point(440, 62);
            this.textBoxUCDatabaseRevision.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCDatabaseRevision.Name = "textBoxUCDatabaseRevision";
            this.textBoxUCDatabaseRevision.PropertyId = ((BACnet.Types.BACnetPropertyID)(155));
            this.textBoxUCDatabaseRevision.Size = new System.Drawing.Size(177, 50);
            this.textBoxUCDatabaseRevision.TabIndex = 70;
            // 
            // textBoxUCApplicationSoftwareVersion
            // 
            this.textBoxUCApplicationSoftwareVersion.Location = new System.Drawing.Point(189, 62);
            this.textBoxUCApplicationSoftwareVersion.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCApplicationSoftwareVersion.Name = "textBoxUCApplicationSoftwareVersion";
            this.textBoxUCApplicationSoftwareVersion.PropertyId = ((BACnet.Types.BACnetPropertyID)(12));
            this.textBoxUCApplicationSoftwareVersion.Size = new System.Drawing.Size(245, 50);
            this.textBoxUCApplicationSoftwareVersion.TabIndex = 69;
            // 
            // textBoxUCFirmwareRevision
            // 
            this.textBoxUCFirmwareRevision.Location = new System.Drawing.Point(6, 62);
            this.textBoxUCFirmwareRevision.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCFirmwareRevision.Name = "textBoxUCFirmwareRevision";
            this.textBoxUCFirmwareRevision.PropertyId = ((BACnet.Types.BACnetPropertyID)(44));
            this.textBoxUCFirmwareRevision.Size = new System.Drawing.Size(177, 50);
            this.textBoxUCFirmwareRevision.TabIndex = 68;
            // 
            // textBoxUCModelName
            // 
            this.textBoxUCModelName.Location = new System.Drawing.Point(440, 6);
            this.textBoxUCModelName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCModelName.Name = "textBoxUCModelName";
            this.textBoxUCModelName.PropertyId = ((BACnet.Types.BACnetPropertyID)(70));
            this.textBoxUCModelName.Size = new System.Drawing.Size(310, 50);
            this.textBoxUCModelName.TabIndex = 67;
            // 
            // textBoxUCVendorName
            // 
            this.textBoxUCVendorName.Location = new System.Drawing.Point(139, 6);
            this.textBoxUCVendorName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCVendorName.Name = "textBoxUCVendorName";
            this.textBoxUCVendorName.PropertyId = ((BACnet.Types.BACnetPropertyID)(121));
            this.textBoxUCVendorName.Size = new System.Drawing.Size(298, 50);
            this.textBoxUCVendorName.TabIndex = 66;
            // 
            // textBoxUCVendorIdentifier
            // 
            this.textBoxUCVendorIdentifier.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCVendorIdentifier.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCVendorIdentifier.Name = "textBoxUCVendorIdentifier";
            this.textBoxUCVendorIdentifier.PropertyId = ((BACnet.Types.BACnetPropertyID)(120));
            this.textBoxUCVendorIdentifier.Size = new System.Drawing.Size(127, 50);
            this.textBoxUCVendorIdentifier.TabIndex = 65;
            // 
            // textBoxUCTimeOfDeviceRestart
            // 
            this.textBoxUCTimeOfDeviceRestart.Location = new System.Drawing.Point(6, 174);
            this.textBoxUCTimeOfDeviceRestart.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCTimeOfDeviceRestart.Name = "textBoxUCTimeOfDeviceRestart";
            this.textBoxUCTimeOfDeviceRestart.PropertyId = ((BACnet.Types.BACnetPropertyID)(203));
            this.textBoxUCTimeOfDeviceRestart.Size = new System.Drawing.Size(245, 50);
            this.textBoxUCTimeOfDeviceRestart.TabIndex = 64;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(6, 286);
            this.textBoxUCDescr.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = ((BACnet.Types.BACnetPropertyID)(28));
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 54;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(6, 230);
            this.textBoxUCObjName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = ((BACnet.Types.BACnetPropertyID)(77));
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 53;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(447, 230);
            this.textBoxUCProfileName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = ((BACnet.Types.BACnetPropertyID)(168));
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 52;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBoxCmdService);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(889, 400);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "BACnet-Services";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBoxCmdService
            // 
            this.groupBoxCmdService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCmdService.Controls.Add(this.panelCmdService);
            this.groupBoxCmdService.Controls.Add(this.treeViewCmdService);
            this.groupBoxCmdService.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCmdService.Name = "groupBoxCmdService";
            this.groupBoxCmdService.Size = new System.Drawing.Size(722, 249);
            this.groupBoxCmdService.TabIndex = 3;
            this.groupBoxCmdService.TabStop = false;
            this.groupBoxCmdService.Text = "Command-Box";
            // 
            // panelCmdService
            // 
            this.panelCmdService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCmdService.Location = new System.Drawing.Point(197, 19);
            this.panelCmdService.Name = "panelCmdService";
            this.panelCmdService.Size = new System.Drawing.Size(519, 224);
            this.panelCmdService.TabIndex = 1;
            // 
            // treeViewCmdService
            // 
            this.treeViewCmdService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewCmdService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewCmdService.HideSelection = false;
            this.treeViewCmdService.Indent = 19;
            this.treeViewCmdService.ItemHeight = 16;
            this.treeViewCmdService.Location = new System.Drawing.Point(6, 19);
            this.treeViewCmdService.Name = "treeViewCmdService";
            treeNode1.Name = "RD";
            treeNode1.Text = "ReinitializeDevice";
            treeNode2.Name = "DCC";
            treeNode2.Text = "DeviceCommunicationControl";
            treeNode3.Name = "TS";
            treeNode3.Text = "TimeSynchronization";
            treeNode4.Name = "GetAlarmSummary";
            treeNode4.Text = "GetAlarmSummary";
            treeNode5.Name = "GetEnrollmentSummary";
            treeNode5.Text = "GetEnrollmentSummary";
            treeNode6.Name = "GetEventInformation";
            treeNode6.Text = "GetEventInformation";
            treeNode7.Name = "Backup";
            treeNode7.Text = "Backup";
            treeNode8.Name = "Restore";
            treeNode8.Text = "Restore";
            this.treeViewCmdService.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8});
            this.treeViewCmdService.ShowPlusMinus = false;
            this.treeViewCmdService.ShowRootLines = false;
            this.treeViewCmdService.Size = new System.Drawing.Size(185, 224);
            this.treeViewCmdService.TabIndex = 0;
            this.treeViewCmdService.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCmdService_AfterSelect);
            this.treeViewCmdService.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewCmdService_NodeMouseClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.numericUpDownUnitUCUTCOffset);
            this.tabPage3.Controls.Add(this.numericUpDownUnitUCTimeSyncInterval);
            this.tabPage3.Controls.Add(this.textBoxUCLocalTime);
            this.tabPage3.Controls.Add(this.textBoxUCLocalDate);
            this.tabPage3.Controls.Add(this.comboBoxUCDaylightSavingsStatus);
            this.tabPage3.Controls.Add(this.groupBoxTimeSyncRecipients);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 400);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Datum/Zeit";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // numericUpDownUnitUCUTCOffset
            // 
            this.numericUpDownUnitUCUTCOffset.Location = new System.Drawing.Point(518, 6);
            this.numericUpDownUnitUCUTCOffset.Name = "numericUpDownUnitUCUTCOffset";
            this.numericUpDownUnitUCUTCOffset.PropertyId = ((BACnet.Types.BACnetPropertyID)(119));
            this.numericUpDownUnitUCUTCOffset.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUnitUCUTCOffset.TabIndex = 21;
            // 
            // numericUpDownUnitUCTimeSyncInterval
            // 
            this.numericUpDownUnitUCTimeSyncInterval.Location = new System.Drawing.Point(6, 63);
            this.numericUpDownUnitUCTimeSyncInterval.Name = "numericUpDownUnitUCTimeSyncInterval";
            this.numericUpDownUnitUCTimeSyncInterval.PropertyId = ((BACnet.Types.BACnetPropertyID)(204));
            this.numericUpDownUnitUCTimeSyncInterval.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUnitUCTimeSyncInterval.TabIndex = 20;
            // 
            // textBoxUCLocalTime
            // 
            this.textBoxUCLocalTime.Location = new System.Drawing.Point(179, 6);
            this.textBoxUCLocalTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCLocalTime.Name = "textBoxUCLocalTime";
            this.textBoxUCLocalTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(57));
            this.textBoxUCLocalTime.Size = new System.Drawing.Size(151, 50);
            this.textBoxUCLocalTime.TabIndex = 19;
            // 
            // textBoxUCLocalDate
            // 
            this.textBoxUCLocalDate.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCLocalDate.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCLocalDate.Name = "textBoxUCLocalDate";
            this.textBoxUCLocalDate.PropertyId = ((BACnet.Types.BACnetPropertyID)(56));
            this.textBoxUCLocalDate.Size = new System.Drawing.Size(167, 50);
            this.textBoxUCLocalDate.TabIndex = 18;
            // 
            // comboBoxUCDaylightSavingsStatus
            // 
            this.comboBoxUCDaylightSavingsStatus.Location = new System.Drawing.Point(336, 6);
            this.comboBoxUCDaylightSavingsStatus.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCDaylightSavingsStatus.Name = "comboBoxUCDaylightSavingsStatus";
            this.comboBoxUCDaylightSavingsStatus.PropertyId = ((BACnet.Types.BACnetPropertyID)(24));
            this.comboBoxUCDaylightSavingsStatus.Size = new System.Drawing.Size(175, 50);
            this.comboBoxUCDaylightSavingsStatus.TabIndex = 17;
            // 
            // groupBoxTimeSyncRecipients
            // 
            this.groupBoxTimeSyncRecipients.Controls.Add(this.extGridTimeSyncRecipients);
            this.groupBoxTimeSyncRecipients.Enabled = false;
            this.groupBoxTimeSyncRecipients.Location = new System.Drawing.Point(6, 119);
            this.groupBoxTimeSyncRecipients.Name = "groupBoxTimeSyncRecipients";
            this.groupBoxTimeSyncRecipients.Size = new System.Drawing.Size(703, 278);
            this.groupBoxTimeSyncRecipients.TabIndex = 15;
            this.groupBoxTimeSyncRecipients.TabStop = false;
            this.groupBoxTimeSyncRecipients.Text = "Time-Synchronisation-Recipients";
            // 
            // extGridTimeSyncRecipients
            // 
            this.extGridTimeSyncRecipients.Location = new System.Drawing.Point(7, 19);
            this.extGridTimeSyncRecipients.Name = "extGridTimeSyncRecipients";
            this.extGridTimeSyncRecipients.RowMode = true;
            this.extGridTimeSyncRecipients.Size = new System.Drawing.Size(690, 244);
            this.extGridTimeSyncRecipients.TabIndex = 22;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.textBoxUCSegmentationSupported);
            this.tabPage4.Controls.Add(this.textBoxUCMaxSegmentsAccepted);
            this.tabPage4.Controls.Add(this.textBoxUCApduTimeout);
            this.tabPage4.Controls.Add(this.textBoxUCApduSegmentTimeout);
            this.tabPage4.Controls.Add(this.textBoxUCNumberOfApduRetries);
            this.tabPage4.Controls.Add(this.textBoxUCMaxApduLengthAccepted);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(889, 400);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Kommunikation";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // textBoxUCSegmentationSupported
            // 
            this.textBoxUCSegmentationSupported.Location = new System.Drawing.Point(6, 62);
            this.textBoxUCSegmentationSupported.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSegmentationSupported.Name = "textBoxUCSegmentationSupported";
            this.textBoxUCSegmentationSupported.PropertyId = ((BACnet.Types.BACnetPropertyID)(107));
            this.textBoxUCSegmentationSupported.Size = new System.Drawing.Size(239, 50);
            this.textBoxUCSegmentationSupported.TabIndex = 20;
            // 
            // textBoxUCMaxSegmentsAccepted
            // 
            this.textBoxUCMaxSegmentsAccepted.Location = new System.Drawing.Point(251, 62);
            this.textBoxUCMaxSegmentsAccepted.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCMaxSegmentsAccepted.Name = "textBoxUCMaxSegmentsAccepted";
            this.textBoxUCMaxSegmentsAccepted.PropertyId = ((BACnet.Types.BACnetPropertyID)(167));
            this.textBoxUCMaxSegmentsAccepted.Size = new System.Drawing.Size(262, 50);
            this.textBoxUCMaxSegmentsAccepted.TabIndex = 19;
            // 
            // textBoxUCApduTimeout
            // 
            this.textBoxUCApduTimeout.Location = new System.Drawing.Point(738, 6);
            this.textBoxUCApduTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCApduTimeout.Name = "textBoxUCApduTimeout";
            this.textBoxUCApduTimeout.PropertyId = ((BACnet.Types.BACnetPropertyID)(11));
            this.textBoxUCApduTimeout.Size = new System.Drawing.Size(148, 50);
            this.textBoxUCApduTimeout.TabIndex = 18;
            // 
            // textBoxUCApduSegmentTimeout
            // 
            this.textBoxUCApduSegmentTimeout.Location = new System.Drawing.Point(519, 6);
            this.textBoxUCApduSegmentTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCApduSegmentTimeout.Name = "textBoxUCApduSegmentTimeout";
            this.textBoxUCApduSegmentTimeout.PropertyId = ((BACnet.Types.BACnetPropertyID)(10));
            this.textBoxUCApduSegmentTimeout.Size = new System.Drawing.Size(213, 50);
            this.textBoxUCApduSegmentTimeout.TabIndex = 17;
            // 
            // textBoxUCNumberOfApduRetries
            // 
            this.textBoxUCNumberOfApduRetries.Location = new System.Drawing.Point(251, 6);
            this.textBoxUCNumberOfApduRetries.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCNumberOfApduRetries.Name = "textBoxUCNumberOfApduRetries";
            this.textBoxUCNumberOfApduRetries.PropertyId = ((BACnet.Types.BACnetPropertyID)(73));
            this.textBoxUCNumberOfApduRetries.Size = new System.Drawing.Size(262, 50);
            this.textBoxUCNumberOfApduRetries.TabIndex = 16;
            // 
            // textBoxUCMaxApduLengthAccepted
            // 
            this.textBoxUCMaxApduLengthAccepted.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCMaxApduLengthAccepted.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCMaxApduLengthAccepted.Name = "textBoxUCMaxApduLengthAccepted";
            this.textBoxUCMaxApduLengthAccepted.PropertyId = ((BACnet.Types.BACnetPropertyID)(62));
            this.textBoxUCMaxApduLengthAccepted.Size = new System.Drawing.Size(239, 50);
            this.textBoxUCMaxApduLengthAccepted.TabIndex = 15;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBoxObjTypes);
            this.tabPage5.Controls.Add(this.groupBoxServices);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(889, 400);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Unterstützte Services/Objekttypen";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBoxObjTypes
            // 
            this.groupBoxObjTypes.Controls.Add(this.extGridObjTypes);
            this.groupBoxObjTypes.Enabled = false;
            this.groupBoxObjTypes.Location = new System.Drawing.Point(442, 6);
            this.groupBoxObjTypes.Name = "groupBoxObjTypes";
            this.groupBoxObjTypes.Size = new System.Drawing.Size(430, 325);
            this.groupBoxObjTypes.TabIndex = 14;
            this.groupBoxObjTypes.TabStop = false;
            this.groupBoxObjTypes.Text = "Objekttypen";
            // 
            // extGridObjTypes
            // 
            this.extGridObjTypes.ImageList = this.imageListGrid;
            this.extGridObjTypes.Location = new System.Drawing.Point(6, 19);
            this.extGridObjTypes.Name = "extGridObjTypes";
            this.extGridObjTypes.RowMode = true;
            this.extGridObjTypes.Size = new System.Drawing.Size(418, 300);
            this.extGridObjTypes.TabIndex = 24;
            // 
            // imageListGrid
            // 
            this.imageListGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
            this.imageListGrid.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");
            // 
            // groupBoxServices
            // 
            this.groupBoxServices.Controls.Add(this.extGridServices);
            this.groupBoxServices.Enabled = false;
            this.groupBoxServices.Location = new System.Drawing.Point(6, 6);
            this.groupBoxServices.Name = "groupBoxServices";
            this.groupBoxServices.Size = new System.Drawing.Size(430, 325);
            this.groupBoxServices.TabIndex = 13;
            this.groupBoxServices.TabStop = false;
            this.groupBoxServices.Text = "Services";
            // 
            // extGridServices
            // 
            this.extGridServices.ImageList = this.imageListGrid;
            this.extGridServices.Location = new System.Drawing.Point(6, 19);
            this.extGridServices.Name = "extGridServices";
            this.extGridServices.RowMode = true;
            this.extGridServices.Size = new System.Drawing.Size(418, 300);
            this.extGridServices.TabIndex = 23;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.textBoxUCBackupAndRestoreState);
            this.tabPage6.Controls.Add(this.textBoxUCBackupFailureTimeout);
            this.tabPage6.Controls.Add(this.textBoxUCBackupPreparationTime);
            this.tabPage6.Controls.Add(this.textBoxUCLastRestoreTime);
            this.tabPage6.Controls.Add(this.groupBoxConfigurationFiles);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(889, 400);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Backup/Restore";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // textBoxUCBackupAndRestoreState
            // 
            this.textBoxUCBackupAndRestoreState.Location = new System.Drawing.Point(226, 6);
            this.textBoxUCBackupAndRestoreState.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCBackupAndRestoreState.Name = "textBoxUCBackupAndRestoreState";
            this.textBoxUCBackupAndRestoreState.PropertyId = ((BACnet.Types.BACnetPropertyID)(338));
            this.textBoxUCBackupAndRestoreState.Size = new System.Drawing.Size(210, 50);
            this.textBoxUCBackupAndRestoreState.TabIndex = 68;
            // 
            // textBoxUCBackupFailureTimeout
            // 
            this.textBoxUCBackupFailureTimeout.Location = new System.Drawing.Point(660, 6);
            this.textBoxUCBackupFailureTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCBackupFailureTimeout.Name = "textBoxUCBackupFailureTimeout";
            this.textBoxUCBackupFailureTimeout.PropertyId = ((BACnet.Types.BACnetPropertyID)(153));
            this.textBoxUCBackupFailureTimeout.Size = new System.Drawing.Size(216, 50);
            this.textBoxUCBackupFailureTimeout.TabIndex = 67;
            // 
            // textBoxUCBackupPreparationTime
            // 
            this.textBoxUCBackupPreparationTime.Location = new System.Drawing.Point(444, 6);
            this.textBoxUCBackupPreparationTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCBackupPreparationTime.Name = "textBoxUCBackupPreparationTime";
            this.textBoxUCBackupPreparationTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(339));
            this.textBoxUCBackupPreparationTime.Size = new System.Drawing.Size(210, 50);
            this.textBoxUCBackupPreparationTime.TabIndex = 66;
            // 
            // textBoxUCLastRestoreTime
            // 
            this.textBoxUCLastRestoreTime.Location = new System.Drawing.Point(3, 6);
            this.textBoxUCLastRestoreTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCLastRestoreTime.Name = "textBoxUCLastRestoreTime";
            this.textBoxUCLastRestoreTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(157));
            this.textBoxUCLastRestoreTime.Size = new System.Drawing.Size(216, 50);
            this.textBoxUCLastRestoreTime.TabIndex = 65;
            // 
            // groupBoxConfigurationFiles
            // 
            this.groupBoxConfigurationFiles.Controls.Add(this.extGridConfigurationFiles);
            this.groupBoxConfigurationFiles.Enabled = false;
            this.groupBoxConfigurationFiles.Location = new System.Drawing.Point(3, 62);
            this.groupBoxConfigurationFiles.Name = "groupBoxConfigurationFiles";
            this.groupBoxConfigurationFiles.Size = new System.Drawing.Size(873, 269);
            this.groupBoxConfigurationFiles.TabIndex = 17;
            this.groupBoxConfigurationFiles.TabStop = false;
            this.groupBoxConfigurationFiles.Text = "Configuration-Files";
            // 
            // extGridConfigurationFiles
            // 
            this.extGridConfigurationFiles.Location = new System.Drawing.Point(6, 19);
            this.extGridConfigurationFiles.Name = "extGridConfigurationFiles";
            this.extGridConfigurationFiles.RowMode = true;
            this.extGridConfigurationFiles.Size = new System.Drawing.Size(861, 244);
            this.extGridConfigurationFiles.TabIndex = 23;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBoxObjectList);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(889, 400);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Objektliste";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBoxObjectList
            // 
            this.groupBoxObjectList.Controls.Add(this.extGridObjTypeList);
            this.groupBoxObjectList.Controls.Add(this.extGridObjectList);
            this.groupBoxObjectList.Enabled = false;
            this.groupBoxObjectList.Location = new System.Drawing.Point(6, 6);
            this.groupBoxObjectList.Name = "groupBoxObjectList";
            this.groupBoxObjectList.Size = new System.Drawing.Size(873, 325);
            this.groupBoxObjectList.TabIndex = 18;
            this.groupBoxObjectList.TabStop = false;
            this.groupBoxObjectList.Text = "Object-List";
            // 
            // extGridObjTypeList
            // 
            this.extGridObjTypeList.Location = new System.Drawing.Point(441, 19);
            this.extGridObjTypeList.Name = "extGridObjTypeList";
            this.extGridObjTypeList.RowMode = true;
            this.extGridObjTypeList.Size = new System.Drawing.Size(426, 300);
            this.extGridObjTypeList.TabIndex = 24;
            // 
            // extGridObjectList
            // 
            this.extGridObjectList.Location = new System.Drawing.Point(6, 19);
            this.extGridObjectList.Name = "extGridObjectList";
            this.extGridObjectList.RowMode = true;
            this.extGridObjectList.Size = new System.Drawing.Size(429, 300);
            this.extGridObjectList.TabIndex = 23;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBoxActiveCovSubscriptions);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(889, 400);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "ActiveCOVSubscriptions";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBoxActiveCovSubscriptions
            // 
            this.groupBoxActiveCovSubscriptions.Controls.Add(this.labelActiveCovSubscriptionsCount);
            this.groupBoxActiveCovSubscriptions.Controls.Add(label1);
            this.groupBoxActiveCovSubscriptions.Controls.Add(this.extGridActiveCovSubscriptions);
            this.groupBoxActiveCovSubscriptions.Enabled = false;
            this.groupBoxActiveCovSubscriptions.Location = new System.Drawing.Point(6, 6);
            this.groupBoxActiveCovSubscriptions.Name = "groupBoxActiveCovSubscriptions";
            this.groupBoxActiveCovSubscriptions.Size = new System.Drawing.Size(873, 325);
            this.groupBoxActiveCovSubscriptions.TabIndex = 19;
            this.groupBoxActiveCovSubscriptions.TabStop = false;
            this.groupBoxActiveCovSubscriptions.Text = "Active-COV-Subscriptions";
            // 
            // labelActiveCovSubscriptionsCount
            // 
            this.labelActiveCovSubscriptionsCount.AutoSize = true;
            this.labelActiveCovSubscriptionsCount.Location = new System.Drawing.Point(150, 304);
            this.labelActiveCovSubscriptionsCount.Name = "labelActiveCovSubscriptionsCount";
            this.labelActiveCovSubscriptionsCount.Size = new System.Drawing.Size(13, 13);
            this.labelActiveCovSubscriptionsCount.TabIndex = 25;
            this.labelActiveCovSubscriptionsCount.Text = "0";
            // 
            // extGridActiveCovSubscriptions
            // 
            this.extGridActiveCovSubscriptions.ImageList = this.imageListGrid;
            this.extGridActiveCovSubscriptions.Location = new System.Drawing.Point(6, 19);
            this.extGridActiveCovSubscriptions.Name = "extGridActiveCovSubscriptions";
            this.extGridActiveCovSubscriptions.RowMode = true;
            this.extGridActiveCovSubscriptions.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.extGridActiveCovSubscriptions.Size = new System.Drawing.Size(861, 282);
            this.extGridActiveCovSubscriptions.TabIndex = 23;
            this.extGridActiveCovSubscriptions.SelectionChanged += new System.EventHandler(this.extGridActiveCovSubscriptions_SelectionChanged);
            // 
            // tabPageActiveCOVMultipleSubscriptions
            // 
            this.tabPageActiveCOVMultipleSubscriptions.Controls.Add(this.groupBoxActiveCovMultipleSubscriptions);
            this.tabPageActiveCOVMultipleSubscriptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageActiveCOVMultipleSubscriptions.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageActiveCOVMultipleSubscriptions.Name = "tabPageActiveCOVMultipleSubscriptions";
            this.tabPageActiveCOVMultipleSubscriptions.Size = new System.Drawing.Size(889, 400);
            this.tabPageActiveCOVMultipleSubscriptions.TabIndex = 9;
            this.tabPageActiveCOVMultipleSubscriptions.Text = "ActiveCOVMultipleSubscriptions";
            this.tabPageActiveCOVMultipleSubscriptions.UseVisualStyleBackColor = true;
            // 
            // groupBoxActiveCovMultipleSubscriptions
            // 
            this.groupBoxActiveCovMultipleSubscriptions.Controls.Add(this.extGridActiveCovMultipleSubscriptions);
            this.groupBoxActiveCovMultipleSubscriptions.Enabled = false;
            this.groupBoxActiveCovMultipleSubscriptions.Location = new System.Drawing.Point(6, 6);
            this.groupBoxActiveCovMultipleSubscriptions.Name = "groupBoxActiveCovMultipleSubscriptions";
            this.groupBoxActiveCovMultipleSubscriptions.Size = new System.Drawing.Size(873, 325);
            this.groupBoxActiveCovMultipleSubscriptions.TabIndex = 20;
            this.groupBoxActiveCovMultipleSubscriptions.TabStop = false;
            this.groupBoxActiveCovMultipleSubscriptions.Text = "Active-COV-Multiple-Subscriptions";
            // 
            // extGridActiveCovMultipleSubscriptions
            // 
            this.extGridActiveCovMultipleSubscriptions.ImageList = this.imageListGrid;
            this.extGridActiveCovMultipleSubscriptions.Location = new System.Drawing.Point(6, 19);
            this.extGridActiveCovMultipleSubscriptions.Name = "extGridActiveCovMultipleSubscriptions";
            this.extGridActiveCovMultipleSubscriptions.RowMode = true;
            this.extGridActiveCovMultipleSubscriptions.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.extGridActiveCovMultipleSubscriptions.Size = new System.Drawing.Size(861, 300);
            this.extGridActiveCovMultipleSubscriptions.TabIndex = 23;
            // 
            // tabPageMSTP
            // 
            this.tabPageMSTP.Controls.Add(this.textBoxUCMaxInfoFrames);
            this.tabPageMSTP.Controls.Add(this.textBoxUCMaxManager);
            this.tabPageMSTP.Location = new System.Drawing.Point(4, 22);
            this.tabPageMSTP.Name = "tabPageMSTP";
            this.tabPageMSTP.Size = new System.Drawing.Size(889, 400);
            this.tabPageMSTP.TabIndex = 8;
            this.tabPageMSTP.Text = "MS/TP";
            this.tabPageMSTP.UseVisualStyleBackColor = true;
            // 
            // textBoxUCMaxInfoFrames
            // 
            this.textBoxUCMaxInfoFrames.Location = new System.Drawing.Point(6, 62);
            this.textBoxUCMaxInfoFrames.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCMaxInfoFrames.Name = "textBoxUCMaxInfoFrames";
            this.textBoxUCMaxInfoFrames.PropertyId = ((BACnet.Types.BACnetPropertyID)(63));
            this.textBoxUCMaxInfoFrames.Size = new System.Drawing.Size(177, 50);
            this.textBoxUCMaxInfoFrames.TabIndex = 17;
            // 
            // textBoxUCMaxManager
            // 
            this.textBoxUCMaxManager.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCMaxManager.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCMaxManager.Name = "textBoxUCMaxManager";
            this.textBoxUCMaxManager.PropertyId = ((BACnet.Types.BACnetPropertyID)(64));
            this.textBoxUCMaxManager.Size = new System.Drawing.Size(177, 50);
            this.textBoxUCMaxManager.TabIndex = 16;
            // 
            // ObjAttrDeviceUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrDeviceUC";
            this.Size = new System.Drawing.Size(900, 432);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxCmdService.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBoxTimeSyncRecipients.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridTimeSyncRecipients)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBoxObjTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjTypes)).EndInit();
            this.groupBoxServices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridServices)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.groupBoxConfigurationFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridConfigurationFiles)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.groupBoxObjectList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjTypeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectList)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.groupBoxActiveCovSubscriptions.ResumeLayout(false);
            this.groupBoxActiveCovSubscriptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridActiveCovSubscriptions)).EndInit();
            this.tabPageActiveCOVMultipleSubscriptions.ResumeLayout(false);
            this.groupBoxActiveCovMultipleSubscriptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridActiveCovMultipleSubscriptions)).EndInit();
            this.tabPageMSTP.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        //-----------------------------------------------------------------
        #endregion
        #region Private Class COVMultipleSubscriptionTag
        //-----------------------------------------------------------------
        private class COVMultipleSubscriptionTag
        {
            /// <summary>
            /// This is the tag on each data row of the multiple-subscription grid. It holds the
            /// subscription, the object spec and the property reference for that row. The setters
            /// let an in-place refresh point an existing row at new data without rebuilding the
            /// grid.
            /// </summary>
            public COVMultipleSubscriptionTag(LannonexCOVMultipleSubscription covMultipleSubscription, LannonexCOVPMulSubsSpec covPMulSubsSpec, LannonexCOVPMulRefs lannonexCOVPMulRefs)
            {
                // The fill method passes a subscription, one of its specs and one of that spec's
                // references, so each tag names exactly one data row.
                this.COVMultipleSubscription = covMultipleSubscription;
                this.COVPMulSubsSpec = covPMulSubsSpec;
                this.COVPMulRefs = lannonexCOVPMulRefs;
            }

            /// <summary>
            /// The tooltip, the ellipsis dialog, the row values and the reader callback read the
            /// recipient and timing values through this property.
            /// </summary>
            public LannonexCOVMultipleSubscription COVMultipleSubscription { get; set; }

            /// <summary>
            /// The monitored-object header text and the row's MonitoredObject cell are built from
            /// this spec.
            /// </summary>
            public LannonexCOVPMulSubsSpec COVPMulSubsSpec { get; set; }

            /// <summary>
            /// This reference supplies the property ID, the increment and the timestamp flag shown
            /// in the data row.
            /// </summary>
            public LannonexCOVPMulRefs COVPMulRefs { get; set; }
        }
        #endregion
        #endregion
    }
    //------------------------------------------------------------------
    #endregion     
    #endregion
}
