/*
 * Lays out an editor panel for one BACnet object's properties. The top row holds a present-value
 * panel and a status-flags panel, and a four-page tab control sits below them. Each property
 * control is tied to one BACnetPropertyID, covering event handling, notification class, data
 * acquisition and count, scale factor and adjust-value parameters. All construction happens once
 * in the constructor. initControls only sets focus, and updateControls adds nothing in this class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BACnet.ServiceModel;
using BACnet.Types;

namespace ValbeRix
{
    public class ObjAttrPulseConverterUC : ObjAttrUserControl
    {
        /// <summary>
        /// Owns the tooltip so that Dispose can release it; child controls are released through the
        /// control tree instead.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Pages are added in the order 1, 4, 2, 3, so the Notification-Class page (tabPage4) is
        /// shown second.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private PropNotificationClassUC notificationClassUC;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropBitStringUC bitStringUCLimitEnable;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCHighLimit;
        private PropTextBoxUC textBoxUCLowLimit;
        private PropTextBoxUC textBoxUCDeadband;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropTextBoxUC textBoxUCEventState;
        private PropTextBoxUC textBoxUCCOVIncrement;
        private PropComboBoxUC comboBoxUCUnit;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropTextBoxUC textBoxUCAdjustValue;
        private PropTextBoxUC textBoxUCScaleFactor;
        private PropTextBoxUC textBoxUCCount;
        private PropNumericUpDownUC numericUpDownUCCountBeforeChange;
        /// <summary>
        /// Disabled at design time, so this present-value field is display-only. presentValueUC is
        /// a separate control and is given no PropertyId.
        /// </summary>
        private PropTextBoxUC textBoxUCPresentValue;
        private PropReferenceUC referenceUCInputRef;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropNumericUpDownUnitUC numericUpDownUnitUCCOVPeriod;
        private PropTextBoxUC textBoxUCCountChangeTime;
        private PropTextBoxUC textBoxUCUpdateTime;
        private PropPresentValueUC presentValueUC;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCProfileLocation;

        public ObjAttrPulseConverterUC()
        {
            // Must run before any control field is used, because every field stays null until it
            // does.
            InitializeComponent();
        }

        protected override void initControls()
        {
            // Puts keyboard focus on the tabs rather than on the top panels.
            this.ActiveControl = tabControl;
        }

        protected override void updateControls()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // A false disposing comes from finalization, when managed objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.referenceUCEventAlgorithmInhibitRef = new ValbeRix.PropReferenceUC();
            this.propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            this.propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            this.numericUpDownUCTimeDelayNormal = new ValbeRix.PropNumericUpDownUC();
            this.checkBoxUCEventAlgorithmInhibit = new ValbeRix.PropCheckBoxUC();
            this.checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            this.buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            this.comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            this.textBoxUCHighLimit = new ValbeRix.PropTextBoxUC();
            this.textBoxUCLowLimit = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDeadband = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCTimeDelay = new ValbeRix.PropNumericUpDownUC();
            this.bitStringUCLimitEnable = new ValbeRix.PropBitStringUC();
            this.bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            this.bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new ValbeRix.PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCPresentValue = new ValbeRix.PropTextBoxUC();
            this.comboBoxUCUnit = new ValbeRix.PropComboBoxUC();
            this.textBoxUCCOVIncrement = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCOutOfService = new ValbeRix.PropCheckBoxUC();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBoxUCCountChangeTime = new ValbeRix.PropTextBoxUC();
            this.textBoxUCUpdateTime = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUnitUCCOVPeriod = new ValbeRix.PropNumericUpDownUnitUC();
            this.referenceUCInputRef = new ValbeRix.PropReferenceUC();
            this.numericUpDownUCCountBeforeChange = new ValbeRix.PropNumericUpDownUC();
            this.textBoxUCCount = new ValbeRix.PropTextBoxUC();
            this.textBoxUCAdjustValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCScaleFactor = new ValbeRix.PropTextBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.presentValueUC = new ValbeRix.PropPresentValueUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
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
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelayNormal);
            this.tabPage1.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
            this.tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPage1.Controls.Add(this.textBoxUCEventState);
            this.tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPage1.Controls.Add(this.textBoxUCHighLimit);
            this.tabPage1.Controls.Add(this.textBoxUCLowLimit);
            this.tabPage1.Controls.Add(this.textBoxUCDeadband);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelay);
            this.tabPage1.Controls.Add(this.bitStringUCLimitEnable);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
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
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT_REF;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 56;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS_CONFIG;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 55;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 54;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnet.Types.BACnetPropertyID.PROP_TIME_DELAY_NORMAL;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 53;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 52;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 51;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_STATE;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 50;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_TIME_STAMPS;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 49;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 251);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.PROP_NOTIFY_TYPE;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 48;
            // 
            // textBoxUCHighLimit
            // 
            this.textBoxUCHighLimit.Location = new System.Drawing.Point(233, 83);
            this.textBoxUCHighLimit.Name = "textBoxUCHighLimit";
            this.textBoxUCHighLimit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_HIGH_LIMIT;
            this.textBoxUCHighLimit.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCHighLimit.TabIndex = 45;
            // 
            // textBoxUCLowLimit
            // 
            this.textBoxUCLowLimit.Location = new System.Drawing.Point(233, 139);
            this.textBoxUCLowLimit.Name = "textBoxUCLowLimit";
            this.textBoxUCLowLimit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_LOW_LIMIT;
            this.textBoxUCLowLimit.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCLowLimit.TabIndex = 46;
            // 
            // textBoxUCDeadband
            // 
            this.textBoxUCDeadband.Location = new System.Drawing.Point(233, 195);
            this.textBoxUCDeadband.Name = "textBoxUCDeadband";
            this.textBoxUCDeadband.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DEADBAND;
            this.textBoxUCDeadband.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCDeadband.TabIndex = 47;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = BACnet.Types.BACnetPropertyID.PROP_TIME_DELAY;
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 40;
            // 
            // bitStringUCLimitEnable
            // 
            this.bitStringUCLimitEnable.Location = new System.Drawing.Point(233, 6);
            this.bitStringUCLimitEnable.Name = "bitStringUCLimitEnable";
            this.bitStringUCLimitEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_LIMIT_ENABLE;
            this.bitStringUCLimitEnable.Size = new System.Drawing.Size(200, 71);
            this.bitStringUCLimitEnable.TabIndex = 39;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ACKED_TRASITIONS;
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
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.notificationClassUC);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(889, 376);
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
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.textBoxUCPresentValue);
            this.tabPage2.Controls.Add(this.comboBoxUCUnit);
            this.tabPage2.Controls.Add(this.textBoxUCCOVIncrement);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 376);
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
            this.comboBoxUCReliability.TabIndex = 63;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY_EVALUATION_INHIBIT;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 62;
            // 
            // textBoxUCPresentValue
            // 
            this.textBoxUCPresentValue.Enabled = false;
            this.textBoxUCPresentValue.Location = new System.Drawing.Point(6, 166);
            this.textBoxUCPresentValue.Name = "textBoxUCPresentValue";
            this.textBoxUCPresentValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE;
            this.textBoxUCPresentValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCPresentValue.TabIndex = 61;
            // 
            // comboBoxUCUnit
            // 
            this.comboBoxUCUnit.Location = new System.Drawing.Point(452, 230);
            this.comboBoxUCUnit.Name = "comboBoxUCUnit";
            this.comboBoxUCUnit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_UNITS;
            this.comboBoxUCUnit.Size = new System.Drawing.Size(431, 50);
            this.comboBoxUCUnit.TabIndex = 60;
            // 
            // textBoxUCCOVIncrement
            // 
            this.textBoxUCCOVIncrement.Location = new System.Drawing.Point(6, 222);
            this.textBoxUCCOVIncrement.Name = "textBoxUCCOVIncrement";
            this.textBoxUCCOVIncrement.PropertyId = BACnet.Types.BACnetPropertyID.PROP_COV_INCREMENT;
            this.textBoxUCCOVIncrement.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCCOVIncrement.TabIndex = 59;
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
            this.checkBoxUCOutOfService.TabIndex = 11;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.textBoxUCCountChangeTime);
            this.tabPage3.Controls.Add(this.textBoxUCUpdateTime);
            this.tabPage3.Controls.Add(this.numericUpDownUnitUCCOVPeriod);
            this.tabPage3.Controls.Add(this.referenceUCInputRef);
            this.tabPage3.Controls.Add(this.numericUpDownUCCountBeforeChange);
            this.tabPage3.Controls.Add(this.textBoxUCCount);
            this.tabPage3.Controls.Add(this.textBoxUCAdjustValue);
            this.tabPage3.Controls.Add(this.textBoxUCScaleFactor);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 376);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Parameter";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // textBoxUCCountChangeTime
            // 
            this.textBoxUCCountChangeTime.Location = new System.Drawing.Point(6, 118);
            this.textBoxUCCountChangeTime.Name = "textBoxUCCountChangeTime";
            this.textBoxUCCountChangeTime.PropertyId = BACnet.Types.BACnetPropertyID.PROP_COUNT_CHANGE_TIME;
            this.textBoxUCCountChangeTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCCountChangeTime.TabIndex = 22;
            // 
            // textBoxUCUpdateTime
            // 
            this.textBoxUCUpdateTime.Location = new System.Drawing.Point(6, 62);
            this.textBoxUCUpdateTime.Name = "textBoxUCUpdateTime";
            this.textBoxUCUpdateTime.PropertyId = BACnet.Types.BACnetPropertyID.PROP_UPDATE_TIME;
            this.textBoxUCUpdateTime.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCUpdateTime.TabIndex = 21;
            // 
            // numericUpDownUnitUCCOVPeriod
            // 
            this.numericUpDownUnitUCCOVPeriod.Location = new System.Drawing.Point(419, 62);
            this.numericUpDownUnitUCCOVPeriod.Name = "numericUpDownUnitUCCOVPeriod";
            this.numericUpDownUnitUCCOVPeriod.PropertyId = BACnet.Types.BACnetPropertyID.PROP_COVPERIOD;
            this.numericUpDownUnitUCCOVPeriod.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUnitUCCOVPeriod.TabIndex = 20;
            // 
            // referenceUCInputRef
            // 
            this.referenceUCInputRef.Location = new System.Drawing.Point(6, 174);
            this.referenceUCInputRef.Name = "referenceUCInputRef";
            this.referenceUCInputRef.PropertyId = BACnet.Types.BACnetPropertyID.PROP_INPUT_REFERENCE;
            this.referenceUCInputRef.Size = new System.Drawing.Size(447, 50);
            this.referenceUCInputRef.TabIndex = 19;
            // 
            // numericUpDownUCCountBeforeChange
            // 
            this.numericUpDownUCCountBeforeChange.Location = new System.Drawing.Point(419, 6);
            this.numericUpDownUCCountBeforeChange.Name = "numericUpDownUCCountBeforeChange";
            this.numericUpDownUCCountBeforeChange.PropertyId = BACnet.Types.BACnetPropertyID.PROP_COUNT_BEFORE_CHANGE;
            this.numericUpDownUCCountBeforeChange.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCCountBeforeChange.TabIndex = 18;
            // 
            // textBoxUCCount
            // 
            this.textBoxUCCount.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCCount.Name = "textBoxUCCount";
            this.textBoxUCCount.PropertyId = BACnet.Types.BACnetPropertyID.PROP_COUNT;
            this.textBoxUCCount.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCCount.TabIndex = 17;
            // 
            // textBoxUCAdjustValue
            // 
            this.textBoxUCAdjustValue.Location = new System.Drawing.Point(212, 62);
            this.textBoxUCAdjustValue.Name = "textBoxUCAdjustValue";
            this.textBoxUCAdjustValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ADJUST_VALUE;
            this.textBoxUCAdjustValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCAdjustValue.TabIndex = 16;
            // 
            // textBoxUCScaleFactor
            // 
            this.textBoxUCScaleFactor.Location = new System.Drawing.Point(212, 6);
            this.textBoxUCScaleFactor.Name = "textBoxUCScaleFactor";
            this.textBoxUCScaleFactor.PropertyId = BACnet.Types.BACnetPropertyID.PROP_SCALE_FACTOR;
            this.textBoxUCScaleFactor.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCScaleFactor.TabIndex = 15;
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
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 64;
            // 
            // ObjAttrPulseConverterUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrPulseConverterUC";
            this.Size = new System.Drawing.Size(900, 503);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
