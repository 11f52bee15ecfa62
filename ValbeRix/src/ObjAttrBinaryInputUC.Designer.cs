using BACnet.Types;
namespace ValbeRix
{
    partial class ObjAttrBinaryInputUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBoxAlarmValue;
        private System.Windows.Forms.Button buttonWriteAlarmValue;

        private System.Windows.Forms.GroupBox groupBoxPolarity;
        private System.Windows.Forms.Button buttonWritePolarity;
        private System.Windows.Forms.RadioButton radioButtonPolarityReverse;
        private System.Windows.Forms.RadioButton radioButtonPolarityNormal;
        private System.Windows.Forms.RadioButton radioButtonAlarmValueActive;
        private System.Windows.Forms.RadioButton radioButtonAlarmValueInactive;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage tabPage3;
        private PropNotificationClassUC notificationClassUC;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCDeviceType;
        private PropTextBoxUC textBoxUCEventState;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropTextBoxUC textBoxUCInactiveText;
        private PropTextBoxUC textBoxUCActiveText;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropComboBoxUC comboBoxUCPresentValue;
        private PropElapsedActiveTimeUC elapsedActiveTimeUC;
        private PropPresentValueUC presentValueUC;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCChangeOfStateTime;
        private PropTextBoxUC textBoxUCTimeOfStateCountReset;
        private PropTextBoxUC textBoxUCChangeOfStateCount;
        private PropTextBoxUC textBoxUCTimeOfActiveTimeReset;
        private PropTextBoxUnitUC textBoxUnitUCElapsedActiveTime;
        private PropTextBoxUC textBoxUCProfileLocation;


        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.propButtonUCEventMessageTextsConfig = new PropButtonUC();
            this.propButtonUCEventMessageTexts = new PropButtonUC();
            this.referenceUCEventAlgorithmInhibitRef = new PropReferenceUC();
            this.checkBoxUCEventAlgorithmInhibit = new PropCheckBoxUC();
            this.numericUpDownUCTimeDelayNormal = new PropNumericUpDownUC();
            this.checkBoxUCEventDetectionEnable = new PropCheckBoxUC();
            this.buttonUCEventTimeStamps = new PropButtonUC();
            this.comboBoxUCNotifyType = new PropComboBoxUC();
            this.textBoxUCEventState = new PropTextBoxUC();
            this.numericUpDownUCTimeDelay = new PropNumericUpDownUC();
            this.bitStringUCAckedTransitions = new PropBitStringUC();
            this.bitStringUCEventEnable = new PropBitStringUC();
            this.groupBoxAlarmValue = new System.Windows.Forms.GroupBox();
            this.radioButtonAlarmValueActive = new System.Windows.Forms.RadioButton();
            this.radioButtonAlarmValueInactive = new System.Windows.Forms.RadioButton();
            this.buttonWriteAlarmValue = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxUCChangeOfStateTime = new PropTextBoxUC();
            this.textBoxUCTimeOfStateCountReset = new PropTextBoxUC();
            this.textBoxUCChangeOfStateCount = new PropTextBoxUC();
            this.textBoxUCTimeOfActiveTimeReset = new PropTextBoxUC();
            this.textBoxUnitUCElapsedActiveTime = new PropTextBoxUnitUC();
            this.comboBoxUCReliability = new PropComboBoxUC();
            this.comboBoxUCPresentValue = new PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            this.textBoxUCInactiveText = new PropTextBoxUC();
            this.textBoxUCActiveText = new PropTextBoxUC();
            this.textBoxUCDeviceType = new PropTextBoxUC();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.checkBoxUCOutOfService = new PropCheckBoxUC();
            this.groupBoxPolarity = new System.Windows.Forms.GroupBox();
            this.radioButtonPolarityReverse = new System.Windows.Forms.RadioButton();
            this.radioButtonPolarityNormal = new System.Windows.Forms.RadioButton();
            this.buttonWritePolarity = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new PropStatusFlagsUC();
            this.elapsedActiveTimeUC = new PropElapsedActiveTimeUC();
            this.presentValueUC = new PropPresentValueUC();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxAlarmValue.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxPolarity.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(0, 162);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 400);
            this.tabControl.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTexts);
            this.tabPage1.Controls.Add(this.referenceUCEventAlgorithmInhibitRef);
            this.tabPage1.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelayNormal);
            this.tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPage1.Controls.Add(this.textBoxUCEventState);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelay);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
            this.tabPage1.Controls.Add(this.groupBoxAlarmValue);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 374);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.eventMessageTextsConfig;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 53;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.eventMessageTexts;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 52;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.eventAlgorithmInhibitRef;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 51;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.eventAlgorithmInhibit;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 50;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnet.Types.BACnetPropertyID.timeDelayNormal;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 49;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.eventDetectionEnable;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 48;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.eventTimeStamps;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 47;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 74);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.notifyType;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 46;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.eventState;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 42;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = BACnet.Types.BACnetPropertyID.timeDelay;
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 40;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.ackedTransitions;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.eventEnable;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 36;
            // 
            // groupBoxAlarmValue
            // 
            this.groupBoxAlarmValue.Controls.Add(this.radioButtonAlarmValueActive);
            this.groupBoxAlarmValue.Controls.Add(this.radioButtonAlarmValueInactive);
            this.groupBoxAlarmValue.Controls.Add(this.buttonWriteAlarmValue);
            this.groupBoxAlarmValue.Enabled = false;
            this.groupBoxAlarmValue.Location = new System.Drawing.Point(233, 6);
            this.groupBoxAlarmValue.Name = "groupBoxAlarmValue";
            this.groupBoxAlarmValue.Size = new System.Drawing.Size(200, 62);
            this.groupBoxAlarmValue.TabIndex = 0;
            this.groupBoxAlarmValue.TabStop = false;
            this.groupBoxAlarmValue.Text = "Alarm-Value";
            // 
            // radioButtonAlarmValueActive
            // 
            this.radioButtonAlarmValueActive.AutoSize = true;
            this.radioButtonAlarmValueActive.Location = new System.Drawing.Point(7, 39);
            this.radioButtonAlarmValueActive.Name = "radioButtonAlarmValueActive";
            this.radioButtonAlarmValueActive.Size = new System.Drawing.Size(40, 17);
            this.radioButtonAlarmValueActive.TabIndex = 1;
            this.radioButtonAlarmValueActive.TabStop = true;
            this.radioButtonAlarmValueActive.Text = "Ein";
            this.radioButtonAlarmValueActive.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlarmValueInactive
            // 
            this.radioButtonAlarmValueInactive.AutoSize = true;
            this.radioButtonAlarmValueInactive.Location = new System.Drawing.Point(7, 17);
            this.radioButtonAlarmValueInactive.Name = "radioButtonAlarmValueInactive";
            this.radioButtonAlarmValueInactive.Size = new System.Drawing.Size(43, 17);
            this.radioButtonAlarmValueInactive.TabIndex = 0;
            this.radioButtonAlarmValueInactive.TabStop = true;
            this.radioButtonAlarmValueInactive.Text = "Aus";
            this.radioButtonAlarmValueInactive.UseVisualStyleBackColor = true;
            // 
            // buttonWriteAlarmValue
            // 
            this.buttonWriteAlarmValue.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteAlarmValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteAlarmValue.Location = new System.Drawing.Point(166, 13);
            this.buttonWriteAlarmValue.Name = "buttonWriteAlarmValue";
            this.buttonWriteAlarmValue.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteAlarmValue.TabIndex = 2;
            this.buttonWriteAlarmValue.UseVisualStyleBackColor = true;
            this.buttonWriteAlarmValue.Click += new System.EventHandler(this.buttonWriteAlarmValue_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.notificationClassUC);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 374);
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
            this.tabPage2.Controls.Add(this.textBoxUCChangeOfStateTime);
            this.tabPage2.Controls.Add(this.textBoxUCTimeOfStateCountReset);
            this.tabPage2.Controls.Add(this.textBoxUCChangeOfStateCount);
            this.tabPage2.Controls.Add(this.textBoxUCTimeOfActiveTimeReset);
            this.tabPage2.Controls.Add(this.textBoxUnitUCElapsedActiveTime);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.comboBoxUCPresentValue);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.textBoxUCInactiveText);
            this.tabPage2.Controls.Add(this.textBoxUCActiveText);
            this.tabPage2.Controls.Add(this.textBoxUCDeviceType);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Controls.Add(this.groupBoxPolarity);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 374);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBoxUCChangeOfStateTime
            // 
            this.textBoxUCChangeOfStateTime.Location = new System.Drawing.Point(229, 286);
            this.textBoxUCChangeOfStateTime.Name = "textBoxUCChangeOfStateTime";
            this.textBoxUCChangeOfStateTime.PropertyId = BACnet.Types.BACnetPropertyID.changeOfStateTime;
            this.textBoxUCChangeOfStateTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCChangeOfStateTime.TabIndex = 76;
            // 
            // textBoxUCTimeOfStateCountReset
            // 
            this.textBoxUCTimeOfStateCountReset.Location = new System.Drawing.Point(229, 230);
            this.textBoxUCTimeOfStateCountReset.Name = "textBoxUCTimeOfStateCountReset";
            this.textBoxUCTimeOfStateCountReset.PropertyId = BACnet.Types.BACnetPropertyID.timeOfStateCountReset;
            this.textBoxUCTimeOfStateCountReset.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCTimeOfStateCountReset.TabIndex = 75;
            // 
            // textBoxUCChangeOfStateCount
            // 
            this.textBoxUCChangeOfStateCount.Location = new System.Drawing.Point(229, 174);
            this.textBoxUCChangeOfStateCount.Name = "textBoxUCChangeOfStateCount";
            this.textBoxUCChangeOfStateCount.PropertyId = BACnet.Types.BACnetPropertyID.changeOfStateCount;
            this.textBoxUCChangeOfStateCount.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCChangeOfStateCount.TabIndex = 74;
            // 
            // textBoxUCTimeOfActiveTimeReset
            // 
            this.textBoxUCTimeOfActiveTimeReset.Location = new System.Drawing.Point(6, 278);
            this.textBoxUCTimeOfActiveTimeReset.Name = "textBoxUCTimeOfActiveTimeReset";
            this.textBoxUCTimeOfActiveTimeReset.PropertyId = BACnet.Types.BACnetPropertyID.timeOfActiveTimeReset;
            this.textBoxUCTimeOfActiveTimeReset.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCTimeOfActiveTimeReset.TabIndex = 73;
            // 
            // textBoxUnitUCElapsedActiveTime
            // 
            this.textBoxUnitUCElapsedActiveTime.Location = new System.Drawing.Point(6, 222);
            this.textBoxUnitUCElapsedActiveTime.Name = "textBoxUnitUCElapsedActiveTime";
            this.textBoxUnitUCElapsedActiveTime.PropertyId = BACnet.Types.BACnetPropertyID.elapsedActiveTime;
            this.textBoxUnitUCElapsedActiveTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCElapsedActiveTime.TabIndex = 72;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 61;
            // 
            // comboBoxUCPresentValue
            // 
            this.comboBoxUCPresentValue.Location = new System.Drawing.Point(6, 166);
            this.comboBoxUCPresentValue.Name = "comboBoxUCPresentValue";
            this.comboBoxUCPresentValue.PropertyId = BACnet.Types.BACnetPropertyID.presentValue;
            this.comboBoxUCPresentValue.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCPresentValue.TabIndex = 60;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.reliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 59;
            // 
            // textBoxUCInactiveText
            // 
            this.textBoxUCInactiveText.Location = new System.Drawing.Point(229, 62);
            this.textBoxUCInactiveText.Name = "textBoxUCInactiveText";
            this.textBoxUCInactiveText.PropertyId = BACnet.Types.BACnetPropertyID.inactiveText;
            this.textBoxUCInactiveText.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCInactiveText.TabIndex = 58;
            // 
            // textBoxUCActiveText
            // 
            this.textBoxUCActiveText.Location = new System.Drawing.Point(229, 6);
            this.textBoxUCActiveText.Name = "textBoxUCActiveText";
            this.textBoxUCActiveText.PropertyId = BACnet.Types.BACnetPropertyID.activeText;
            this.textBoxUCActiveText.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCActiveText.TabIndex = 57;
            // 
            // textBoxUCDeviceType
            // 
            this.textBoxUCDeviceType.Location = new System.Drawing.Point(452, 230);
            this.textBoxUCDeviceType.Name = "textBoxUCDeviceType";
            this.textBoxUCDeviceType.PropertyId = BACnet.Types.BACnetPropertyID.deviceType;
            this.textBoxUCDeviceType.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDeviceType.TabIndex = 55;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.profileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 54;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 53;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.objectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 52;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.outOfService;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 10;
            // 
            // groupBoxPolarity
            // 
            this.groupBoxPolarity.Controls.Add(this.radioButtonPolarityReverse);
            this.groupBoxPolarity.Controls.Add(this.radioButtonPolarityNormal);
            this.groupBoxPolarity.Controls.Add(this.buttonWritePolarity);
            this.groupBoxPolarity.Enabled = false;
            this.groupBoxPolarity.Location = new System.Drawing.Point(229, 118);
            this.groupBoxPolarity.Name = "groupBoxPolarity";
            this.groupBoxPolarity.Size = new System.Drawing.Size(200, 50);
            this.groupBoxPolarity.TabIndex = 3;
            this.groupBoxPolarity.TabStop = false;
            this.groupBoxPolarity.Text = "Polarity";
            // 
            // radioButtonPolarityReverse
            // 
            this.radioButtonPolarityReverse.AutoSize = true;
            this.radioButtonPolarityReverse.Location = new System.Drawing.Point(82, 21);
            this.radioButtonPolarityReverse.Name = "radioButtonPolarityReverse";
            this.radioButtonPolarityReverse.Size = new System.Drawing.Size(65, 17);
            this.radioButtonPolarityReverse.TabIndex = 1;
            this.radioButtonPolarityReverse.TabStop = true;
            this.radioButtonPolarityReverse.Text = "Reverse";
            this.radioButtonPolarityReverse.UseVisualStyleBackColor = true;
            // 
            // radioButtonPolarityNormal
            // 
            this.radioButtonPolarityNormal.AutoSize = true;
            this.radioButtonPolarityNormal.Location = new System.Drawing.Point(7, 21);
            this.radioButtonPolarityNormal.Name = "radioButtonPolarityNormal";
            this.radioButtonPolarityNormal.Size = new System.Drawing.Size(58, 17);
            this.radioButtonPolarityNormal.TabIndex = 0;
            this.radioButtonPolarityNormal.TabStop = true;
            this.radioButtonPolarityNormal.Text = "Normal";
            this.radioButtonPolarityNormal.UseVisualStyleBackColor = true;
            // 
            // buttonWritePolarity
            // 
            this.buttonWritePolarity.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWritePolarity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWritePolarity.Location = new System.Drawing.Point(166, 13);
            this.buttonWritePolarity.Name = "buttonWritePolarity";
            this.buttonWritePolarity.Size = new System.Drawing.Size(28, 28);
            this.buttonWritePolarity.TabIndex = 2;
            this.buttonWritePolarity.UseVisualStyleBackColor = true;
            this.buttonWritePolarity.Click += new System.EventHandler(this.buttonWritePolarity_Click);
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.statusFlags;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 4;
            // 
            // elapsedActiveTimeUC
            // 
            this.elapsedActiveTimeUC.Location = new System.Drawing.Point(0, 96);
            this.elapsedActiveTimeUC.Name = "elapsedActiveTimeUC";
            this.elapsedActiveTimeUC.Size = new System.Drawing.Size(440, 60);
            this.elapsedActiveTimeUC.TabIndex = 5;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 6;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.profileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 77;
            // 
            // ObjAttrBinaryInputUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.elapsedActiveTimeUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrBinaryInputUC";
            this.Size = new System.Drawing.Size(900, 567);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxAlarmValue.ResumeLayout(false);
            this.groupBoxAlarmValue.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxPolarity.ResumeLayout(false);
            this.groupBoxPolarity.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
