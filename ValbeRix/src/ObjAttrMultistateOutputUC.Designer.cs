using BACnet.Types;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValbeRix
{
    public class ObjAttrMultistateOutputUC : ObjAttrUserControl
    {
        bool selectCmdPrioTab;

        private IContainer components;

        private TabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ToolTip toolTip;
        private TabPage tabPageCmdPrio;
        private TabPage tabPage4;

        private PropNotificationClassUC notificationClassUC;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropTextBoxUC textBoxUCDeviceType;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropTextBoxUC textBoxUCEventState;
        private PropStatusFlagsUC propStatusFlagsUC;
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
        private PropListBoxUC listBoxUCStateText;
        private PropPresentValueUC presentValueUC;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCProfileLocation;

        public ObjAttrMultistateOutputUC()
        {
            InitializeComponent();
        }
        public ObjAttrMultistateOutputUC(bool selectCmdPrioTab) : this()
        {
            this.selectCmdPrioTab = selectCmdPrioTab;
        }

        protected override void initControls()
        {
            ActiveControl = tabControl;
            if (selectCmdPrioTab)
            {
                tabControl.SelectedTab = tabPageCmdPrio;
            }
        }
        protected override void updateControls()
        {
        }
        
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
            components = new Container();
            tabControl = new TabControl();
            tabPage1 = new TabPage();
            propButtonUCEventMessageTextsConfig = new PropButtonUC();
            propButtonUCEventMessageTexts = new PropButtonUC();
            referenceUCEventAlgorithmInhibitRef = new PropReferenceUC();
            checkBoxUCEventAlgorithmInhibit = new PropCheckBoxUC();
            numericUpDownUCTimeDelayNormal = new PropNumericUpDownUC();
            checkBoxUCEventDetectionEnable = new PropCheckBoxUC();
            buttonUCEventTimeStamps = new PropButtonUC();
            comboBoxUCNotifyType = new PropComboBoxUC();
            textBoxUCEventState = new PropTextBoxUC();
            numericUpDownUCTimeDelay = new PropNumericUpDownUC();
            bitStringUCAckedTransitions = new PropBitStringUC();
            bitStringUCEventEnable = new PropBitStringUC();
            tabPage4 = new TabPage();
            notificationClassUC = new PropNotificationClassUC();
            tabPage2 = new TabPage();
            comboBoxUCReliability = new PropComboBoxUC();
            listBoxUCStateText = new PropListBoxUC();
            checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            presentValuePriorityUC = new PropPresentValuePriorityUC();
            textBoxUCDeviceType = new PropTextBoxUC();
            textBoxUCProfileName = new PropTextBoxUC();
            textBoxUCDescr = new PropTextBoxUC();
            textBoxUCObjName = new PropTextBoxUC();
            checkBoxUCOutOfService = new PropCheckBoxUC();
            tabPageCmdPrio = new TabPage();
            priorityArrayUC = new PropPriorityArrayUC();
            comboBoxUCRelinquishDefault = new PropComboBoxUC();
            toolTip = new ToolTip(components);
            propStatusFlagsUC = new PropStatusFlagsUC();
            presentValueUC = new PropPresentValueUC();
            textBoxUCProfileLocation = new PropTextBoxUC();
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage4.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPageCmdPrio.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage4);
            tabControl.Controls.Add(tabPage2);
            tabControl.Controls.Add(tabPageCmdPrio);
            tabControl.Location = new System.Drawing.Point(0, 96);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(897, 403);
            tabControl.TabIndex = 10;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(propButtonUCEventMessageTextsConfig);
            tabPage1.Controls.Add(propButtonUCEventMessageTexts);
            tabPage1.Controls.Add(referenceUCEventAlgorithmInhibitRef);
            tabPage1.Controls.Add(checkBoxUCEventAlgorithmInhibit);
            tabPage1.Controls.Add(numericUpDownUCTimeDelayNormal);
            tabPage1.Controls.Add(checkBoxUCEventDetectionEnable);
            tabPage1.Controls.Add(buttonUCEventTimeStamps);
            tabPage1.Controls.Add(comboBoxUCNotifyType);
            tabPage1.Controls.Add(textBoxUCEventState);
            tabPage1.Controls.Add(numericUpDownUCTimeDelay);
            tabPage1.Controls.Add(bitStringUCAckedTransitions);
            tabPage1.Controls.Add(bitStringUCEventEnable);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new System.Drawing.Size(889, 377);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Ereignisbehandlung";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            propButtonUCEventMessageTextsConfig.PropertyId = BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS_CONFIG;
            propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            propButtonUCEventMessageTextsConfig.TabIndex = 57;
            // 
            // propButtonUCEventMessageTexts
            // 
            propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            propButtonUCEventMessageTexts.PropertyId = BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS;
            propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            propButtonUCEventMessageTexts.TabIndex = 56;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            referenceUCEventAlgorithmInhibitRef.PropertyId = BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT_REF;
            referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            referenceUCEventAlgorithmInhibitRef.TabIndex = 55;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            checkBoxUCEventAlgorithmInhibit.PropertyId = BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT;
            checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            checkBoxUCEventAlgorithmInhibit.TabIndex = 54;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            numericUpDownUCTimeDelayNormal.PropertyId = BACnetPropertyID.PROP_TIME_DELAY_NORMAL;
            numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            numericUpDownUCTimeDelayNormal.TabIndex = 53;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            checkBoxUCEventDetectionEnable.PropertyId = BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE;
            checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            checkBoxUCEventDetectionEnable.TabIndex = 52;
            // 
            // buttonUCEventTimeStamps
            // 
            buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            buttonUCEventTimeStamps.PropertyId = BACnetPropertyID.PROP_EVENT_TIME_STAMPS;
            buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            buttonUCEventTimeStamps.TabIndex = 51;
            // 
            // comboBoxUCNotifyType
            // 
            comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 6);
            comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            comboBoxUCNotifyType.PropertyId = BACnetPropertyID.PROP_NOTIFY_TYPE;
            comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            comboBoxUCNotifyType.TabIndex = 50;
            // 
            // textBoxUCEventState
            // 
            textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            textBoxUCEventState.Name = "textBoxUCEventState";
            textBoxUCEventState.PropertyId = BACnetPropertyID.PROP_EVENT_STATE;
            textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            textBoxUCEventState.TabIndex = 49;
            // 
            // numericUpDownUCTimeDelay
            // 
            numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            numericUpDownUCTimeDelay.PropertyId = BACnetPropertyID.PROP_TIME_DELAY;
            numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            numericUpDownUCTimeDelay.TabIndex = 40;
            // 
            // bitStringUCAckedTransitions
            // 
            bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            bitStringUCAckedTransitions.PropertyId = BACnetPropertyID.PROP_ACKED_TRANSITIONS;
            bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            bitStringUCEventEnable.PropertyId = BACnetPropertyID.PROP_EVENT_ENABLE;
            bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            bitStringUCEventEnable.TabIndex = 36;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(notificationClassUC);
            tabPage4.Location = new System.Drawing.Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new System.Drawing.Size(889, 377);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Notification-Class";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // notificationClassUC
            // 
            notificationClassUC.Location = new System.Drawing.Point(6, 6);
            notificationClassUC.Margin = new Padding(0);
            notificationClassUC.Name = "notificationClassUC";
            notificationClassUC.Size = new System.Drawing.Size(427, 184);
            notificationClassUC.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(textBoxUCProfileLocation);
            tabPage2.Controls.Add(comboBoxUCReliability);
            tabPage2.Controls.Add(listBoxUCStateText);
            tabPage2.Controls.Add(checkBoxUCReliabilityEvaluationInhibit);
            tabPage2.Controls.Add(presentValuePriorityUC);
            tabPage2.Controls.Add(textBoxUCDeviceType);
            tabPage2.Controls.Add(textBoxUCProfileName);
            tabPage2.Controls.Add(textBoxUCDescr);
            tabPage2.Controls.Add(textBoxUCObjName);
            tabPage2.Controls.Add(checkBoxUCOutOfService);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new System.Drawing.Size(889, 377);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Datenbeschaffung";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            comboBoxUCReliability.Name = "comboBoxUCReliability";
            comboBoxUCReliability.PropertyId = BACnetPropertyID.PROP_RELIABILITY;
            comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            comboBoxUCReliability.TabIndex = 67;
            // 
            // listBoxUCStateText
            // 
            listBoxUCStateText.EditOnly = false;
            listBoxUCStateText.Location = new System.Drawing.Point(230, 6);
            listBoxUCStateText.Name = "listBoxUCStateText";
            listBoxUCStateText.PropertyId = BACnetPropertyID.PROP_STATE_TEXT;
            listBoxUCStateText.ReadOnly = false;
            listBoxUCStateText.Size = new System.Drawing.Size(200, 234);
            listBoxUCStateText.TabIndex = 66;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnetPropertyID.PROP_RELIABILITY_EVALUATION_INHIBIT;
            checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            checkBoxUCReliabilityEvaluationInhibit.TabIndex = 65;
            // 
            // presentValuePriorityUC
            // 
            presentValuePriorityUC.Location = new System.Drawing.Point(6, 166);
            presentValuePriorityUC.Name = "presentValuePriorityUC";
            presentValuePriorityUC.SinglePriority = null;
            presentValuePriorityUC.SinglePriorityValue = null;
            presentValuePriorityUC.Size = new System.Drawing.Size(200, 106);
            presentValuePriorityUC.TabIndex = 64;
            // 
            // textBoxUCDeviceType
            // 
            textBoxUCDeviceType.Location = new System.Drawing.Point(452, 230);
            textBoxUCDeviceType.Name = "textBoxUCDeviceType";
            textBoxUCDeviceType.PropertyId = BACnetPropertyID.PROP_DEVICE_TYPE;
            textBoxUCDeviceType.Size = new System.Drawing.Size(431, 50);
            textBoxUCDeviceType.TabIndex = 59;
            // 
            // textBoxUCProfileName
            // 
            textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            textBoxUCProfileName.Name = "textBoxUCProfileName";
            textBoxUCProfileName.PropertyId = BACnetPropertyID.PROP_PROFILE_NAME;
            textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            textBoxUCProfileName.TabIndex = 58;
            // 
            // textBoxUCDescr
            // 
            textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            textBoxUCDescr.Name = "textBoxUCDescr";
            textBoxUCDescr.PropertyId = BACnetPropertyID.PROP_DESCRIPTION;
            textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            textBoxUCDescr.TabIndex = 57;
            // 
            // textBoxUCObjName
            // 
            textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            textBoxUCObjName.Name = "textBoxUCObjName";
            textBoxUCObjName.PropertyId = BACnetPropertyID.PROP_OBJECT_NAME;
            textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            textBoxUCObjName.TabIndex = 56;
            // 
            // checkBoxUCOutOfService
            // 
            checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            checkBoxUCOutOfService.PropertyId = BACnetPropertyID.PROP_OUT_OF_SERVICE;
            checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            checkBoxUCOutOfService.TabIndex = 10;
            // 
            // tabPageCmdPrio
            // 
            tabPageCmdPrio.Controls.Add(priorityArrayUC);
            tabPageCmdPrio.Controls.Add(comboBoxUCRelinquishDefault);
            tabPageCmdPrio.Location = new System.Drawing.Point(4, 22);
            tabPageCmdPrio.Name = "tabPageCmdPrio";
            tabPageCmdPrio.Size = new System.Drawing.Size(889, 377);
            tabPageCmdPrio.TabIndex = 2;
            tabPageCmdPrio.Text = "Priority Array";
            tabPageCmdPrio.UseVisualStyleBackColor = true;
            // 
            // priorityArrayUC
            // 
            priorityArrayUC.Location = new System.Drawing.Point(4, 4);
            priorityArrayUC.Name = "priorityArrayUC";
            priorityArrayUC.Size = new System.Drawing.Size(585, 355);
            priorityArrayUC.TabIndex = 63;
            // 
            // comboBoxUCRelinquishDefault
            // 
            comboBoxUCRelinquishDefault.Location = new System.Drawing.Point(595, 4);
            comboBoxUCRelinquishDefault.Name = "comboBoxUCRelinquishDefault";
            comboBoxUCRelinquishDefault.PropertyId = BACnetPropertyID.PROP_RELINQUISH_DEFAULT;
            comboBoxUCRelinquishDefault.Size = new System.Drawing.Size(291, 50);
            comboBoxUCRelinquishDefault.TabIndex = 8;
            // 
            // propStatusFlagsUC
            // 
            propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            propStatusFlagsUC.Name = "propStatusFlagsUC";
            propStatusFlagsUC.PropertyId = BACnetPropertyID.PROP_STATUS_FLAGS;
            propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            propStatusFlagsUC.TabIndex = 11;
            // 
            // presentValueUC
            // 
            presentValueUC.Location = new System.Drawing.Point(0, 0);
            presentValueUC.Name = "presentValueUC";
            presentValueUC.Size = new System.Drawing.Size(440, 90);
            presentValueUC.TabIndex = 12;
            // 
            // textBoxUCProfileLocation
            // 
            textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            textBoxUCProfileLocation.PropertyId = BACnetPropertyID.PROP_PROFILE_LOCATION;
            textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            textBoxUCProfileLocation.TabIndex = 68;
            // 
            // ObjAttrMultistateOutputUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(presentValueUC);
            Controls.Add(propStatusFlagsUC);
            Controls.Add(tabControl);
            Name = "ObjAttrMultistateOutputUC";
            Size = new System.Drawing.Size(900, 503);
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPageCmdPrio.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
