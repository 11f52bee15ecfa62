namespace ValbeRix
{
    partial class ObjAttrLoopUC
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

        #region Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            propButtonUCEventMessageTextsConfig = new PropButtonUC();
            propButtonUCEventMessageTexts = new PropButtonUC();
            referenceUCEventAlgorithmInhibitRef = new PropReferenceUC();
            numericUpDownUCTimeDelayNormal = new PropNumericUpDownUC();
            checkBoxUCEventAlgorithmInhibit = new PropCheckBoxUC();
            checkBoxUCEventDetectionEnable = new PropCheckBoxUC();
            textBoxUCDeadband = new PropTextBoxUC();
            textBoxUCErrorLimit = new PropTextBoxUC();
            buttonUCEventTimeStamps = new PropButtonUC();
            comboBoxUCNotifyType = new PropComboBoxUC();
            textBoxUCEventState = new PropTextBoxUC();
            numericUpDownUCTimeDelay = new PropNumericUpDownUC();
            bitStringUCAckedTransitions = new PropBitStringUC();
            bitStringUCEventEnable = new PropBitStringUC();
            tabPage4 = new System.Windows.Forms.TabPage();
            notificationClassUC = new PropNotificationClassUC();
            tabPage2 = new System.Windows.Forms.TabPage();
            comboBoxUCReliability = new PropComboBoxUC();
            checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            referenceUCSetpointRef = new PropReferenceUC();
            referenceUCManVarRef = new PropReferenceUC();
            referenceUCContrVarRef = new PropReferenceUC();
            textBoxUCControlledVarValue = new PropTextBoxUC();
            comboBoxUCControlledVarUnits = new PropComboBoxUC();
            textBoxUCSetpoint = new PropTextBoxUC();
            comboBoxUCPriorityForWriting = new PropComboBoxUC();
            textBoxUCCOVIncrement = new PropTextBoxUC();
            textBoxUCProfileName = new PropTextBoxUC();
            textBoxUCDescr = new PropTextBoxUC();
            textBoxUCObjName = new PropTextBoxUC();
            checkBoxUCOutOfService = new PropCheckBoxUC();
            groupBoxPresentValue = new System.Windows.Forms.GroupBox();
            textBoxPresentValue2 = new System.Windows.Forms.TextBox();
            buttonWritePresentValue = new System.Windows.Forms.Button();
            tabPage3 = new System.Windows.Forms.TabPage();
            propNumericUpDownUnitUCUpdateInterval = new PropNumericUpDownUnitUC();
            textBoxUnitUCBias = new PropTextBoxUnitUC();
            textBoxUnitUCMinimumOutput = new PropTextBoxUnitUC();
            textBoxUnitUCMaximumOutput = new PropTextBoxUnitUC();
            comboBoxUCAction = new PropComboBoxUC();
            comboBoxUCOutputUnits = new PropComboBoxUC();
            groupBoxDerConst = new System.Windows.Forms.GroupBox();
            comboBoxDerConstUnits = new System.Windows.Forms.ComboBox();
            buttonWriteDerConstUnits = new System.Windows.Forms.Button();
            textBoxDerConst = new System.Windows.Forms.TextBox();
            buttonWriteDerConst = new System.Windows.Forms.Button();
            groupBoxIntConst = new System.Windows.Forms.GroupBox();
            comboBoxIntConstUnits = new System.Windows.Forms.ComboBox();
            buttonWriteIntConstUnits = new System.Windows.Forms.Button();
            textBoxIntConst = new System.Windows.Forms.TextBox();
            buttonWriteIntConst = new System.Windows.Forms.Button();
            groupBoxPropConst = new System.Windows.Forms.GroupBox();
            comboBoxPropConstUnits = new System.Windows.Forms.ComboBox();
            buttonWritePropConstUnits = new System.Windows.Forms.Button();
            textBoxPropConst = new System.Windows.Forms.TextBox();
            buttonWritePropConst = new System.Windows.Forms.Button();
            contextMenuStripReference = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItemSelectRef = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemDeleteRef = new System.Windows.Forms.ToolStripMenuItem();
            toolTip = new System.Windows.Forms.ToolTip(components);
            propStatusFlagsUC = new PropStatusFlagsUC();
            propPresentValueUC1 = new PropPresentValueUC();
            textBoxUCProfileLocation = new PropTextBoxUC();
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage4.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBoxPresentValue.SuspendLayout();
            tabPage3.SuspendLayout();
            groupBoxDerConst.SuspendLayout();
            groupBoxIntConst.SuspendLayout();
            groupBoxPropConst.SuspendLayout();
            contextMenuStripReference.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage4);
            tabControl.Controls.Add(tabPage2);
            tabControl.Controls.Add(tabPage3);
            tabControl.Location = new System.Drawing.Point(0, 96);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(897, 423);
            tabControl.TabIndex = 2;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(propButtonUCEventMessageTextsConfig);
            tabPage1.Controls.Add(propButtonUCEventMessageTexts);
            tabPage1.Controls.Add(referenceUCEventAlgorithmInhibitRef);
            tabPage1.Controls.Add(numericUpDownUCTimeDelayNormal);
            tabPage1.Controls.Add(checkBoxUCEventAlgorithmInhibit);
            tabPage1.Controls.Add(checkBoxUCEventDetectionEnable);
            tabPage1.Controls.Add(textBoxUCDeadband);
            tabPage1.Controls.Add(textBoxUCErrorLimit);
            tabPage1.Controls.Add(buttonUCEventTimeStamps);
            tabPage1.Controls.Add(comboBoxUCNotifyType);
            tabPage1.Controls.Add(textBoxUCEventState);
            tabPage1.Controls.Add(numericUpDownUCTimeDelay);
            tabPage1.Controls.Add(bitStringUCAckedTransitions);
            tabPage1.Controls.Add(bitStringUCEventEnable);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(889, 389);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Ereignisbehandlung";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.PropEventMessageTextsConfig;
            propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            propButtonUCEventMessageTextsConfig.TabIndex = 56;
            // 
            // propButtonUCEventMessageTexts
            // 
            propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.PropEventMessageTexts;
            propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            propButtonUCEventMessageTexts.TabIndex = 55;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.PropEventAlgorithmInhibitRef;
            referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            referenceUCEventAlgorithmInhibitRef.TabIndex = 54;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            numericUpDownUCTimeDelayNormal.PropertyId = BACnet.Types.BACnetPropertyID.PropTimeDelayNormal;
            numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            numericUpDownUCTimeDelayNormal.TabIndex = 53;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PropEventAlgorithmInhibit;
            checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            checkBoxUCEventAlgorithmInhibit.TabIndex = 52;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.PropEventDetectionEnable;
            checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            checkBoxUCEventDetectionEnable.TabIndex = 51;
            // 
            // textBoxUCDeadband
            // 
            textBoxUCDeadband.Location = new System.Drawing.Point(233, 62);
            textBoxUCDeadband.Name = "textBoxUCDeadband";
            textBoxUCDeadband.PropertyId = BACnet.Types.BACnetPropertyID.PropDeadband;
            textBoxUCDeadband.Size = new System.Drawing.Size(200, 50);
            textBoxUCDeadband.TabIndex = 50;
            // 
            // textBoxUCErrorLimit
            // 
            textBoxUCErrorLimit.Location = new System.Drawing.Point(233, 6);
            textBoxUCErrorLimit.Name = "textBoxUCErrorLimit";
            textBoxUCErrorLimit.PropertyId = BACnet.Types.BACnetPropertyID.PropErrorLimit;
            textBoxUCErrorLimit.Size = new System.Drawing.Size(200, 50);
            textBoxUCErrorLimit.TabIndex = 49;
            // 
            // buttonUCEventTimeStamps
            // 
            buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.PropEventTimeStamps;
            buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            buttonUCEventTimeStamps.TabIndex = 48;
            // 
            // comboBoxUCNotifyType
            // 
            comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 118);
            comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.PropNotifyType;
            comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            comboBoxUCNotifyType.TabIndex = 47;
            // 
            // textBoxUCEventState
            // 
            textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            textBoxUCEventState.Name = "textBoxUCEventState";
            textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.PropEventState;
            textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            textBoxUCEventState.TabIndex = 43;
            // 
            // numericUpDownUCTimeDelay
            // 
            numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            numericUpDownUCTimeDelay.PropertyId = BACnet.Types.BACnetPropertyID.PropTimeDelay;
            numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            numericUpDownUCTimeDelay.TabIndex = 40;
            // 
            // bitStringUCAckedTransitions
            // 
            bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.PropAckedTransitions;
            bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.PropEventEnable;
            bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            bitStringUCEventEnable.TabIndex = 36;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(notificationClassUC);
            tabPage4.Location = new System.Drawing.Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new System.Drawing.Size(889, 389);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Notification-Class";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // notificationClassUC
            // 
            notificationClassUC.Location = new System.Drawing.Point(6, 6);
            notificationClassUC.Margin = new System.Windows.Forms.Padding(0);
            notificationClassUC.Name = "notificationClassUC";
            notificationClassUC.Size = new System.Drawing.Size(427, 184);
            notificationClassUC.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(textBoxUCProfileLocation);
            tabPage2.Controls.Add(comboBoxUCReliability);
            tabPage2.Controls.Add(checkBoxUCReliabilityEvaluationInhibit);
            tabPage2.Controls.Add(referenceUCSetpointRef);
            tabPage2.Controls.Add(referenceUCManVarRef);
            tabPage2.Controls.Add(referenceUCContrVarRef);
            tabPage2.Controls.Add(textBoxUCControlledVarValue);
            tabPage2.Controls.Add(comboBoxUCControlledVarUnits);
            tabPage2.Controls.Add(textBoxUCSetpoint);
            tabPage2.Controls.Add(comboBoxUCPriorityForWriting);
            tabPage2.Controls.Add(textBoxUCCOVIncrement);
            tabPage2.Controls.Add(textBoxUCProfileName);
            tabPage2.Controls.Add(textBoxUCDescr);
            tabPage2.Controls.Add(textBoxUCObjName);
            tabPage2.Controls.Add(checkBoxUCOutOfService);
            tabPage2.Controls.Add(groupBoxPresentValue);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(889, 397);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Datenbeschaffung";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            comboBoxUCReliability.Name = "comboBoxUCReliability";
            comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.PropReliability;
            comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            comboBoxUCReliability.TabIndex = 67;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PropReliabilityEvaluationInhibit;
            checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            checkBoxUCReliabilityEvaluationInhibit.TabIndex = 66;
            // 
            // referenceUCSetpointRef
            // 
            referenceUCSetpointRef.Location = new System.Drawing.Point(6, 334);
            referenceUCSetpointRef.Name = "referenceUCSetpointRef";
            referenceUCSetpointRef.PropertyId = BACnet.Types.BACnetPropertyID.PropSetpointRef;
            referenceUCSetpointRef.Size = new System.Drawing.Size(423, 50);
            referenceUCSetpointRef.TabIndex = 65;
            // 
            // referenceUCManVarRef
            // 
            referenceUCManVarRef.Location = new System.Drawing.Point(452, 286);
            referenceUCManVarRef.Name = "referenceUCManVarRef";
            referenceUCManVarRef.PropertyId = BACnet.Types.BACnetPropertyID.PropManipulatedVariableReference;
            referenceUCManVarRef.Size = new System.Drawing.Size(431, 50);
            referenceUCManVarRef.TabIndex = 64;
            // 
            // referenceUCContrVarRef
            // 
            referenceUCContrVarRef.Location = new System.Drawing.Point(6, 278);
            referenceUCContrVarRef.Name = "referenceUCContrVarRef";
            referenceUCContrVarRef.PropertyId = BACnet.Types.BACnetPropertyID.PropControlledVariableReference;
            referenceUCContrVarRef.Size = new System.Drawing.Size(423, 50);
            referenceUCContrVarRef.TabIndex = 63;
            // 
            // textBoxUCControlledVarValue
            // 
            textBoxUCControlledVarValue.Location = new System.Drawing.Point(229, 6);
            textBoxUCControlledVarValue.Name = "textBoxUCControlledVarValue";
            textBoxUCControlledVarValue.PropertyId = BACnet.Types.BACnetPropertyID.PropControlledVariableValue;
            textBoxUCControlledVarValue.Size = new System.Drawing.Size(200, 50);
            textBoxUCControlledVarValue.TabIndex = 62;
            // 
            // comboBoxUCControlledVarUnits
            // 
            comboBoxUCControlledVarUnits.Location = new System.Drawing.Point(229, 62);
            comboBoxUCControlledVarUnits.Name = "comboBoxUCControlledVarUnits";
            comboBoxUCControlledVarUnits.PropertyId = BACnet.Types.BACnetPropertyID.PropControlledVariableUnits;
            comboBoxUCControlledVarUnits.Size = new System.Drawing.Size(200, 50);
            comboBoxUCControlledVarUnits.TabIndex = 61;
            // 
            // textBoxUCSetpoint
            // 
            textBoxUCSetpoint.Location = new System.Drawing.Point(452, 342);
            textBoxUCSetpoint.Name = "textBoxUCSetpoint";
            textBoxUCSetpoint.PropertyId = BACnet.Types.BACnetPropertyID.PropSetpoint;
            textBoxUCSetpoint.Size = new System.Drawing.Size(200, 50);
            textBoxUCSetpoint.TabIndex = 60;
            // 
            // comboBoxUCPriorityForWriting
            // 
            comboBoxUCPriorityForWriting.Enabled = false;
            comboBoxUCPriorityForWriting.Location = new System.Drawing.Point(452, 230);
            comboBoxUCPriorityForWriting.Name = "comboBoxUCPriorityForWriting";
            comboBoxUCPriorityForWriting.PropertyId = BACnet.Types.BACnetPropertyID.PropPriorityForWriting;
            comboBoxUCPriorityForWriting.Size = new System.Drawing.Size(431, 50);
            comboBoxUCPriorityForWriting.TabIndex = 59;
            // 
            // textBoxUCCOVIncrement
            // 
            textBoxUCCOVIncrement.Location = new System.Drawing.Point(6, 222);
            textBoxUCCOVIncrement.Name = "textBoxUCCOVIncrement";
            textBoxUCCOVIncrement.PropertyId = BACnet.Types.BACnetPropertyID.PropCOVIncrement;
            textBoxUCCOVIncrement.Size = new System.Drawing.Size(200, 50);
            textBoxUCCOVIncrement.TabIndex = 58;
            // 
            // textBoxUCProfileName
            // 
            textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            textBoxUCProfileName.Name = "textBoxUCProfileName";
            textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PropProfileName;
            textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            textBoxUCProfileName.TabIndex = 55;
            // 
            // textBoxUCDescr
            // 
            textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            textBoxUCDescr.Name = "textBoxUCDescr";
            textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PropDescription;
            textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            textBoxUCDescr.TabIndex = 54;
            // 
            // textBoxUCObjName
            // 
            textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            textBoxUCObjName.Name = "textBoxUCObjName";
            textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PropObjectName;
            textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            textBoxUCObjName.TabIndex = 53;
            // 
            // checkBoxUCOutOfService
            // 
            checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.PropOutOfService;
            checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            checkBoxUCOutOfService.TabIndex = 15;
            // 
            // groupBoxPresentValue
            // 
            groupBoxPresentValue.Controls.Add(textBoxPresentValue2);
            groupBoxPresentValue.Controls.Add(buttonWritePresentValue);
            groupBoxPresentValue.Enabled = false;
            groupBoxPresentValue.Location = new System.Drawing.Point(6, 166);
            groupBoxPresentValue.Name = "groupBoxPresentValue";
            groupBoxPresentValue.Size = new System.Drawing.Size(200, 50);
            groupBoxPresentValue.TabIndex = 1;
            groupBoxPresentValue.TabStop = false;
            groupBoxPresentValue.Text = "Present-Value";
            // 
            // textBoxPresentValue2
            // 
            textBoxPresentValue2.Location = new System.Drawing.Point(7, 21);
            textBoxPresentValue2.Name = "textBoxPresentValue2";
            textBoxPresentValue2.Size = new System.Drawing.Size(153, 20);
            textBoxPresentValue2.TabIndex = 0;
            textBoxPresentValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonWritePresentValue
            // 
            buttonWritePresentValue.Image = Properties.Resources.Send2IO_16;
            buttonWritePresentValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWritePresentValue.Location = new System.Drawing.Point(166, 13);
            buttonWritePresentValue.Name = "buttonWritePresentValue";
            buttonWritePresentValue.Size = new System.Drawing.Size(28, 28);
            buttonWritePresentValue.TabIndex = 1;
            buttonWritePresentValue.UseVisualStyleBackColor = true;
            buttonWritePresentValue.Click += buttonWritePresentValue_Click;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(propNumericUpDownUnitUCUpdateInterval);
            tabPage3.Controls.Add(textBoxUnitUCBias);
            tabPage3.Controls.Add(textBoxUnitUCMinimumOutput);
            tabPage3.Controls.Add(textBoxUnitUCMaximumOutput);
            tabPage3.Controls.Add(comboBoxUCAction);
            tabPage3.Controls.Add(comboBoxUCOutputUnits);
            tabPage3.Controls.Add(groupBoxDerConst);
            tabPage3.Controls.Add(groupBoxIntConst);
            tabPage3.Controls.Add(groupBoxPropConst);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(889, 389);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Regelkreisparameter";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // propNumericUpDownUnitUCUpdateInterval
            // 
            propNumericUpDownUnitUCUpdateInterval.Location = new System.Drawing.Point(518, 6);
            propNumericUpDownUnitUCUpdateInterval.Name = "propNumericUpDownUnitUCUpdateInterval";
            propNumericUpDownUnitUCUpdateInterval.PropertyId = BACnet.Types.BACnetPropertyID.PropUpdateInterval;
            propNumericUpDownUnitUCUpdateInterval.Size = new System.Drawing.Size(200, 50);
            propNumericUpDownUnitUCUpdateInterval.TabIndex = 85;
            // 
            // textBoxUnitUCBias
            // 
            textBoxUnitUCBias.Location = new System.Drawing.Point(305, 118);
            textBoxUnitUCBias.Name = "textBoxUnitUCBias";
            textBoxUnitUCBias.PropertyId = BACnet.Types.BACnetPropertyID.PropBias;
            textBoxUnitUCBias.Size = new System.Drawing.Size(207, 50);
            textBoxUnitUCBias.TabIndex = 67;
            // 
            // textBoxUnitUCMinimumOutput
            // 
            textBoxUnitUCMinimumOutput.Location = new System.Drawing.Point(305, 62);
            textBoxUnitUCMinimumOutput.Name = "textBoxUnitUCMinimumOutput";
            textBoxUnitUCMinimumOutput.PropertyId = BACnet.Types.BACnetPropertyID.PropMinimumOutput;
            textBoxUnitUCMinimumOutput.Size = new System.Drawing.Size(207, 50);
            textBoxUnitUCMinimumOutput.TabIndex = 66;
            // 
            // textBoxUnitUCMaximumOutput
            // 
            textBoxUnitUCMaximumOutput.Location = new System.Drawing.Point(305, 6);
            textBoxUnitUCMaximumOutput.Name = "textBoxUnitUCMaximumOutput";
            textBoxUnitUCMaximumOutput.PropertyId = BACnet.Types.BACnetPropertyID.PropMaximumOutput;
            textBoxUnitUCMaximumOutput.Size = new System.Drawing.Size(207, 50);
            textBoxUnitUCMaximumOutput.TabIndex = 65;
            // 
            // comboBoxUCAction
            // 
            comboBoxUCAction.Location = new System.Drawing.Point(518, 118);
            comboBoxUCAction.Name = "comboBoxUCAction";
            comboBoxUCAction.PropertyId = BACnet.Types.BACnetPropertyID.PropAction;
            comboBoxUCAction.Size = new System.Drawing.Size(207, 50);
            comboBoxUCAction.TabIndex = 63;
            // 
            // comboBoxUCOutputUnits
            // 
            comboBoxUCOutputUnits.Location = new System.Drawing.Point(518, 62);
            comboBoxUCOutputUnits.Name = "comboBoxUCOutputUnits";
            comboBoxUCOutputUnits.PropertyId = BACnet.Types.BACnetPropertyID.PropOutputUnits;
            comboBoxUCOutputUnits.Size = new System.Drawing.Size(207, 50);
            comboBoxUCOutputUnits.TabIndex = 62;
            // 
            // groupBoxDerConst
            // 
            groupBoxDerConst.Controls.Add(comboBoxDerConstUnits);
            groupBoxDerConst.Controls.Add(buttonWriteDerConstUnits);
            groupBoxDerConst.Controls.Add(textBoxDerConst);
            groupBoxDerConst.Controls.Add(buttonWriteDerConst);
            groupBoxDerConst.Enabled = false;
            groupBoxDerConst.Location = new System.Drawing.Point(6, 118);
            groupBoxDerConst.Name = "groupBoxDerConst";
            groupBoxDerConst.Size = new System.Drawing.Size(293, 50);
            groupBoxDerConst.TabIndex = 16;
            groupBoxDerConst.TabStop = false;
            groupBoxDerConst.Text = "Derivative-Constant";
            // 
            // comboBoxDerConstUnits
            // 
            comboBoxDerConstUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxDerConstUnits.FormattingEnabled = true;
            comboBoxDerConstUnits.Location = new System.Drawing.Point(178, 20);
            comboBoxDerConstUnits.Name = "comboBoxDerConstUnits";
            comboBoxDerConstUnits.Size = new System.Drawing.Size(75, 21);
            comboBoxDerConstUnits.Sorted = true;
            comboBoxDerConstUnits.TabIndex = 14;
            // 
            // buttonWriteDerConstUnits
            // 
            buttonWriteDerConstUnits.Image = Properties.Resources.Send2IO_16;
            buttonWriteDerConstUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWriteDerConstUnits.Location = new System.Drawing.Point(259, 15);
            buttonWriteDerConstUnits.Name = "buttonWriteDerConstUnits";
            buttonWriteDerConstUnits.Size = new System.Drawing.Size(28, 28);
            buttonWriteDerConstUnits.TabIndex = 15;
            buttonWriteDerConstUnits.UseVisualStyleBackColor = true;
            buttonWriteDerConstUnits.Click += buttonWriteDerConstUnits_Click;
            // 
            // textBoxDerConst
            // 
            textBoxDerConst.Location = new System.Drawing.Point(7, 21);
            textBoxDerConst.Name = "textBoxDerConst";
            textBoxDerConst.Size = new System.Drawing.Size(113, 20);
            textBoxDerConst.TabIndex = 0;
            textBoxDerConst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonWriteDerConst
            // 
            buttonWriteDerConst.Image = Properties.Resources.Send2IO_16;
            buttonWriteDerConst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWriteDerConst.Location = new System.Drawing.Point(126, 15);
            buttonWriteDerConst.Name = "buttonWriteDerConst";
            buttonWriteDerConst.Size = new System.Drawing.Size(28, 28);
            buttonWriteDerConst.TabIndex = 1;
            buttonWriteDerConst.UseVisualStyleBackColor = true;
            buttonWriteDerConst.Click += buttonWriteDerConst_Click;
            // 
            // groupBoxIntConst
            // 
            groupBoxIntConst.Controls.Add(comboBoxIntConstUnits);
            groupBoxIntConst.Controls.Add(buttonWriteIntConstUnits);
            groupBoxIntConst.Controls.Add(textBoxIntConst);
            groupBoxIntConst.Controls.Add(buttonWriteIntConst);
            groupBoxIntConst.Enabled = false;
            groupBoxIntConst.Location = new System.Drawing.Point(6, 62);
            groupBoxIntConst.Name = "groupBoxIntConst";
            groupBoxIntConst.Size = new System.Drawing.Size(293, 50);
            groupBoxIntConst.TabIndex = 16;
            groupBoxIntConst.TabStop = false;
            groupBoxIntConst.Text = "Integral-Constant";
            // 
            // comboBoxIntConstUnits
            // 
            comboBoxIntConstUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxIntConstUnits.FormattingEnabled = true;
            comboBoxIntConstUnits.Location = new System.Drawing.Point(178, 20);
            comboBoxIntConstUnits.Name = "comboBoxIntConstUnits";
            comboBoxIntConstUnits.Size = new System.Drawing.Size(75, 21);
            comboBoxIntConstUnits.Sorted = true;
            comboBoxIntConstUnits.TabIndex = 14;
            // 
            // buttonWriteIntConstUnits
            // 
            buttonWriteIntConstUnits.Image = Properties.Resources.Send2IO_16;
            buttonWriteIntConstUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWriteIntConstUnits.Location = new System.Drawing.Point(259, 15);
            buttonWriteIntConstUnits.Name = "buttonWriteIntConstUnits";
            buttonWriteIntConstUnits.Size = new System.Drawing.Size(28, 28);
            buttonWriteIntConstUnits.TabIndex = 15;
            buttonWriteIntConstUnits.UseVisualStyleBackColor = true;
            buttonWriteIntConstUnits.Click += buttonWriteIntConstUnits_Click;
            // 
            // textBoxIntConst
            // 
            textBoxIntConst.Location = new System.Drawing.Point(7, 21);
            textBoxIntConst.Name = "textBoxIntConst";
            textBoxIntConst.Size = new System.Drawing.Size(113, 20);
            textBoxIntConst.TabIndex = 0;
            textBoxIntConst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonWriteIntConst
            // 
            buttonWriteIntConst.Image = Properties.Resources.Send2IO_16;
            buttonWriteIntConst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWriteIntConst.Location = new System.Drawing.Point(126, 15);
            buttonWriteIntConst.Name = "buttonWriteIntConst";
            buttonWriteIntConst.Size = new System.Drawing.Size(28, 28);
            buttonWriteIntConst.TabIndex = 1;
            buttonWriteIntConst.UseVisualStyleBackColor = true;
            buttonWriteIntConst.Click += buttonWriteIntConst_Click;
            // 
            // groupBoxPropConst
            // 
            groupBoxPropConst.Controls.Add(comboBoxPropConstUnits);
            groupBoxPropConst.Controls.Add(buttonWritePropConstUnits);
            groupBoxPropConst.Controls.Add(textBoxPropConst);
            groupBoxPropConst.Controls.Add(buttonWritePropConst);
            groupBoxPropConst.Enabled = false;
            groupBoxPropConst.Location = new System.Drawing.Point(6, 6);
            groupBoxPropConst.Name = "groupBoxPropConst";
            groupBoxPropConst.Size = new System.Drawing.Size(293, 50);
            groupBoxPropConst.TabIndex = 13;
            groupBoxPropConst.TabStop = false;
            groupBoxPropConst.Text = "Proportional-Constant";
            // 
            // comboBoxPropConstUnits
            // 
            comboBoxPropConstUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPropConstUnits.FormattingEnabled = true;
            comboBoxPropConstUnits.Location = new System.Drawing.Point(178, 20);
            comboBoxPropConstUnits.Name = "comboBoxPropConstUnits";
            comboBoxPropConstUnits.Size = new System.Drawing.Size(75, 21);
            comboBoxPropConstUnits.Sorted = true;
            comboBoxPropConstUnits.TabIndex = 14;
            // 
            // buttonWritePropConstUnits
            // 
            buttonWritePropConstUnits.Image = Properties.Resources.Send2IO_16;
            buttonWritePropConstUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWritePropConstUnits.Location = new System.Drawing.Point(259, 15);
            buttonWritePropConstUnits.Name = "buttonWritePropConstUnits";
            buttonWritePropConstUnits.Size = new System.Drawing.Size(28, 28);
            buttonWritePropConstUnits.TabIndex = 15;
            buttonWritePropConstUnits.UseVisualStyleBackColor = true;
            buttonWritePropConstUnits.Click += buttonWritePropConstUnits_Click;
            // 
            // textBoxPropConst
            // 
            textBoxPropConst.Location = new System.Drawing.Point(7, 21);
            textBoxPropConst.Name = "textBoxPropConst";
            textBoxPropConst.Size = new System.Drawing.Size(113, 20);
            textBoxPropConst.TabIndex = 0;
            textBoxPropConst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonWritePropConst
            // 
            buttonWritePropConst.Image = Properties.Resources.Send2IO_16;
            buttonWritePropConst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWritePropConst.Location = new System.Drawing.Point(126, 15);
            buttonWritePropConst.Name = "buttonWritePropConst";
            buttonWritePropConst.Size = new System.Drawing.Size(28, 28);
            buttonWritePropConst.TabIndex = 1;
            buttonWritePropConst.UseVisualStyleBackColor = true;
            buttonWritePropConst.Click += buttonWritePropConst_Click;
            // 
            // contextMenuStripReference
            // 
            contextMenuStripReference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemSelectRef, toolStripMenuItemDeleteRef });
            contextMenuStripReference.Name = "contextMenuStripReference";
            contextMenuStripReference.Size = new System.Drawing.Size(142, 48);
            // 
            // toolStripMenuItemSelectRef
            // 
            toolStripMenuItemSelectRef.Name = "toolStripMenuItemSelectRef";
            toolStripMenuItemSelectRef.Size = new System.Drawing.Size(141, 22);
            toolStripMenuItemSelectRef.Text = "&Auswählen...";
            // 
            // toolStripMenuItemDeleteRef
            // 
            toolStripMenuItemDeleteRef.Name = "toolStripMenuItemDeleteRef";
            toolStripMenuItemDeleteRef.Size = new System.Drawing.Size(141, 22);
            toolStripMenuItemDeleteRef.Text = "&Löschen";
            // 
            // propStatusFlagsUC
            // 
            propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            propStatusFlagsUC.Name = "propStatusFlagsUC";
            propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.PropStatusFlags;
            propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            propStatusFlagsUC.TabIndex = 3;
            // 
            // propPresentValueUC1
            // 
            propPresentValueUC1.Location = new System.Drawing.Point(0, 0);
            propPresentValueUC1.Name = "propPresentValueUC1";
            propPresentValueUC1.Size = new System.Drawing.Size(440, 90);
            propPresentValueUC1.TabIndex = 4;
            // 
            // textBoxUCProfileLocation
            // 
            textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PropProfileLocation;
            textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            textBoxUCProfileLocation.TabIndex = 68;
            // 
            // ObjAttrLoopUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(propPresentValueUC1);
            Controls.Add(propStatusFlagsUC);
            Controls.Add(tabControl);
            Name = "ObjAttrLoopUC";
            Size = new System.Drawing.Size(900, 527);
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            groupBoxPresentValue.ResumeLayout(false);
            groupBoxPresentValue.PerformLayout();
            tabPage3.ResumeLayout(false);
            groupBoxDerConst.ResumeLayout(false);
            groupBoxDerConst.PerformLayout();
            groupBoxIntConst.ResumeLayout(false);
            groupBoxIntConst.PerformLayout();
            groupBoxPropConst.ResumeLayout(false);
            groupBoxPropConst.PerformLayout();
            contextMenuStripReference.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBoxPresentValue;
        private System.Windows.Forms.TextBox textBoxPresentValue2;
        private System.Windows.Forms.Button buttonWritePresentValue;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBoxPropConst;
        private System.Windows.Forms.TextBox textBoxPropConst;
        private System.Windows.Forms.Button buttonWritePropConst;
        private System.Windows.Forms.ComboBox comboBoxPropConstUnits;
        private System.Windows.Forms.Button buttonWritePropConstUnits;
        private System.Windows.Forms.GroupBox groupBoxDerConst;
        private System.Windows.Forms.ComboBox comboBoxDerConstUnits;
        private System.Windows.Forms.Button buttonWriteDerConstUnits;
        private System.Windows.Forms.TextBox textBoxDerConst;
        private System.Windows.Forms.Button buttonWriteDerConst;
        private System.Windows.Forms.GroupBox groupBoxIntConst;
        private System.Windows.Forms.ComboBox comboBoxIntConstUnits;
        private System.Windows.Forms.Button buttonWriteIntConstUnits;
        private System.Windows.Forms.TextBox textBoxIntConst;
        private System.Windows.Forms.Button buttonWriteIntConst;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripReference;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectRef;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteRef;
        private System.Windows.Forms.TabPage tabPage4;
        private PropNotificationClassUC notificationClassUC;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCEventState;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropTextBoxUC textBoxUCDeadband;
        private PropTextBoxUC textBoxUCErrorLimit;
        private PropTextBoxUC textBoxUCCOVIncrement;
        private PropComboBoxUC comboBoxUCPriorityForWriting;
        private PropTextBoxUC textBoxUCSetpoint;
        private PropComboBoxUC comboBoxUCControlledVarUnits;
        private PropTextBoxUC textBoxUCControlledVarValue;
        private PropComboBoxUC comboBoxUCOutputUnits;
        private PropComboBoxUC comboBoxUCAction;
        private PropReferenceUC referenceUCContrVarRef;
        private PropReferenceUC referenceUCManVarRef;
        private PropReferenceUC referenceUCSetpointRef;
        private PropTextBoxUnitUC textBoxUnitUCBias;
        private PropTextBoxUnitUC textBoxUnitUCMinimumOutput;
        private PropTextBoxUnitUC textBoxUnitUCMaximumOutput;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropPresentValueUC propPresentValueUC1;
        private PropComboBoxUC comboBoxUCReliability;
        private PropNumericUpDownUnitUC propNumericUpDownUnitUCUpdateInterval;
        private PropTextBoxUC textBoxUCProfileLocation;
    }
}
