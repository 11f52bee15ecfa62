/*
 * A WinForms panel that shows the properties of a BACnet life-safety zone object. A present-value
 * panel and a status-flags panel sit side by side above a three-tab control, and each property
 * control on them is tied to one BACnet property through its PropertyId. The constructor builds
 * the whole layout. initControls only moves focus to the tabs, and updateControls adds no work of
 * its own. Dispose releases the component container, which owns the tooltip.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using BACnet;
using BACnet.Types;


namespace ValbeRix
{
    /// <summary>
    /// Life-safety zone object attribute usercontrol.
    /// </summary>
    public class ObjAttrLifeSafetyZoneUC : ObjAttrUserControl
    {
        #region Membervariables

        /// <summary>
        /// Owns non-control components, here the tooltip, so that Dispose can release them
        /// together.
        /// </summary>
        private IContainer components;
        private TabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ToolTip toolTip;
        /// <summary>
        /// Added to the tab control before tabPage2, so the Notification-Class tab shows second
        /// despite its name.
        /// </summary>
        private TabPage tabPage3;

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
        private PropTextBoxUC textBoxUCEventState;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropComboBoxUC comboBoxUCSilenced;
        private PropComboBoxUC comboBoxUCMode;
        private PropComboBoxUC comboBoxUCTrackingValue;
        private PropComboBoxUC comboBoxUCOperationExpected;
        private PropCheckBoxUC checkBoxUCMaintenanceRequired;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropComboBoxUC comboBoxUCPresentValue;
        private PropListBoxUC listBoxUCFaultValues;
        private PropListBoxUC listBoxUCAlarmValues;
        private PropListBoxUC listBoxUCLifeSafetyAlarmValues;
        private PropListBoxUC listBoxUCAcceptedModes;
        private PropListBoxUC listBoxUCZoneMembers;
        private PropListBoxUC listBoxUCMemberOf;
        /// <summary>
        /// Unlike the other property controls, no PropertyId is set on this one here.
        /// </summary>
        private PropPresentValueUC presentValueUC;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCProfileLocation;
        #endregion


        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ObjAttrLifeSafetyZoneUC()
        {
            // Creates every child control and assigns each its BACnet property before the panel is
            // used.
            InitializeComponent();
        }

        #endregion


        #region Methods

        /// <summary>
        /// Method for initializing all controls, e.g. text editor fields,
        /// or dropdown menues etc. on the dialog. Gives the oportunity
        /// to load settings or data to the dialog at the beginning.
        /// </summary>
        protected override void initControls()
        {
            // Starts keyboard focus on the tab strip instead of the first control on the panel.
            this.ActiveControl = tabControl;
        }


        /// <summary>
        /// Method for updating the controls on the dialog.
        /// </summary>
        protected override void updateControls()
        {
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where InitializeComponent never created the
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the tab pages and property
            // controls.
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Layout stays suspended while the controls are added and placed, and resumes once at the
        /// end. The tab control starts at y 96, below the two 90-pixel-high panels at the top, and
        /// the list boxes are set ReadOnly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listBoxUCFaultValues = new ValbeRix.PropListBoxUC();
            this.listBoxUCAlarmValues = new ValbeRix.PropListBoxUC();
            this.listBoxUCLifeSafetyAlarmValues = new ValbeRix.PropListBoxUC();
            this.propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            this.propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            this.referenceUCEventAlgorithmInhibitRef = new ValbeRix.PropReferenceUC();
            this.checkBoxUCEventAlgorithmInhibit = new ValbeRix.PropCheckBoxUC();
            this.numericUpDownUCTimeDelayNormal = new ValbeRix.PropNumericUpDownUC();
            this.checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            this.buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            this.textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            this.comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            this.numericUpDownUCTimeDelay = new ValbeRix.PropNumericUpDownUC();
            this.bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            this.bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new ValbeRix.PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.listBoxUCZoneMembers = new ValbeRix.PropListBoxUC();
            this.listBoxUCMemberOf = new ValbeRix.PropListBoxUC();
            this.listBoxUCAcceptedModes = new ValbeRix.PropListBoxUC();
            this.comboBoxUCPresentValue = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.checkBoxUCMaintenanceRequired = new ValbeRix.PropCheckBoxUC();
            this.comboBoxUCOperationExpected = new ValbeRix.PropComboBoxUC();
            this.comboBoxUCSilenced = new ValbeRix.PropComboBoxUC();
            this.comboBoxUCMode = new ValbeRix.PropComboBoxUC();
            this.comboBoxUCTrackingValue = new ValbeRix.PropComboBoxUC();
            this.textBoxUCDeviceType = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCOutOfService = new ValbeRix.PropCheckBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.presentValueUC = new ValbeRix.PropPresentValueUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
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
            this.tabControl.Size = new System.Drawing.Size(897, 430);
            this.tabControl.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listBoxUCFaultValues);
            this.tabPage1.Controls.Add(this.listBoxUCAlarmValues);
            this.tabPage1.Controls.Add(this.listBoxUCLifeSafetyAlarmValues);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTexts);
            this.tabPage1.Controls.Add(this.referenceUCEventAlgorithmInhibitRef);
            this.tabPage1.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelayNormal);
            this.tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPage1.Controls.Add(this.textBoxUCEventState);
            this.tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelay);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 404);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listBoxUCFaultValues
            // 
            this.listBoxUCFaultValues.EditOnly = false;
            this.listBoxUCFaultValues.Location = new System.Drawing.Point(233, 176);
            this.listBoxUCFaultValues.Name = "listBoxUCFaultValues";
            this.listBoxUCFaultValues.PropertyId = BACnet.Types.BACnetPropertyID.PROP_FAULT_VALUES;
            this.listBoxUCFaultValues.ReadOnly = true;
            this.listBoxUCFaultValues.Size = new System.Drawing.Size(200, 79);
            this.listBoxUCFaultValues.TabIndex = 61;
            // 
            // listBoxUCAlarmValues
            // 
            this.listBoxUCAlarmValues.EditOnly = false;
            this.listBoxUCAlarmValues.Location = new System.Drawing.Point(233, 91);
            this.listBoxUCAlarmValues.Name = "listBoxUCAlarmValues";
            this.listBoxUCAlarmValues.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ALARM_VALUES;
            this.listBoxUCAlarmValues.ReadOnly = true;
            this.listBoxUCAlarmValues.Size = new System.Drawing.Size(200, 79);
            this.listBoxUCAlarmValues.TabIndex = 60;
            // 
            // listBoxUCLifeSafetyAlarmValues
            // 
            this.listBoxUCLifeSafetyAlarmValues.EditOnly = false;
            this.listBoxUCLifeSafetyAlarmValues.Location = new System.Drawing.Point(233, 6);
            this.listBoxUCLifeSafetyAlarmValues.Name = "listBoxUCLifeSafetyAlarmValues";
            this.listBoxUCLifeSafetyAlarmValues.PropertyId = BACnet.Types.BACnetPropertyID.PROP_LIFE_SAFETY_ALARM_VALUES;
            this.listBoxUCLifeSafetyAlarmValues.ReadOnly = true;
            this.listBoxUCLifeSafetyAlarmValues.Size = new System.Drawing.Size(200, 79);
            this.listBoxUCLifeSafetyAlarmValues.TabIndex = 59;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS_CONFIG;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 58;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 57;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT_REF;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 56;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 55;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnet.Types.BACnetPropertyID.PROP_TIME_DELAY_NORMAL;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 54;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 53;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_TIME_STAMPS;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 52;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_STATE;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 51;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 261);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.PROP_NOTIFY_TYPE;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 50;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = BACnet.Types.BACnetPropertyID.PROP_TIME_DELAY;
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 40;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ACKED_TRANSITIONS;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ENABLE;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 36;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.notificationClassUC);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 404);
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
            this.tabPage2.Controls.Add(this.listBoxUCZoneMembers);
            this.tabPage2.Controls.Add(this.listBoxUCMemberOf);
            this.tabPage2.Controls.Add(this.listBoxUCAcceptedModes);
            this.tabPage2.Controls.Add(this.comboBoxUCPresentValue);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.checkBoxUCMaintenanceRequired);
            this.tabPage2.Controls.Add(this.comboBoxUCOperationExpected);
            this.tabPage2.Controls.Add(this.comboBoxUCSilenced);
            this.tabPage2.Controls.Add(this.comboBoxUCMode);
            this.tabPage2.Controls.Add(this.comboBoxUCTrackingValue);
            this.tabPage2.Controls.Add(this.textBoxUCDeviceType);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 404);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 75;
            // 
            // listBoxUCZoneMembers
            // 
            this.listBoxUCZoneMembers.EditOnly = false;
            this.listBoxUCZoneMembers.Location = new System.Drawing.Point(229, 170);
            this.listBoxUCZoneMembers.Name = "listBoxUCZoneMembers";
            this.listBoxUCZoneMembers.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ZONE_MEMBERS;
            this.listBoxUCZoneMembers.ReadOnly = true;
            this.listBoxUCZoneMembers.Size = new System.Drawing.Size(200, 104);
            this.listBoxUCZoneMembers.TabIndex = 74;
            // 
            // listBoxUCMemberOf
            // 
            this.listBoxUCMemberOf.EditOnly = false;
            this.listBoxUCMemberOf.Location = new System.Drawing.Point(452, 286);
            this.listBoxUCMemberOf.Name = "listBoxUCMemberOf";
            this.listBoxUCMemberOf.PropertyId = BACnet.Types.BACnetPropertyID.PROP_MEMBER_OF;
            this.listBoxUCMemberOf.ReadOnly = true;
            this.listBoxUCMemberOf.Size = new System.Drawing.Size(200, 104);
            this.listBoxUCMemberOf.TabIndex = 73;
            // 
            // listBoxUCAcceptedModes
            // 
            this.listBoxUCAcceptedModes.EditOnly = false;
            this.listBoxUCAcceptedModes.Location = new System.Drawing.Point(229, 287);
            this.listBoxUCAcceptedModes.Name = "listBoxUCAcceptedModes";
            this.listBoxUCAcceptedModes.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ACCEPTED_MODES;
            this.listBoxUCAcceptedModes.ReadOnly = true;
            this.listBoxUCAcceptedModes.Size = new System.Drawing.Size(200, 103);
            this.listBoxUCAcceptedModes.TabIndex = 72;
            // 
            // comboBoxUCPresentValue
            // 
            this.comboBoxUCPresentValue.Location = new System.Drawing.Point(6, 166);
            this.comboBoxUCPresentValue.Name = "comboBoxUCPresentValue";
            this.comboBoxUCPresentValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE;
            this.comboBoxUCPresentValue.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCPresentValue.TabIndex = 71;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY_EVALUATION_INHIBIT;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 70;
            // 
            // checkBoxUCMaintenanceRequired
            // 
            this.checkBoxUCMaintenanceRequired.Location = new System.Drawing.Point(229, 62);
            this.checkBoxUCMaintenanceRequired.Name = "checkBoxUCMaintenanceRequired";
            this.checkBoxUCMaintenanceRequired.PropertyId = BACnet.Types.BACnetPropertyID.PROP_MAINTENANCE_REQUIRED;
            this.checkBoxUCMaintenanceRequired.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCMaintenanceRequired.TabIndex = 69;
            // 
            // comboBoxUCOperationExpected
            // 
            this.comboBoxUCOperationExpected.Location = new System.Drawing.Point(229, 114);
            this.comboBoxUCOperationExpected.Name = "comboBoxUCOperationExpected";
            this.comboBoxUCOperationExpected.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OPERATION_EXPECTED;
            this.comboBoxUCOperationExpected.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCOperationExpected.TabIndex = 68;
            // 
            // comboBoxUCSilenced
            // 
            this.comboBoxUCSilenced.Location = new System.Drawing.Point(229, 6);
            this.comboBoxUCSilenced.Name = "comboBoxUCSilenced";
            this.comboBoxUCSilenced.PropertyId = BACnet.Types.BACnetPropertyID.PROP_SILENCED;
            this.comboBoxUCSilenced.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCSilenced.TabIndex = 67;
            // 
            // comboBoxUCMode
            // 
            this.comboBoxUCMode.Location = new System.Drawing.Point(6, 278);
            this.comboBoxUCMode.Name = "comboBoxUCMode";
            this.comboBoxUCMode.PropertyId = BACnet.Types.BACnetPropertyID.PROP_MODE;
            this.comboBoxUCMode.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCMode.TabIndex = 66;
            // 
            // comboBoxUCTrackingValue
            // 
            this.comboBoxUCTrackingValue.Location = new System.Drawing.Point(6, 222);
            this.comboBoxUCTrackingValue.Name = "comboBoxUCTrackingValue";
            this.comboBoxUCTrackingValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_TRACKING_VALUE;
            this.comboBoxUCTrackingValue.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCTrackingValue.TabIndex = 65;
            // 
            // textBoxUCDeviceType
            // 
            this.textBoxUCDeviceType.Location = new System.Drawing.Point(452, 230);
            this.textBoxUCDeviceType.Name = "textBoxUCDeviceType";
            this.textBoxUCDeviceType.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DEVICE_TYPE;
            this.textBoxUCDeviceType.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDeviceType.TabIndex = 59;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 58;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 57;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 56;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OUT_OF_SERVICE;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 37;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.PROP_STATUS_FLAGS;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 8;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 9;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 76;
            // 
            // ObjAttrLifeSafetyZoneUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrLifeSafetyZoneUC";
            this.Size = new System.Drawing.Size(900, 532);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
