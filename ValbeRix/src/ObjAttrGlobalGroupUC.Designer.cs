namespace ValbeRix
{
    partial class ObjAttrGlobalGroupUC
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.buttonUCEventTimeStamps = new PropButtonUC();
            this.comboBoxUCNotifyType = new PropComboBoxUC();
            this.textBoxUCEventState = new PropTextBoxUC();
            this.numericUpDownUCTimeDelay = new PropNumericUpDownUC();
            this.bitStringUCAckedTransitions = new PropBitStringUC();
            this.bitStringUCEventEnable = new PropBitStringUC();
            this.checkBoxUCEventDetectionEnable = new PropCheckBoxUC();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            this.textBoxUCClientCovIncrement = new PropTextBoxClientCOVIncrementUC();
            this.groupBoxCOVURecipients = new System.Windows.Forms.GroupBox();
            this.extGridCOVURecipients = new ALROREN.Controls.ExtGrid();
            this.numericUpDownUnitUCCOVUPeriod = new PropNumericUpDownUnitUC();
            this.propNumericUpDownUnitUCUpdateInterval = new PropNumericUpDownUnitUC();
            this.propNumericUpDownUnitUCRequestedUpdateInterval = new PropNumericUpDownUnitUC();
            this.numericUpDownUnitUCCOVResubscribeInterval = new PropNumericUpDownUnitUC();
            this.comboBoxUCReliability = new PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            this.checkBoxUCOutOfService = new PropCheckBoxUC();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.propMemberStatusFlagsUC = new PropStatusFlagsUC();
            this.groupMembersUC = new ValbeRix.ObjAttr.PropertyUserControls.PropGroupMembers();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.presentValueUC = new PropPresentValueUC();
            this.propStatusFlagsUC = new PropStatusFlagsUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxCOVURecipients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridCOVURecipients)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 488);
            this.tabControl.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTexts);
            this.tabPage1.Controls.Add(this.referenceUCEventAlgorithmInhibitRef);
            this.tabPage1.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelayNormal);
            this.tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPage1.Controls.Add(this.textBoxUCEventState);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelay);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
            this.tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(889, 462);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(233, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.EventMessageTextsConfig;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 73;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(233, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.EventMessageTexts;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 72;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.EventAlgorithmInhibitRef;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 71;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.EventAlgorithmInhibit;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 70;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnet.Types.BACnetPropertyID.TimeDelayNormal;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 69;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(233, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.EventTimeStamps;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 68;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 249);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.NotifyType;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 67;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(233, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.EventState;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 66;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = BACnet.Types.BACnetPropertyID.TimeDelay;
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 65;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(233, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.AckedTransitions;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 64;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.EventEnable;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 63;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.EventDetectionEnable;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 58;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.notificationClassUC);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 462);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Notification-Class";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // notificationClassUC
            // 
            this.notificationClassUC.Location = new System.Drawing.Point(6, 6);
            this.notificationClassUC.Margin = new System.Windows.Forms.Padding(0);
            this.notificationClassUC.Name = "notificationClassUC";
            this.notificationClassUC.Size = new System.Drawing.Size(427, 184);
            this.notificationClassUC.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.textBoxUCClientCovIncrement);
            this.tabPage2.Controls.Add(this.groupBoxCOVURecipients);
            this.tabPage2.Controls.Add(this.numericUpDownUnitUCCOVUPeriod);
            this.tabPage2.Controls.Add(this.propNumericUpDownUnitUCUpdateInterval);
            this.tabPage2.Controls.Add(this.propNumericUpDownUnitUCRequestedUpdateInterval);
            this.tabPage2.Controls.Add(this.numericUpDownUnitUCCOVResubscribeInterval);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 462);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBoxUCClientCovIncrement
            // 
            this.textBoxUCClientCovIncrement.Location = new System.Drawing.Point(229, 174);
            this.textBoxUCClientCovIncrement.Name = "textBoxUCClientCovIncrement";
            this.textBoxUCClientCovIncrement.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCClientCovIncrement.TabIndex = 87;
            // 
            // groupBoxCOVURecipients
            // 
            this.groupBoxCOVURecipients.Controls.Add(this.extGridCOVURecipients);
            this.groupBoxCOVURecipients.Enabled = false;
            this.groupBoxCOVURecipients.Location = new System.Drawing.Point(6, 230);
            this.groupBoxCOVURecipients.Name = "groupBoxCOVURecipients";
            this.groupBoxCOVURecipients.Size = new System.Drawing.Size(703, 226);
            this.groupBoxCOVURecipients.TabIndex = 86;
            this.groupBoxCOVURecipients.TabStop = false;
            this.groupBoxCOVURecipients.Text = "COVU-Recipients";
            // 
            // extGridCOVURecipients
            // 
            this.extGridCOVURecipients.Location = new System.Drawing.Point(7, 19);
            this.extGridCOVURecipients.Name = "extGridCOVURecipients";
            this.extGridCOVURecipients.RowMode = true;
            this.extGridCOVURecipients.Size = new System.Drawing.Size(690, 201);
            this.extGridCOVURecipients.TabIndex = 22;
            // 
            // numericUpDownUnitUCCOVUPeriod
            // 
            this.numericUpDownUnitUCCOVUPeriod.Location = new System.Drawing.Point(6, 166);
            this.numericUpDownUnitUCCOVUPeriod.Name = "numericUpDownUnitUCCOVUPeriod";
            this.numericUpDownUnitUCCOVUPeriod.PropertyId = BACnet.Types.BACnetPropertyID.COVUPeriod;
            this.numericUpDownUnitUCCOVUPeriod.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUnitUCCOVUPeriod.TabIndex = 85;
            // 
            // propNumericUpDownUnitUCUpdateInterval
            // 
            this.propNumericUpDownUnitUCUpdateInterval.Location = new System.Drawing.Point(229, 6);
            this.propNumericUpDownUnitUCUpdateInterval.Name = "propNumericUpDownUnitUCUpdateInterval";
            this.propNumericUpDownUnitUCUpdateInterval.PropertyId = BACnet.Types.BACnetPropertyID.UpdateInterval;
            this.propNumericUpDownUnitUCUpdateInterval.Size = new System.Drawing.Size(200, 50);
            this.propNumericUpDownUnitUCUpdateInterval.TabIndex = 84;
            // 
            // propNumericUpDownUnitUCRequestedUpdateInterval
            // 
            this.propNumericUpDownUnitUCRequestedUpdateInterval.Location = new System.Drawing.Point(229, 62);
            this.propNumericUpDownUnitUCRequestedUpdateInterval.Name = "propNumericUpDownUnitUCRequestedUpdateInterval";
            this.propNumericUpDownUnitUCRequestedUpdateInterval.PropertyId = BACnet.Types.BACnetPropertyID.RequestedUpdateInterval;
            this.propNumericUpDownUnitUCRequestedUpdateInterval.Size = new System.Drawing.Size(200, 50);
            this.propNumericUpDownUnitUCRequestedUpdateInterval.TabIndex = 83;
            // 
            // numericUpDownUnitUCCOVResubscribeInterval
            // 
            this.numericUpDownUnitUCCOVResubscribeInterval.Location = new System.Drawing.Point(229, 118);
            this.numericUpDownUnitUCCOVResubscribeInterval.Name = "numericUpDownUnitUCCOVResubscribeInterval";
            this.numericUpDownUnitUCCOVResubscribeInterval.PropertyId = BACnet.Types.BACnetPropertyID.COVResubscribeInterval;
            this.numericUpDownUnitUCCOVResubscribeInterval.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUnitUCCOVResubscribeInterval.TabIndex = 82;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.Reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 74;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.ReliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 73;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.OutOfService;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 72;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 56;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.Description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 55;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 54;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.propMemberStatusFlagsUC);
            this.tabPage4.Controls.Add(this.groupMembersUC);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(889, 462);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Group-Members";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // propMemberStatusFlagsUC
            // 
            this.propMemberStatusFlagsUC.Location = new System.Drawing.Point(6, 350);
            this.propMemberStatusFlagsUC.Name = "propMemberStatusFlagsUC";
            this.propMemberStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.MemberStatusFlags;
            this.propMemberStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propMemberStatusFlagsUC.TabIndex = 14;
            // 
            // groupMembersUC
            // 
            this.groupMembersUC.Location = new System.Drawing.Point(6, 6);
            this.groupMembersUC.Name = "groupMembersUC";
            this.groupMembersUC.Size = new System.Drawing.Size(877, 338);
            this.groupMembersUC.TabIndex = 58;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 13;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.StatusFlags;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 12;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 88;
            // 
            // ObjAttrGlobalGroupUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrGlobalGroupUC";
            this.Size = new System.Drawing.Size(900, 588);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxCOVURecipients.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridCOVURecipients)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCProfileName;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private PropNotificationClassUC notificationClassUC;
        private PropPresentValueUC presentValueUC;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropTextBoxUC textBoxUCEventState;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropBitStringUC bitStringUCEventEnable;
        private System.Windows.Forms.TabPage tabPage4;
        private ValbeRix.ObjAttr.PropertyUserControls.PropGroupMembers groupMembersUC;
        private PropStatusFlagsUC propMemberStatusFlagsUC;
        private PropComboBoxUC comboBoxUCReliability;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropNumericUpDownUnitUC numericUpDownUnitUCCOVResubscribeInterval;
        private PropNumericUpDownUnitUC propNumericUpDownUnitUCUpdateInterval;
        private PropNumericUpDownUnitUC propNumericUpDownUnitUCRequestedUpdateInterval;
        private PropNumericUpDownUnitUC numericUpDownUnitUCCOVUPeriod;
        private System.Windows.Forms.GroupBox groupBoxCOVURecipients;
        private ALROREN.Controls.ExtGrid extGridCOVURecipients;
        private PropTextBoxClientCOVIncrementUC textBoxUCClientCovIncrement;
        private PropTextBoxUC textBoxUCProfileLocation;

    }
}
