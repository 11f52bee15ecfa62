/*
 * Lays out an editor form for a life safety point, in which each property control is tied to one
 * BACnet property through its PropertyId. InitializeComponent builds three tabs: event handling,
 * notification class and data acquisition. A present value panel and a status flags panel sit in a
 * 90-pixel strip above the tabs. The components container owns the tooltip, and Dispose releases
 * it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;

namespace ValbeRix
{
    public class ObjAttrLifeSafetyPointUC : ObjAttrUserControl
    {
        /// <inheritdoc />
        public ObjAttrLifeSafetyPointUC()
        {
            // Every field below stays null until this call has built it, so nothing may use the
            // child controls before it.
            InitializeComponent();
        }

        /// <summary>
        /// The toolTip is created with this container, so disposing the container also disposes the
        /// tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropNotificationClassUC notificationClassUC;
        private System.Windows.Forms.TabPage tabPage3;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropTextBoxUC textBoxUCEventState;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropComboBoxUC comboBoxUCReliability;
        private PropListBoxUC listBoxUCMemberOf;
        private PropListBoxUC listBoxUCAcceptedModes;
        private PropTextBoxUC textBoxUCDirectReading;
        private PropComboBoxUC comboBoxUCPresentValue;
        private PropTextBoxUC textBoxUCProfileLocation;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropComboBoxUC comboBoxUCOperationExpected;
        private PropComboBoxUC comboBoxUCMaintenanceRequired;
        private PropComboBoxUC comboBoxUCSilenced;
        private PropComboBoxUC comboBoxUCMode;
        private PropComboBoxUC comboBoxUCTrackingValue;
        private PropComboBoxUC comboBoxUCUnit;
        private PropTextBoxUC textBoxUCDeviceType;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropNumericUpDownUC numericUpDownUCSetting;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropListBoxUC listBoxUCFaultValues;
        private PropListBoxUC listBoxUCAlarmValues;
        private PropListBoxUC listBoxUCLifeSafetyAlarmValues;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropPresentValueUC presentValueUC;

        /// <inheritdoc/>
        protected override void initControls()
        {
            // Puts the starting focus on the tabs rather than on the panels above them.
            ActiveControl = tabControl;
        }

        /// <inheritdoc/>
        protected override void updateControls()
        {
        }

        /// <inheritdoc/>
        protected override void Dispose(
            bool disposing)
        {
            // Managed children are released only on an explicit Dispose, never on the finalizer
            // path.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended before any children are added and resumed at the end, so the form
        /// lays out once. The tabs are added in the order 1, 3, 2, which puts the notification
        /// class tab second.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            listBoxUCFaultValues = new ValbeRix.PropListBoxUC();
            listBoxUCAlarmValues = new ValbeRix.PropListBoxUC();
            listBoxUCLifeSafetyAlarmValues = new ValbeRix.PropListBoxUC();
            propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            referenceUCEventAlgorithmInhibitRef = new ValbeRix.PropReferenceUC();
            checkBoxUCEventAlgorithmInhibit = new ValbeRix.PropCheckBoxUC();
            numericUpDownUCTimeDelayNormal = new ValbeRix.PropNumericUpDownUC();
            checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            numericUpDownUCTimeDelay = new ValbeRix.PropNumericUpDownUC();
            bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            tabPage3 = new System.Windows.Forms.TabPage();
            notificationClassUC = new ValbeRix.PropNotificationClassUC();
            tabPage2 = new System.Windows.Forms.TabPage();
            comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            listBoxUCMemberOf = new ValbeRix.PropListBoxUC();
            listBoxUCAcceptedModes = new ValbeRix.PropListBoxUC();
            textBoxUCDirectReading = new ValbeRix.PropTextBoxUC();
            comboBoxUCPresentValue = new ValbeRix.PropComboBoxUC();
            checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            comboBoxUCOperationExpected = new ValbeRix.PropComboBoxUC();
            comboBoxUCMaintenanceRequired = new ValbeRix.PropComboBoxUC();
            comboBoxUCSilenced = new ValbeRix.PropComboBoxUC();
            comboBoxUCMode = new ValbeRix.PropComboBoxUC();
            comboBoxUCTrackingValue = new ValbeRix.PropComboBoxUC();
            comboBoxUCUnit = new ValbeRix.PropComboBoxUC();
            textBoxUCDeviceType = new ValbeRix.PropTextBoxUC();
            textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            numericUpDownUCSetting = new ValbeRix.PropNumericUpDownUC();
            checkBoxUCOutOfService = new ValbeRix.PropCheckBoxUC();
            toolTip = new System.Windows.Forms.ToolTip(components);
            propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            presentValueUC = new ValbeRix.PropPresentValueUC();
            textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage3);
            tabControl.Controls.Add(tabPage2);
            tabControl.Location = new System.Drawing.Point(0, 96);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(897, 487);
            tabControl.TabIndex = 7;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(listBoxUCFaultValues);
            tabPage1.Controls.Add(listBoxUCAlarmValues);
            tabPage1.Controls.Add(listBoxUCLifeSafetyAlarmValues);
            tabPage1.Controls.Add(propButtonUCEventMessageTextsConfig);
            tabPage1.Controls.Add(propButtonUCEventMessageTexts);
            tabPage1.Controls.Add(referenceUCEventAlgorithmInhibitRef);
            tabPage1.Controls.Add(checkBoxUCEventAlgorithmInhibit);
            tabPage1.Controls.Add(numericUpDownUCTimeDelayNormal);
            tabPage1.Controls.Add(checkBoxUCEventDetectionEnable);
            tabPage1.Controls.Add(buttonUCEventTimeStamps);
            tabPage1.Controls.Add(textBoxUCEventState);
            tabPage1.Controls.Add(comboBoxUCNotifyType);
            tabPage1.Controls.Add(numericUpDownUCTimeDelay);
            tabPage1.Controls.Add(bitStringUCAckedTransitions);
            tabPage1.Controls.Add(bitStringUCEventEnable);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(889, 404);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Ereignisbehandlung";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // listBoxUCFaultValues
            // 
            listBoxUCFaultValues.EditOnly = false;
            listBoxUCFaultValues.Location = new System.Drawing.Point(233, 176);
            listBoxUCFaultValues.Name = "listBoxUCFaultValues";
            listBoxUCFaultValues.PropertyId = BACnetPropertyID.PROP_FAULT_VALUES;
            listBoxUCFaultValues.ReadOnly = true;
            listBoxUCFaultValues.Size = new System.Drawing.Size(200, 79);
            listBoxUCFaultValues.TabIndex = 58;
            // 
            // listBoxUCAlarmValues
            // 
            listBoxUCAlarmValues.EditOnly = false;
            listBoxUCAlarmValues.Location = new System.Drawing.Point(233, 91);
            listBoxUCAlarmValues.Name = "listBoxUCAlarmValues";
            listBoxUCAlarmValues.PropertyId = BACnetPropertyID.PROP_ALARM_VALUES;
            listBoxUCAlarmValues.ReadOnly = true;
            listBoxUCAlarmValues.Size = new System.Drawing.Size(200, 79);
            listBoxUCAlarmValues.TabIndex = 57;
            // 
            // listBoxUCLifeSafetyAlarmValues
            // 
            listBoxUCLifeSafetyAlarmValues.EditOnly = false;
            listBoxUCLifeSafetyAlarmValues.Location = new System.Drawing.Point(233, 6);
            listBoxUCLifeSafetyAlarmValues.Name = "listBoxUCLifeSafetyAlarmValues";
            listBoxUCLifeSafetyAlarmValues.PropertyId = BACnetPropertyID.PROP_LIFE_SAFETY_ALARM_VALUES;
            listBoxUCLifeSafetyAlarmValues.ReadOnly = true;
            listBoxUCLifeSafetyAlarmValues.Size = new System.Drawing.Size(200, 79);
            listBoxUCLifeSafetyAlarmValues.TabIndex = 56;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            propButtonUCEventMessageTextsConfig.PropertyId = BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS_CONFIG;
            propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            propButtonUCEventMessageTextsConfig.TabIndex = 55;
            // 
            // propButtonUCEventMessageTexts
            // 
            propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            propButtonUCEventMessageTexts.PropertyId = BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS;
            propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            propButtonUCEventMessageTexts.TabIndex = 54;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            referenceUCEventAlgorithmInhibitRef.PropertyId = BACnetPropertyID.PROP_EVENT_ALGO_INHIBIT_REF;
            referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            referenceUCEventAlgorithmInhibitRef.TabIndex = 53;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            checkBoxUCEventAlgorithmInhibit.PropertyId = BACnetPropertyID.PROP_EVENT_ALGO_INHIBIT;
            checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            checkBoxUCEventAlgorithmInhibit.TabIndex = 52;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            numericUpDownUCTimeDelayNormal.PropertyId = BACnetPropertyID.PROP_TIME_DELAY_NORMAL;
            numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            numericUpDownUCTimeDelayNormal.TabIndex = 51;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            checkBoxUCEventDetectionEnable.PropertyId = BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE;
            checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            checkBoxUCEventDetectionEnable.TabIndex = 50;
            // 
            // buttonUCEventTimeStamps
            // 
            buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            buttonUCEventTimeStamps.PropertyId = BACnetPropertyID.PROP_EVENT_TIME_STAMPS;
            buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            buttonUCEventTimeStamps.TabIndex = 49;
            // 
            // textBoxUCEventState
            // 
            textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            textBoxUCEventState.Name = "textBoxUCEventState";
            textBoxUCEventState.PropertyId = BACnetPropertyID.PROP_EVENT_STATE;
            textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            textBoxUCEventState.TabIndex = 48;
            // 
            // comboBoxUCNotifyType
            // 
            comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 261);
            comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            comboBoxUCNotifyType.PropertyId = BACnetPropertyID.PROP_NOTIFY_TYPE;
            comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            comboBoxUCNotifyType.TabIndex = 47;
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
            // tabPage3
            // 
            tabPage3.Controls.Add(notificationClassUC);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(889, 404);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Notification-Class";
            tabPage3.UseVisualStyleBackColor = true;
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
            tabPage2.Controls.Add(listBoxUCMemberOf);
            tabPage2.Controls.Add(listBoxUCAcceptedModes);
            tabPage2.Controls.Add(textBoxUCDirectReading);
            tabPage2.Controls.Add(comboBoxUCPresentValue);
            tabPage2.Controls.Add(checkBoxUCReliabilityEvaluationInhibit);
            tabPage2.Controls.Add(comboBoxUCOperationExpected);
            tabPage2.Controls.Add(comboBoxUCMaintenanceRequired);
            tabPage2.Controls.Add(comboBoxUCSilenced);
            tabPage2.Controls.Add(comboBoxUCMode);
            tabPage2.Controls.Add(comboBoxUCTrackingValue);
            tabPage2.Controls.Add(comboBoxUCUnit);
            tabPage2.Controls.Add(textBoxUCDeviceType);
            tabPage2.Controls.Add(textBoxUCProfileName);
            tabPage2.Controls.Add(textBoxUCDescr);
            tabPage2.Controls.Add(textBoxUCObjName);
            tabPage2.Controls.Add(numericUpDownUCSetting);
            tabPage2.Controls.Add(checkBoxUCOutOfService);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(889, 461);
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
            comboBoxUCReliability.TabIndex = 72;
            // 
            // listBoxUCMemberOf
            // 
            listBoxUCMemberOf.EditOnly = false;
            listBoxUCMemberOf.Location = new System.Drawing.Point(452, 342);
            listBoxUCMemberOf.Name = "listBoxUCMemberOf";
            listBoxUCMemberOf.PropertyId = BACnetPropertyID.PROP_MEMBER_OF;
            listBoxUCMemberOf.ReadOnly = true;
            listBoxUCMemberOf.Size = new System.Drawing.Size(200, 112);
            listBoxUCMemberOf.TabIndex = 71;
            // 
            // listBoxUCAcceptedModes
            // 
            listBoxUCAcceptedModes.EditOnly = false;
            listBoxUCAcceptedModes.Location = new System.Drawing.Point(229, 342);
            listBoxUCAcceptedModes.Name = "listBoxUCAcceptedModes";
            listBoxUCAcceptedModes.PropertyId = BACnetPropertyID.PROP_ACCEPTED_MODES;
            listBoxUCAcceptedModes.ReadOnly = true;
            listBoxUCAcceptedModes.Size = new System.Drawing.Size(200, 112);
            listBoxUCAcceptedModes.TabIndex = 70;
            // 
            // textBoxUCDirectReading
            // 
            textBoxUCDirectReading.Location = new System.Drawing.Point(229, 171);
            textBoxUCDirectReading.Name = "textBoxUCDirectReading";
            textBoxUCDirectReading.PropertyId = BACnetPropertyID.PROP_DIRECT_READING;
            textBoxUCDirectReading.Size = new System.Drawing.Size(200, 50);
            textBoxUCDirectReading.TabIndex = 69;
            // 
            // comboBoxUCPresentValue
            // 
            comboBoxUCPresentValue.Location = new System.Drawing.Point(6, 166);
            comboBoxUCPresentValue.Name = "comboBoxUCPresentValue";
            comboBoxUCPresentValue.PropertyId = BACnetPropertyID.PROP_PRESENT_VALUE;
            comboBoxUCPresentValue.Size = new System.Drawing.Size(200, 50);
            comboBoxUCPresentValue.TabIndex = 68;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnetPropertyID.PROP_RELIABILITY_EVALUATION_INHIBIT;
            checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            checkBoxUCReliabilityEvaluationInhibit.TabIndex = 67;
            // 
            // comboBoxUCOperationExpected
            // 
            comboBoxUCOperationExpected.Location = new System.Drawing.Point(229, 227);
            comboBoxUCOperationExpected.Name = "comboBoxUCOperationExpected";
            comboBoxUCOperationExpected.PropertyId = BACnetPropertyID.PROP_OPERATION_EXPECTED;
            comboBoxUCOperationExpected.Size = new System.Drawing.Size(200, 50);
            comboBoxUCOperationExpected.TabIndex = 66;
            // 
            // comboBoxUCMaintenanceRequired
            // 
            comboBoxUCMaintenanceRequired.Location = new System.Drawing.Point(229, 62);
            comboBoxUCMaintenanceRequired.Name = "comboBoxUCMaintenanceRequired";
            comboBoxUCMaintenanceRequired.PropertyId = BACnetPropertyID.PROP_MAINTENANCE_REQUIRED;
            comboBoxUCMaintenanceRequired.Size = new System.Drawing.Size(200, 50);
            comboBoxUCMaintenanceRequired.TabIndex = 65;
            // 
            // comboBoxUCSilenced
            // 
            comboBoxUCSilenced.Location = new System.Drawing.Point(229, 6);
            comboBoxUCSilenced.Name = "comboBoxUCSilenced";
            comboBoxUCSilenced.PropertyId = BACnetPropertyID.PROP_SILENCED;
            comboBoxUCSilenced.Size = new System.Drawing.Size(200, 50);
            comboBoxUCSilenced.TabIndex = 64;
            // 
            // comboBoxUCMode
            // 
            comboBoxUCMode.Location = new System.Drawing.Point(6, 278);
            comboBoxUCMode.Name = "comboBoxUCMode";
            comboBoxUCMode.PropertyId = BACnetPropertyID.PROP_MODE;
            comboBoxUCMode.Size = new System.Drawing.Size(200, 50);
            comboBoxUCMode.TabIndex = 63;
            // 
            // comboBoxUCTrackingValue
            // 
            comboBoxUCTrackingValue.Location = new System.Drawing.Point(6, 222);
            comboBoxUCTrackingValue.Name = "comboBoxUCTrackingValue";
            comboBoxUCTrackingValue.PropertyId = BACnetPropertyID.PROP_TRACKING_VALUE;
            comboBoxUCTrackingValue.Size = new System.Drawing.Size(200, 50);
            comboBoxUCTrackingValue.TabIndex = 62;
            // 
            // comboBoxUCUnit
            // 
            comboBoxUCUnit.Location = new System.Drawing.Point(452, 286);
            comboBoxUCUnit.Name = "comboBoxUCUnit";
            comboBoxUCUnit.PropertyId = BACnetPropertyID.PROP_UNITS;
            comboBoxUCUnit.Size = new System.Drawing.Size(431, 50);
            comboBoxUCUnit.TabIndex = 61;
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
            // numericUpDownUCSetting
            // 
            numericUpDownUCSetting.Location = new System.Drawing.Point(229, 115);
            numericUpDownUCSetting.Name = "numericUpDownUCSetting";
            numericUpDownUCSetting.PropertyId = BACnetPropertyID.PROP_SETTING;
            numericUpDownUCSetting.Size = new System.Drawing.Size(200, 50);
            numericUpDownUCSetting.TabIndex = 40;
            // 
            // checkBoxUCOutOfService
            // 
            checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            checkBoxUCOutOfService.PropertyId = BACnetPropertyID.PROP_OUT_OF_SERVICE;
            checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            checkBoxUCOutOfService.TabIndex = 36;
            // 
            // propStatusFlagsUC
            // 
            propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            propStatusFlagsUC.Name = "propStatusFlagsUC";
            propStatusFlagsUC.PropertyId = BACnetPropertyID.PROP_STATUS_FLAGS;
            propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            propStatusFlagsUC.TabIndex = 8;
            // 
            // presentValueUC
            // 
            presentValueUC.Location = new System.Drawing.Point(0, 0);
            presentValueUC.Name = "presentValueUC";
            presentValueUC.Size = new System.Drawing.Size(440, 90);
            presentValueUC.TabIndex = 10;
            // 
            // textBoxUCProfileLocation
            // 
            textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            textBoxUCProfileLocation.PropertyId = BACnetPropertyID.PROP_PROFILE_LOCATION;
            textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            textBoxUCProfileLocation.TabIndex = 73;
            // 
            // ObjAttrLifeSafetyPointUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(presentValueUC);
            Controls.Add(propStatusFlagsUC);
            Controls.Add(tabControl);
            Name = "ObjAttrLifeSafetyPointUC";
            Size = new System.Drawing.Size(900, 588);
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
