namespace ValbeRix
{
    partial class ObjAttrBinaryOutputUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            this.propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            this.referenceUCEventAlgorithmInhibitRef = new ValbeRix.PropReferenceUC();
            this.checkBoxUCEventAlgorithmInhibit = new ValbeRix.PropCheckBoxUC();
            this.numericUpDownUCTimeDelayNormal = new ValbeRix.PropNumericUpDownUC();
            this.checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            this.buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            this.comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            this.textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCTimeDelay = new ValbeRix.PropNumericUpDownUC();
            this.bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            this.bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new ValbeRix.PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxUnitUCMinimumOnTime = new ValbeRix.PropTextBoxUnitUC();
            this.textBoxUnitUCMinimumOffTime = new ValbeRix.PropTextBoxUnitUC();
            this.textBoxUCChangeOfStateTime = new ValbeRix.PropTextBoxUC();
            this.textBoxUCTimeOfStateCountReset = new ValbeRix.PropTextBoxUC();
            this.textBoxUCChangeOfStateCount = new ValbeRix.PropTextBoxUC();
            this.textBoxUCTimeOfActiveTimeReset = new ValbeRix.PropTextBoxUC();
            this.textBoxUnitUCElapsedActiveTime = new ValbeRix.PropTextBoxUnitUC();
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.presentValuePriorityUC = new ValbeRix.PropPresentValuePriorityUC();
            this.textBoxUCInactiveText = new ValbeRix.PropTextBoxUC();
            this.textBoxUCActiveText = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDeviceType = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCOutOfService = new ValbeRix.PropCheckBoxUC();
            this.groupBoxPolarity = new System.Windows.Forms.GroupBox();
            this.radioButtonPolarityReverse = new System.Windows.Forms.RadioButton();
            this.radioButtonPolarityNormal = new System.Windows.Forms.RadioButton();
            this.buttonWritePolarity = new System.Windows.Forms.Button();
            this.tabPageCmdPrio = new System.Windows.Forms.TabPage();
            this.priorityArrayUC = new ValbeRix.PropPriorityArrayUC();
            this.comboBoxUCRelinquishDefault = new ValbeRix.PropComboBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.elapsedActiveTimeUC = new ValbeRix.PropElapsedActiveTimeUC();
            this.presentValueUC = new ValbeRix.PropPresentValueUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxPolarity.SuspendLayout();
            this.tabPageCmdPrio.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPageCmdPrio);
            this.tabControl.Location = new System.Drawing.Point(0, 162);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 427);
            this.tabControl.TabIndex = 7;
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
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 401);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = ((BACnet.Types.BACnetPropertyID)(352));
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 56;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = ((BACnet.Types.BACnetPropertyID)(351));
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 55;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = ((BACnet.Types.BACnetPropertyID)(355));
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 54;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = ((BACnet.Types.BACnetPropertyID)(354));
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 53;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = ((BACnet.Types.BACnetPropertyID)(356));
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 52;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(353));
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 49;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = ((BACnet.Types.BACnetPropertyID)(130));
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 47;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 6);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = ((BACnet.Types.BACnetPropertyID)(72));
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 46;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = ((BACnet.Types.BACnetPropertyID)(36));
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 42;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = ((BACnet.Types.BACnetPropertyID)(113));
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 40;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = ((BACnet.Types.BACnetPropertyID)(0));
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(35));
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 36;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.notificationClassUC);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(889, 401);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Notification-Class";
            this.tabPage4.UseVisualStyleBackColor = true;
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
            this.tabPage2.Controls.Add(this.textBoxUnitUCMinimumOnTime);
            this.tabPage2.Controls.Add(this.textBoxUnitUCMinimumOffTime);
            this.tabPage2.Controls.Add(this.textBoxUCChangeOfStateTime);
            this.tabPage2.Controls.Add(this.textBoxUCTimeOfStateCountReset);
            this.tabPage2.Controls.Add(this.textBoxUCChangeOfStateCount);
            this.tabPage2.Controls.Add(this.textBoxUCTimeOfActiveTimeReset);
            this.tabPage2.Controls.Add(this.textBoxUnitUCElapsedActiveTime);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.presentValuePriorityUC);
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
            this.tabPage2.Size = new System.Drawing.Size(889, 401);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBoxUnitUCMinimumOnTime
            // 
            this.textBoxUnitUCMinimumOnTime.Location = new System.Drawing.Point(452, 342);
            this.textBoxUnitUCMinimumOnTime.Name = "textBoxUnitUCMinimumOnTime";
            this.textBoxUnitUCMinimumOnTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(67));
            this.textBoxUnitUCMinimumOnTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCMinimumOnTime.TabIndex = 73;
            // 
            // textBoxUnitUCMinimumOffTime
            // 
            this.textBoxUnitUCMinimumOffTime.Location = new System.Drawing.Point(452, 286);
            this.textBoxUnitUCMinimumOffTime.Name = "textBoxUnitUCMinimumOffTime";
            this.textBoxUnitUCMinimumOffTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(66));
            this.textBoxUnitUCMinimumOffTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCMinimumOffTime.TabIndex = 72;
            // 
            // textBoxUCChangeOfStateTime
            // 
            this.textBoxUCChangeOfStateTime.Location = new System.Drawing.Point(229, 286);
            this.textBoxUCChangeOfStateTime.Name = "textBoxUCChangeOfStateTime";
            this.textBoxUCChangeOfStateTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(16));
            this.textBoxUCChangeOfStateTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCChangeOfStateTime.TabIndex = 71;
            // 
            // textBoxUCTimeOfStateCountReset
            // 
            this.textBoxUCTimeOfStateCountReset.Location = new System.Drawing.Point(229, 230);
            this.textBoxUCTimeOfStateCountReset.Name = "textBoxUCTimeOfStateCountReset";
            this.textBoxUCTimeOfStateCountReset.PropertyId = ((BACnet.Types.BACnetPropertyID)(115));
            this.textBoxUCTimeOfStateCountReset.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCTimeOfStateCountReset.TabIndex = 70;
            // 
            // textBoxUCChangeOfStateCount
            // 
            this.textBoxUCChangeOfStateCount.Location = new System.Drawing.Point(229, 174);
            this.textBoxUCChangeOfStateCount.Name = "textBoxUCChangeOfStateCount";
            this.textBoxUCChangeOfStateCount.PropertyId = ((BACnet.Types.BACnetPropertyID)(15));
            this.textBoxUCChangeOfStateCount.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCChangeOfStateCount.TabIndex = 69;
            // 
            // textBoxUCTimeOfActiveTimeReset
            // 
            this.textBoxUCTimeOfActiveTimeReset.Location = new System.Drawing.Point(6, 334);
            this.textBoxUCTimeOfActiveTimeReset.Name = "textBoxUCTimeOfActiveTimeReset";
            this.textBoxUCTimeOfActiveTimeReset.PropertyId = ((BACnet.Types.BACnetPropertyID)(114));
            this.textBoxUCTimeOfActiveTimeReset.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCTimeOfActiveTimeReset.TabIndex = 68;
            // 
            // textBoxUnitUCElapsedActiveTime
            // 
            this.textBoxUnitUCElapsedActiveTime.Location = new System.Drawing.Point(6, 278);
            this.textBoxUnitUCElapsedActiveTime.Name = "textBoxUnitUCElapsedActiveTime";
            this.textBoxUnitUCElapsedActiveTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(33));
            this.textBoxUnitUCElapsedActiveTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCElapsedActiveTime.TabIndex = 67;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = ((BACnet.Types.BACnetPropertyID)(103));
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 66;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = ((BACnet.Types.BACnetPropertyID)(357));
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 65;
            // 
            // presentValuePriorityUC
            // 
            this.presentValuePriorityUC.Location = new System.Drawing.Point(6, 166);
            this.presentValuePriorityUC.Name = "presentValuePriorityUC";
            this.presentValuePriorityUC.SinglePriority = null;
            this.presentValuePriorityUC.SinglePriorityValue = null;
            this.presentValuePriorityUC.Size = new System.Drawing.Size(200, 106);
            this.presentValuePriorityUC.TabIndex = 64;
            // 
            // textBoxUCInactiveText
            // 
            this.textBoxUCInactiveText.Location = new System.Drawing.Point(229, 62);
            this.textBoxUCInactiveText.Name = "textBoxUCInactiveText";
            this.textBoxUCInactiveText.PropertyId = ((BACnet.Types.BACnetPropertyID)(46));
            this.textBoxUCInactiveText.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCInactiveText.TabIndex = 62;
            // 
            // textBoxUCActiveText
            // 
            this.textBoxUCActiveText.Location = new System.Drawing.Point(229, 6);
            this.textBoxUCActiveText.Name = "textBoxUCActiveText";
            this.textBoxUCActiveText.PropertyId = ((BACnet.Types.BACnetPropertyID)(4));
            this.textBoxUCActiveText.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCActiveText.TabIndex = 61;
            // 
            // textBoxUCDeviceType
            // 
            this.textBoxUCDeviceType.Location = new System.Drawing.Point(452, 230);
            this.textBoxUCDeviceType.Name = "textBoxUCDeviceType";
            this.textBoxUCDeviceType.PropertyId = ((BACnet.Types.BACnetPropertyID)(31));
            this.textBoxUCDeviceType.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDeviceType.TabIndex = 59;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = ((BACnet.Types.BACnetPropertyID)(168));
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 58;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = ((BACnet.Types.BACnetPropertyID)(28));
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 57;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = ((BACnet.Types.BACnetPropertyID)(77));
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 56;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = ((BACnet.Types.BACnetPropertyID)(81));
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
            // tabPageCmdPrio
            // 
            this.tabPageCmdPrio.Controls.Add(this.priorityArrayUC);
            this.tabPageCmdPrio.Controls.Add(this.comboBoxUCRelinquishDefault);
            this.tabPageCmdPrio.Location = new System.Drawing.Point(4, 22);
            this.tabPageCmdPrio.Name = "tabPageCmdPrio";
            this.tabPageCmdPrio.Size = new System.Drawing.Size(889, 401);
            this.tabPageCmdPrio.TabIndex = 2;
            this.tabPageCmdPrio.Text = "Priority Array";
            this.tabPageCmdPrio.UseVisualStyleBackColor = true;
            // 
            // priorityArrayUC
            // 
            this.priorityArrayUC.Location = new System.Drawing.Point(4, 4);
            this.priorityArrayUC.Name = "priorityArrayUC";
            this.priorityArrayUC.Size = new System.Drawing.Size(585, 355);
            this.priorityArrayUC.TabIndex = 63;
            // 
            // comboBoxUCRelinquishDefault
            // 
            this.comboBoxUCRelinquishDefault.Location = new System.Drawing.Point(595, 4);
            this.comboBoxUCRelinquishDefault.Name = "comboBoxUCRelinquishDefault";
            this.comboBoxUCRelinquishDefault.PropertyId = ((BACnet.Types.BACnetPropertyID)(104));
            this.comboBoxUCRelinquishDefault.Size = new System.Drawing.Size(291, 50);
            this.comboBoxUCRelinquishDefault.TabIndex = 4;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = ((BACnet.Types.BACnetPropertyID)(111));
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 8;
            // 
            // elapsedActiveTimeUC
            // 
            this.elapsedActiveTimeUC.Location = new System.Drawing.Point(0, 96);
            this.elapsedActiveTimeUC.Name = "elapsedActiveTimeUC";
            this.elapsedActiveTimeUC.Size = new System.Drawing.Size(440, 60);
            this.elapsedActiveTimeUC.TabIndex = 9;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 10;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = ((BACnet.Types.BACnetPropertyID)(485));
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 74;
            // 
            // ObjAttrBinaryOutputUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.elapsedActiveTimeUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrBinaryOutputUC";
            this.Size = new System.Drawing.Size(900, 592);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxPolarity.ResumeLayout(false);
            this.groupBoxPolarity.PerformLayout();
            this.tabPageCmdPrio.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBoxPolarity;
        private System.Windows.Forms.RadioButton radioButtonPolarityReverse;
        private System.Windows.Forms.RadioButton radioButtonPolarityNormal;
        private System.Windows.Forms.Button buttonWritePolarity;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage tabPageCmdPrio;
        private System.Windows.Forms.TabPage tabPage4;
        private PropNotificationClassUC notificationClassUC;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropTextBoxUC textBoxUCDeviceType;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCEventState;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropTextBoxUC textBoxUCActiveText;
        private PropTextBoxUC textBoxUCInactiveText;
        private PropComboBoxUC comboBoxUCRelinquishDefault;
        private PropPriorityArrayUC priorityArrayUC;
        private PropPresentValuePriorityUC presentValuePriorityUC;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropElapsedActiveTimeUC elapsedActiveTimeUC;
        private PropPresentValueUC presentValueUC;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUnitUC textBoxUnitUCElapsedActiveTime;
        private PropTextBoxUC textBoxUCTimeOfActiveTimeReset;
        private PropTextBoxUC textBoxUCChangeOfStateTime;
        private PropTextBoxUC textBoxUCTimeOfStateCountReset;
        private PropTextBoxUC textBoxUCChangeOfStateCount;
        private PropTextBoxUnitUC textBoxUnitUCMinimumOnTime;
        private PropTextBoxUnitUC textBoxUnitUCMinimumOffTime;
        private PropTextBoxUC textBoxUCProfileLocation;
    }
}
