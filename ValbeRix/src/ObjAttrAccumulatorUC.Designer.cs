using BACnet.Types;

namespace ValbeRix
{
    partial class ObjAttrAccumulatorUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.propButtonUCEventMessageTextsConfig = new PropButtonUC();
            this.propButtonUCEventMessageTexts = new PropButtonUC();
            this.referenceUCEventAlgorithmInhibitRef = new PropReferenceUC();
            this.numericUpDownUCTimeDelayNormal = new PropNumericUpDownUC();
            this.checkBoxUCEventAlgorithmInhibit = new PropCheckBoxUC();
            this.checkBoxUCEventDetectionEnable = new PropCheckBoxUC();
            this.buttonUCEventTimeStamps = new PropButtonUC();
            this.comboBoxUCNotifyType = new PropComboBoxUC();
            this.numericUpDownUCTimeDelay = new PropNumericUpDownUC();
            this.textBoxUCHighLimit = new PropTextBoxUC();
            this.textBoxUCLowLimit = new PropTextBoxUC();
            this.textBoxUCEventState = new PropTextBoxUC();
            this.bitStringUCLimitEnable = new PropBitStringUC();
            this.bitStringUCAckedTransitions = new PropBitStringUC();
            this.bitStringUCEventEnable = new PropBitStringUC();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.comboBoxUCReliability = new PropComboBoxUC();
            this.textBoxUCValueChangeTime = new PropTextBoxUC();
            this.referenceUCLoggingObject = new PropReferenceUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            this.textBoxUCPresentValue = new PropTextBoxUC();
            this.textBoxUCMaxPresValue = new PropTextBoxUC();
            this.propTextBoxUCLimitMonitoringInterval = new PropTextBoxUC();
            this.propTextBoxUCPulseRate = new PropTextBoxUC();
            this.textBoxUCValueSet = new PropTextBoxUC();
            this.textBoxUCValueBeforeChange = new PropTextBoxUC();
            this.comboBoxUCUnit = new PropComboBoxUC();
            this.textBoxUCDeviceType = new PropTextBoxUC();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.checkBoxUCOutOfService = new PropCheckBoxUC();
            this.groupBoxLoggingRecord = new System.Windows.Forms.GroupBox();
            this.groupBoxTimestamp = new System.Windows.Forms.GroupBox();
            this.textBoxTimestamp = new System.Windows.Forms.TextBox();
            this.groupBoxLoggingRecordAccumulatorStatus = new System.Windows.Forms.GroupBox();
            this.textBoxLoggingRecordAccumulatorStatus = new System.Windows.Forms.TextBox();
            this.groupBoxLoggingRecordAccumulatedValue = new System.Windows.Forms.GroupBox();
            this.textBoxLoggingRecordAccumulatedValue = new System.Windows.Forms.TextBox();
            this.groupBoxLoggingRecordPresentValue = new System.Windows.Forms.GroupBox();
            this.textBoxLoggingRecordPresentValue = new System.Windows.Forms.TextBox();
            this.groupBoxPrescale = new System.Windows.Forms.GroupBox();
            this.textBoxPrescaleModuloDivide = new System.Windows.Forms.TextBox();
            this.textBoxPrescaleMultiplier = new System.Windows.Forms.TextBox();
            this.buttonWritePrescale = new System.Windows.Forms.Button();
            this.groupBoxScale = new System.Windows.Forms.GroupBox();
            this.textBoxScale = new System.Windows.Forms.TextBox();
            this.comboBoxScaleDataType = new System.Windows.Forms.ComboBox();
            this.buttonWriteScale = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusFlagsUC = new PropStatusFlagsUC();
            this.propPresentValueUC1 = new PropPresentValueUC();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxLoggingRecord.SuspendLayout();
            this.groupBoxTimestamp.SuspendLayout();
            this.groupBoxLoggingRecordAccumulatorStatus.SuspendLayout();
            this.groupBoxLoggingRecordAccumulatedValue.SuspendLayout();
            this.groupBoxLoggingRecordPresentValue.SuspendLayout();
            this.groupBoxPrescale.SuspendLayout();
            this.groupBoxScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 523);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTexts);
            this.tabPage1.Controls.Add(this.referenceUCEventAlgorithmInhibitRef);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelayNormal);
            this.tabPage1.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
            this.tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelay);
            this.tabPage1.Controls.Add(this.textBoxUCHighLimit);
            this.tabPage1.Controls.Add(this.textBoxUCLowLimit);
            this.tabPage1.Controls.Add(this.textBoxUCEventState);
            this.tabPage1.Controls.Add(this.bitStringUCLimitEnable);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 497);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnetPropertyID.EventMessageTextsConfig;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 54;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnetPropertyID.EventMessageTexts;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 53;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnetPropertyID.EventAlgorithmInhibitRef;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 52;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnetPropertyID.TimeDelayNormal;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 51;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnetPropertyID.EventAlgorithmInhibit;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 50;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnetPropertyID.EventDetectionEnable;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 49;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnetPropertyID.EventTimeStamps;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 48;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 195);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnetPropertyID.NotifyType;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 47;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = BACnetPropertyID.TimeDelay;
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 46;
            // 
            // textBoxUCHighLimit
            // 
            this.textBoxUCHighLimit.Location = new System.Drawing.Point(233, 83);
            this.textBoxUCHighLimit.Name = "textBoxUCHighLimit";
            this.textBoxUCHighLimit.PropertyId = BACnetPropertyID.HighLimit;
            this.textBoxUCHighLimit.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCHighLimit.TabIndex = 44;
            // 
            // textBoxUCLowLimit
            // 
            this.textBoxUCLowLimit.Location = new System.Drawing.Point(233, 139);
            this.textBoxUCLowLimit.Name = "textBoxUCLowLimit";
            this.textBoxUCLowLimit.PropertyId = BACnetPropertyID.LowLimit;
            this.textBoxUCLowLimit.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCLowLimit.TabIndex = 45;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnetPropertyID.EventState;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 42;
            // 
            // bitStringUCLimitEnable
            // 
            this.bitStringUCLimitEnable.Location = new System.Drawing.Point(233, 6);
            this.bitStringUCLimitEnable.Name = "bitStringUCLimitEnable";
            this.bitStringUCLimitEnable.PropertyId = BACnetPropertyID.LimitEnable;
            this.bitStringUCLimitEnable.Size = new System.Drawing.Size(200, 71);
            this.bitStringUCLimitEnable.TabIndex = 39;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnetPropertyID.AckedTransitions;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnetPropertyID.EventEnable;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 36;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.notificationClassUC);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 497);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Notification-Class";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // notificationClassUC
            // 
            this.notificationClassUC.Location = new System.Drawing.Point(6, 6);
            this.notificationClassUC.Margin = new System.Windows.Forms.Padding(0);
            this.notificationClassUC.Name = "notificationClassUC";
            this.notificationClassUC.Size = new System.Drawing.Size(427, 184);
            this.notificationClassUC.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.textBoxUCValueChangeTime);
            this.tabPage2.Controls.Add(this.referenceUCLoggingObject);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.textBoxUCPresentValue);
            this.tabPage2.Controls.Add(this.textBoxUCMaxPresValue);
            this.tabPage2.Controls.Add(this.propTextBoxUCLimitMonitoringInterval);
            this.tabPage2.Controls.Add(this.propTextBoxUCPulseRate);
            this.tabPage2.Controls.Add(this.textBoxUCValueSet);
            this.tabPage2.Controls.Add(this.textBoxUCValueBeforeChange);
            this.tabPage2.Controls.Add(this.comboBoxUCUnit);
            this.tabPage2.Controls.Add(this.textBoxUCDeviceType);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Controls.Add(this.groupBoxLoggingRecord);
            this.tabPage2.Controls.Add(this.groupBoxPrescale);
            this.tabPage2.Controls.Add(this.groupBoxScale);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 497);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnetPropertyID.Reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 67;
            // 
            // textBoxUCValueChangeTime
            // 
            this.textBoxUCValueChangeTime.Location = new System.Drawing.Point(6, 222);
            this.textBoxUCValueChangeTime.Name = "textBoxUCValueChangeTime";
            this.textBoxUCValueChangeTime.PropertyId = BACnetPropertyID.ValueChangeTime;
            this.textBoxUCValueChangeTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCValueChangeTime.TabIndex = 66;
            // 
            // referenceUCLoggingObject
            // 
            this.referenceUCLoggingObject.Location = new System.Drawing.Point(452, 342);
            this.referenceUCLoggingObject.Name = "referenceUCLoggingObject";
            this.referenceUCLoggingObject.PropertyId = BACnetPropertyID.LoggingObject;
            this.referenceUCLoggingObject.Size = new System.Drawing.Size(431, 50);
            this.referenceUCLoggingObject.TabIndex = 65;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnetPropertyID.ReliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 64;
            // 
            // textBoxUCPresentValue
            // 
            this.textBoxUCPresentValue.Enabled = false;
            this.textBoxUCPresentValue.Location = new System.Drawing.Point(6, 166);
            this.textBoxUCPresentValue.Name = "textBoxUCPresentValue";
            this.textBoxUCPresentValue.PropertyId = BACnetPropertyID.PresentValue;
            this.textBoxUCPresentValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCPresentValue.TabIndex = 63;
            // 
            // textBoxUCMaxPresValue
            // 
            this.textBoxUCMaxPresValue.Location = new System.Drawing.Point(229, 168);
            this.textBoxUCMaxPresValue.Name = "textBoxUCMaxPresValue";
            this.textBoxUCMaxPresValue.PropertyId = BACnetPropertyID.MaxPresValue;
            this.textBoxUCMaxPresValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMaxPresValue.TabIndex = 62;
            // 
            // propTextBoxUCLimitMonitoringInterval
            // 
            this.propTextBoxUCLimitMonitoringInterval.Location = new System.Drawing.Point(6, 446);
            this.propTextBoxUCLimitMonitoringInterval.Name = "propTextBoxUCLimitMonitoringInterval";
            this.propTextBoxUCLimitMonitoringInterval.PropertyId = BACnetPropertyID.LimitMonitoringInterval;
            this.propTextBoxUCLimitMonitoringInterval.Size = new System.Drawing.Size(200, 50);
            this.propTextBoxUCLimitMonitoringInterval.TabIndex = 61;
            // 
            // propTextBoxUCPulseRate
            // 
            this.propTextBoxUCPulseRate.Location = new System.Drawing.Point(6, 390);
            this.propTextBoxUCPulseRate.Name = "propTextBoxUCPulseRate";
            this.propTextBoxUCPulseRate.PropertyId = BACnetPropertyID.PulseRate;
            this.propTextBoxUCPulseRate.Size = new System.Drawing.Size(200, 50);
            this.propTextBoxUCPulseRate.TabIndex = 60;
            // 
            // textBoxUCValueSet
            // 
            this.textBoxUCValueSet.Location = new System.Drawing.Point(6, 334);
            this.textBoxUCValueSet.Name = "textBoxUCValueSet";
            this.textBoxUCValueSet.PropertyId = BACnetPropertyID.ValueSet;
            this.textBoxUCValueSet.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCValueSet.TabIndex = 59;
            // 
            // textBoxUCValueBeforeChange
            // 
            this.textBoxUCValueBeforeChange.Location = new System.Drawing.Point(6, 278);
            this.textBoxUCValueBeforeChange.Name = "textBoxUCValueBeforeChange";
            this.textBoxUCValueBeforeChange.PropertyId = BACnetPropertyID.ValueBeforeChange;
            this.textBoxUCValueBeforeChange.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCValueBeforeChange.TabIndex = 58;
            // 
            // comboBoxUCUnit
            // 
            this.comboBoxUCUnit.Location = new System.Drawing.Point(452, 230);
            this.comboBoxUCUnit.Name = "comboBoxUCUnit";
            this.comboBoxUCUnit.PropertyId = BACnetPropertyID.Units;
            this.comboBoxUCUnit.Size = new System.Drawing.Size(431, 50);
            this.comboBoxUCUnit.TabIndex = 57;
            // 
            // textBoxUCDeviceType
            // 
            this.textBoxUCDeviceType.Location = new System.Drawing.Point(452, 286);
            this.textBoxUCDeviceType.Name = "textBoxUCDeviceType";
            this.textBoxUCDeviceType.PropertyId = BACnetPropertyID.DeviceType;
            this.textBoxUCDeviceType.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDeviceType.TabIndex = 55;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 54;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnetPropertyID.Description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 53;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 52;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnetPropertyID.OutOfService;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 15;
            // 
            // groupBoxLoggingRecord
            // 
            this.groupBoxLoggingRecord.Controls.Add(this.groupBoxTimestamp);
            this.groupBoxLoggingRecord.Controls.Add(this.groupBoxLoggingRecordAccumulatorStatus);
            this.groupBoxLoggingRecord.Controls.Add(this.groupBoxLoggingRecordAccumulatedValue);
            this.groupBoxLoggingRecord.Controls.Add(this.groupBoxLoggingRecordPresentValue);
            this.groupBoxLoggingRecord.Enabled = false;
            this.groupBoxLoggingRecord.Location = new System.Drawing.Point(229, 224);
            this.groupBoxLoggingRecord.Name = "groupBoxLoggingRecord";
            this.groupBoxLoggingRecord.Size = new System.Drawing.Size(200, 247);
            this.groupBoxLoggingRecord.TabIndex = 14;
            this.groupBoxLoggingRecord.TabStop = false;
            this.groupBoxLoggingRecord.Text = "Logging-Record";
            // 
            // groupBoxTimestamp
            // 
            this.groupBoxTimestamp.Controls.Add(this.textBoxTimestamp);
            this.groupBoxTimestamp.Enabled = false;
            this.groupBoxTimestamp.Location = new System.Drawing.Point(7, 22);
            this.groupBoxTimestamp.Name = "groupBoxTimestamp";
            this.groupBoxTimestamp.Size = new System.Drawing.Size(187, 50);
            this.groupBoxTimestamp.TabIndex = 3;
            this.groupBoxTimestamp.TabStop = false;
            this.groupBoxTimestamp.Text = "timestamp";
            // 
            // textBoxTimestamp
            // 
            this.textBoxTimestamp.Location = new System.Drawing.Point(7, 21);
            this.textBoxTimestamp.Name = "textBoxTimestamp";
            this.textBoxTimestamp.ReadOnly = true;
            this.textBoxTimestamp.Size = new System.Drawing.Size(153, 20);
            this.textBoxTimestamp.TabIndex = 0;
            this.textBoxTimestamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxLoggingRecordAccumulatorStatus
            // 
            this.groupBoxLoggingRecordAccumulatorStatus.Controls.Add(this.textBoxLoggingRecordAccumulatorStatus);
            this.groupBoxLoggingRecordAccumulatorStatus.Enabled = false;
            this.groupBoxLoggingRecordAccumulatorStatus.Location = new System.Drawing.Point(7, 190);
            this.groupBoxLoggingRecordAccumulatorStatus.Name = "groupBoxLoggingRecordAccumulatorStatus";
            this.groupBoxLoggingRecordAccumulatorStatus.Size = new System.Drawing.Size(187, 50);
            this.groupBoxLoggingRecordAccumulatorStatus.TabIndex = 4;
            this.groupBoxLoggingRecordAccumulatorStatus.TabStop = false;
            this.groupBoxLoggingRecordAccumulatorStatus.Text = "Accumulator-Status";
            // 
            // textBoxLoggingRecordAccumulatorStatus
            // 
            this.textBoxLoggingRecordAccumulatorStatus.Location = new System.Drawing.Point(7, 21);
            this.textBoxLoggingRecordAccumulatorStatus.Name = "textBoxLoggingRecordAccumulatorStatus";
            this.textBoxLoggingRecordAccumulatorStatus.ReadOnly = true;
            this.textBoxLoggingRecordAccumulatorStatus.Size = new System.Drawing.Size(153, 20);
            this.textBoxLoggingRecordAccumulatorStatus.TabIndex = 0;
            this.textBoxLoggingRecordAccumulatorStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxLoggingRecordAccumulatedValue
            // 
            this.groupBoxLoggingRecordAccumulatedValue.Controls.Add(this.textBoxLoggingRecordAccumulatedValue);
            this.groupBoxLoggingRecordAccumulatedValue.Enabled = false;
            this.groupBoxLoggingRecordAccumulatedValue.Location = new System.Drawing.Point(7, 134);
            this.groupBoxLoggingRecordAccumulatedValue.Name = "groupBoxLoggingRecordAccumulatedValue";
            this.groupBoxLoggingRecordAccumulatedValue.Size = new System.Drawing.Size(187, 50);
            this.groupBoxLoggingRecordAccumulatedValue.TabIndex = 3;
            this.groupBoxLoggingRecordAccumulatedValue.TabStop = false;
            this.groupBoxLoggingRecordAccumulatedValue.Text = "Accumulated-Value";
            // 
            // textBoxLoggingRecordAccumulatedValue
            // 
            this.textBoxLoggingRecordAccumulatedValue.Location = new System.Drawing.Point(7, 21);
            this.textBoxLoggingRecordAccumulatedValue.Name = "textBoxLoggingRecordAccumulatedValue";
            this.textBoxLoggingRecordAccumulatedValue.ReadOnly = true;
            this.textBoxLoggingRecordAccumulatedValue.Size = new System.Drawing.Size(153, 20);
            this.textBoxLoggingRecordAccumulatedValue.TabIndex = 0;
            this.textBoxLoggingRecordAccumulatedValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxLoggingRecordPresentValue
            // 
            this.groupBoxLoggingRecordPresentValue.Controls.Add(this.textBoxLoggingRecordPresentValue);
            this.groupBoxLoggingRecordPresentValue.Enabled = false;
            this.groupBoxLoggingRecordPresentValue.Location = new System.Drawing.Point(7, 78);
            this.groupBoxLoggingRecordPresentValue.Name = "groupBoxLoggingRecordPresentValue";
            this.groupBoxLoggingRecordPresentValue.Size = new System.Drawing.Size(187, 50);
            this.groupBoxLoggingRecordPresentValue.TabIndex = 2;
            this.groupBoxLoggingRecordPresentValue.TabStop = false;
            this.groupBoxLoggingRecordPresentValue.Text = "Present-Value";
            // 
            // textBoxLoggingRecordPresentValue
            // 
            this.textBoxLoggingRecordPresentValue.Location = new System.Drawing.Point(7, 21);
            this.textBoxLoggingRecordPresentValue.Name = "textBoxLoggingRecordPresentValue";
            this.textBoxLoggingRecordPresentValue.ReadOnly = true;
            this.textBoxLoggingRecordPresentValue.Size = new System.Drawing.Size(153, 20);
            this.textBoxLoggingRecordPresentValue.TabIndex = 0;
            this.textBoxLoggingRecordPresentValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxPrescale
            // 
            this.groupBoxPrescale.Controls.Add(this.textBoxPrescaleModuloDivide);
            this.groupBoxPrescale.Controls.Add(this.textBoxPrescaleMultiplier);
            this.groupBoxPrescale.Controls.Add(this.buttonWritePrescale);
            this.groupBoxPrescale.Enabled = false;
            this.groupBoxPrescale.Location = new System.Drawing.Point(229, 87);
            this.groupBoxPrescale.Name = "groupBoxPrescale";
            this.groupBoxPrescale.Size = new System.Drawing.Size(200, 75);
            this.groupBoxPrescale.TabIndex = 12;
            this.groupBoxPrescale.TabStop = false;
            this.groupBoxPrescale.Text = "Prescale";
            // 
            // textBoxPrescaleModuloDivide
            // 
            this.textBoxPrescaleModuloDivide.Location = new System.Drawing.Point(7, 45);
            this.textBoxPrescaleModuloDivide.Name = "textBoxPrescaleModuloDivide";
            this.textBoxPrescaleModuloDivide.Size = new System.Drawing.Size(153, 20);
            this.textBoxPrescaleModuloDivide.TabIndex = 4;
            this.textBoxPrescaleModuloDivide.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxPrescaleMultiplier
            // 
            this.textBoxPrescaleMultiplier.Location = new System.Drawing.Point(7, 18);
            this.textBoxPrescaleMultiplier.Name = "textBoxPrescaleMultiplier";
            this.textBoxPrescaleMultiplier.Size = new System.Drawing.Size(153, 20);
            this.textBoxPrescaleMultiplier.TabIndex = 3;
            this.textBoxPrescaleMultiplier.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonWritePrescale
            // 
            this.buttonWritePrescale.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWritePrescale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWritePrescale.Location = new System.Drawing.Point(166, 13);
            this.buttonWritePrescale.Name = "buttonWritePrescale";
            this.buttonWritePrescale.Size = new System.Drawing.Size(28, 28);
            this.buttonWritePrescale.TabIndex = 1;
            this.buttonWritePrescale.UseVisualStyleBackColor = true;
            this.buttonWritePrescale.Click += new System.EventHandler(this.buttonWritePrescale_Click);
            // 
            // groupBoxScale
            // 
            this.groupBoxScale.Controls.Add(this.textBoxScale);
            this.groupBoxScale.Controls.Add(this.comboBoxScaleDataType);
            this.groupBoxScale.Controls.Add(this.buttonWriteScale);
            this.groupBoxScale.Enabled = false;
            this.groupBoxScale.Location = new System.Drawing.Point(229, 6);
            this.groupBoxScale.Name = "groupBoxScale";
            this.groupBoxScale.Size = new System.Drawing.Size(200, 75);
            this.groupBoxScale.TabIndex = 11;
            this.groupBoxScale.TabStop = false;
            this.groupBoxScale.Text = "Scale";
            // 
            // textBoxScale
            // 
            this.textBoxScale.Location = new System.Drawing.Point(7, 45);
            this.textBoxScale.Name = "textBoxScale";
            this.textBoxScale.Size = new System.Drawing.Size(153, 20);
            this.textBoxScale.TabIndex = 2;
            this.textBoxScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboBoxScaleDataType
            // 
            this.comboBoxScaleDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScaleDataType.Enabled = false;
            this.comboBoxScaleDataType.FormattingEnabled = true;
            this.comboBoxScaleDataType.Location = new System.Drawing.Point(7, 18);
            this.comboBoxScaleDataType.Name = "comboBoxScaleDataType";
            this.comboBoxScaleDataType.Size = new System.Drawing.Size(153, 21);
            this.comboBoxScaleDataType.TabIndex = 0;
            // 
            // buttonWriteScale
            // 
            this.buttonWriteScale.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteScale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteScale.Location = new System.Drawing.Point(166, 13);
            this.buttonWriteScale.Name = "buttonWriteScale";
            this.buttonWriteScale.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteScale.TabIndex = 1;
            this.buttonWriteScale.UseVisualStyleBackColor = true;
            this.buttonWriteScale.Click += new System.EventHandler(this.buttonWriteScale_Click);
            // 
            // statusFlagsUC
            // 
            this.statusFlagsUC.Location = new System.Drawing.Point(453, 3);
            this.statusFlagsUC.Name = "statusFlagsUC";
            this.statusFlagsUC.PropertyId = BACnetPropertyID.StatusFlags;
            this.statusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.statusFlagsUC.TabIndex = 2;
            // 
            // propPresentValueUC1
            // 
            this.propPresentValueUC1.Location = new System.Drawing.Point(0, 0);
            this.propPresentValueUC1.Name = "propPresentValueUC1";
            this.propPresentValueUC1.Size = new System.Drawing.Size(440, 90);
            this.propPresentValueUC1.TabIndex = 3;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 68;
            // 
            // ObjAttrAccumulatorUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propPresentValueUC1);
            this.Controls.Add(this.statusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrAccumulatorUC";
            this.Size = new System.Drawing.Size(900, 623);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxLoggingRecord.ResumeLayout(false);
            this.groupBoxTimestamp.ResumeLayout(false);
            this.groupBoxTimestamp.PerformLayout();
            this.groupBoxLoggingRecordAccumulatorStatus.ResumeLayout(false);
            this.groupBoxLoggingRecordAccumulatorStatus.PerformLayout();
            this.groupBoxLoggingRecordAccumulatedValue.ResumeLayout(false);
            this.groupBoxLoggingRecordAccumulatedValue.PerformLayout();
            this.groupBoxLoggingRecordPresentValue.ResumeLayout(false);
            this.groupBoxLoggingRecordPresentValue.PerformLayout();
            this.groupBoxPrescale.ResumeLayout(false);
            this.groupBoxPrescale.PerformLayout();
            this.groupBoxScale.ResumeLayout(false);
            this.groupBoxScale.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBoxPrescale;
        private System.Windows.Forms.Button buttonWritePrescale;
        private System.Windows.Forms.GroupBox groupBoxScale;
        private System.Windows.Forms.ComboBox comboBoxScaleDataType;
        private System.Windows.Forms.Button buttonWriteScale;
        private System.Windows.Forms.TextBox textBoxScale;
        private System.Windows.Forms.TextBox textBoxPrescaleModuloDivide;
        private System.Windows.Forms.TextBox textBoxPrescaleMultiplier;
        private System.Windows.Forms.GroupBox groupBoxLoggingRecord;
        private System.Windows.Forms.GroupBox groupBoxLoggingRecordAccumulatorStatus;
        private System.Windows.Forms.TextBox textBoxLoggingRecordAccumulatorStatus;
        private System.Windows.Forms.GroupBox groupBoxLoggingRecordAccumulatedValue;
        private System.Windows.Forms.TextBox textBoxLoggingRecordAccumulatedValue;
        private System.Windows.Forms.GroupBox groupBoxLoggingRecordPresentValue;
        private System.Windows.Forms.TextBox textBoxLoggingRecordPresentValue;
        private System.Windows.Forms.GroupBox groupBoxTimestamp;
        private System.Windows.Forms.TextBox textBoxTimestamp;
        private System.Windows.Forms.TabPage tabPage3;
        private PropNotificationClassUC notificationClassUC;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropBitStringUC bitStringUCLimitEnable;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCDeviceType;
        private PropTextBoxUC textBoxUCEventState;
        private PropTextBoxUC textBoxUCHighLimit;
        private PropTextBoxUC textBoxUCLowLimit;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropComboBoxUC comboBoxUCUnit;
        private PropTextBoxUC textBoxUCValueSet;
        private PropTextBoxUC textBoxUCValueBeforeChange;
        private PropTextBoxUC textBoxUCMaxPresValue;
        private PropTextBoxUC propTextBoxUCLimitMonitoringInterval;
        private PropTextBoxUC propTextBoxUCPulseRate;
        private PropTextBoxUC textBoxUCPresentValue;
        private PropStatusFlagsUC statusFlagsUC;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropReferenceUC referenceUCLoggingObject;
        private PropTextBoxUC textBoxUCValueChangeTime;
        private PropPresentValueUC propPresentValueUC1;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCProfileLocation;
    }
}
