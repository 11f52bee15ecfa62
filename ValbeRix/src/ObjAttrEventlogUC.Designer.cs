using System.Windows.Forms;

namespace ValbeRix
{
    public partial class ObjAttrEventlogUC : ObjAttrUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl;
        private TabPage tabPageParamater;
        private GroupBox groupBoxStopTime;
        private DateTimePicker dateTimePickerStopTime;
        private DateTimePicker dateTimePickerStopDate;
        private CheckBox checkBoxStopTimeActive;
        private Button buttonWriteStopTime;
        private GroupBox groupBoxStartTime;
        private DateTimePicker dateTimePickerStartTime;
        private DateTimePicker dateTimePickerStartDate;
        private CheckBox checkBoxStartTimeActive;
        private Button buttonWriteStartTime;
        private TabPage tabPageEvent;
        private TabPage tabPageTrend;
        private Button buttonShowEventlogBufferList;
        private Label labelLogBufferReadFillLevel;
        private Label labelLogBufferReadFillLevelText;
        private GroupBox groupBox2;
        private Label labelLogBufferRecordCount;
        private Label labelLogBufferRecordToText;
        private Label labelLogBufferRecordFromText;
        private TextBox textBoxLogBufferRecordToTime;
        private TextBox textBoxLogBufferRecordFromTime;
        private TextBox textBoxLogBufferRecordCount;
        private TextBox textBoxLogBufferRecordToDate;
        private TextBox textBoxLogBufferRecordFromDate;
        private GroupBox groupBoxLogBufferRead;
        private Button buttonReadLogBuffer;
        private NumericUpDown numericUpDownLogBufferReadCount;
        private CheckBox checkBoxLogBufferReadAll;
        private Label labelLogBufferReadCount;
        private DateTimePicker dateTimePickerLogBufferReadStartTime;
        private DateTimePicker dateTimePickerLogBufferReadStartDate;
        private Label labelLogBufferReadStartTime;
        private RadioButton radioButtonLogBufferReadAfter;
        private RadioButton radioButtonLogBufferReadBefore;
        private ToolTip toolTip;
        private TabPage tabPageNC;
        private PropNotificationClassUC notificationClassUC;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropCheckBoxUC checkBoxUCStopWhenFull;
        private PropCheckBoxUC checkBoxUCLogEnable;
        private PropNumericUpDownUC numericUpDownUCNotificationThreshold;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropTextBoxUC textBoxUCEventState;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropTextBoxUC textBoxUCRecordsSinceNotify;
        private PropTextBoxUC textBoxUCLastNotifyRecord;
        private PropTextBoxUC textBoxUCTotalRecordCount;
        private PropTextBoxUC textBoxUCRecordCount;
        private PropTextBoxUC textBoxUCBufferSize;
        private PropStatusFlagsUC propStatusFlagsUC;
        private TabPage tabPage1;
        private PropComboBoxUC comboBoxUCReliability;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropTextBoxUC textBoxUCProfileLocation;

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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageParamater = new System.Windows.Forms.TabPage();
            this.textBoxUCRecordsSinceNotify = new ValbeRix.PropTextBoxUC();
            this.textBoxUCLastNotifyRecord = new ValbeRix.PropTextBoxUC();
            this.textBoxUCTotalRecordCount = new ValbeRix.PropTextBoxUC();
            this.textBoxUCRecordCount = new ValbeRix.PropTextBoxUC();
            this.textBoxUCBufferSize = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCStopWhenFull = new ValbeRix.PropCheckBoxUC();
            this.checkBoxUCLogEnable = new ValbeRix.PropCheckBoxUC();
            this.groupBoxStopTime = new System.Windows.Forms.GroupBox();
            this.dateTimePickerStopTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStopDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxStopTimeActive = new System.Windows.Forms.CheckBox();
            this.buttonWriteStopTime = new System.Windows.Forms.Button();
            this.groupBoxStartTime = new System.Windows.Forms.GroupBox();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxStartTimeActive = new System.Windows.Forms.CheckBox();
            this.buttonWriteStartTime = new System.Windows.Forms.Button();
            this.tabPageEvent = new System.Windows.Forms.TabPage();
            this.propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            this.propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            this.referenceUCEventAlgorithmInhibitRef = new ValbeRix.PropReferenceUC();
            this.checkBoxUCEventAlgorithmInhibit = new ValbeRix.PropCheckBoxUC();
            this.checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            this.buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            this.textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            this.comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            this.numericUpDownUCNotificationThreshold = new ValbeRix.PropNumericUpDownUC();
            this.bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            this.bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            this.tabPageNC = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new ValbeRix.PropNotificationClassUC();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.tabPageTrend = new System.Windows.Forms.TabPage();
            this.buttonShowEventlogBufferList = new System.Windows.Forms.Button();
            this.labelLogBufferReadFillLevel = new System.Windows.Forms.Label();
            this.labelLogBufferReadFillLevelText = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelLogBufferRecordCount = new System.Windows.Forms.Label();
            this.labelLogBufferRecordToText = new System.Windows.Forms.Label();
            this.labelLogBufferRecordFromText = new System.Windows.Forms.Label();
            this.textBoxLogBufferRecordToTime = new System.Windows.Forms.TextBox();
            this.textBoxLogBufferRecordFromTime = new System.Windows.Forms.TextBox();
            this.textBoxLogBufferRecordCount = new System.Windows.Forms.TextBox();
            this.textBoxLogBufferRecordToDate = new System.Windows.Forms.TextBox();
            this.textBoxLogBufferRecordFromDate = new System.Windows.Forms.TextBox();
            this.groupBoxLogBufferRead = new System.Windows.Forms.GroupBox();
            this.buttonReadLogBuffer = new System.Windows.Forms.Button();
            this.numericUpDownLogBufferReadCount = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLogBufferReadAll = new System.Windows.Forms.CheckBox();
            this.labelLogBufferReadCount = new System.Windows.Forms.Label();
            this.dateTimePickerLogBufferReadStartTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerLogBufferReadStartDate = new System.Windows.Forms.DateTimePicker();
            this.labelLogBufferReadStartTime = new System.Windows.Forms.Label();
            this.radioButtonLogBufferReadAfter = new System.Windows.Forms.RadioButton();
            this.radioButtonLogBufferReadBefore = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPageParamater.SuspendLayout();
            this.groupBoxStopTime.SuspendLayout();
            this.groupBoxStartTime.SuspendLayout();
            this.tabPageEvent.SuspendLayout();
            this.tabPageNC.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPageTrend.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxLogBufferRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogBufferReadCount)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLogBufferReadFillLevelText
            // 
            this.labelLogBufferReadFillLevelText.AutoSize = true;
            this.labelLogBufferReadFillLevelText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLogBufferReadFillLevelText.Location = new System.Drawing.Point(349, 247);
            this.labelLogBufferReadFillLevelText.Name = "labelLogBufferReadFillLevelText";
            this.labelLogBufferReadFillLevelText.Size = new System.Drawing.Size(128, 13);
            this.labelLogBufferReadFillLevelText.TabIndex = 2;
            this.labelLogBufferReadFillLevelText.Text = "Eventlog-Puffer Füllstand:";
            // 
            // labelLogBufferRecordCount
            // 
            this.labelLogBufferRecordCount.AutoSize = true;
            this.labelLogBufferRecordCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLogBufferRecordCount.Location = new System.Drawing.Point(6, 84);
            this.labelLogBufferRecordCount.Name = "labelLogBufferRecordCount";
            this.labelLogBufferRecordCount.Size = new System.Drawing.Size(49, 13);
            this.labelLogBufferRecordCount.TabIndex = 6;
            this.labelLogBufferRecordCount.Text = "Einträge:";
            // 
            // labelLogBufferRecordToText
            // 
            this.labelLogBufferRecordToText.AutoSize = true;
            this.labelLogBufferRecordToText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLogBufferRecordToText.Location = new System.Drawing.Point(6, 58);
            this.labelLogBufferRecordToText.Name = "labelLogBufferRecordToText";
            this.labelLogBufferRecordToText.Size = new System.Drawing.Size(24, 13);
            this.labelLogBufferRecordToText.TabIndex = 3;
            this.labelLogBufferRecordToText.Text = "Bis:";
            // 
            // labelLogBufferRecordFromText
            // 
            this.labelLogBufferRecordFromText.AutoSize = true;
            this.labelLogBufferRecordFromText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLogBufferRecordFromText.Location = new System.Drawing.Point(6, 32);
            this.labelLogBufferRecordFromText.Name = "labelLogBufferRecordFromText";
            this.labelLogBufferRecordFromText.Size = new System.Drawing.Size(29, 13);
            this.labelLogBufferRecordFromText.TabIndex = 0;
            this.labelLogBufferRecordFromText.Text = "Von:";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageParamater);
            this.tabControl.Controls.Add(this.tabPageEvent);
            this.tabControl.Controls.Add(this.tabPageNC);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPageTrend);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 316);
            this.tabControl.TabIndex = 24;
            // 
            // tabPageParamater
            // 
            this.tabPageParamater.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPageParamater.Controls.Add(this.textBoxUCRecordsSinceNotify);
            this.tabPageParamater.Controls.Add(this.textBoxUCLastNotifyRecord);
            this.tabPageParamater.Controls.Add(this.textBoxUCTotalRecordCount);
            this.tabPageParamater.Controls.Add(this.textBoxUCRecordCount);
            this.tabPageParamater.Controls.Add(this.textBoxUCBufferSize);
            this.tabPageParamater.Controls.Add(this.textBoxUCProfileName);
            this.tabPageParamater.Controls.Add(this.textBoxUCDescr);
            this.tabPageParamater.Controls.Add(this.textBoxUCObjName);
            this.tabPageParamater.Controls.Add(this.checkBoxUCStopWhenFull);
            this.tabPageParamater.Controls.Add(this.checkBoxUCLogEnable);
            this.tabPageParamater.Controls.Add(this.groupBoxStopTime);
            this.tabPageParamater.Controls.Add(this.groupBoxStartTime);
            this.tabPageParamater.Location = new System.Drawing.Point(4, 22);
            this.tabPageParamater.Name = "tabPageParamater";
            this.tabPageParamater.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageParamater.Size = new System.Drawing.Size(889, 290);
            this.tabPageParamater.TabIndex = 1;
            this.tabPageParamater.Text = "Eventlog-Parameter";
            this.tabPageParamater.UseVisualStyleBackColor = true;
            // 
            // textBoxUCRecordsSinceNotify
            // 
            this.textBoxUCRecordsSinceNotify.Location = new System.Drawing.Point(229, 230);
            this.textBoxUCRecordsSinceNotify.Name = "textBoxUCRecordsSinceNotify";
            this.textBoxUCRecordsSinceNotify.PropertyId = BACnet.Types.BACnetPropertyID.RecordsSinceNotification;
            this.textBoxUCRecordsSinceNotify.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCRecordsSinceNotify.TabIndex = 74;
            // 
            // textBoxUCLastNotifyRecord
            // 
            this.textBoxUCLastNotifyRecord.Location = new System.Drawing.Point(229, 174);
            this.textBoxUCLastNotifyRecord.Name = "textBoxUCLastNotifyRecord";
            this.textBoxUCLastNotifyRecord.PropertyId = BACnet.Types.BACnetPropertyID.LastNotifyRecord;
            this.textBoxUCLastNotifyRecord.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCLastNotifyRecord.TabIndex = 73;
            // 
            // textBoxUCTotalRecordCount
            // 
            this.textBoxUCTotalRecordCount.Location = new System.Drawing.Point(229, 118);
            this.textBoxUCTotalRecordCount.Name = "textBoxUCTotalRecordCount";
            this.textBoxUCTotalRecordCount.PropertyId = BACnet.Types.BACnetPropertyID.TotalRecordCount;
            this.textBoxUCTotalRecordCount.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCTotalRecordCount.TabIndex = 72;
            // 
            // textBoxUCRecordCount
            // 
            this.textBoxUCRecordCount.Location = new System.Drawing.Point(229, 62);
            this.textBoxUCRecordCount.Name = "textBoxUCRecordCount";
            this.textBoxUCRecordCount.PropertyId = BACnet.Types.BACnetPropertyID.RecordCount;
            this.textBoxUCRecordCount.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCRecordCount.TabIndex = 71;
            // 
            // textBoxUCBufferSize
            // 
            this.textBoxUCBufferSize.Location = new System.Drawing.Point(229, 6);
            this.textBoxUCBufferSize.Name = "textBoxUCBufferSize";
            this.textBoxUCBufferSize.PropertyId = BACnet.Types.BACnetPropertyID.BufferSize;
            this.textBoxUCBufferSize.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCBufferSize.TabIndex = 70;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 114);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 57;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 58);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.Description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 56;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 2);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 55;
            // 
            // checkBoxUCStopWhenFull
            // 
            this.checkBoxUCStopWhenFull.Location = new System.Drawing.Point(6, 54);
            this.checkBoxUCStopWhenFull.Name = "checkBoxUCStopWhenFull";
            this.checkBoxUCStopWhenFull.PropertyId = BACnet.Types.BACnetPropertyID.StopWhenFull;
            this.checkBoxUCStopWhenFull.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCStopWhenFull.TabIndex = 16;
            // 
            // checkBoxUCLogEnable
            // 
            this.checkBoxUCLogEnable.Location = new System.Drawing.Point(6, 2);
            this.checkBoxUCLogEnable.Name = "checkBoxUCLogEnable";
            this.checkBoxUCLogEnable.PropertyId = BACnet.Types.BACnetPropertyID.Enable;
            this.checkBoxUCLogEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCLogEnable.TabIndex = 15;
            // 
            // groupBoxStopTime
            // 
            this.groupBoxStopTime.Controls.Add(this.dateTimePickerStopTime);
            this.groupBoxStopTime.Controls.Add(this.dateTimePickerStopDate);
            this.groupBoxStopTime.Controls.Add(this.checkBoxStopTimeActive);
            this.groupBoxStopTime.Controls.Add(this.buttonWriteStopTime);
            this.groupBoxStopTime.Enabled = false;
            this.groupBoxStopTime.Location = new System.Drawing.Point(6, 187);
            this.groupBoxStopTime.Name = "groupBoxStopTime";
            this.groupBoxStopTime.Size = new System.Drawing.Size(200, 74);
            this.groupBoxStopTime.TabIndex = 3;
            this.groupBoxStopTime.TabStop = false;
            this.groupBoxStopTime.Text = "Stop-Time";
            // 
            // dateTimePickerStopTime
            // 
            this.dateTimePickerStopTime.CustomFormat = "HH:mm";
            this.dateTimePickerStopTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStopTime.Location = new System.Drawing.Point(111, 42);
            this.dateTimePickerStopTime.Name = "dateTimePickerStopTime";
            this.dateTimePickerStopTime.ShowUpDown = true;
            this.dateTimePickerStopTime.Size = new System.Drawing.Size(67, 20);
            this.dateTimePickerStopTime.TabIndex = 2;
            // 
            // dateTimePickerStopDate
            // 
            this.dateTimePickerStopDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStopDate.Location = new System.Drawing.Point(6, 42);
            this.dateTimePickerStopDate.Name = "dateTimePickerStopDate";
            this.dateTimePickerStopDate.Size = new System.Drawing.Size(99, 20);
            this.dateTimePickerStopDate.TabIndex = 1;
            // 
            // checkBoxStopTimeActive
            // 
            this.checkBoxStopTimeActive.AutoSize = true;
            this.checkBoxStopTimeActive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxStopTimeActive.Location = new System.Drawing.Point(7, 19);
            this.checkBoxStopTimeActive.Name = "checkBoxStopTimeActive";
            this.checkBoxStopTimeActive.Size = new System.Drawing.Size(50, 17);
            this.checkBoxStopTimeActive.TabIndex = 0;
            this.checkBoxStopTimeActive.Text = "Aktiv";
            this.checkBoxStopTimeActive.UseVisualStyleBackColor = true;
            this.checkBoxStopTimeActive.CheckedChanged += new System.EventHandler(this.checkBoxStopTimeActive_CheckedChanged);
            // 
            // buttonWriteStopTime
            // 
            this.buttonWriteStopTime.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteStopTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteStopTime.Location = new System.Drawing.Point(166, 12);
            this.buttonWriteStopTime.Name = "buttonWriteStopTime";
            this.buttonWriteStopTime.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteStopTime.TabIndex = 3;
            this.buttonWriteStopTime.UseVisualStyleBackColor = true;
            this.buttonWriteStopTime.Click += new System.EventHandler(this.buttonWriteStopTime_Click);
            // 
            // groupBoxStartTime
            // 
            this.groupBoxStartTime.Controls.Add(this.dateTimePickerStartTime);
            this.groupBoxStartTime.Controls.Add(this.dateTimePickerStartDate);
            this.groupBoxStartTime.Controls.Add(this.checkBoxStartTimeActive);
            this.groupBoxStartTime.Controls.Add(this.buttonWriteStartTime);
            this.groupBoxStartTime.Enabled = false;
            this.groupBoxStartTime.Location = new System.Drawing.Point(6, 106);
            this.groupBoxStartTime.Name = "groupBoxStartTime";
            this.groupBoxStartTime.Size = new System.Drawing.Size(200, 74);
            this.groupBoxStartTime.TabIndex = 2;
            this.groupBoxStartTime.TabStop = false;
            this.groupBoxStartTime.Text = "Start-Time";
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.CustomFormat = "HH:mm";
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(111, 42);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.ShowUpDown = true;
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(67, 20);
            this.dateTimePickerStartTime.TabIndex = 2;
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(6, 42);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(99, 20);
            this.dateTimePickerStartDate.TabIndex = 1;
            // 
            // checkBoxStartTimeActive
            // 
            this.checkBoxStartTimeActive.AutoSize = true;
            this.checkBoxStartTimeActive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxStartTimeActive.Location = new System.Drawing.Point(7, 19);
            this.checkBoxStartTimeActive.Name = "checkBoxStartTimeActive";
            this.checkBoxStartTimeActive.Size = new System.Drawing.Size(50, 17);
            this.checkBoxStartTimeActive.TabIndex = 0;
            this.checkBoxStartTimeActive.Text = "Aktiv";
            this.checkBoxStartTimeActive.UseVisualStyleBackColor = true;
            this.checkBoxStartTimeActive.CheckedChanged += new System.EventHandler(this.checkBoxStartTimeActive_CheckedChanged);
            // 
            // buttonWriteStartTime
            // 
            this.buttonWriteStartTime.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteStartTime.Location = new System.Drawing.Point(166, 12);
            this.buttonWriteStartTime.Name = "buttonWriteStartTime";
            this.buttonWriteStartTime.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteStartTime.TabIndex = 3;
            this.buttonWriteStartTime.UseVisualStyleBackColor = true;
            this.buttonWriteStartTime.Click += new System.EventHandler(this.buttonWriteStartTime_Click);
            // 
            // tabPageEvent
            // 
            this.tabPageEvent.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            this.tabPageEvent.Controls.Add(this.propButtonUCEventMessageTexts);
            this.tabPageEvent.Controls.Add(this.referenceUCEventAlgorithmInhibitRef);
            this.tabPageEvent.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
            this.tabPageEvent.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPageEvent.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPageEvent.Controls.Add(this.textBoxUCEventState);
            this.tabPageEvent.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPageEvent.Controls.Add(this.numericUpDownUCNotificationThreshold);
            this.tabPageEvent.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPageEvent.Controls.Add(this.bitStringUCEventEnable);
            this.tabPageEvent.Location = new System.Drawing.Point(4, 22);
            this.tabPageEvent.Name = "tabPageEvent";
            this.tabPageEvent.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEvent.Size = new System.Drawing.Size(889, 290);
            this.tabPageEvent.TabIndex = 0;
            this.tabPageEvent.Text = "Ereignisbehandlung";
            this.tabPageEvent.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.EventMessageTextsConfig;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 53;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.EventMessageTexts;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 52;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 210);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.EventAlgorithmInhibitRef;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 51;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 158);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.EventAlgorithmInhibit;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 50;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.EventDetectionEnable;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 49;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.EventTimeStamps;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 48;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.EventState;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 47;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 62);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.NotifyType;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 46;
            // 
            // numericUpDownUCNotificationThreshold
            // 
            this.numericUpDownUCNotificationThreshold.Location = new System.Drawing.Point(233, 6);
            this.numericUpDownUCNotificationThreshold.Name = "numericUpDownUCNotificationThreshold";
            this.numericUpDownUCNotificationThreshold.PropertyId = BACnet.Types.BACnetPropertyID.NotificationThreshold;
            this.numericUpDownUCNotificationThreshold.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCNotificationThreshold.TabIndex = 40;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.AckedTransitions;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.EventEnable;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 36;
            // 
            // tabPageNC
            // 
            this.tabPageNC.Controls.Add(this.notificationClassUC);
            this.tabPageNC.Location = new System.Drawing.Point(4, 22);
            this.tabPageNC.Name = "tabPageNC";
            this.tabPageNC.Size = new System.Drawing.Size(889, 290);
            this.tabPageNC.TabIndex = 3;
            this.tabPageNC.Text = "Notification-Class";
            this.tabPageNC.UseVisualStyleBackColor = true;
            // 
            // notificationClassUC
            // 
            this.notificationClassUC.Location = new System.Drawing.Point(6, 6);
            this.notificationClassUC.Margin = new System.Windows.Forms.Padding(0);
            this.notificationClassUC.Name = "notificationClassUC";
            this.notificationClassUC.Size = new System.Drawing.Size(427, 184);
            this.notificationClassUC.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.comboBoxUCReliability);
            this.tabPage1.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(889, 290);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Datenbeschaffung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.Reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 69;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.ReliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 68;
            // 
            // tabPageTrend
            // 
            this.tabPageTrend.Controls.Add(this.buttonShowEventlogBufferList);
            this.tabPageTrend.Controls.Add(this.labelLogBufferReadFillLevel);
            this.tabPageTrend.Controls.Add(this.labelLogBufferReadFillLevelText);
            this.tabPageTrend.Controls.Add(this.groupBox2);
            this.tabPageTrend.Controls.Add(this.groupBoxLogBufferRead);
            this.tabPageTrend.Location = new System.Drawing.Point(4, 22);
            this.tabPageTrend.Name = "tabPageTrend";
            this.tabPageTrend.Size = new System.Drawing.Size(889, 290);
            this.tabPageTrend.TabIndex = 2;
            this.tabPageTrend.Text = "Eventlog auslesen";
            this.tabPageTrend.UseVisualStyleBackColor = true;
            // 
            // buttonShowEventlogBufferList
            // 
            this.buttonShowEventlogBufferList.Enabled = false;
            this.buttonShowEventlogBufferList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonShowEventlogBufferList.Image = global::ValbeRix.Properties.Resources.Trend_List;
            this.buttonShowEventlogBufferList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonShowEventlogBufferList.Location = new System.Drawing.Point(352, 147);
            this.buttonShowEventlogBufferList.Name = "buttonShowEventlogBufferList";
            this.buttonShowEventlogBufferList.Size = new System.Drawing.Size(44, 44);
            this.buttonShowEventlogBufferList.TabIndex = 1;
            this.buttonShowEventlogBufferList.UseVisualStyleBackColor = true;
            this.buttonShowEventlogBufferList.Click += new System.EventHandler(this.buttonShowEventlogBufferList_Click);
            // 
            // labelLogBufferReadFillLevel
            // 
            this.labelLogBufferReadFillLevel.AutoSize = true;
            this.labelLogBufferReadFillLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLogBufferReadFillLevel.Location = new System.Drawing.Point(494, 247);
            this.labelLogBufferReadFillLevel.Name = "labelLogBufferReadFillLevel";
            this.labelLogBufferReadFillLevel.Size = new System.Drawing.Size(24, 13);
            this.labelLogBufferReadFillLevel.TabIndex = 3;
            this.labelLogBufferReadFillLevel.Text = "0 %";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelLogBufferRecordCount);
            this.groupBox2.Controls.Add(this.labelLogBufferRecordToText);
            this.groupBox2.Controls.Add(this.labelLogBufferRecordFromText);
            this.groupBox2.Controls.Add(this.textBoxLogBufferRecordToTime);
            this.groupBox2.Controls.Add(this.textBoxLogBufferRecordFromTime);
            this.groupBox2.Controls.Add(this.textBoxLogBufferRecordCount);
            this.groupBox2.Controls.Add(this.textBoxLogBufferRecordToDate);
            this.groupBox2.Controls.Add(this.textBoxLogBufferRecordFromDate);
            this.groupBox2.Location = new System.Drawing.Point(6, 142);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(314, 118);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Geladene Eventlog-Puffer Daten";
            // 
            // textBoxLogBufferRecordToTime
            // 
            this.textBoxLogBufferRecordToTime.Location = new System.Drawing.Point(237, 55);
            this.textBoxLogBufferRecordToTime.Name = "textBoxLogBufferRecordToTime";
            this.textBoxLogBufferRecordToTime.ReadOnly = true;
            this.textBoxLogBufferRecordToTime.Size = new System.Drawing.Size(67, 20);
            this.textBoxLogBufferRecordToTime.TabIndex = 5;
            this.textBoxLogBufferRecordToTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxLogBufferRecordFromTime
            // 
            this.textBoxLogBufferRecordFromTime.Location = new System.Drawing.Point(237, 29);
            this.textBoxLogBufferRecordFromTime.Name = "textBoxLogBufferRecordFromTime";
            this.textBoxLogBufferRecordFromTime.ReadOnly = true;
            this.textBoxLogBufferRecordFromTime.Size = new System.Drawing.Size(67, 20);
            this.textBoxLogBufferRecordFromTime.TabIndex = 2;
            this.textBoxLogBufferRecordFromTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxLogBufferRecordCount
            // 
            this.textBoxLogBufferRecordCount.Location = new System.Drawing.Point(132, 81);
            this.textBoxLogBufferRecordCount.Name = "textBoxLogBufferRecordCount";
            this.textBoxLogBufferRecordCount.ReadOnly = true;
            this.textBoxLogBufferRecordCount.Size = new System.Drawing.Size(99, 20);
            this.textBoxLogBufferRecordCount.TabIndex = 7;
            this.textBoxLogBufferRecordCount.Text = "0";
            this.textBoxLogBufferRecordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxLogBufferRecordCount.TextChanged += new System.EventHandler(this.textBoxLogBufferRecordCount_TextChanged);
            // 
            // textBoxLogBufferRecordToDate
            // 
            this.textBoxLogBufferRecordToDate.Location = new System.Drawing.Point(132, 55);
            this.textBoxLogBufferRecordToDate.Name = "textBoxLogBufferRecordToDate";
            this.textBoxLogBufferRecordToDate.ReadOnly = true;
            this.textBoxLogBufferRecordToDate.Size = new System.Drawing.Size(99, 20);
            this.textBoxLogBufferRecordToDate.TabIndex = 4;
            this.textBoxLogBufferRecordToDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxLogBufferRecordFromDate
            // 
            this.textBoxLogBufferRecordFromDate.Location = new System.Drawing.Point(132, 29);
            this.textBoxLogBufferRecordFromDate.Name = "textBoxLogBufferRecordFromDate";
            this.textBoxLogBufferRecordFromDate.ReadOnly = true;
            this.textBoxLogBufferRecordFromDate.Size = new System.Drawing.Size(99, 20);
            this.textBoxLogBufferRecordFromDate.TabIndex = 1;
            this.textBoxLogBufferRecordFromDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxLogBufferRead
            // 
            this.groupBoxLogBufferRead.Controls.Add(this.buttonReadLogBuffer);
            this.groupBoxLogBufferRead.Controls.Add(this.numericUpDownLogBufferReadCount);
            this.groupBoxLogBufferRead.Controls.Add(this.checkBoxLogBufferReadAll);
            this.groupBoxLogBufferRead.Controls.Add(this.labelLogBufferReadCount);
            this.groupBoxLogBufferRead.Controls.Add(this.dateTimePickerLogBufferReadStartTime);
            this.groupBoxLogBufferRead.Controls.Add(this.dateTimePickerLogBufferReadStartDate);
            this.groupBoxLogBufferRead.Controls.Add(this.labelLogBufferReadStartTime);
            this.groupBoxLogBufferRead.Controls.Add(this.radioButtonLogBufferReadAfter);
            this.groupBoxLogBufferRead.Controls.Add(this.radioButtonLogBufferReadBefore);
            this.groupBoxLogBufferRead.Location = new System.Drawing.Point(6, 6);
            this.groupBoxLogBufferRead.Name = "groupBoxLogBufferRead";
            this.groupBoxLogBufferRead.Size = new System.Drawing.Size(314, 129);
            this.groupBoxLogBufferRead.TabIndex = 0;
            this.groupBoxLogBufferRead.TabStop = false;
            this.groupBoxLogBufferRead.Text = "Eventlog-Puffer auslesen";
            // 
            // buttonReadLogBuffer
            // 
            this.buttonReadLogBuffer.Image = global::ValbeRix.Properties.Resources.Send2PDM_16;
            this.buttonReadLogBuffer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonReadLogBuffer.Location = new System.Drawing.Point(276, 88);
            this.buttonReadLogBuffer.Name = "buttonReadLogBuffer";
            this.buttonReadLogBuffer.Size = new System.Drawing.Size(28, 28);
            this.buttonReadLogBuffer.TabIndex = 8;
            this.buttonReadLogBuffer.UseVisualStyleBackColor = true;
            this.buttonReadLogBuffer.Click += new System.EventHandler(this.buttonReadLogBuffer_Click);
            // 
            // numericUpDownLogBufferReadCount
            // 
            this.numericUpDownLogBufferReadCount.Enabled = false;
            this.numericUpDownLogBufferReadCount.Location = new System.Drawing.Point(132, 94);
            this.numericUpDownLogBufferReadCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLogBufferReadCount.Name = "numericUpDownLogBufferReadCount";
            this.numericUpDownLogBufferReadCount.Size = new System.Drawing.Size(99, 20);
            this.numericUpDownLogBufferReadCount.TabIndex = 7;
            this.numericUpDownLogBufferReadCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownLogBufferReadCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxLogBufferReadAll
            // 
            this.checkBoxLogBufferReadAll.AutoSize = true;
            this.checkBoxLogBufferReadAll.Checked = true;
            this.checkBoxLogBufferReadAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogBufferReadAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxLogBufferReadAll.Location = new System.Drawing.Point(6, 95);
            this.checkBoxLogBufferReadAll.Name = "checkBoxLogBufferReadAll";
            this.checkBoxLogBufferReadAll.Size = new System.Drawing.Size(48, 17);
            this.checkBoxLogBufferReadAll.TabIndex = 5;
            this.checkBoxLogBufferReadAll.Text = "Alles";
            this.checkBoxLogBufferReadAll.UseVisualStyleBackColor = true;
            this.checkBoxLogBufferReadAll.CheckedChanged += new System.EventHandler(this.checkBoxLogBufferReadAll_CheckedChanged);
            // 
            // labelLogBufferReadCount
            // 
            this.labelLogBufferReadCount.AutoSize = true;
            this.labelLogBufferReadCount.Enabled = false;
            this.labelLogBufferReadCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLogBufferReadCount.Location = new System.Drawing.Point(129, 78);
            this.labelLogBufferReadCount.Name = "labelLogBufferReadCount";
            this.labelLogBufferReadCount.Size = new System.Drawing.Size(81, 13);
            this.labelLogBufferReadCount.TabIndex = 6;
            this.labelLogBufferReadCount.Text = "Anzahl Einträge";
            // 
            // dateTimePickerLogBufferReadStartTime
            // 
            this.dateTimePickerLogBufferReadStartTime.CustomFormat = "HH:mm";
            this.dateTimePickerLogBufferReadStartTime.Enabled = false;
            this.dateTimePickerLogBufferReadStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerLogBufferReadStartTime.Location = new System.Drawing.Point(237, 36);
            this.dateTimePickerLogBufferReadStartTime.Name = "dateTimePickerLogBufferReadStartTime";
            this.dateTimePickerLogBufferReadStartTime.ShowUpDown = true;
            this.dateTimePickerLogBufferReadStartTime.Size = new System.Drawing.Size(67, 20);
            this.dateTimePickerLogBufferReadStartTime.TabIndex = 4;
            this.dateTimePickerLogBufferReadStartTime.ValueChanged += new System.EventHandler(this.dateTimePickerLogBufferReadStartTime_ValueChanged);
            // 
            // dateTimePickerLogBufferReadStartDate
            // 
            this.dateTimePickerLogBufferReadStartDate.Enabled = false;
            this.dateTimePickerLogBufferReadStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerLogBufferReadStartDate.Location = new System.Drawing.Point(132, 36);
            this.dateTimePickerLogBufferReadStartDate.Name = "dateTimePickerLogBufferReadStartDate";
            this.dateTimePickerLogBufferReadStartDate.Size = new System.Drawing.Size(99, 20);
            this.dateTimePickerLogBufferReadStartDate.TabIndex = 3;
            this.dateTimePickerLogBufferReadStartDate.ValueChanged += new System.EventHandler(this.dateTimePickerLogBufferReadStartDate_ValueChanged);
            // 
            // labelLogBufferReadStartTime
            // 
            this.labelLogBufferReadStartTime.AutoSize = true;
            this.labelLogBufferReadStartTime.Enabled = false;
            this.labelLogBufferReadStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLogBufferReadStartTime.Location = new System.Drawing.Point(129, 20);
            this.labelLogBufferReadStartTime.Name = "labelLogBufferReadStartTime";
            this.labelLogBufferReadStartTime.Size = new System.Drawing.Size(45, 13);
            this.labelLogBufferReadStartTime.TabIndex = 2;
            this.labelLogBufferReadStartTime.Text = "Startzeit";
            // 
            // radioButtonLogBufferReadAfter
            // 
            this.radioButtonLogBufferReadAfter.AutoSize = true;
            this.radioButtonLogBufferReadAfter.Enabled = false;
            this.radioButtonLogBufferReadAfter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonLogBufferReadAfter.Location = new System.Drawing.Point(68, 36);
            this.radioButtonLogBufferReadAfter.Name = "radioButtonLogBufferReadAfter";
            this.radioButtonLogBufferReadAfter.Size = new System.Drawing.Size(49, 17);
            this.radioButtonLogBufferReadAfter.TabIndex = 1;
            this.radioButtonLogBufferReadAfter.Text = "nach";
            this.radioButtonLogBufferReadAfter.UseVisualStyleBackColor = true;
            // 
            // radioButtonLogBufferReadBefore
            // 
            this.radioButtonLogBufferReadBefore.AutoSize = true;
            this.radioButtonLogBufferReadBefore.Checked = true;
            this.radioButtonLogBufferReadBefore.Enabled = false;
            this.radioButtonLogBufferReadBefore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonLogBufferReadBefore.Location = new System.Drawing.Point(6, 36);
            this.radioButtonLogBufferReadBefore.Name = "radioButtonLogBufferReadBefore";
            this.radioButtonLogBufferReadBefore.Size = new System.Drawing.Size(40, 17);
            this.radioButtonLogBufferReadBefore.TabIndex = 0;
            this.radioButtonLogBufferReadBefore.TabStop = true;
            this.radioButtonLogBufferReadBefore.Text = "vor";
            this.radioButtonLogBufferReadBefore.UseVisualStyleBackColor = true;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.StatusFlags;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 25;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 75;
            // 
            // ObjAttrEventlogUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrEventlogUC";
            this.Size = new System.Drawing.Size(900, 418);
            this.tabControl.ResumeLayout(false);
            this.tabPageParamater.ResumeLayout(false);
            this.groupBoxStopTime.ResumeLayout(false);
            this.groupBoxStopTime.PerformLayout();
            this.groupBoxStartTime.ResumeLayout(false);
            this.groupBoxStartTime.PerformLayout();
            this.tabPageEvent.ResumeLayout(false);
            this.tabPageNC.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPageTrend.ResumeLayout(false);
            this.tabPageTrend.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxLogBufferRead.ResumeLayout(false);
            this.groupBoxLogBufferRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogBufferReadCount)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
