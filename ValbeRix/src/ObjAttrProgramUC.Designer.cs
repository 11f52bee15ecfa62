namespace ValbeRix
{
	partial class ObjAttrProgramUC
	{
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
            this.comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            this.propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            this.propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            this.buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            this.textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            this.bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            this.bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            this.checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.comboBoxUCProgramChange = new ValbeRix.PropComboBoxUC();
            this.textBoxUCReasonForHalt = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProgramState = new ValbeRix.PropTextBoxUC();
            this.textBoxUCInstanceOf = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProgramLocation = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescriptionOfHalt = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCOutOfService = new ValbeRix.PropCheckBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.presentValueUC = new ValbeRix.PropPresentValueUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 422);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTexts);
            this.tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPage1.Controls.Add(this.textBoxUCEventState);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
            this.tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(889, 340);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 6);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.PROP_NOTIFY_TYPE;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 77;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS_CONFIG;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 76;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 75;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_TIME_STAMPS;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 74;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_STATE;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 73;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ACKED_TRANSITIONS;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 72;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ENABLE;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 71;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 70;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.comboBoxUCProgramChange);
            this.tabPage2.Controls.Add(this.textBoxUCReasonForHalt);
            this.tabPage2.Controls.Add(this.textBoxUCProgramState);
            this.tabPage2.Controls.Add(this.textBoxUCInstanceOf);
            this.tabPage2.Controls.Add(this.textBoxUCProgramLocation);
            this.tabPage2.Controls.Add(this.textBoxUCDescriptionOfHalt);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 396);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 70;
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
            // comboBoxUCProgramChange
            // 
            this.comboBoxUCProgramChange.Location = new System.Drawing.Point(229, 6);
            this.comboBoxUCProgramChange.Name = "comboBoxUCProgramChange";
            this.comboBoxUCProgramChange.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROGRAM_CHANGE;
            this.comboBoxUCProgramChange.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCProgramChange.TabIndex = 67;
            // 
            // textBoxUCReasonForHalt
            // 
            this.textBoxUCReasonForHalt.Location = new System.Drawing.Point(229, 62);
            this.textBoxUCReasonForHalt.Name = "textBoxUCReasonForHalt";
            this.textBoxUCReasonForHalt.PropertyId = BACnet.Types.BACnetPropertyID.PROP_REASON_FOR_HALT;
            this.textBoxUCReasonForHalt.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCReasonForHalt.TabIndex = 66;
            // 
            // textBoxUCProgramState
            // 
            this.textBoxUCProgramState.Location = new System.Drawing.Point(6, 166);
            this.textBoxUCProgramState.Name = "textBoxUCProgramState";
            this.textBoxUCProgramState.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROGRAM_STATE;
            this.textBoxUCProgramState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCProgramState.TabIndex = 65;
            // 
            // textBoxUCInstanceOf
            // 
            this.textBoxUCInstanceOf.Location = new System.Drawing.Point(452, 342);
            this.textBoxUCInstanceOf.Name = "textBoxUCInstanceOf";
            this.textBoxUCInstanceOf.PropertyId = BACnet.Types.BACnetPropertyID.PROP_INSTANCE_OF;
            this.textBoxUCInstanceOf.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCInstanceOf.TabIndex = 64;
            // 
            // textBoxUCProgramLocation
            // 
            this.textBoxUCProgramLocation.Location = new System.Drawing.Point(452, 286);
            this.textBoxUCProgramLocation.Name = "textBoxUCProgramLocation";
            this.textBoxUCProgramLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROGRAM_LOCATION;
            this.textBoxUCProgramLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProgramLocation.TabIndex = 63;
            // 
            // textBoxUCDescriptionOfHalt
            // 
            this.textBoxUCDescriptionOfHalt.Location = new System.Drawing.Point(452, 230);
            this.textBoxUCDescriptionOfHalt.Name = "textBoxUCDescriptionOfHalt";
            this.textBoxUCDescriptionOfHalt.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION_OF_HALT;
            this.textBoxUCDescriptionOfHalt.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescriptionOfHalt.TabIndex = 62;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 57;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 56;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 55;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OUT_OF_SERVICE;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 12;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.PROP_STATUS_FLAGS;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 2;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 3;
            // 
            // ObjAttrProgramUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrProgramUC";
            this.Size = new System.Drawing.Size(900, 525);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
	}
}
