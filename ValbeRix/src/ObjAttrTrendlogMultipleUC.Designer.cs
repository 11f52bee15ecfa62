namespace ValbeRix {
	partial class ObjAttrTrendlogMultipleUC {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageParamater = new System.Windows.Forms.TabPage();
			this.checkBoxUCTrigger = new ValbeRix.PropCheckBoxUC();
			this.numericUpDownUnitUCCOVResubscribeInterval = new ValbeRix.PropNumericUpDownUnitUC();
			this.textBoxUCRecordsSinceNotify = new ValbeRix.PropTextBoxUC();
			this.textBoxUCLastNotifyRecord = new ValbeRix.PropTextBoxUC();
			this.textBoxUCTotalRecordCount = new ValbeRix.PropTextBoxUC();
			this.textBoxUCRecordCount = new ValbeRix.PropTextBoxUC();
			this.textBoxUCBufferSize = new ValbeRix.PropTextBoxUC();
			this.numericUpDownUnitUCLogInterval = new ValbeRix.PropNumericUpDownUnitUC();
			this.textBoxUCLoggingType = new ValbeRix.PropTextBoxUC();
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
			this.tabPageObjects = new System.Windows.Forms.TabPage();
			this.groupBoxLogDeviceObjectProperty = new System.Windows.Forms.GroupBox();
			this.listBoxLogDeviceObjectProperty = new System.Windows.Forms.ListBox();
			this.buttonWriteLogDeviceObjectProperty = new System.Windows.Forms.Button();
			this.buttonDeleteObjPropRef = new System.Windows.Forms.Button();
			this.buttonAddObjPropRef = new System.Windows.Forms.Button();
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
			this.buttonShowTrend = new System.Windows.Forms.Button();
			this.buttonShowTrendBufferList = new System.Windows.Forms.Button();
			this.labelLogBufferReadFillLevel = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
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
			System.Windows.Forms.Label labelLogBufferReadFillLevelText = new System.Windows.Forms.Label();
			System.Windows.Forms.Label labelLogBufferRecordCount = new System.Windows.Forms.Label();
			System.Windows.Forms.Label labelLogBufferRecordToText = new System.Windows.Forms.Label();
			System.Windows.Forms.Label labelLogBufferRecordFromText = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.tabPageParamater.SuspendLayout();
			this.groupBoxStopTime.SuspendLayout();
			this.groupBoxStartTime.SuspendLayout();
			this.tabPageObjects.SuspendLayout();
			this.groupBoxLogDeviceObjectProperty.SuspendLayout();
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
			labelLogBufferReadFillLevelText.AutoSize = true;
			labelLogBufferReadFillLevelText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelLogBufferReadFillLevelText.Location = new System.Drawing.Point(349, 247);
			labelLogBufferReadFillLevelText.Name = "labelLogBufferReadFillLevelText";
			labelLogBufferReadFillLevelText.Size = new System.Drawing.Size(164, 13);
			labelLogBufferReadFillLevelText.TabIndex = 2;
			labelLogBufferReadFillLevelText.Text = "TrendlogMultiple-Puffer Füllstand:";
			// 
			// labelLogBufferRecordCount
			// 
			labelLogBufferRecordCount.AutoSize = true;
			labelLogBufferRecordCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelLogBufferRecordCount.Location = new System.Drawing.Point(6, 84);
			labelLogBufferRecordCount.Name = "labelLogBufferRecordCount";
			labelLogBufferRecordCount.Size = new System.Drawing.Size(49, 13);
			labelLogBufferRecordCount.TabIndex = 6;
			labelLogBufferRecordCount.Text = "Einträge:";
			// 
			// labelLogBufferRecordToText
			// 
			labelLogBufferRecordToText.AutoSize = true;
			labelLogBufferRecordToText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelLogBufferRecordToText.Location = new System.Drawing.Point(6, 58);
			labelLogBufferRecordToText.Name = "labelLogBufferRecordToText";
			labelLogBufferRecordToText.Size = new System.Drawing.Size(24, 13);
			labelLogBufferRecordToText.TabIndex = 3;
			labelLogBufferRecordToText.Text = "Bis:";
			// 
			// labelLogBufferRecordFromText
			// 
			labelLogBufferRecordFromText.AutoSize = true;
			labelLogBufferRecordFromText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelLogBufferRecordFromText.Location = new System.Drawing.Point(6, 32);
			labelLogBufferRecordFromText.Name = "labelLogBufferRecordFromText";
			labelLogBufferRecordFromText.Size = new System.Drawing.Size(29, 13);
			labelLogBufferRecordFromText.TabIndex = 0;
			labelLogBufferRecordFromText.Text = "Von:";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageParamater);
			this.tabControl.Controls.Add(this.tabPageObjects);
			this.tabControl.Controls.Add(this.tabPageEvent);
			this.tabControl.Controls.Add(this.tabPageNC);
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPageTrend);
			this.tabControl.Location = new System.Drawing.Point(0, 96);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(897, 368);
			this.tabControl.TabIndex = 24;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPageParamater
			// 
			this.tabPageParamater.Controls.Add(this.textBoxUCProfileLocation);
			this.tabPageParamater.Controls.Add(this.checkBoxUCTrigger);
			this.tabPageParamater.Controls.Add(this.numericUpDownUnitUCCOVResubscribeInterval);
			this.tabPageParamater.Controls.Add(this.textBoxUCRecordsSinceNotify);
			this.tabPageParamater.Controls.Add(this.textBoxUCLastNotifyRecord);
			this.tabPageParamater.Controls.Add(this.textBoxUCTotalRecordCount);
			this.tabPageParamater.Controls.Add(this.textBoxUCRecordCount);
			this.tabPageParamater.Controls.Add(this.textBoxUCBufferSize);
			this.tabPageParamater.Controls.Add(this.numericUpDownUnitUCLogInterval);
			this.tabPageParamater.Controls.Add(this.textBoxUCLoggingType);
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
			this.tabPageParamater.Size = new System.Drawing.Size(889, 342);
			this.tabPageParamater.TabIndex = 1;
			this.tabPageParamater.Text = "TrendlogMultiple-Parameter";
			this.tabPageParamater.UseVisualStyleBackColor = true;
			// 
			// checkBoxUCTrigger
			// 
			this.checkBoxUCTrigger.Location = new System.Drawing.Point(6, 267);
			this.checkBoxUCTrigger.Name = "checkBoxUCTrigger";
			this.checkBoxUCTrigger.PropertyId = BACnet.Types.BACnetPropertyID.PROP_TRIGGER;
			this.checkBoxUCTrigger.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCTrigger.TabIndex = 76;
			// 
			// numericUpDownUnitUCCOVResubscribeInterval
			// 
			this.numericUpDownUnitUCCOVResubscribeInterval.Location = new System.Drawing.Point(683, 227);
			this.numericUpDownUnitUCCOVResubscribeInterval.Name = "numericUpDownUnitUCCOVResubscribeInterval";
			this.numericUpDownUnitUCCOVResubscribeInterval.PropertyId = BACnet.Types.BACnetPropertyID.PROP_COV_RESUBSCRIPTION_INTERVAL;
			this.numericUpDownUnitUCCOVResubscribeInterval.Size = new System.Drawing.Size(200, 50);
			this.numericUpDownUnitUCCOVResubscribeInterval.TabIndex = 75;
			// 
			// textBoxUCRecordsSinceNotify
			// 
			this.textBoxUCRecordsSinceNotify.Location = new System.Drawing.Point(683, 283);
			this.textBoxUCRecordsSinceNotify.Name = "textBoxUCRecordsSinceNotify";
			this.textBoxUCRecordsSinceNotify.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RECORDS_SINCE_NOTIFICATION;
			this.textBoxUCRecordsSinceNotify.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCRecordsSinceNotify.TabIndex = 74;
			// 
			// textBoxUCLastNotifyRecord
			// 
			this.textBoxUCLastNotifyRecord.Location = new System.Drawing.Point(452, 283);
			this.textBoxUCLastNotifyRecord.Name = "textBoxUCLastNotifyRecord";
			this.textBoxUCLastNotifyRecord.PropertyId = BACnet.Types.BACnetPropertyID.PROP_LAST_NOTIFY_RECORD;
			this.textBoxUCLastNotifyRecord.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCLastNotifyRecord.TabIndex = 73;
			// 
			// textBoxUCTotalRecordCount
			// 
			this.textBoxUCTotalRecordCount.Location = new System.Drawing.Point(452, 227);
			this.textBoxUCTotalRecordCount.Name = "textBoxUCTotalRecordCount";
			this.textBoxUCTotalRecordCount.PropertyId = BACnet.Types.BACnetPropertyID.PROP_TOTAL_RECORD_COUNT;
			this.textBoxUCTotalRecordCount.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCTotalRecordCount.TabIndex = 72;
			// 
			// textBoxUCRecordCount
			// 
			this.textBoxUCRecordCount.Location = new System.Drawing.Point(229, 226);
			this.textBoxUCRecordCount.Name = "textBoxUCRecordCount";
			this.textBoxUCRecordCount.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RECORD_COUNT;
			this.textBoxUCRecordCount.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCRecordCount.TabIndex = 71;
			// 
			// textBoxUCBufferSize
			// 
			this.textBoxUCBufferSize.Location = new System.Drawing.Point(229, 170);
			this.textBoxUCBufferSize.Name = "textBoxUCBufferSize";
			this.textBoxUCBufferSize.PropertyId = BACnet.Types.BACnetPropertyID.PROP_BUFFER_SIZE;
			this.textBoxUCBufferSize.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCBufferSize.TabIndex = 70;
			// 
			// numericUpDownUnitUCLogInterval
			// 
			this.numericUpDownUnitUCLogInterval.Location = new System.Drawing.Point(229, 58);
			this.numericUpDownUnitUCLogInterval.Name = "numericUpDownUnitUCLogInterval";
			this.numericUpDownUnitUCLogInterval.PropertyId = BACnet.Types.BACnetPropertyID.PROP_LOG_INTERVAL;
			this.numericUpDownUnitUCLogInterval.Size = new System.Drawing.Size(200, 50);
			this.numericUpDownUnitUCLogInterval.TabIndex = 68;
			// 
			// textBoxUCLoggingType
			// 
			this.textBoxUCLoggingType.Location = new System.Drawing.Point(229, 2);
			this.textBoxUCLoggingType.Name = "textBoxUCLoggingType";
			this.textBoxUCLoggingType.PropertyId = BACnet.Types.BACnetPropertyID.PROP_LOGGING_TYPE;
			this.textBoxUCLoggingType.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCLoggingType.TabIndex = 67;
			// 
			// textBoxUCProfileName
			// 
			this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 114);
			this.textBoxUCProfileName.Name = "textBoxUCProfileName";
			this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME;
			this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
			this.textBoxUCProfileName.TabIndex = 57;
			// 
			// textBoxUCDescr
			// 
			this.textBoxUCDescr.Location = new System.Drawing.Point(452, 58);
			this.textBoxUCDescr.Name = "textBoxUCDescr";
			this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION;
			this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
			this.textBoxUCDescr.TabIndex = 56;
			// 
			// textBoxUCObjName
			// 
			this.textBoxUCObjName.Location = new System.Drawing.Point(452, 2);
			this.textBoxUCObjName.Name = "textBoxUCObjName";
			this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME;
			this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
			this.textBoxUCObjName.TabIndex = 55;
			// 
			// checkBoxUCStopWhenFull
			// 
			this.checkBoxUCStopWhenFull.Location = new System.Drawing.Point(6, 54);
			this.checkBoxUCStopWhenFull.Name = "checkBoxUCStopWhenFull";
			this.checkBoxUCStopWhenFull.PropertyId = BACnet.Types.BACnetPropertyID.PROP_STOP_WHEN_FULL;
			this.checkBoxUCStopWhenFull.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCStopWhenFull.TabIndex = 16;
			// 
			// checkBoxUCLogEnable
			// 
			this.checkBoxUCLogEnable.Location = new System.Drawing.Point(6, 2);
			this.checkBoxUCLogEnable.Name = "checkBoxUCLogEnable";
			this.checkBoxUCLogEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ENABLE;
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
			// tabPageObjects
			// 
			this.tabPageObjects.Controls.Add(this.groupBoxLogDeviceObjectProperty);
			this.tabPageObjects.Location = new System.Drawing.Point(4, 22);
			this.tabPageObjects.Name = "tabPageObjects";
			this.tabPageObjects.Size = new System.Drawing.Size(889, 334);
			this.tabPageObjects.TabIndex = 5;
			this.tabPageObjects.Text = "Objekte";
			this.tabPageObjects.UseVisualStyleBackColor = true;
			// 
			// groupBoxLogDeviceObjectProperty
			// 
			this.groupBoxLogDeviceObjectProperty.Controls.Add(this.listBoxLogDeviceObjectProperty);
			this.groupBoxLogDeviceObjectProperty.Controls.Add(this.buttonWriteLogDeviceObjectProperty);
			this.groupBoxLogDeviceObjectProperty.Controls.Add(this.buttonDeleteObjPropRef);
			this.groupBoxLogDeviceObjectProperty.Controls.Add(this.buttonAddObjPropRef);
			this.groupBoxLogDeviceObjectProperty.Enabled = false;
			this.groupBoxLogDeviceObjectProperty.Location = new System.Drawing.Point(6, 2);
			this.groupBoxLogDeviceObjectProperty.Name = "groupBoxLogDeviceObjectProperty";
			this.groupBoxLogDeviceObjectProperty.Size = new System.Drawing.Size(424, 118);
			this.groupBoxLogDeviceObjectProperty.TabIndex = 13;
			this.groupBoxLogDeviceObjectProperty.TabStop = false;
			this.groupBoxLogDeviceObjectProperty.Text = "Log_Device_Object_Property";
			// 
			// listBoxLogDeviceObjectProperty
			// 
			this.listBoxLogDeviceObjectProperty.FormattingEnabled = true;
			this.listBoxLogDeviceObjectProperty.HorizontalScrollbar = true;
			this.listBoxLogDeviceObjectProperty.IntegralHeight = false;
			this.listBoxLogDeviceObjectProperty.Location = new System.Drawing.Point(6, 19);
			this.listBoxLogDeviceObjectProperty.Name = "listBoxLogDeviceObjectProperty";
			this.listBoxLogDeviceObjectProperty.Size = new System.Drawing.Size(297, 82);
			this.listBoxLogDeviceObjectProperty.TabIndex = 5;
			this.listBoxLogDeviceObjectProperty.SelectedIndexChanged += new System.EventHandler(this.listBoxLogDeviceObjectProperty_SelectedIndexChanged);
			// 
			// buttonWriteLogDeviceObjectProperty
			// 
			this.buttonWriteLogDeviceObjectProperty.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
			this.buttonWriteLogDeviceObjectProperty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonWriteLogDeviceObjectProperty.Location = new System.Drawing.Point(390, 16);
			this.buttonWriteLogDeviceObjectProperty.Name = "buttonWriteLogDeviceObjectProperty";
			this.buttonWriteLogDeviceObjectProperty.Size = new System.Drawing.Size(28, 28);
			this.buttonWriteLogDeviceObjectProperty.TabIndex = 2;
			this.buttonWriteLogDeviceObjectProperty.UseVisualStyleBackColor = true;
			this.buttonWriteLogDeviceObjectProperty.Click += new System.EventHandler(this.buttonWriteLogDeviceObjectProperty_Click);
			// 
			// buttonDeleteObjPropRef
			// 
			this.buttonDeleteObjPropRef.Enabled = false;
			this.buttonDeleteObjPropRef.Location = new System.Drawing.Point(309, 50);
			this.buttonDeleteObjPropRef.Name = "buttonDeleteObjPropRef";
			this.buttonDeleteObjPropRef.Size = new System.Drawing.Size(75, 23);
			this.buttonDeleteObjPropRef.TabIndex = 4;
			this.buttonDeleteObjPropRef.Text = "Löschen";
			this.buttonDeleteObjPropRef.UseVisualStyleBackColor = true;
			this.buttonDeleteObjPropRef.Click += new System.EventHandler(this.buttonDeleteObjPropRef_Click);
			// 
			// buttonAddObjPropRef
			// 
			this.buttonAddObjPropRef.Location = new System.Drawing.Point(309, 21);
			this.buttonAddObjPropRef.Name = "buttonAddObjPropRef";
			this.buttonAddObjPropRef.Size = new System.Drawing.Size(75, 23);
			this.buttonAddObjPropRef.TabIndex = 2;
			this.buttonAddObjPropRef.Text = "Hinzufügen";
			this.buttonAddObjPropRef.UseVisualStyleBackColor = true;
			this.buttonAddObjPropRef.Click += new System.EventHandler(this.buttonAddObjPropRef_Click);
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
			this.tabPageEvent.Size = new System.Drawing.Size(889, 334);
			this.tabPageEvent.TabIndex = 0;
			this.tabPageEvent.Text = "Ereignisbehandlung";
			this.tabPageEvent.UseVisualStyleBackColor = true;
			// 
			// propButtonUCEventMessageTextsConfig
			// 
			this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
			this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
			this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS_CONFIG;
			this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
			this.propButtonUCEventMessageTextsConfig.TabIndex = 53;
			// 
			// propButtonUCEventMessageTexts
			// 
			this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
			this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
			this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS;
			this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
			this.propButtonUCEventMessageTexts.TabIndex = 52;
			// 
			// referenceUCEventAlgorithmInhibitRef
			// 
			this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 210);
			this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
			this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT_REF;
			this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
			this.referenceUCEventAlgorithmInhibitRef.TabIndex = 51;
			// 
			// checkBoxUCEventAlgorithmInhibit
			// 
			this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 158);
			this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
			this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT;
			this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCEventAlgorithmInhibit.TabIndex = 50;
			// 
			// checkBoxUCEventDetectionEnable
			// 
			this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
			this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
			this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE;
			this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCEventDetectionEnable.TabIndex = 49;
			// 
			// buttonUCEventTimeStamps
			// 
			this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
			this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
			this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_TIME_STAMPS;
			this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
			this.buttonUCEventTimeStamps.TabIndex = 48;
			// 
			// textBoxUCEventState
			// 
			this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
			this.textBoxUCEventState.Name = "textBoxUCEventState";
			this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_STATE;
			this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCEventState.TabIndex = 47;
			// 
			// comboBoxUCNotifyType
			// 
			this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 62);
			this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
			this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.PROP_NOTIFY_TYPE;
			this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
			this.comboBoxUCNotifyType.TabIndex = 46;
			// 
			// numericUpDownUCNotificationThreshold
			// 
			this.numericUpDownUCNotificationThreshold.Location = new System.Drawing.Point(233, 6);
			this.numericUpDownUCNotificationThreshold.Name = "numericUpDownUCNotificationThreshold";
			this.numericUpDownUCNotificationThreshold.PropertyId = BACnet.Types.BACnetPropertyID.PROP_NOTIFICATION_THRESHOLD;
			this.numericUpDownUCNotificationThreshold.Size = new System.Drawing.Size(200, 50);
			this.numericUpDownUCNotificationThreshold.TabIndex = 40;
			// 
			// bitStringUCAckedTransitions
			// 
			this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
			this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
			this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ACKED_TRANSITIONS;
			this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
			this.bitStringUCAckedTransitions.TabIndex = 38;
			// 
			// bitStringUCEventEnable
			// 
			this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
			this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
			this.bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ENABLE;
			this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
			this.bitStringUCEventEnable.TabIndex = 36;
			// 
			// tabPageNC
			// 
			this.tabPageNC.Controls.Add(this.notificationClassUC);
			this.tabPageNC.Location = new System.Drawing.Point(4, 22);
			this.tabPageNC.Name = "tabPageNC";
			this.tabPageNC.Size = new System.Drawing.Size(889, 334);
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
			this.tabPage1.Size = new System.Drawing.Size(889, 334);
			this.tabPage1.TabIndex = 4;
			this.tabPage1.Text = "Datenbeschaffung";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// comboBoxUCReliability
			// 
			this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
			this.comboBoxUCReliability.Name = "comboBoxUCReliability";
			this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY;
			this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
			this.comboBoxUCReliability.TabIndex = 69;
			// 
			// checkBoxUCReliabilityEvaluationInhibit
			// 
			this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
			this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
			this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY_EVALUATION_INHIBIT;
			this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 68;
			// 
			// tabPageTrend
			// 
			this.tabPageTrend.Controls.Add(this.buttonShowTrend);
			this.tabPageTrend.Controls.Add(this.buttonShowTrendBufferList);
			this.tabPageTrend.Controls.Add(this.labelLogBufferReadFillLevel);
			this.tabPageTrend.Controls.Add(labelLogBufferReadFillLevelText);
			this.tabPageTrend.Controls.Add(this.groupBox2);
			this.tabPageTrend.Controls.Add(this.groupBoxLogBufferRead);
			this.tabPageTrend.Location = new System.Drawing.Point(4, 22);
			this.tabPageTrend.Name = "tabPageTrend";
			this.tabPageTrend.Size = new System.Drawing.Size(889, 334);
			this.tabPageTrend.TabIndex = 2;
			this.tabPageTrend.Text = "TrendlogMultiple auslesen";
			this.tabPageTrend.UseVisualStyleBackColor = true;
			// 
			// buttonShowTrend
			// 
			this.buttonShowTrend.Enabled = false;
			this.buttonShowTrend.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonShowTrend.Image = global::ValbeRix.Properties.Resources.Trend;
			this.buttonShowTrend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonShowTrend.Location = new System.Drawing.Point(352, 197);
			this.buttonShowTrend.Name = "buttonShowTrend";
			this.buttonShowTrend.Size = new System.Drawing.Size(44, 44);
			this.buttonShowTrend.TabIndex = 4;
			this.buttonShowTrend.UseVisualStyleBackColor = true;
			this.buttonShowTrend.Click += new System.EventHandler(this.buttonShowTrend_Click);
			// 
			// buttonShowTrendBufferList
			// 
			this.buttonShowTrendBufferList.Enabled = false;
			this.buttonShowTrendBufferList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonShowTrendBufferList.Image = global::ValbeRix.Properties.Resources.Trend_List;
			this.buttonShowTrendBufferList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonShowTrendBufferList.Location = new System.Drawing.Point(352, 147);
			this.buttonShowTrendBufferList.Name = "buttonShowTrendBufferList";
			this.buttonShowTrendBufferList.Size = new System.Drawing.Size(44, 44);
			this.buttonShowTrendBufferList.TabIndex = 1;
			this.buttonShowTrendBufferList.UseVisualStyleBackColor = true;
			this.buttonShowTrendBufferList.Click += new System.EventHandler(this.buttonShowTrendBufferList_Click);
			// 
			// labelLogBufferReadFillLevel
			// 
			this.labelLogBufferReadFillLevel.AutoSize = true;
			this.labelLogBufferReadFillLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLogBufferReadFillLevel.Location = new System.Drawing.Point(516, 247);
			this.labelLogBufferReadFillLevel.Name = "labelLogBufferReadFillLevel";
			this.labelLogBufferReadFillLevel.Size = new System.Drawing.Size(24, 13);
			this.labelLogBufferReadFillLevel.TabIndex = 3;
			this.labelLogBufferReadFillLevel.Text = "0 %";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(labelLogBufferRecordCount);
			this.groupBox2.Controls.Add(labelLogBufferRecordToText);
			this.groupBox2.Controls.Add(labelLogBufferRecordFromText);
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
			this.groupBox2.Text = "Geladene TrendlogMultiple-Puffer Daten";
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
			this.groupBoxLogBufferRead.Text = "TrendlogMultiple-Puffer auslesen";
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
			this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.PROP_STATUS_FLAGS;
			this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
			this.propStatusFlagsUC.TabIndex = 25;
			// 
			// textBoxUCProfileLocation
			// 
			this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 170);
			this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
			this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
			this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
			this.textBoxUCProfileLocation.TabIndex = 77;
			// 
			// ObjAttrTrendlogMultipleUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.propStatusFlagsUC);
			this.Controls.Add(this.tabControl);
			this.Name = "ObjAttrTrendlogMultipleUC";
			this.Size = new System.Drawing.Size(900, 469);
			this.tabControl.ResumeLayout(false);
			this.tabPageParamater.ResumeLayout(false);
			this.groupBoxStopTime.ResumeLayout(false);
			this.groupBoxStopTime.PerformLayout();
			this.groupBoxStartTime.ResumeLayout(false);
			this.groupBoxStartTime.PerformLayout();
			this.tabPageObjects.ResumeLayout(false);
			this.groupBoxLogDeviceObjectProperty.ResumeLayout(false);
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

		#endregion

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageParamater;
		private System.Windows.Forms.GroupBox groupBoxStopTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerStopTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerStopDate;
		private System.Windows.Forms.CheckBox checkBoxStopTimeActive;
		private System.Windows.Forms.Button buttonWriteStopTime;
		private System.Windows.Forms.GroupBox groupBoxStartTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
		private System.Windows.Forms.CheckBox checkBoxStartTimeActive;
		private System.Windows.Forms.Button buttonWriteStartTime;
		private System.Windows.Forms.TabPage tabPageEvent;
		private System.Windows.Forms.TabPage tabPageTrend;
		private System.Windows.Forms.Button buttonShowTrendBufferList;
		private System.Windows.Forms.Label labelLogBufferReadFillLevel;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxLogBufferRecordToTime;
		private System.Windows.Forms.TextBox textBoxLogBufferRecordFromTime;
		private System.Windows.Forms.TextBox textBoxLogBufferRecordCount;
		private System.Windows.Forms.TextBox textBoxLogBufferRecordToDate;
		private System.Windows.Forms.TextBox textBoxLogBufferRecordFromDate;
		private System.Windows.Forms.GroupBox groupBoxLogBufferRead;
		private System.Windows.Forms.Button buttonReadLogBuffer;
		private System.Windows.Forms.NumericUpDown numericUpDownLogBufferReadCount;
		private System.Windows.Forms.CheckBox checkBoxLogBufferReadAll;
		private System.Windows.Forms.Label labelLogBufferReadCount;
		private System.Windows.Forms.DateTimePicker dateTimePickerLogBufferReadStartTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerLogBufferReadStartDate;
		private System.Windows.Forms.Label labelLogBufferReadStartTime;
		private System.Windows.Forms.RadioButton radioButtonLogBufferReadAfter;
		private System.Windows.Forms.RadioButton radioButtonLogBufferReadBefore;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button buttonShowTrend;
		private System.Windows.Forms.TabPage tabPageNC;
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
		private PropTextBoxUC textBoxUCLoggingType;
		private PropCheckBoxUC checkBoxUCEventDetectionEnable;
		private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
		private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
		private PropButtonUC propButtonUCEventMessageTextsConfig;
		private PropButtonUC propButtonUCEventMessageTexts;
		private PropNumericUpDownUnitUC numericUpDownUnitUCLogInterval;
		private PropTextBoxUC textBoxUCRecordsSinceNotify;
		private PropTextBoxUC textBoxUCLastNotifyRecord;
		private PropTextBoxUC textBoxUCTotalRecordCount;
		private PropTextBoxUC textBoxUCRecordCount;
		private PropTextBoxUC textBoxUCBufferSize;
		private PropNumericUpDownUnitUC numericUpDownUnitUCCOVResubscribeInterval;
		private PropStatusFlagsUC propStatusFlagsUC;
		private System.Windows.Forms.TabPage tabPage1;
		private PropComboBoxUC comboBoxUCReliability;
		private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
		private System.Windows.Forms.TabPage tabPageObjects;
		private System.Windows.Forms.GroupBox groupBoxLogDeviceObjectProperty;
		private System.Windows.Forms.ListBox listBoxLogDeviceObjectProperty;
		private System.Windows.Forms.Button buttonWriteLogDeviceObjectProperty;
		private System.Windows.Forms.Button buttonDeleteObjPropRef;
		private System.Windows.Forms.Button buttonAddObjPropRef;
		private PropCheckBoxUC checkBoxUCTrigger;
		private PropTextBoxUC textBoxUCProfileLocation;
	}
}
