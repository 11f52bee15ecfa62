namespace ValbeRix {
    partial class ObjAttrAnalogInputUC {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.referenceUCEventAlgorithmInhibitRef = new ValbeRix.PropReferenceUC();
            this.propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            this.propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            this.buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            this.comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            this.bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            this.numericUpDownUCTimeDelay = new ValbeRix.PropNumericUpDownUC();
            this.numericUpDownUCTimeDelayNormal = new ValbeRix.PropNumericUpDownUC();
            this.checkBoxUCEventAlgorithmInhibit = new ValbeRix.PropCheckBoxUC();
            this.bitStringUCLimitEnable = new ValbeRix.PropBitStringUC();
            this.textBoxUCHighLimit = new ValbeRix.PropTextBoxUC();
            this.textBoxUCLowLimit = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDeadband = new ValbeRix.PropTextBoxUC();
            this.textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            this.bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new ValbeRix.PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.propNumericUpDownUnitUCUpdateInterval = new ValbeRix.PropNumericUpDownUnitUC();
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.comboBoxUCUnit = new ValbeRix.PropComboBoxUC();
            this.textBoxUCDeviceType = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.checkBoxUCOutOfService = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCPresentValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCCOVIncrement = new ValbeRix.PropTextBoxUC();
            this.textBoxUCMaxPresValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCMinPresValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCResolution = new ValbeRix.PropTextBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.presentValueUC = new ValbeRix.PropPresentValueUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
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
            this.tabControl.Size = new System.Drawing.Size(897, 402);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.referenceUCEventAlgorithmInhibitRef);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTexts);
            this.tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelay);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelayNormal);
            this.tabPage1.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
            this.tabPage1.Controls.Add(this.bitStringUCLimitEnable);
            this.tabPage1.Controls.Add(this.textBoxUCHighLimit);
            this.tabPage1.Controls.Add(this.textBoxUCLowLimit);
            this.tabPage1.Controls.Add(this.textBoxUCDeadband);
            this.tabPage1.Controls.Add(this.textBoxUCEventState);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 376);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.EVENT_ALGORITHM_INHIBIT_REF;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 49;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.EVENT_MESSAGE_TEXTS_CONFIG;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 48;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.EVENT_MESSAGE_TEXTS;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 47;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.EVENT_TIME_STAMPS;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 46;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 251);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.NOTIFY_TYPE;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 45;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.EVENT_DETECTION_ENABLE;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 33;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.EVENT_ENABLE;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 35;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = BACnet.Types.BACnetPropertyID.TIME_DELAY;
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 39;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnet.Types.BACnetPropertyID.TIME_DELAY_NORMAL;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 40;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.EVENT_ALGORITHM_INHIBIT;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 34;
            // 
            // bitStringUCLimitEnable
            // 
            this.bitStringUCLimitEnable.Location = new System.Drawing.Point(233, 6);
            this.bitStringUCLimitEnable.Name = "bitStringUCLimitEnable";
            this.bitStringUCLimitEnable.PropertyId = BACnet.Types.BACnetPropertyID.LIMIT_ENABLE;
            this.bitStringUCLimitEnable.Size = new System.Drawing.Size(200, 71);
            this.bitStringUCLimitEnable.TabIndex = 38;
            // 
            // textBoxUCHighLimit
            // 
            this.textBoxUCHighLimit.Location = new System.Drawing.Point(233, 83);
            this.textBoxUCHighLimit.Name = "textBoxUCHighLimit";
            this.textBoxUCHighLimit.PropertyId = BACnet.Types.BACnetPropertyID.HIGH_LIMIT;
            this.textBoxUCHighLimit.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCHighLimit.TabIndex = 42;
            // 
            // textBoxUCLowLimit
            // 
            this.textBoxUCLowLimit.Location = new System.Drawing.Point(233, 139);
            this.textBoxUCLowLimit.Name = "textBoxUCLowLimit";
            this.textBoxUCLowLimit.PropertyId = BACnet.Types.BACnetPropertyID.LOW_LIMIT;
            this.textBoxUCLowLimit.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCLowLimit.TabIndex = 43;
            // 
            // textBoxUCDeadband
            // 
            this.textBoxUCDeadband.Location = new System.Drawing.Point(233, 195);
            this.textBoxUCDeadband.Name = "textBoxUCDeadband";
            this.textBoxUCDeadband.PropertyId = BACnet.Types.BACnetPropertyID.DEADBAND;
            this.textBoxUCDeadband.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCDeadband.TabIndex = 44;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.EVENT_STATE;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 41;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.ACKED_TRANSITIONS;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 37;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.notificationClassUC);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 376);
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
            this.notificationClassUC.TabIndex = 34;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.propNumericUpDownUnitUCUpdateInterval);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.comboBoxUCUnit);
            this.tabPage2.Controls.Add(this.textBoxUCDeviceType);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Controls.Add(this.textBoxUCPresentValue);
            this.tabPage2.Controls.Add(this.textBoxUCCOVIncrement);
            this.tabPage2.Controls.Add(this.textBoxUCMaxPresValue);
            this.tabPage2.Controls.Add(this.textBoxUCMinPresValue);
            this.tabPage2.Controls.Add(this.textBoxUCResolution);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 376);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // propNumericUpDownUnitUCUpdateInterval
            // 
            this.propNumericUpDownUnitUCUpdateInterval.Location = new System.Drawing.Point(229, 6);
            this.propNumericUpDownUnitUCUpdateInterval.Name = "propNumericUpDownUnitUCUpdateInterval";
            this.propNumericUpDownUnitUCUpdateInterval.PropertyId = BACnet.Types.BACnetPropertyID.UPDATE_INTERVAL;
            this.propNumericUpDownUnitUCUpdateInterval.Size = new System.Drawing.Size(200, 50);
            this.propNumericUpDownUnitUCUpdateInterval.TabIndex = 85;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.RELIABILITY;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 62;
            // 
            // comboBoxUCUnit
            // 
            this.comboBoxUCUnit.Location = new System.Drawing.Point(452, 230);
            this.comboBoxUCUnit.Name = "comboBoxUCUnit";
            this.comboBoxUCUnit.PropertyId = BACnet.Types.BACnetPropertyID.UNITS;
            this.comboBoxUCUnit.Size = new System.Drawing.Size(431, 50);
            this.comboBoxUCUnit.TabIndex = 54;
            // 
            // textBoxUCDeviceType
            // 
            this.textBoxUCDeviceType.Location = new System.Drawing.Point(452, 286);
            this.textBoxUCDeviceType.Name = "textBoxUCDeviceType";
            this.textBoxUCDeviceType.PropertyId = BACnet.Types.BACnetPropertyID.DEVICE_TYPE;
            this.textBoxUCDeviceType.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDeviceType.TabIndex = 52;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROFILE_NAME;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 51;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.DESCRIPTION;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 50;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.OBJECT_NAME;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 49;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.RELIABILITY_EVALUATION_INHIBIT;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 11;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.OUT_OF_SERVICE;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 12;
            // 
            // textBoxUCPresentValue
            // 
            this.textBoxUCPresentValue.Enabled = false;
            this.textBoxUCPresentValue.Location = new System.Drawing.Point(6, 166);
            this.textBoxUCPresentValue.Name = "textBoxUCPresentValue";
            this.textBoxUCPresentValue.PropertyId = BACnet.Types.BACnetPropertyID.PRESENT_VALUE;
            this.textBoxUCPresentValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCPresentValue.TabIndex = 43;
            // 
            // textBoxUCCOVIncrement
            // 
            this.textBoxUCCOVIncrement.Location = new System.Drawing.Point(6, 222);
            this.textBoxUCCOVIncrement.Name = "textBoxUCCOVIncrement";
            this.textBoxUCCOVIncrement.PropertyId = BACnet.Types.BACnetPropertyID.COV_INCREMENT;
            this.textBoxUCCOVIncrement.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCCOVIncrement.TabIndex = 44;
            // 
            // textBoxUCMaxPresValue
            // 
            this.textBoxUCMaxPresValue.Location = new System.Drawing.Point(229, 62);
            this.textBoxUCMaxPresValue.Name = "textBoxUCMaxPresValue";
            this.textBoxUCMaxPresValue.PropertyId = BACnet.Types.BACnetPropertyID.MAX_PRES_VALUE;
            this.textBoxUCMaxPresValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMaxPresValue.TabIndex = 46;
            // 
            // textBoxUCMinPresValue
            // 
            this.textBoxUCMinPresValue.Location = new System.Drawing.Point(229, 118);
            this.textBoxUCMinPresValue.Name = "textBoxUCMinPresValue";
            this.textBoxUCMinPresValue.PropertyId = BACnet.Types.BACnetPropertyID.MIN_PRES_VALUE;
            this.textBoxUCMinPresValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMinPresValue.TabIndex = 47;
            // 
            // textBoxUCResolution
            // 
            this.textBoxUCResolution.Location = new System.Drawing.Point(229, 174);
            this.textBoxUCResolution.Name = "textBoxUCResolution";
            this.textBoxUCResolution.PropertyId = BACnet.Types.BACnetPropertyID.RESOLUTION;
            this.textBoxUCResolution.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCResolution.TabIndex = 48;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.STATUS_FLAGS;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 1;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 2;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 86;
            // 
            // ObjAttrAnalogInputUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrAnalogInputUC";
            this.Size = new System.Drawing.Size(900, 502);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage tabPage3;
        private PropNotificationClassUC notificationClassUC;

        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;

        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropBitStringUC bitStringUCLimitEnable;

        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;

        private PropTextBoxUC textBoxUCHighLimit;
        private PropTextBoxUC textBoxUCDeadband;
        private PropTextBoxUC textBoxUCLowLimit;
        private PropTextBoxUC textBoxUCPresentValue;
        private PropTextBoxUC textBoxUCCOVIncrement;
        private PropTextBoxUC textBoxUCResolution;
        private PropTextBoxUC textBoxUCMinPresValue;
        private PropTextBoxUC textBoxUCMaxPresValue;
        private PropTextBoxUC textBoxUCDeviceType;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCEventState;

        private PropComboBoxUC comboBoxUCNotifyType;
        private PropComboBoxUC comboBoxUCUnit;

        private PropButtonUC buttonUCEventTimeStamps;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;

        private PropStatusFlagsUC propStatusFlagsUC;

        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;

        private PropPresentValueUC presentValueUC;
        private PropComboBoxUC comboBoxUCReliability;
        private PropNumericUpDownUnitUC propNumericUpDownUnitUCUpdateInterval;
        private PropTextBoxUC textBoxUCProfileLocation;
    }
}
