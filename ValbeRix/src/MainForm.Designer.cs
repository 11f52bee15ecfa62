using System.Drawing;

namespace ValbeRix
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelIdle = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFilter = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDevObj = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelLocalAddress = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCommunicationState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileScan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFileCreateEde = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileCSVExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditFindReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemViewEventViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemViewWatchlist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtrasWatchlistShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtrasWatchlistNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtrasWatchlistDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemViewCrossRef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemViewDeviceAddressBindings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemViewTrendlogExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemViewReadBdt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemViewReadFdt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemViewVendorList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemViewKnownDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlausibility = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlausibilityTextLength = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlausibilityObjName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlausibilityNC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlausibilityApdu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlausibilityCovIncrement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlausibilityClientCovIncrement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtrasSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtrasSettingsValbeRix = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtrasSettingsBACnet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtrasSettingsBACnetStackConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExtrasConnectionTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExtrasLicenseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpThemes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHelpInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView = new System.Windows.Forms.TreeView();
            this.contextMenuStripTreeScan = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemExtrasScan2 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.panelEmpty = new System.Windows.Forms.Panel();
            this.extGridOverviewGeneral = new ALROREN.Controls.ExtGrid();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGridOverviewObjTypes = new ALROREN.Controls.ExtGrid();
            this.extGridOverviewDevices = new ALROREN.Controls.ExtGrid();
            this.extGridDevicesVersion = new ALROREN.Controls.ExtGrid();
            this.extGridDevicesProtocol = new ALROREN.Controls.ExtGrid();
            this.extGridDevicesServices = new ALROREN.Controls.ExtGrid();
            this.extGridDevicesObjTypes = new ALROREN.Controls.ExtGrid();
            this.extGridDevicesDateTime = new ALROREN.Controls.ExtGrid();
            this.extGridDevicesBackupRestore = new ALROREN.Controls.ExtGrid();
            this.extGridOverviewVendors = new ALROREN.Controls.ExtGrid();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFileNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCSVExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEventViewer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelpInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultTextToolStripComboBoxWatchlist = new ValbeRix.CustomControls.DefaultTextToolStripComboBox();
            this.tabControlProperties = new System.Windows.Forms.TabControl();
            this.tabPageProperties = new System.Windows.Forms.TabPage();
            label1 = new System.Windows.Forms.Label();
            this.comboBoxPropertyFilter = new System.Windows.Forms.ComboBox();
            this.extGridProperties = new ALROREN.Controls.ExtGrid();
            this.iGrid1DefaultCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.tabPageDatelist = new System.Windows.Forms.TabPage();
            this.yearCalendarUserControl = new Lannonex.ScheduleUI.YearCalendarUserControl();
            this.tabPageSchedule = new System.Windows.Forms.TabPage();
            this.weekCalendarUserControl = new ValbeRix.WeekCalendarUserControl();
            this.tabPageLoop = new System.Windows.Forms.TabPage();
            this.loopUserControl = new ValbeRix.LoopUserControl();
            this.tabPageNotificationClassObjects = new System.Windows.Forms.TabPage();
            this.extGridNotificationClassObjects = new ALROREN.Controls.ExtGrid();
            this.imageListGridObjects = new System.Windows.Forms.ImageList(this.components);
            this.panelProperties = new System.Windows.Forms.Panel();
            this.labelObjName = new System.Windows.Forms.Label();
            this.contextMenuStripTreeHistLoad = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemHistLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.extGridObjectsDefault = new ALROREN.Controls.ExtGrid();
            this.contextMenuStripGridObjDefault = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemObjAttrForm2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopyObjName2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAckAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAckAlarmToOffNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAckAlarmToFault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAckAlarmToNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAckAlarmAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemObjAttrFormTrend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemObjAttrFormSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddToWatchlist2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripGridCopyObjName = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemObjAttrForm3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopyObjName = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeHistSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemHistSave = new System.Windows.Forms.ToolStripMenuItem();
            this.extGridObjectsTrendlog = new ALROREN.Controls.ExtGrid();
            this.extGridObjectsNotificationClassAssigned = new ALROREN.Controls.ExtGrid();
            this.extGridObjectsCalendar = new ALROREN.Controls.ExtGrid();
            this.extGridObjectsDevice = new ALROREN.Controls.ExtGrid();
            this.extGridObjectsSchedule = new ALROREN.Controls.ExtGrid();
            this.tabControlObjectsNotificationClass = new System.Windows.Forms.TabControl();
            this.tabPageObjectsNotificationClassAssigned = new System.Windows.Forms.TabPage();
            this.tabPageObjectsNotificationClassUnassigned = new System.Windows.Forms.TabPage();
            this.extGridObjectsNotificationClassUnassigned = new ALROREN.Controls.ExtGrid();
            this.panelGridsWithLegend = new System.Windows.Forms.Panel();
            this.extGridOverviewSwGwNc = new ALROREN.Controls.ExtGrid();
            this.extGridOverviewDevicesObjTypes = new ALROREN.Controls.ExtGrid();
            this.extGridOverviewAddr = new ALROREN.Controls.ExtGrid();
            this.histLegendUserControl = new ValbeRix.HistLegendUserControl();
            this.contextMenuStripTreeObjAttr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemObjAttrForm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddToWatchlist = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripObjectNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemObjectNew = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemObjAttrForm4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCreateEde = new System.Windows.Forms.ToolStripMenuItem();
            this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1RowTextColCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.contextMenuStripTreeScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewObjTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesObjTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesBackupRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewVendors)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.tabControlProperties.SuspendLayout();
            this.tabPageProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridProperties)).BeginInit();
            this.tabPageDatelist.SuspendLayout();
            this.tabPageSchedule.SuspendLayout();
            this.tabPageLoop.SuspendLayout();
            this.tabPageNotificationClassObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridNotificationClassObjects)).BeginInit();
            this.panelProperties.SuspendLayout();
            this.contextMenuStripTreeHistLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsDefault)).BeginInit();
            this.contextMenuStripGridObjDefault.SuspendLayout();
            this.contextMenuStripGridCopyObjName.SuspendLayout();
            this.contextMenuStripTreeHistSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsTrendlog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsNotificationClassAssigned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsSchedule)).BeginInit();
            this.tabControlObjectsNotificationClass.SuspendLayout();
            this.tabPageObjectsNotificationClassAssigned.SuspendLayout();
            this.tabPageObjectsNotificationClassUnassigned.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsNotificationClassUnassigned)).BeginInit();
            this.panelGridsWithLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewSwGwNc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewDevicesObjTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewAddr)).BeginInit();
            this.contextMenuStripTreeObjAttr.SuspendLayout();
            this.contextMenuStripObjectNew.SuspendLayout();
            this.contextMenuStripTreeDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelIdle,
            this.toolStripStatusLabelFilter,
            this.toolStripStatusLabelDevObj,
            this.toolStripStatusLabelLocalAddress,
            this.toolStripStatusLabelCommunicationState,
            this.toolStripStatusLabelTime});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabelIdle
            // 
            this.toolStripStatusLabelIdle.Name = "toolStripStatusLabelIdle";
            resources.ApplyResources(this.toolStripStatusLabelIdle, "toolStripStatusLabelIdle");
            this.toolStripStatusLabelIdle.Spring = true;
            // 
            // toolStripStatusLabelFilter
            // 
            this.toolStripStatusLabelFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.toolStripStatusLabelFilter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelFilter.Image = global::ValbeRix.Properties.Resources.Filter_16;
            this.toolStripStatusLabelFilter.Name = "toolStripStatusLabelFilter";
            resources.ApplyResources(this.toolStripStatusLabelFilter, "toolStripStatusLabelFilter");
            // 
            // toolStripStatusLabelDevObj
            // 
            this.toolStripStatusLabelDevObj.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelDevObj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelDevObj.Name = "toolStripStatusLabelDevObj";
            resources.ApplyResources(this.toolStripStatusLabelDevObj, "toolStripStatusLabelDevObj");
            // 
            // toolStripStatusLabelLocalAddress
            // 
            this.toolStripStatusLabelLocalAddress.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelLocalAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelLocalAddress.Name = "toolStripStatusLabelLocalAddress";
            resources.ApplyResources(this.toolStripStatusLabelLocalAddress, "toolStripStatusLabelLocalAddress");
            // 
            // toolStripStatusLabelCommunicationState
            // 
            resources.ApplyResources(this.toolStripStatusLabelCommunicationState, "toolStripStatusLabelCommunicationState");
            this.toolStripStatusLabelCommunicationState.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelCommunicationState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabelCommunicationState.Image = global::ValbeRix.Properties.Resources.LED_off1;
            this.toolStripStatusLabelCommunicationState.Name = "toolStripStatusLabelCommunicationState";
            // 
            // toolStripStatusLabelTime
            // 
            this.toolStripStatusLabelTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelTime.Name = "toolStripStatusLabelTime";
            resources.ApplyResources(this.toolStripStatusLabelTime, "toolStripStatusLabelTime");
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemView,
            this.toolStripMenuItemPlausibility,
            this.toolStripMenuItemExtras,
            this.toolStripMenuItemHelp});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileScan,
            this.toolStripSeparator4,
            this.toolStripMenuItemFileCreateEde,
            this.toolStripSeparator5,
            this.toolStripMenuItemFilePrint,
            this.toolStripMenuItemFileCSVExport,
            this.toolStripSeparator9,
            this.toolStripMenuItemFileNew,
            this.toolStripMenuItemFileOpen,
            this.toolStripMenuItemFileDelete,
            this.toolStripSeparator1,
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            this.toolStripMenuItemFile.DropDownOpening += new System.EventHandler(this.toolStripMenuItemFile_DropDownOpening);
            // 
            // toolStripMenuItemFileScan
            // 
            this.toolStripMenuItemFileScan.Name = "toolStripMenuItemFileScan";
            resources.ApplyResources(this.toolStripMenuItemFileScan, "toolStripMenuItemFileScan");
            this.toolStripMenuItemFileScan.Click += new System.EventHandler(this.toolStripMenuItemFileScan_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripMenuItemFileCreateEde
            // 
            this.toolStripMenuItemFileCreateEde.Name = "toolStripMenuItemFileCreateEde";
            resources.ApplyResources(this.toolStripMenuItemFileCreateEde, "toolStripMenuItemFileCreateEde");
            this.toolStripMenuItemFileCreateEde.Click += new System.EventHandler(this.toolStripMenuItemFileCreateEde_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripMenuItemFilePrint
            // 
            resources.ApplyResources(this.toolStripMenuItemFilePrint, "toolStripMenuItemFilePrint");
            this.toolStripMenuItemFilePrint.Name = "toolStripMenuItemFilePrint";
            this.toolStripMenuItemFilePrint.Click += new System.EventHandler(this.toolStripMenuItemFilePrint_Click);
            // 
            // toolStripMenuItemFileCSVExport
            // 
            resources.ApplyResources(this.toolStripMenuItemFileCSVExport, "toolStripMenuItemFileCSVExport");
            this.toolStripMenuItemFileCSVExport.Name = "toolStripMenuItemFileCSVExport";
            this.toolStripMenuItemFileCSVExport.Click += new System.EventHandler(this.toolStripMenuItemFileCSVExport_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripMenuItemFileNew
            // 
            this.toolStripMenuItemFileNew.Name = "toolStripMenuItemFileNew";
            resources.ApplyResources(this.toolStripMenuItemFileNew, "toolStripMenuItemFileNew");
            this.toolStripMenuItemFileNew.Click += new System.EventHandler(this.toolStripMenuItemFileNew_Click);
            // 
            // toolStripMenuItemFileOpen
            // 
            this.toolStripMenuItemFileOpen.Name = "toolStripMenuItemFileOpen";
            resources.ApplyResources(this.toolStripMenuItemFileOpen, "toolStripMenuItemFileOpen");
            this.toolStripMenuItemFileOpen.Click += new System.EventHandler(this.toolStripMenuItemFileOpen_Click);
            // 
            // toolStripMenuItemFileDelete
            // 
            this.toolStripMenuItemFileDelete.Name = "toolStripMenuItemFileDelete";
            resources.ApplyResources(this.toolStripMenuItemFileDelete, "toolStripMenuItemFileDelete");
            this.toolStripMenuItemFileDelete.Click += new System.EventHandler(this.toolStripMenuItemFileDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            resources.ApplyResources(this.toolStripMenuItemFileExit, "toolStripMenuItemFileExit");
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEditFindReplace});
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            resources.ApplyResources(this.toolStripMenuItemEdit, "toolStripMenuItemEdit");
            this.toolStripMenuItemEdit.DropDownOpening += new System.EventHandler(this.toolStripMenuItemEdit_DropDownOpening);
            // 
            // toolStripMenuItemEditFindReplace
            // 
            this.toolStripMenuItemEditFindReplace.Name = "toolStripMenuItemEditFindReplace";
            resources.ApplyResources(this.toolStripMenuItemEditFindReplace, "toolStripMenuItemEditFindReplace");
            this.toolStripMenuItemEditFindReplace.Click += new System.EventHandler(this.toolStripMenuItemEditFindReplace_Click);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemViewEventViewer,
            this.toolStripMenuItemViewWatchlist,
            this.toolStripSeparator19,
            this.toolStripMenuItemViewCrossRef,
            this.toolStripMenuItemViewDeviceAddressBindings,
            this.toolStripMenuItemViewTrendlogExport,
            this.toolStripSeparator16,
            this.toolStripMenuItemViewReadBdt,
            this.toolStripMenuItemViewReadFdt,
            this.toolStripSeparator14,
            this.toolStripMenuItemViewVendorList,
            this.toolStripSeparator22,
            this.toolStripMenuItemViewKnownDevices});
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            resources.ApplyResources(this.toolStripMenuItemView, "toolStripMenuItemView");
            this.toolStripMenuItemView.DropDownOpening += new System.EventHandler(this.toolStripMenuItemView_DropDownOpening);
            // 
            // toolStripMenuItemViewEventViewer
            // 
            this.toolStripMenuItemViewEventViewer.Name = "toolStripMenuItemViewEventViewer";
            resources.ApplyResources(this.toolStripMenuItemViewEventViewer, "toolStripMenuItemViewEventViewer");
            this.toolStripMenuItemViewEventViewer.Click += new System.EventHandler(this.toolStripMenuItemViewEventViewer_Click);
            // 
            // toolStripMenuItemViewWatchlist
            // 
            this.toolStripMenuItemViewWatchlist.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExtrasWatchlistShow,
            this.toolStripMenuItemExtrasWatchlistNew,
            this.toolStripMenuItemExtrasWatchlistDelete});
            this.toolStripMenuItemViewWatchlist.Name = "toolStripMenuItemViewWatchlist";
            resources.ApplyResources(this.toolStripMenuItemViewWatchlist, "toolStripMenuItemViewWatchlist");
            this.toolStripMenuItemViewWatchlist.DropDownOpening += new System.EventHandler(this.toolStripMenuItemViewWatchlist_DropDownOpening);
            // 
            // toolStripMenuItemExtrasWatchlistShow
            // 
            this.toolStripMenuItemExtrasWatchlistShow.Name = "toolStripMenuItemExtrasWatchlistShow";
            resources.ApplyResources(this.toolStripMenuItemExtrasWatchlistShow, "toolStripMenuItemExtrasWatchlistShow");
            this.toolStripMenuItemExtrasWatchlistShow.Click += new System.EventHandler(this.toolStripMenuItemExtrasWatchlistShow_Click);
            // 
            // toolStripMenuItemExtrasWatchlistNew
            // 
            this.toolStripMenuItemExtrasWatchlistNew.Name = "toolStripMenuItemExtrasWatchlistNew";
            resources.ApplyResources(this.toolStripMenuItemExtrasWatchlistNew, "toolStripMenuItemExtrasWatchlistNew");
            this.toolStripMenuItemExtrasWatchlistNew.Click += new System.EventHandler(this.toolStripMenuItemExtrasWatchlistNew_Click);
            // 
            // toolStripMenuItemExtrasWatchlistDelete
            // 
            this.toolStripMenuItemExtrasWatchlistDelete.Name = "toolStripMenuItemExtrasWatchlistDelete";
            resources.ApplyResources(this.toolStripMenuItemExtrasWatchlistDelete, "toolStripMenuItemExtrasWatchlistDelete");
            this.toolStripMenuItemExtrasWatchlistDelete.Click += new System.EventHandler(this.toolStripMenuItemExtrasWatchlistDelete_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // toolStripMenuItemViewCrossRef
            // 
            this.toolStripMenuItemViewCrossRef.Name = "toolStripMenuItemViewCrossRef";
            resources.ApplyResources(this.toolStripMenuItemViewCrossRef, "toolStripMenuItemViewCrossRef");
            this.toolStripMenuItemViewCrossRef.Click += new System.EventHandler(this.toolStripMenuItemViewCrossRef_Click);
            // 
            // toolStripMenuItemViewDeviceAddressBindings
            // 
            this.toolStripMenuItemViewDeviceAddressBindings.Name = "toolStripMenuItemViewDeviceAddressBindings";
            resources.ApplyResources(this.toolStripMenuItemViewDeviceAddressBindings, "toolStripMenuItemViewDeviceAddressBindings");
            this.toolStripMenuItemViewDeviceAddressBindings.Click += new System.EventHandler(this.toolStripMenuItemViewDeviceAddressBindings_Click);
            // 
            // toolStripMenuItemViewTrendlogExport
            // 
            this.toolStripMenuItemViewTrendlogExport.Name = "toolStripMenuItemViewTrendlogExport";
            resources.ApplyResources(this.toolStripMenuItemViewTrendlogExport, "toolStripMenuItemViewTrendlogExport");
            this.toolStripMenuItemViewTrendlogExport.Click += new System.EventHandler(this.toolStripMenuItemViewTrendlogExport_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // toolStripMenuItemViewReadBdt
            // 
            this.toolStripMenuItemViewReadBdt.Name = "toolStripMenuItemViewReadBdt";
            resources.ApplyResources(this.toolStripMenuItemViewReadBdt, "toolStripMenuItemViewReadBdt");
            this.toolStripMenuItemViewReadBdt.Click += new System.EventHandler(this.toolStripMenuItemViewReadBdt_Click);
            // 
            // toolStripMenuItemViewReadFdt
            // 
            this.toolStripMenuItemViewReadFdt.Name = "toolStripMenuItemViewReadFdt";
            resources.ApplyResources(this.toolStripMenuItemViewReadFdt, "toolStripMenuItemViewReadFdt");
            this.toolStripMenuItemViewReadFdt.Click += new System.EventHandler(this.toolStripMenuItemViewReadFdt_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // toolStripMenuItemViewVendorList
            // 
            this.toolStripMenuItemViewVendorList.Name = "toolStripMenuItemViewVendorList";
            resources.ApplyResources(this.toolStripMenuItemViewVendorList, "toolStripMenuItemViewVendorList");
            this.toolStripMenuItemViewVendorList.Click += new System.EventHandler(this.toolStripMenuItemViewVendorList_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // toolStripMenuItemViewKnownDevices
            // 
            this.toolStripMenuItemViewKnownDevices.Name = "toolStripMenuItemViewKnownDevices";
            resources.ApplyResources(this.toolStripMenuItemViewKnownDevices, "toolStripMenuItemViewKnownDevices");
            this.toolStripMenuItemViewKnownDevices.Click += new System.EventHandler(this.toolStripMenuItemViewShowKnownDevices_Click);
            // 
            // toolStripMenuItemPlausibility
            // 
            this.toolStripMenuItemPlausibility.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPlausibilityTextLength,
            this.toolStripMenuItemPlausibilityObjName,
            this.toolStripMenuItemPlausibilityNC,
            this.toolStripMenuItemPlausibilityApdu,
            this.toolStripMenuItemPlausibilityCovIncrement,
            this.toolStripMenuItemPlausibilityClientCovIncrement});
            this.toolStripMenuItemPlausibility.Name = "toolStripMenuItemPlausibility";
            resources.ApplyResources(this.toolStripMenuItemPlausibility, "toolStripMenuItemPlausibility");
            this.toolStripMenuItemPlausibility.DropDownOpening += new System.EventHandler(this.toolStripMenuItemPlausibility_DropDownOpening);
            // 
            // toolStripMenuItemPlausibilityTextLength
            // 
            this.toolStripMenuItemPlausibilityTextLength.Name = "toolStripMenuItemPlausibilityTextLength";
            resources.ApplyResources(this.toolStripMenuItemPlausibilityTextLength, "toolStripMenuItemPlausibilityTextLength");
            this.toolStripMenuItemPlausibilityTextLength.Click += new System.EventHandler(this.toolStripMenuItemPlausibilityTextLength_Click);
            // 
            // toolStripMenuItemPlausibilityObjName
            // 
            this.toolStripMenuItemPlausibilityObjName.Name = "toolStripMenuItemPlausibilityObjName";
            resources.ApplyResources(this.toolStripMenuItemPlausibilityObjName, "toolStripMenuItemPlausibilityObjName");
            this.toolStripMenuItemPlausibilityObjName.Click += new System.EventHandler(this.toolStripMenuItemPlausibilityObjName_Click);
            // 
            // toolStripMenuItemPlausibilityNC
            // 
            this.toolStripMenuItemPlausibilityNC.Name = "toolStripMenuItemPlausibilityNC";
            resources.ApplyResources(this.toolStripMenuItemPlausibilityNC, "toolStripMenuItemPlausibilityNC");
            this.toolStripMenuItemPlausibilityNC.Click += new System.EventHandler(this.toolStripMenuItemPlausibilityNC_Click);
            // 
            // toolStripMenuItemPlausibilityApdu
            // 
            this.toolStripMenuItemPlausibilityApdu.Name = "toolStripMenuItemPlausibilityApdu";
            resources.ApplyResources(this.toolStripMenuItemPlausibilityApdu, "toolStripMenuItemPlausibilityApdu");
            this.toolStripMenuItemPlausibilityApdu.Click += new System.EventHandler(this.toolStripMenuItemPlausibilityApdu_Click);
            // 
            // toolStripMenuItemPlausibilityCovIncrement
            // 
            this.toolStripMenuItemPlausibilityCovIncrement.Name = "toolStripMenuItemPlausibilityCovIncrement";
            resources.ApplyResources(this.toolStripMenuItemPlausibilityCovIncrement, "toolStripMenuItemPlausibilityCovIncrement");
            this.toolStripMenuItemPlausibilityCovIncrement.Click += new System.EventHandler(this.toolStripMenuItemPlausibilityCovIncrement_Click);
            // 
            // toolStripMenuItemPlausibilityClientCovIncrement
            // 
            this.toolStripMenuItemPlausibilityClientCovIncrement.Name = "toolStripMenuItemPlausibilityClientCovIncrement";
            resources.ApplyResources(this.toolStripMenuItemPlausibilityClientCovIncrement, "toolStripMenuItemPlausibilityClientCovIncrement");
            this.toolStripMenuItemPlausibilityClientCovIncrement.Click += new System.EventHandler(this.toolStripMenuItemPlausibilityClientCovIncrement_Click);
            // 
            // toolStripMenuItemExtras
            // 
            this.toolStripMenuItemExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExtrasSettings,
            this.toolStripSeparator13,
            this.toolStripMenuItemExtrasConnectionTest,
            this.toolStripSeparator15,
            this.toolStripMenuItemExtrasLicenseInfo});
            this.toolStripMenuItemExtras.Name = "toolStripMenuItemExtras";
            resources.ApplyResources(this.toolStripMenuItemExtras, "toolStripMenuItemExtras");
            this.toolStripMenuItemExtras.DropDownOpening += new System.EventHandler(this.toolStripMenuItemExtras_DropDownOpening);
            // 
            // toolStripMenuItemExtrasSettings
            // 
            this.toolStripMenuItemExtrasSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExtrasSettingsValbeRix,
            this.toolStripMenuItemExtrasSettingsBACnet,
            this.toolStripMenuItemExtrasSettingsBACnetStackConfig});
            this.toolStripMenuItemExtrasSettings.Name = "toolStripMenuItemExtrasSettings";
            resources.ApplyResources(this.toolStripMenuItemExtrasSettings, "toolStripMenuItemExtrasSettings");
            // 
            // toolStripMenuItemExtrasSettingsValbeRix
            // 
            this.toolStripMenuItemExtrasSettingsValbeRix.Name = "toolStripMenuItemExtrasSettingsValbeRix";
            resources.ApplyResources(this.toolStripMenuItemExtrasSettingsValbeRix, "toolStripMenuItemExtrasSettingsValbeRix");
            this.toolStripMenuItemExtrasSettingsValbeRix.Click += new System.EventHandler(this.toolStripMenuItemExtrasSettingsValbeRix_Click);
            // 
            // toolStripMenuItemExtrasSettingsBACnet
            // 
            this.toolStripMenuItemExtrasSettingsBACnet.Name = "toolStripMenuItemExtrasSettingsBACnet";
            resources.ApplyResources(this.toolStripMenuItemExtrasSettingsBACnet, "toolStripMenuItemExtrasSettingsBACnet");
            this.toolStripMenuItemExtrasSettingsBACnet.Click += new System.EventHandler(this.toolStripMenuItemExtrasSettingsBACnet_Click);
            // 
            // toolStripMenuItemExtrasSettingsBACnetStackConfig
            // 
            this.toolStripMenuItemExtrasSettingsBACnetStackConfig.Name = "toolStripMenuItemExtrasSettingsBACnetStackConfig";
            resources.ApplyResources(this.toolStripMenuItemExtrasSettingsBACnetStackConfig, "toolStripMenuItemExtrasSettingsBACnetStackConfig");
            this.toolStripMenuItemExtrasSettingsBACnetStackConfig.Click += new System.EventHandler(this.toolStripMenuItemExtrasSettingsBACnetStackConfig_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // toolStripMenuItemExtrasConnectionTest
            // 
            this.toolStripMenuItemExtrasConnectionTest.Name = "toolStripMenuItemExtrasConnectionTest";
            resources.ApplyResources(this.toolStripMenuItemExtrasConnectionTest, "toolStripMenuItemExtrasConnectionTest");
            this.toolStripMenuItemExtrasConnectionTest.Click += new System.EventHandler(this.toolStripMenuItemExtrasConnectionTest_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // toolStripMenuItemExtrasLicenseInfo
            // 
            this.toolStripMenuItemExtrasLicenseInfo.Name = "toolStripMenuItemExtrasLicenseInfo";
            resources.ApplyResources(this.toolStripMenuItemExtrasLicenseInfo, "toolStripMenuItemExtrasLicenseInfo");
            this.toolStripMenuItemExtrasLicenseInfo.Click += new System.EventHandler(this.toolStripMenuItemExtrasLicenseInfo_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelpThemes,
            this.toolStripSeparator7,
            this.toolStripMenuItemHelpInfo});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            // 
            // toolStripMenuItemHelpThemes
            // 
            this.toolStripMenuItemHelpThemes.Name = "toolStripMenuItemHelpThemes";
            resources.ApplyResources(this.toolStripMenuItemHelpThemes, "toolStripMenuItemHelpThemes");
            this.toolStripMenuItemHelpThemes.Click += new System.EventHandler(this.toolStripMenuItemHelpThemes_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripMenuItemHelpInfo
            // 
            this.toolStripMenuItemHelpInfo.Name = "toolStripMenuItemHelpInfo";
            resources.ApplyResources(this.toolStripMenuItemHelpInfo, "toolStripMenuItemHelpInfo");
            this.toolStripMenuItemHelpInfo.Click += new System.EventHandler(this.toolStripMenuItemHelpInfo_Click);
            // 
            // treeView
            // 
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView.ContextMenuStrip = this.contextMenuStripTreeScan;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.FullRowSelect = true;
            this.treeView.HideSelection = false;
            this.treeView.ImageList = this.imageListTree;
            this.treeView.ItemHeight = ObjectsImageIndexCmdPrioSchedule;
            this.treeView.Name = "treeView";
            this.treeView.ShowNodeToolTips = true;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseClick);
            this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDoubleClick);
            // 
            // contextMenuStripTreeScan
            // 
            this.contextMenuStripTreeScan.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.contextMenuStripTreeScan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExtrasScan2});
            this.contextMenuStripTreeScan.Name = "contextMenuStripTree";
            resources.ApplyResources(this.contextMenuStripTreeScan, "contextMenuStripTreeScan");
            // 
            // toolStripMenuItemExtrasScan2
            // 
            this.toolStripMenuItemExtrasScan2.Name = "toolStripMenuItemExtrasScan2";
            resources.ApplyResources(this.toolStripMenuItemExtrasScan2, "toolStripMenuItemExtrasScan2");
            this.toolStripMenuItemExtrasScan2.Click += new System.EventHandler(this.toolStripMenuItemFileScan2_Click);
            // 
            // imageListTree
            // 
            this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListTree, "imageListTree");
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelEmpty
            // 
            this.panelEmpty.BackColor = System.Drawing.SystemColors.Window;
            this.panelEmpty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelEmpty, "panelEmpty");
            this.panelEmpty.Name = "panelEmpty";
            // 
            // extGridOverviewGeneral
            // 
            this.extGridOverviewGeneral.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridOverviewGeneral.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridOverviewGeneral, "extGridOverviewGeneral");
            this.extGridOverviewGeneral.Name = "extGridOverviewGeneral";
            this.extGridOverviewGeneral.RowMode = true;
            // 
            // extGridOverviewObjTypes
            // 
            this.extGridOverviewObjTypes.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridOverviewObjTypes.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridOverviewObjTypes, "extGridOverviewObjTypes");
            this.extGridOverviewObjTypes.Name = "extGridOverviewObjTypes";
            this.extGridOverviewObjTypes.RowMode = true;
            // 
            // extGridOverviewDevices
            // 
            this.extGridOverviewDevices.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridOverviewDevices.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridOverviewDevices, "extGridOverviewDevices");
            this.extGridOverviewDevices.Name = "extGridOverviewDevices";
            this.extGridOverviewDevices.RowMode = true;
            // 
            // extGridDevicesVersion
            // 
            this.extGridDevicesVersion.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridDevicesVersion.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridDevicesVersion, "extGridDevicesVersion");
            this.extGridDevicesVersion.Name = "extGridDevicesVersion";
            this.extGridDevicesVersion.RowMode = true;
            // 
            // extGridDevicesProtocol
            // 
            this.extGridDevicesProtocol.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridDevicesProtocol.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridDevicesProtocol, "extGridDevicesProtocol");
            this.extGridDevicesProtocol.Name = "extGridDevicesProtocol";
            this.extGridDevicesProtocol.RowMode = true;
            // 
            // extGridDevicesServices
            // 
            this.extGridDevicesServices.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridDevicesServices.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridDevicesServices, "extGridDevicesServices");
            this.extGridDevicesServices.Name = "extGridDevicesServices";
            this.extGridDevicesServices.RowMode = true;
            // 
            // extGridDevicesObjTypes
            // 
            this.extGridDevicesObjTypes.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridDevicesObjTypes.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridDevicesObjTypes, "extGridDevicesObjTypes");
            this.extGridDevicesObjTypes.Name = "extGridDevicesObjTypes";
            this.extGridDevicesObjTypes.RowMode = true;
            // 
            // extGridDevicesDateTime
            // 
            this.extGridDevicesDateTime.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridDevicesDateTime.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridDevicesDateTime, "extGridDevicesDateTime");
            this.extGridDevicesDateTime.Name = "extGridDevicesDateTime";
            this.extGridDevicesDateTime.RowMode = true;
            // 
            // extGridDevicesBackupRestore
            // 
            this.extGridDevicesBackupRestore.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridDevicesBackupRestore.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridDevicesBackupRestore, "extGridDevicesBackupRestore");
            this.extGridDevicesBackupRestore.Name = "extGridDevicesBackupRestore";
            this.extGridDevicesBackupRestore.RowMode = true;
            // 
            // extGridOverviewVendors
            // 
            this.extGridOverviewVendors.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridOverviewVendors.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridOverviewVendors, "extGridOverviewVendors");
            this.extGridOverviewVendors.Name = "extGridOverviewVendors";
            this.extGridOverviewVendors.RowMode = true;
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFileNew,
            this.toolStripButtonFileOpen,
            this.toolStripSeparator10,
            this.toolStripButtonPrint,
            this.toolStripButtonCSVExport,
            this.toolStripSeparator3,
            this.toolStripButtonScan,
            this.toolStripSeparator20,
            this.toolStripButtonRefresh,
            this.toolStripSeparator2,
            this.toolStripButtonEventViewer,
            this.toolStripSeparator21,
            this.toolStripButtonHelpInfo,
            this.toolStripSeparator18,
            this.defaultTextToolStripComboBoxWatchlist});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonFileNew
            // 
            this.toolStripButtonFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonFileNew, "toolStripButtonFileNew");
            this.toolStripButtonFileNew.Name = "toolStripButtonFileNew";
            this.toolStripButtonFileNew.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripButtonFileOpen
            // 
            this.toolStripButtonFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonFileOpen, "toolStripButtonFileOpen");
            this.toolStripButtonFileOpen.Name = "toolStripButtonFileOpen";
            this.toolStripButtonFileOpen.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPrint, "toolStripButtonPrint");
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripButtonCSVExport
            // 
            this.toolStripButtonCSVExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCSVExport.Image = global::ValbeRix.Properties.Resources.Export_CSV;
            resources.ApplyResources(this.toolStripButtonCSVExport, "toolStripButtonCSVExport");
            this.toolStripButtonCSVExport.Name = "toolStripButtonCSVExport";
            this.toolStripButtonCSVExport.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonScan
            // 
            this.toolStripButtonScan.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.toolStripButtonScan, "toolStripButtonScan");
            this.toolStripButtonScan.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonScan.Name = "toolStripButtonScan";
            this.toolStripButtonScan.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonEventViewer
            // 
            this.toolStripButtonEventViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEventViewer.Image = global::ValbeRix.Properties.Resources.BT_Event_Viewer;
            resources.ApplyResources(this.toolStripButtonEventViewer, "toolStripButtonEventViewer");
            this.toolStripButtonEventViewer.Name = "toolStripButtonEventViewer";
            this.toolStripButtonEventViewer.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // toolStripButtonHelpInfo
            // 
            this.toolStripButtonHelpInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHelpInfo, "toolStripButtonHelpInfo");
            this.toolStripButtonHelpInfo.Name = "toolStripButtonHelpInfo";
            this.toolStripButtonHelpInfo.Click += new System.EventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // defaultTextToolStripComboBoxWatchlist
            // 
            this.defaultTextToolStripComboBoxWatchlist.DefaultText = "Überwachungsliste auswählen...";
            this.defaultTextToolStripComboBoxWatchlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultTextToolStripComboBoxWatchlist.Name = "defaultTextToolStripComboBoxWatchlist";
            resources.ApplyResources(this.defaultTextToolStripComboBoxWatchlist, "defaultTextToolStripComboBoxWatchlist");
            this.defaultTextToolStripComboBoxWatchlist.Sorted = true;
            this.defaultTextToolStripComboBoxWatchlist.SelectedIndexChanged += new System.EventHandler(this.defaultTextToolStripComboBoxWatchlist_SelectedIndexChanged);
            // 
            // tabControlProperties
            // 
            resources.ApplyResources(this.tabControlProperties, "tabControlProperties");
            this.tabControlProperties.Controls.Add(this.tabPageProperties);
            this.tabControlProperties.Controls.Add(this.tabPageDatelist);
            this.tabControlProperties.Controls.Add(this.tabPageSchedule);
            this.tabControlProperties.Controls.Add(this.tabPageLoop);
            this.tabControlProperties.Controls.Add(this.tabPageNotificationClassObjects);
            this.tabControlProperties.Name = "tabControlProperties";
            this.tabControlProperties.SelectedIndex = 0;
            this.tabControlProperties.SelectedIndexChanged += new System.EventHandler(this.tabControlProperties_SelectedIndexChanged);
            // 
            // tabPageProperties
            // 
            this.tabPageProperties.Controls.Add(label1);
            this.tabPageProperties.Controls.Add(this.comboBoxPropertyFilter);
            this.tabPageProperties.Controls.Add(this.extGridProperties);
            resources.ApplyResources(this.tabPageProperties, "tabPageProperties");
            this.tabPageProperties.Name = "tabPageProperties";
            this.tabPageProperties.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // comboBoxPropertyFilter
            // 
            this.comboBoxPropertyFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPropertyFilter, "comboBoxPropertyFilter");
            this.comboBoxPropertyFilter.Name = "comboBoxPropertyFilter";
            this.comboBoxPropertyFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxPropertyFilter_SelectedIndexChanged);
            // 
            // extGridProperties
            // 
            resources.ApplyResources(this.extGridProperties, "extGridProperties");
            this.extGridProperties.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle1;
            this.extGridProperties.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle1;
            this.extGridProperties.Name = "extGridProperties";
            this.extGridProperties.RowMode = true;
            // 
            // tabPageDatelist
            // 
            this.tabPageDatelist.Controls.Add(this.yearCalendarUserControl);
            resources.ApplyResources(this.tabPageDatelist, "tabPageDatelist");
            this.tabPageDatelist.Name = "tabPageDatelist";
            this.tabPageDatelist.UseVisualStyleBackColor = true;
            // 
            // yearCalendarUserControl
            // 
            resources.ApplyResources(this.yearCalendarUserControl, "yearCalendarUserControl");
            this.yearCalendarUserControl.Name = "yearCalendarUserControl";
            // 
            // tabPageSchedule
            // 
            this.tabPageSchedule.Controls.Add(this.weekCalendarUserControl);
            resources.ApplyResources(this.tabPageSchedule, "tabPageSchedule");
            this.tabPageSchedule.Name = "tabPageSchedule";
            this.tabPageSchedule.UseVisualStyleBackColor = true;
            // 
            // weekCalendarUserControl
            // 
            resources.ApplyResources(this.weekCalendarUserControl, "weekCalendarUserControl");
            this.weekCalendarUserControl.Name = "weekCalendarUserControl";
            // 
            // tabPageLoop
            // 
            this.tabPageLoop.Controls.Add(this.loopUserControl);
            resources.ApplyResources(this.tabPageLoop, "tabPageLoop");
            this.tabPageLoop.Name = "tabPageLoop";
            this.tabPageLoop.UseVisualStyleBackColor = true;
            // 
            // loopUserControl
            // 
            resources.ApplyResources(this.loopUserControl, "loopUserControl");
            this.loopUserControl.Name = "loopUserControl";
            // 
            // tabPageNotificationClassObjects
            // 
            this.tabPageNotificationClassObjects.Controls.Add(this.extGridNotificationClassObjects);
            resources.ApplyResources(this.tabPageNotificationClassObjects, "tabPageNotificationClassObjects");
            this.tabPageNotificationClassObjects.Name = "tabPageNotificationClassObjects";
            this.tabPageNotificationClassObjects.UseVisualStyleBackColor = true;
            // 
            // extGridNotificationClassObjects
            // 
            this.extGridNotificationClassObjects.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridNotificationClassObjects.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridNotificationClassObjects, "extGridNotificationClassObjects");
            this.extGridNotificationClassObjects.ImageList = this.imageListGridObjects;
            this.extGridNotificationClassObjects.Name = "extGridNotificationClassObjects";
            this.extGridNotificationClassObjects.RowMode = true;
            // 
            // imageListGridObjects
            // 
            this.imageListGridObjects.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListGridObjects, "imageListGridObjects");
            this.imageListGridObjects.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelProperties
            // 
            this.panelProperties.Controls.Add(this.labelObjName);
            this.panelProperties.Controls.Add(this.tabControlProperties);
            resources.ApplyResources(this.panelProperties, "panelProperties");
            this.panelProperties.Name = "panelProperties";
            // 
            // labelObjName
            // 
            resources.ApplyResources(this.labelObjName, "labelObjName");
            this.labelObjName.Name = "labelObjName";
            // 
            // contextMenuStripTreeHistLoad
            // 
            this.contextMenuStripTreeHistLoad.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.contextMenuStripTreeHistLoad.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHistLoad});
            this.contextMenuStripTreeHistLoad.Name = "contextMenuStripTreeHist";
            resources.ApplyResources(this.contextMenuStripTreeHistLoad, "contextMenuStripTreeHistLoad");
            // 
            // toolStripMenuItemHistLoad
            // 
            this.toolStripMenuItemHistLoad.Name = "toolStripMenuItemHistLoad";
            resources.ApplyResources(this.toolStripMenuItemHistLoad, "toolStripMenuItemHistLoad");
            this.toolStripMenuItemHistLoad.Click += new System.EventHandler(this.toolStripMenuItemHistLoad_Click);
            // 
            // extGridObjectsDefault
            // 
            this.extGridObjectsDefault.ContextMenuStrip = this.contextMenuStripGridObjDefault;
            this.extGridObjectsDefault.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridObjectsDefault.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGridObjectsDefault.ImageList = this.imageListGridObjects;
            resources.ApplyResources(this.extGridObjectsDefault, "extGridObjectsDefault");
            this.extGridObjectsDefault.Name = "extGridObjectsDefault";
            this.extGridObjectsDefault.ReadOnly = true;
            this.extGridObjectsDefault.RowMode = true;
            this.extGridObjectsDefault.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.extGridObjectsDefault.CellMouseEnter += new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.extGridObjectsDefault_CellMouseEnter);
            this.extGridObjectsDefault.CellMouseLeave += new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.extGridObjectsDefault_CellMouseLeave);
            this.extGridObjectsDefault.CellClick += new TenTec.Windows.iGridLib.iGCellClickEventHandler(this.extGridObjectsDefault_CellClick);
            this.extGridObjectsDefault.RequestCellToolTipText += new TenTec.Windows.iGridLib.iGRequestCellToolTipTextEventHandler(this.extGridObjectsDefault_RequestCellToolTipText);
            this.extGridObjectsDefault.RequestColHdrToolTipText += new TenTec.Windows.iGridLib.iGRequestColHdrToolTipTextEventHandler(this.extGridObjectsDefault_RequestColHdrToolTipText);
            this.extGridObjectsDefault.CustomSort += new TenTec.Windows.iGridLib.iGCustomSortEventHandler(this.extGridObjectsDefault_CustomSort);
            this.extGridObjectsDefault.DoubleClick += new System.EventHandler(this.extGridObjectsDefault_DoubleClick);
            // 
            // contextMenuStripGridObjDefault
            // 
            this.contextMenuStripGridObjDefault.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.contextMenuStripGridObjDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemObjAttrForm2,
            this.toolStripMenuItemCopyObjName2,
            this.toolStripMenuItemAckAlarm,
            this.toolStripMenuItemObjAttrFormTrend,
            this.toolStripMenuItemObjAttrFormSchedule,
            this.toolStripMenuItemAddToWatchlist2});
            this.contextMenuStripGridObjDefault.Name = "contextMenuStripObjDefault";
            resources.ApplyResources(this.contextMenuStripGridObjDefault, "contextMenuStripGridObjDefault");
            this.contextMenuStripGridObjDefault.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGridObjDefault_Opening);
            // 
            // toolStripMenuItemObjAttrForm2
            // 
            this.toolStripMenuItemObjAttrForm2.Name = "toolStripMenuItemObjAttrForm2";
            resources.ApplyResources(this.toolStripMenuItemObjAttrForm2, "toolStripMenuItemObjAttrForm2");
            this.toolStripMenuItemObjAttrForm2.Click += new System.EventHandler(this.toolStripMenuItemObjAttrForm2_Click);
            // 
            // toolStripMenuItemCopyObjName2
            // 
            this.toolStripMenuItemCopyObjName2.Name = "toolStripMenuItemCopyObjName2";
            resources.ApplyResources(this.toolStripMenuItemCopyObjName2, "toolStripMenuItemCopyObjName2");
            this.toolStripMenuItemCopyObjName2.Click += new System.EventHandler(this.toolStripMenuItemCopyObjName_Click);
            // 
            // toolStripMenuItemAckAlarm
            // 
            this.toolStripMenuItemAckAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAckAlarmToOffNormal,
            this.toolStripMenuItemAckAlarmToFault,
            this.toolStripMenuItemAckAlarmToNormal,
            this.toolStripSeparator12,
            this.toolStripMenuItemAckAlarmAll});
            this.toolStripMenuItemAckAlarm.Name = "toolStripMenuItemAckAlarm";
            resources.ApplyResources(this.toolStripMenuItemAckAlarm, "toolStripMenuItemAckAlarm");
            // 
            // toolStripMenuItemAckAlarmToOffNormal
            // 
            this.toolStripMenuItemAckAlarmToOffNormal.Name = "toolStripMenuItemAckAlarmToOffNormal";
            resources.ApplyResources(this.toolStripMenuItemAckAlarmToOffNormal, "toolStripMenuItemAckAlarmToOffNormal");
            this.toolStripMenuItemAckAlarmToOffNormal.Click += new System.EventHandler(this.toolStripMenuItemAckAlarmToOffNormal_Click);
            // 
            // toolStripMenuItemAckAlarmToFault
            // 
            this.toolStripMenuItemAckAlarmToFault.Name = "toolStripMenuItemAckAlarmToFault";
            resources.ApplyResources(this.toolStripMenuItemAckAlarmToFault, "toolStripMenuItemAckAlarmToFault");
            this.toolStripMenuItemAckAlarmToFault.Click += new System.EventHandler(this.toolStripMenuItemAckAlarmToFault_Click);
            // 
            // toolStripMenuItemAckAlarmToNormal
            // 
            this.toolStripMenuItemAckAlarmToNormal.Name = "toolStripMenuItemAckAlarmToNormal";
            resources.ApplyResources(this.toolStripMenuItemAckAlarmToNormal, "toolStripMenuItemAckAlarmToNormal");
            this.toolStripMenuItemAckAlarmToNormal.Click += new System.EventHandler(this.toolStripMenuItemAckAlarmToNormal_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // toolStripMenuItemAckAlarmAll
            // 
            this.toolStripMenuItemAckAlarmAll.Name = "toolStripMenuItemAckAlarmAll";
            resources.ApplyResources(this.toolStripMenuItemAckAlarmAll, "toolStripMenuItemAckAlarmAll");
            this.toolStripMenuItemAckAlarmAll.Click += new System.EventHandler(this.toolStripMenuItemAckAlarmAll_Click);
            // 
            // toolStripMenuItemObjAttrFormTrend
            // 
            this.toolStripMenuItemObjAttrFormTrend.Name = "toolStripMenuItemObjAttrFormTrend";
            resources.ApplyResources(this.toolStripMenuItemObjAttrFormTrend, "toolStripMenuItemObjAttrFormTrend");
            this.toolStripMenuItemObjAttrFormTrend.Click += new System.EventHandler(this.toolStripMenuItemObjAttrFormTrend_Click);
            // 
            // toolStripMenuItemObjAttrFormSchedule
            // 
            this.toolStripMenuItemObjAttrFormSchedule.Name = "toolStripMenuItemObjAttrFormSchedule";
            resources.ApplyResources(this.toolStripMenuItemObjAttrFormSchedule, "toolStripMenuItemObjAttrFormSchedule");
            this.toolStripMenuItemObjAttrFormSchedule.Click += new System.EventHandler(this.toolStripMenuItemObjAttrFormSchedule_Click);
            // 
            // toolStripMenuItemAddToWatchlist2
            // 
            this.toolStripMenuItemAddToWatchlist2.Name = "toolStripMenuItemAddToWatchlist2";
            resources.ApplyResources(this.toolStripMenuItemAddToWatchlist2, "toolStripMenuItemAddToWatchlist2");
            this.toolStripMenuItemAddToWatchlist2.Click += new System.EventHandler(this.toolStripMenuItemAddToWatchlist2_Click);
            // 
            // contextMenuStripGridCopyObjName
            // 
            this.contextMenuStripGridCopyObjName.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.contextMenuStripGridCopyObjName.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemObjAttrForm3,
            this.toolStripMenuItemCopyObjName});
            this.contextMenuStripGridCopyObjName.Name = "contextMenuStripCopyObjName";
            resources.ApplyResources(this.contextMenuStripGridCopyObjName, "contextMenuStripGridCopyObjName");
            this.contextMenuStripGridCopyObjName.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCopyObjName_Opening);
            // 
            // toolStripMenuItemObjAttrForm3
            // 
            this.toolStripMenuItemObjAttrForm3.Name = "toolStripMenuItemObjAttrForm3";
            resources.ApplyResources(this.toolStripMenuItemObjAttrForm3, "toolStripMenuItemObjAttrForm3");
            this.toolStripMenuItemObjAttrForm3.Click += new System.EventHandler(this.toolStripMenuItemObjAttrForm3_Click);
            // 
            // toolStripMenuItemCopyObjName
            // 
            this.toolStripMenuItemCopyObjName.Name = "toolStripMenuItemCopyObjName";
            resources.ApplyResources(this.toolStripMenuItemCopyObjName, "toolStripMenuItemCopyObjName");
            this.toolStripMenuItemCopyObjName.Click += new System.EventHandler(this.toolStripMenuItemCopyObjName_Click);
            // 
            // contextMenuStripTreeHistSave
            // 
            this.contextMenuStripTreeHistSave.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.contextMenuStripTreeHistSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHistSave});
            this.contextMenuStripTreeHistSave.Name = "toolStripMenuItemHistSave";
            resources.ApplyResources(this.contextMenuStripTreeHistSave, "contextMenuStripTreeHistSave");
            // 
            // toolStripMenuItemHistSave
            // 
            this.toolStripMenuItemHistSave.Name = "toolStripMenuItemHistSave";
            resources.ApplyResources(this.toolStripMenuItemHistSave, "toolStripMenuItemHistSave");
            this.toolStripMenuItemHistSave.Click += new System.EventHandler(this.toolStripMenuItemHistSave_Click);
            // 
            // extGridObjectsTrendlog
            // 
            this.extGridObjectsTrendlog.ContextMenuStrip = this.contextMenuStripGridCopyObjName;
            this.extGridObjectsTrendlog.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridObjectsTrendlog.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGridObjectsTrendlog.ImageList = this.imageListGridObjects;
            resources.ApplyResources(this.extGridObjectsTrendlog, "extGridObjectsTrendlog");
            this.extGridObjectsTrendlog.Name = "extGridObjectsTrendlog";
            this.extGridObjectsTrendlog.RowMode = true;
            this.extGridObjectsTrendlog.DoubleClick += new System.EventHandler(this.extGridObjectsTrendlog_DoubleClick);
            // 
            // extGridObjectsNotificationClassAssigned
            // 
            this.extGridObjectsNotificationClassAssigned.ContextMenuStrip = this.contextMenuStripGridCopyObjName;
            this.extGridObjectsNotificationClassAssigned.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridObjectsNotificationClassAssigned.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGridObjectsNotificationClassAssigned.ImageList = this.imageListGridObjects;
            resources.ApplyResources(this.extGridObjectsNotificationClassAssigned, "extGridObjectsNotificationClassAssigned");
            this.extGridObjectsNotificationClassAssigned.Name = "extGridObjectsNotificationClassAssigned";
            this.extGridObjectsNotificationClassAssigned.RowMode = true;
            this.extGridObjectsNotificationClassAssigned.DoubleClick += new System.EventHandler(this.extGridObjectsNotificationClassAssigned_DoubleClick);
            // 
            // extGridObjectsCalendar
            // 
            this.extGridObjectsCalendar.ContextMenuStrip = this.contextMenuStripGridCopyObjName;
            this.extGridObjectsCalendar.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridObjectsCalendar.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGridObjectsCalendar.ImageList = this.imageListGridObjects;
            resources.ApplyResources(this.extGridObjectsCalendar, "extGridObjectsCalendar");
            this.extGridObjectsCalendar.Name = "extGridObjectsCalendar";
            this.extGridObjectsCalendar.RowMode = true;
            this.extGridObjectsCalendar.DoubleClick += new System.EventHandler(this.extGridObjectsCalendar_DoubleClick);
            // 
            // extGridObjectsDevice
            // 
            this.extGridObjectsDevice.ContextMenuStrip = this.contextMenuStripGridCopyObjName;
            this.extGridObjectsDevice.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridObjectsDevice.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGridObjectsDevice.ImageList = this.imageListGridObjects;
            resources.ApplyResources(this.extGridObjectsDevice, "extGridObjectsDevice");
            this.extGridObjectsDevice.Name = "extGridObjectsDevice";
            this.extGridObjectsDevice.RowMode = true;
            this.extGridObjectsDevice.DoubleClick += new System.EventHandler(this.extGridObjectsDevice_DoubleClick);
            // 
            // extGridObjectsSchedule
            // 
            this.extGridObjectsSchedule.ContextMenuStrip = this.contextMenuStripGridCopyObjName;
            this.extGridObjectsSchedule.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridObjectsSchedule.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGridObjectsSchedule.ImageList = this.imageListGridObjects;
            resources.ApplyResources(this.extGridObjectsSchedule, "extGridObjectsSchedule");
            this.extGridObjectsSchedule.Name = "extGridObjectsSchedule";
            this.extGridObjectsSchedule.RowMode = true;
            this.extGridObjectsSchedule.DoubleClick += new System.EventHandler(this.extGridObjectsSchedule_DoubleClick);
            // 
            // tabControlObjectsNotificationClass
            // 
            this.tabControlObjectsNotificationClass.Controls.Add(this.tabPageObjectsNotificationClassAssigned);
            this.tabControlObjectsNotificationClass.Controls.Add(this.tabPageObjectsNotificationClassUnassigned);
            resources.ApplyResources(this.tabControlObjectsNotificationClass, "tabControlObjectsNotificationClass");
            this.tabControlObjectsNotificationClass.Name = "tabControlObjectsNotificationClass";
            this.tabControlObjectsNotificationClass.SelectedIndex = 0;
            // 
            // tabPageObjectsNotificationClassAssigned
            // 
            this.tabPageObjectsNotificationClassAssigned.Controls.Add(this.extGridObjectsNotificationClassAssigned);
            resources.ApplyResources(this.tabPageObjectsNotificationClassAssigned, "tabPageObjectsNotificationClassAssigned");
            this.tabPageObjectsNotificationClassAssigned.Name = "tabPageObjectsNotificationClassAssigned";
            this.tabPageObjectsNotificationClassAssigned.UseVisualStyleBackColor = true;
            // 
            // tabPageObjectsNotificationClassUnassigned
            // 
            this.tabPageObjectsNotificationClassUnassigned.Controls.Add(this.extGridObjectsNotificationClassUnassigned);
            resources.ApplyResources(this.tabPageObjectsNotificationClassUnassigned, "tabPageObjectsNotificationClassUnassigned");
            this.tabPageObjectsNotificationClassUnassigned.Name = "tabPageObjectsNotificationClassUnassigned";
            this.tabPageObjectsNotificationClassUnassigned.UseVisualStyleBackColor = true;
            // 
            // extGridObjectsNotificationClassUnassigned
            // 
            this.extGridObjectsNotificationClassUnassigned.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridObjectsNotificationClassUnassigned.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridObjectsNotificationClassUnassigned, "extGridObjectsNotificationClassUnassigned");
            this.extGridObjectsNotificationClassUnassigned.ImageList = this.imageListGridObjects;
            this.extGridObjectsNotificationClassUnassigned.Name = "extGridObjectsNotificationClassUnassigned";
            this.extGridObjectsNotificationClassUnassigned.RowMode = true;
            this.extGridObjectsNotificationClassUnassigned.DoubleClick += new System.EventHandler(this.extGridObjectsNotificationClassUnassigned_DoubleClick);
            // 
            // panelGridsWithLegend
            // 
            this.panelGridsWithLegend.Controls.Add(this.extGridOverviewSwGwNc);
            this.panelGridsWithLegend.Controls.Add(this.extGridOverviewDevicesObjTypes);
            this.panelGridsWithLegend.Controls.Add(this.extGridOverviewAddr);
            this.panelGridsWithLegend.Controls.Add(this.extGridOverviewGeneral);
            this.panelGridsWithLegend.Controls.Add(this.extGridOverviewObjTypes);
            this.panelGridsWithLegend.Controls.Add(this.extGridDevicesVersion);
            this.panelGridsWithLegend.Controls.Add(this.extGridOverviewDevices);
            this.panelGridsWithLegend.Controls.Add(this.extGridOverviewVendors);
            this.panelGridsWithLegend.Controls.Add(this.extGridDevicesProtocol);
            this.panelGridsWithLegend.Controls.Add(this.extGridDevicesServices);
            this.panelGridsWithLegend.Controls.Add(this.extGridDevicesObjTypes);
            this.panelGridsWithLegend.Controls.Add(this.extGridDevicesBackupRestore);
            this.panelGridsWithLegend.Controls.Add(this.extGridDevicesDateTime);
            this.panelGridsWithLegend.Controls.Add(this.histLegendUserControl);
            resources.ApplyResources(this.panelGridsWithLegend, "panelGridsWithLegend");
            this.panelGridsWithLegend.Name = "panelGridsWithLegend";
            // 
            // extGridOverviewSwGwNc
            // 
            this.extGridOverviewSwGwNc.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridOverviewSwGwNc.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridOverviewSwGwNc, "extGridOverviewSwGwNc");
            this.extGridOverviewSwGwNc.Name = "extGridOverviewSwGwNc";
            this.extGridOverviewSwGwNc.RowMode = true;
            // 
            // extGridOverviewDevicesObjTypes
            // 
            this.extGridOverviewDevicesObjTypes.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridOverviewDevicesObjTypes.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridOverviewDevicesObjTypes, "extGridOverviewDevicesObjTypes");
            this.extGridOverviewDevicesObjTypes.Name = "extGridOverviewDevicesObjTypes";
            this.extGridOverviewDevicesObjTypes.RowMode = true;
            // 
            // extGridOverviewAddr
            // 
            this.extGridOverviewAddr.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGridOverviewAddr.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            resources.ApplyResources(this.extGridOverviewAddr, "extGridOverviewAddr");
            this.extGridOverviewAddr.Name = "extGridOverviewAddr";
            this.extGridOverviewAddr.RowMode = true;
            // 
            // histLegendUserControl
            // 
            resources.ApplyResources(this.histLegendUserControl, "histLegendUserControl");
            this.histLegendUserControl.Name = "histLegendUserControl";
            // 
            // contextMenuStripTreeObjAttr
            // 
            this.contextMenuStripTreeObjAttr.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.contextMenuStripTreeObjAttr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemObjAttrForm,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemAddToWatchlist});
            this.contextMenuStripTreeObjAttr.Name = "contextMenuStripGridCmd";
            resources.ApplyResources(this.contextMenuStripTreeObjAttr, "contextMenuStripTreeObjAttr");
            this.contextMenuStripTreeObjAttr.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTreeObjAttr_Opening);
            // 
            // toolStripMenuItemObjAttrForm
            // 
            this.toolStripMenuItemObjAttrForm.Name = "toolStripMenuItemObjAttrForm";
            resources.ApplyResources(this.toolStripMenuItemObjAttrForm, "toolStripMenuItemObjAttrForm");
            this.toolStripMenuItemObjAttrForm.Click += new System.EventHandler(this.toolStripMenuItemObjAttrForm_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripMenuItemAddToWatchlist
            // 
            this.toolStripMenuItemAddToWatchlist.Name = "toolStripMenuItemAddToWatchlist";
            resources.ApplyResources(this.toolStripMenuItemAddToWatchlist, "toolStripMenuItemAddToWatchlist");
            this.toolStripMenuItemAddToWatchlist.Click += new System.EventHandler(this.toolStripMenuItemAddToWatchlist_Click);
            // 
            // contextMenuStripObjectNew
            // 
            this.contextMenuStripObjectNew.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.contextMenuStripObjectNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemObjectNew});
            this.contextMenuStripObjectNew.Name = "contextMenuStripTreeNewTrendlog";
            resources.ApplyResources(this.contextMenuStripObjectNew, "contextMenuStripObjectNew");
            // 
            // toolStripMenuItemObjectNew
            // 
            this.toolStripMenuItemObjectNew.Name = "toolStripMenuItemObjectNew";
            resources.ApplyResources(this.toolStripMenuItemObjectNew, "toolStripMenuItemObjectNew");
            this.toolStripMenuItemObjectNew.Click += new System.EventHandler(this.toolStripMenuItemObjectNew_Click);
            // 
            // contextMenuStripTreeDevice
            // 
            this.contextMenuStripTreeDevice.ImageScalingSize = new System.Drawing.Size(ObjectsImageIndexInAlActive, ObjectsImageIndexInAlActive);
            this.contextMenuStripTreeDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemObjAttrForm4,
            this.toolStripMenuItemCreateEde});
            this.contextMenuStripTreeDevice.Name = "contextMenuStripTreeDevice";
            resources.ApplyResources(this.contextMenuStripTreeDevice, "contextMenuStripTreeDevice");
            // 
            // toolStripMenuItemObjAttrForm4
            // 
            this.toolStripMenuItemObjAttrForm4.Name = "toolStripMenuItemObjAttrForm4";
            resources.ApplyResources(this.toolStripMenuItemObjAttrForm4, "toolStripMenuItemObjAttrForm4");
            this.toolStripMenuItemObjAttrForm4.Click += new System.EventHandler(this.toolStripMenuItemObjAttrForm4_Click);
            // 
            // toolStripMenuItemCreateEde
            // 
            this.toolStripMenuItemCreateEde.Name = "toolStripMenuItemCreateEde";
            resources.ApplyResources(this.toolStripMenuItemCreateEde, "toolStripMenuItemCreateEde");
            this.toolStripMenuItemCreateEde.Click += new System.EventHandler(this.toolStripMenuItemCreateEde_Click);
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.panelGridsWithLegend);
            this.splitContainer.Panel2.Controls.Add(this.panelProperties);
            this.splitContainer.Panel2.Controls.Add(this.extGridObjectsDefault);
            this.splitContainer.Panel2.Controls.Add(this.extGridObjectsCalendar);
            this.splitContainer.Panel2.Controls.Add(this.extGridObjectsDevice);
            this.splitContainer.Panel2.Controls.Add(this.extGridObjectsSchedule);
            this.splitContainer.Panel2.Controls.Add(this.extGridObjectsTrendlog);
            this.splitContainer.Panel2.Controls.Add(this.panelEmpty);
            this.splitContainer.Panel2.Controls.Add(this.tabControlObjectsNotificationClass);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.contextMenuStripTreeScan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewObjTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesProtocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesObjTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridDevicesBackupRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewVendors)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabControlProperties.ResumeLayout(false);
            this.tabPageProperties.ResumeLayout(false);
            this.tabPageProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridProperties)).EndInit();
            this.tabPageDatelist.ResumeLayout(false);
            this.tabPageSchedule.ResumeLayout(false);
            this.tabPageLoop.ResumeLayout(false);
            this.tabPageNotificationClassObjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridNotificationClassObjects)).EndInit();
            this.panelProperties.ResumeLayout(false);
            this.panelProperties.PerformLayout();
            this.contextMenuStripTreeHistLoad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsDefault)).EndInit();
            this.contextMenuStripGridObjDefault.ResumeLayout(false);
            this.contextMenuStripGridCopyObjName.ResumeLayout(false);
            this.contextMenuStripTreeHistSave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsTrendlog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsNotificationClassAssigned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsSchedule)).EndInit();
            this.tabControlObjectsNotificationClass.ResumeLayout(false);
            this.tabPageObjectsNotificationClassAssigned.ResumeLayout(false);
            this.tabPageObjectsNotificationClassUnassigned.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridObjectsNotificationClassUnassigned)).EndInit();
            this.panelGridsWithLegend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewSwGwNc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewDevicesObjTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extGridOverviewAddr)).EndInit();
            this.contextMenuStripTreeObjAttr.ResumeLayout(false);
            this.contextMenuStripObjectNew.ResumeLayout(false);
            this.contextMenuStripTreeDevice.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelIdle;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewReadBdt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewReadFdt;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtras;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasSettingsValbeRix;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasSettingsBACnet;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Panel panelEmpty;
        private ALROREN.Controls.ExtGrid extGridOverviewGeneral;
        private ALROREN.Controls.ExtGrid extGridOverviewObjTypes;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasSettingsBACnetStackConfig;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonScan;
        private ALROREN.Controls.ExtGrid extGridOverviewDevices;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeScan;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasScan2;
        private System.Windows.Forms.ToolStripButton toolStripButtonEventViewer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private ALROREN.Controls.ExtGrid extGridDevicesVersion;
        private System.Windows.Forms.TabControl tabControlProperties;
        private System.Windows.Forms.TabPage tabPageProperties;
        private System.Windows.Forms.TabPage tabPageDatelist;
        private System.Windows.Forms.TabPage tabPageSchedule;
        private System.Windows.Forms.TabPage tabPageLoop;
        private System.Windows.Forms.Label labelObjName;
        private System.Windows.Forms.TabPage tabPageNotificationClassObjects;
        private LoopUserControl loopUserControl;
        private WeekCalendarUserControl weekCalendarUserControl;
        private ALROREN.Controls.ExtGrid extGridProperties;
        private ALROREN.Controls.ExtGrid extGridNotificationClassObjects;
        private Lannonex.ScheduleUI.YearCalendarUserControl yearCalendarUserControl;
        private System.Windows.Forms.ImageList imageListGridObjects;
        private System.Windows.Forms.Panel panelProperties;
        private ALROREN.Controls.ExtGrid extGridObjectsDefault;
        private ALROREN.Controls.ExtGrid extGridObjectsTrendlog;
        private ALROREN.Controls.ExtGrid extGridObjectsCalendar;
        private ALROREN.Controls.ExtGrid extGridObjectsDevice;
        private ALROREN.Controls.ExtGrid extGridObjectsSchedule;
        private ALROREN.Controls.ExtGrid extGridObjectsNotificationClassAssigned;
        private System.Windows.Forms.TabControl tabControlObjectsNotificationClass;
        private System.Windows.Forms.TabPage tabPageObjectsNotificationClassAssigned;
        private System.Windows.Forms.TabPage tabPageObjectsNotificationClassUnassigned;
        private ALROREN.Controls.ExtGrid extGridObjectsNotificationClassUnassigned;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeHistLoad;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeObjAttr;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemObjAttrForm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddToWatchlist;
        private ALROREN.Controls.ExtGrid extGridDevicesProtocol;
        private ALROREN.Controls.ExtGrid extGridDevicesServices;
        private ALROREN.Controls.ExtGrid extGridDevicesObjTypes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripObjectNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemObjectNew;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDevObj;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewWatchlist;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasWatchlistShow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasWatchlistNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasWatchlistDelete;
        private CustomControls.DefaultTextToolStripComboBox defaultTextToolStripComboBoxWatchlist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileScan;
        private ALROREN.Controls.ExtGrid extGridOverviewVendors;
        private ALROREN.Controls.ExtGrid extGridDevicesDateTime;
        private ALROREN.Controls.ExtGrid extGridDevicesBackupRestore;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLocalAddress;
        private System.Windows.Forms.Panel panelGridsWithLegend;
        private ALROREN.Controls.ExtGrid extGridOverviewAddr;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemObjAttrForm2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToFault;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToNormal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddToWatchlist2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToOffNormal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemObjAttrFormTrend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemObjAttrFormSchedule;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyObjName2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGridObjDefault;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGridCopyObjName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemObjAttrForm3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyObjName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewCrossRef;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewDeviceAddressBindings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpThemes;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemObjAttrForm4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeHistSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHistLoad;
        private HistLegendUserControl histLegendUserControl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeDevice;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreateEde;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHistSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasConnectionTest;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtrasLicenseInfo;
        private System.Windows.Forms.ToolStripButton toolStripButtonCSVExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewTrendlogExport;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ComboBox comboBoxPropertyFilter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlausibility;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlausibilityApdu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlausibilityTextLength;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileCreateEde;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewEventViewer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewVendorList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewKnownDevices;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelpInfo;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle1;
        private ALROREN.Controls.ExtGrid extGridOverviewSwGwNc;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFilePrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileCSVExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditFindReplace;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlausibilityObjName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlausibilityClientCovIncrement;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlausibilityCovIncrement;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCommunicationState;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlausibilityNC;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFilter;
        private ALROREN.Controls.ExtGrid extGridOverviewDevicesObjTypes;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTime;
    }
}
