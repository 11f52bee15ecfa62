namespace ValbeRix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class ObjAttrBinaryValueUC
    {
        private IContainer components = null;

        private Button buttonWriteAlarmValue;

        private GroupBox groupBoxAlarmValue;

        private PropBitStringUC bitStringUCAckedTransitions;

        private PropBitStringUC bitStringUCEventEnable;

        private PropButtonUC buttonUCEventTimeStamps;

        private ToolTip toolTip;

        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;

        private PropCheckBoxUC checkBoxUCEventDetectionEnable;

        private PropCheckBoxUC checkBoxUCOutOfService;

        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;

        private RadioButton radioButtonAlarmValueActive;

        private RadioButton radioButtonAlarmValueInactive;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private TabPage tabPage4;

        private TabPage tabPageCmdPrio;

        private PropNotificationClassUC notificationClassUC;

        private TabControl tabControl;

        private PropComboBoxUC comboBoxUCNotifyType;

        private PropComboBoxUC comboBoxUCReliability;

        private PropComboBoxUC comboBoxUCRelinquishDefault;

        private PropElapsedActiveTimeUC elapsedActiveTimeUC;

        private PropNumericUpDownUC numericUpDownUCTimeDelay;

        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;

        private PropPresentValuePriorityUC presentValuePriorityUC;

        private PropPresentValueUC presentValueUC;

        private PropPriorityArrayUC priorityArrayUC;

        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;

        private PropStatusFlagsUC propStatusFlagsUC;

        private PropTextBoxUC textBoxUCActiveText;

        private PropTextBoxUC textBoxUCChangeOfStateCount;

        private PropTextBoxUC textBoxUCChangeOfStateTime;

        private PropTextBoxUC textBoxUCDescr;

        private PropTextBoxUC textBoxUCEventState;

        private PropTextBoxUC textBoxUCInactiveText;

        private PropTextBoxUC textBoxUCObjName;

        private PropTextBoxUC textBoxUCProfileName;

        private PropTextBoxUC textBoxUCTimeOfActiveTimeReset;

        private PropTextBoxUC textBoxUCTimeOfStateCountReset;

        private PropTextBoxUC textBoxUCProfileLocation;

        private PropTextBoxUnitUC textBoxUnitUCElapsedActiveTime;

        private PropTextBoxUnitUC textBoxUnitUCMinimumOffTime;

        private PropTextBoxUnitUC textBoxUnitUCMinimumOnTime;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxUnitUCMinimumOnTime = new PropTextBoxUnitUC();
            this.textBoxUnitUCMinimumOffTime = new PropTextBoxUnitUC();
            this.textBoxUCChangeOfStateTime = new PropTextBoxUC();
            this.textBoxUCTimeOfStateCountReset = new PropTextBoxUC();
            this.textBoxUCChangeOfStateCount = new PropTextBoxUC();
            this.textBoxUCTimeOfActiveTimeReset = new PropTextBoxUC();
            this.textBoxUnitUCElapsedActiveTime = new PropTextBoxUnitUC();
            this.comboBoxUCReliability = new PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            this.presentValuePriorityUC = new PropPresentValuePriorityUC();
            this.textBoxUCInactiveText = new PropTextBoxUC();
            this.textBoxUCActiveText = new PropTextBoxUC();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.checkBoxUCOutOfService = new PropCheckBoxUC();
            this.tabPageCmdPrio = new System.Windows.Forms.TabPage();
            this.priorityArrayUC = new PropPriorityArrayUC();
            this.comboBoxUCRelinquishDefault = new PropComboBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new PropStatusFlagsUC();
            this.elapsedActiveTimeUC = new PropElapsedActiveTimeUC();
            this.presentValueUC = new PropPresentValueUC();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxAlarmValue.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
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
            this.tabControl.Size = new System.Drawing.Size(897, 420);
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
            this.tabPage1.Controls.Add(this.groupBoxAlarmValue);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 394);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.EventMessageTextsConfig;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 59;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.EventMessageTexts;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 58;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.EventAlgorithmInhibitRef;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 57;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.EventAlgorithmInhibit;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 56;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnet.Types.BACnetPropertyID.TimeDelayNormal;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 55;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.EventDetectionEnable;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 51;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.EventTimeStamps;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 50;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 74);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.NotifyType;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 49;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.EventState;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 48;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = BACnet.Types.BACnetPropertyID.TimeDelay;
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 40;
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
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.notificationClassUC);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(889, 394);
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
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 394);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBoxUnitUCMinimumOnTime
            // 
            this.textBoxUnitUCMinimumOnTime.Location = new System.Drawing.Point(452, 286);
            this.textBoxUnitUCMinimumOnTime.Name = "textBoxUnitUCMinimumOnTime";
            this.textBoxUnitUCMinimumOnTime.PropertyId = BACnet.Types.BACnetPropertyID.MinimumOnTime;
            this.textBoxUnitUCMinimumOnTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCMinimumOnTime.TabIndex = 78;
            // 
            // textBoxUnitUCMinimumOffTime
            // 
            this.textBoxUnitUCMinimumOffTime.Location = new System.Drawing.Point(452, 230);
            this.textBoxUnitUCMinimumOffTime.Name = "textBoxUnitUCMinimumOffTime";
            this.textBoxUnitUCMinimumOffTime.PropertyId = BACnet.Types.BACnetPropertyID.MinimumOffTime;
            this.textBoxUnitUCMinimumOffTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCMinimumOffTime.TabIndex = 77;
            // 
            // textBoxUCChangeOfStateTime
            // 
            this.textBoxUCChangeOfStateTime.Location = new System.Drawing.Point(229, 230);
            this.textBoxUCChangeOfStateTime.Name = "textBoxUCChangeOfStateTime";
            this.textBoxUCChangeOfStateTime.PropertyId = BACnet.Types.BACnetPropertyID.ChangeOfStateTime;
            this.textBoxUCChangeOfStateTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCChangeOfStateTime.TabIndex = 76;
            // 
            // textBoxUCTimeOfStateCountReset
            // 
            this.textBoxUCTimeOfStateCountReset.Location = new System.Drawing.Point(229, 174);
            this.textBoxUCTimeOfStateCountReset.Name = "textBoxUCTimeOfStateCountReset";
            this.textBoxUCTimeOfStateCountReset.PropertyId = BACnet.Types.BACnetPropertyID.TimeOfStateCountReset;
            this.textBoxUCTimeOfStateCountReset.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCTimeOfStateCountReset.TabIndex = 75;
            // 
            // textBoxUCChangeOfStateCount
            // 
            this.textBoxUCChangeOfStateCount.Location = new System.Drawing.Point(229, 118);
            this.textBoxUCChangeOfStateCount.Name = "textBoxUCChangeOfStateCount";
            this.textBoxUCChangeOfStateCount.PropertyId = BACnet.Types.BACnetPropertyID.ChangeOfStateCount;
            this.textBoxUCChangeOfStateCount.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCChangeOfStateCount.TabIndex = 74;
            // 
            // textBoxUCTimeOfActiveTimeReset
            // 
            this.textBoxUCTimeOfActiveTimeReset.Location = new System.Drawing.Point(6, 334);
            this.textBoxUCTimeOfActiveTimeReset.Name = "textBoxUCTimeOfActiveTimeReset";
            this.textBoxUCTimeOfActiveTimeReset.PropertyId = BACnet.Types.BACnetPropertyID.TimeOfActiveTimeReset;
            this.textBoxUCTimeOfActiveTimeReset.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCTimeOfActiveTimeReset.TabIndex = 73;
            // 
            // textBoxUnitUCElapsedActiveTime
            // 
            this.textBoxUnitUCElapsedActiveTime.Location = new System.Drawing.Point(6, 278);
            this.textBoxUnitUCElapsedActiveTime.Name = "textBoxUnitUCElapsedActiveTime";
            this.textBoxUnitUCElapsedActiveTime.PropertyId = BACnet.Types.BACnetPropertyID.ElapsedActiveTime;
            this.textBoxUnitUCElapsedActiveTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCElapsedActiveTime.TabIndex = 72;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.Reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 67;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.ReliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 66;
            // 
            // presentValuePriorityUC
            // 
            this.presentValuePriorityUC.Location = new System.Drawing.Point(6, 166);
            this.presentValuePriorityUC.Name = "presentValuePriorityUC";
            this.presentValuePriorityUC.SinglePriority = null;
            this.presentValuePriorityUC.SinglePriorityValue = null;
            this.presentValuePriorityUC.Size = new System.Drawing.Size(200, 106);
            this.presentValuePriorityUC.TabIndex = 65;
            // 
            // textBoxUCInactiveText
            // 
            this.textBoxUCInactiveText.Location = new System.Drawing.Point(229, 62);
            this.textBoxUCInactiveText.Name = "textBoxUCInactiveText";
            this.textBoxUCInactiveText.PropertyId = BACnet.Types.BACnetPropertyID.InactiveText;
            this.textBoxUCInactiveText.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCInactiveText.TabIndex = 60;
            // 
            // textBoxUCActiveText
            // 
            this.textBoxUCActiveText.Location = new System.Drawing.Point(229, 6);
            this.textBoxUCActiveText.Name = "textBoxUCActiveText";
            this.textBoxUCActiveText.PropertyId = BACnet.Types.BACnetPropertyID.ActiveText;
            this.textBoxUCActiveText.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCActiveText.TabIndex = 59;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 57;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.Description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 56;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 55;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.OutOfService;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 10;
            // 
            // tabPageCmdPrio
            // 
            this.tabPageCmdPrio.Controls.Add(this.priorityArrayUC);
            this.tabPageCmdPrio.Controls.Add(this.comboBoxUCRelinquishDefault);
            this.tabPageCmdPrio.Location = new System.Drawing.Point(4, 22);
            this.tabPageCmdPrio.Name = "tabPageCmdPrio";
            this.tabPageCmdPrio.Size = new System.Drawing.Size(889, 394);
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
            this.comboBoxUCRelinquishDefault.PropertyId = BACnet.Types.BACnetPropertyID.RelinquishDefault;
            this.comboBoxUCRelinquishDefault.Size = new System.Drawing.Size(291, 50);
            this.comboBoxUCRelinquishDefault.TabIndex = 7;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.StatusFlags;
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
            this.presentValueUC.TabIndex = 11;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 79;
            // 
            // ObjAttrBinaryValueUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.elapsedActiveTimeUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrBinaryValueUC";
            this.Size = new System.Drawing.Size(900, 587);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxAlarmValue.ResumeLayout(false);
            this.groupBoxAlarmValue.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPageCmdPrio.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
