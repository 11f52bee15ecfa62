/*
 * Builds a Windows Forms editor for a BACnet Large Analog Value object's attributes, with present
 * value and status flags on top and four tabs below for event handling, notification class, data
 * acquisition and the priority array. Most field controls are tied to one BACnet property through
 * their PropertyId. The optional constructor flag opens the priority array tab when initControls
 * runs.
 */
namespace ValbeRix
{
    using System;
    using System.Windows.Forms;

    using BACnet.Types;

    public class ObjAttrLargeAnalogValueUC : ObjAttrUserControl
    {
        #region members
        /// <summary>
        /// Set only by the flag constructor and read in initControls; false keeps the tab control's
        /// default first page.
        /// </summary>
        private bool selectCmdPrioTab = false;

        /// <summary>
        /// Owns the tooltip, created with this container, so disposing the container also disposes
        /// the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ToolTip toolTip;
        private TabPage tabPageCmdPrio;
        private PictureBox pictureBoxCmdPrio;
        private TabPage tabPage4;
        private PropNotificationClassUC notificationClassUC;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropBitStringUC bitStringUCLimitEnable;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropNumericUpDownUC numericUpDownUCTimeDelay;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropTextBoxUC textBoxUCEventState;
        private PropTextBoxUC textBoxUCHighLimit;
        private PropTextBoxUC textBoxUCLowLimit;
        private PropTextBoxUC textBoxUCDeadband;
        private PropComboBoxUC comboBoxUCUnit;
        private PropTextBoxUC textBoxUCCOVIncrement;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropTextBoxUC textBoxUCRelinquishDefault;
        private PropPriorityArrayUC priorityArrayUC;
        private PropPresentValuePriorityUC presentValuePriorityUC;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropPresentValueUC presentValueUC;
        private PropTextBoxUC textBoxUCResolution;
        private PropTextBoxUC textBoxUCMaxPresValue;
        private PropTextBoxUC textBoxUCMinPresValue;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCProfileLocation;
        #endregion

        #region ctor
        public ObjAttrLargeAnalogValueUC()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so tabPageCmdPrio exists before
        /// initControls can select it.
        /// </summary>
        public ObjAttrLargeAnalogValueUC(bool selectCmdPrioTab)
            : this()
        {
            this.selectCmdPrioTab = selectCmdPrioTab;
        }
        #endregion

        #region IObjAttrUserControl Member
        protected override void initControls()
        {
            // Focusing the tab control first lets the selected tab take effect on a focused
            // control.
            this.ActiveControl = this.tabControl;

            if (selectCmdPrioTab)
            {
                this.tabControl.SelectedTab = this.tabPageCmdPrio;
            }
        }

        /// <summary>
        /// Empty override: this view adds no update step of its own.
        /// </summary>
        protected override void updateControls()
        {

        }
        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            // Only the managed disposal path releases the container; the finalizer path skips it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended around all child setup and resumed at the end, so controls are
        /// positioned once instead of after each Add.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.propButtonUCEventMessageTextsConfig = new PropButtonUC();
            this.propButtonUCEventMessageTexts = new PropButtonUC();
            this.referenceUCEventAlgorithmInhibitRef = new PropReferenceUC();
            this.checkBoxUCEventAlgorithmInhibit = new PropCheckBoxUC();
            this.numericUpDownUCTimeDelayNormal = new PropNumericUpDownUC();
            this.checkBoxUCEventDetectionEnable = new PropCheckBoxUC();
            this.buttonUCEventTimeStamps = new PropButtonUC();
            this.comboBoxUCNotifyType = new PropComboBoxUC();
            this.textBoxUCEventState = new PropTextBoxUC();
            this.textBoxUCHighLimit = new PropTextBoxUC();
            this.textBoxUCLowLimit = new PropTextBoxUC();
            this.textBoxUCDeadband = new PropTextBoxUC();
            this.numericUpDownUCTimeDelay = new PropNumericUpDownUC();
            this.bitStringUCAckedTransitions = new PropBitStringUC();
            this.bitStringUCEventEnable = new PropBitStringUC();
            this.bitStringUCLimitEnable = new PropBitStringUC();
            this.tabPage4 = new TabPage();
            this.notificationClassUC = new PropNotificationClassUC();
            this.tabPage2 = new TabPage();
            this.comboBoxUCReliability = new PropComboBoxUC();
            this.textBoxUCMaxPresValue = new PropTextBoxUC();
            this.textBoxUCMinPresValue = new PropTextBoxUC();
            this.textBoxUCResolution = new PropTextBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            this.presentValuePriorityUC = new PropPresentValuePriorityUC();
            this.comboBoxUCUnit = new PropComboBoxUC();
            this.textBoxUCCOVIncrement = new PropTextBoxUC();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.checkBoxUCOutOfService = new PropCheckBoxUC();
            this.tabPageCmdPrio = new TabPage();
            this.priorityArrayUC = new PropPriorityArrayUC();
            this.textBoxUCRelinquishDefault = new PropTextBoxUC();
            this.toolTip = new ToolTip(this.components);
            this.pictureBoxCmdPrio = new PictureBox();
            this.propStatusFlagsUC = new PropStatusFlagsUC();
            this.presentValueUC = new PropPresentValueUC();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPageCmdPrio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCmdPrio)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPageCmdPrio);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 400);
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
            this.tabPage1.Controls.Add(this.textBoxUCHighLimit);
            this.tabPage1.Controls.Add(this.textBoxUCLowLimit);
            this.tabPage1.Controls.Add(this.textBoxUCDeadband);
            this.tabPage1.Controls.Add(this.numericUpDownUCTimeDelay);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
            this.tabPage1.Controls.Add(this.bitStringUCLimitEnable);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 374);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnetPropertyID.EventMessageTextsConfig;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 62;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnetPropertyID.EventMessageTexts;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 61;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 322);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnetPropertyID.EventAlgorithmInhibitRef;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 60;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 270);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnetPropertyID.EventAlgorithmInhibit;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 59;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(6, 214);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnetPropertyID.TimeDelayNormal;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 58;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnetPropertyID.EventDetectionEnable;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 57;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnetPropertyID.EventTimeStamps;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 56;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 251);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnetPropertyID.NotifyType;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 55;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnetPropertyID.EventState;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 54;
            // 
            // textBoxUCHighLimit
            // 
            this.textBoxUCHighLimit.Location = new System.Drawing.Point(233, 83);
            this.textBoxUCHighLimit.Name = "textBoxUCHighLimit";
            this.textBoxUCHighLimit.PropertyId = BACnetPropertyID.HighLimit;
            this.textBoxUCHighLimit.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCHighLimit.TabIndex = 51;
            // 
            // textBoxUCLowLimit
            // 
            this.textBoxUCLowLimit.Location = new System.Drawing.Point(233, 139);
            this.textBoxUCLowLimit.Name = "textBoxUCLowLimit";
            this.textBoxUCLowLimit.PropertyId = BACnetPropertyID.LowLimit;
            this.textBoxUCLowLimit.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCLowLimit.TabIndex = 52;
            // 
            // textBoxUCDeadband
            // 
            this.textBoxUCDeadband.Location = new System.Drawing.Point(233, 195);
            this.textBoxUCDeadband.Name = "textBoxUCDeadband";
            this.textBoxUCDeadband.PropertyId = BACnetPropertyID.Deadband;
            this.textBoxUCDeadband.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCDeadband.TabIndex = 53;
            // 
            // numericUpDownUCTimeDelay
            // 
            this.numericUpDownUCTimeDelay.Location = new System.Drawing.Point(6, 158);
            this.numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            this.numericUpDownUCTimeDelay.PropertyId = BACnetPropertyID.TimeDelay;
            this.numericUpDownUCTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelay.TabIndex = 42;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnetPropertyID.AckedTransitions;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 41;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnetPropertyID.EventEnable;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 40;
            // 
            // bitStringUCLimitEnable
            // 
            this.bitStringUCLimitEnable.Location = new System.Drawing.Point(233, 6);
            this.bitStringUCLimitEnable.Name = "bitStringUCLimitEnable";
            this.bitStringUCLimitEnable.PropertyId = BACnetPropertyID.LimitEnable;
            this.bitStringUCLimitEnable.Size = new System.Drawing.Size(200, 71);
            this.bitStringUCLimitEnable.TabIndex = 39;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.notificationClassUC);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(889, 374);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Notification-Class";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // notificationClassUC
            // 
            this.notificationClassUC.Location = new System.Drawing.Point(6, 6);
            this.notificationClassUC.Margin = new Padding(0);
            this.notificationClassUC.Name = "notificationClassUC";
            this.notificationClassUC.Size = new System.Drawing.Size(427, 184);
            this.notificationClassUC.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.textBoxUCMaxPresValue);
            this.tabPage2.Controls.Add(this.textBoxUCMinPresValue);
            this.tabPage2.Controls.Add(this.textBoxUCResolution);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.presentValuePriorityUC);
            this.tabPage2.Controls.Add(this.comboBoxUCUnit);
            this.tabPage2.Controls.Add(this.textBoxUCCOVIncrement);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 374);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnetPropertyID.Reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 71;
            // 
            // textBoxUCMaxPresValue
            // 
            this.textBoxUCMaxPresValue.Location = new System.Drawing.Point(229, 6);
            this.textBoxUCMaxPresValue.Name = "textBoxUCMaxPresValue";
            this.textBoxUCMaxPresValue.PropertyId = BACnetPropertyID.MaxPresValue;
            this.textBoxUCMaxPresValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMaxPresValue.TabIndex = 69;
            // 
            // textBoxUCMinPresValue
            // 
            this.textBoxUCMinPresValue.Location = new System.Drawing.Point(229, 62);
            this.textBoxUCMinPresValue.Name = "textBoxUCMinPresValue";
            this.textBoxUCMinPresValue.PropertyId = BACnetPropertyID.MinPresValue;
            this.textBoxUCMinPresValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMinPresValue.TabIndex = 70;
            // 
            // textBoxUCResolution
            // 
            this.textBoxUCResolution.Location = new System.Drawing.Point(229, 118);
            this.textBoxUCResolution.Name = "textBoxUCResolution";
            this.textBoxUCResolution.PropertyId = BACnetPropertyID.Resolution;
            this.textBoxUCResolution.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCResolution.TabIndex = 68;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnetPropertyID.ReliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 67;
            // 
            // presentValuePriorityUC
            // 
            this.presentValuePriorityUC.Location = new System.Drawing.Point(6, 166);
            this.presentValuePriorityUC.Name = "presentValuePriorityUC";
            this.presentValuePriorityUC.SinglePriority = null;
            this.presentValuePriorityUC.SinglePriorityValue = null;
            this.presentValuePriorityUC.Size = new System.Drawing.Size(200, 106);
            this.presentValuePriorityUC.TabIndex = 66;
            // 
            // comboBoxUCUnit
            // 
            this.comboBoxUCUnit.Location = new System.Drawing.Point(452, 230);
            this.comboBoxUCUnit.Name = "comboBoxUCUnit";
            this.comboBoxUCUnit.PropertyId = BACnetPropertyID.Units;
            this.comboBoxUCUnit.Size = new System.Drawing.Size(431, 50);
            this.comboBoxUCUnit.TabIndex = 64;
            // 
            // textBoxUCCOVIncrement
            // 
            this.textBoxUCCOVIncrement.Location = new System.Drawing.Point(6, 278);
            this.textBoxUCCOVIncrement.Name = "textBoxUCCOVIncrement";
            this.textBoxUCCOVIncrement.PropertyId = BACnetPropertyID.CovIncrement;
            this.textBoxUCCOVIncrement.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCCOVIncrement.TabIndex = 63;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 54;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnetPropertyID.Description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 53;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 52;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnetPropertyID.OutOfService;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 11;
            // 
            // tabPageCmdPrio
            // 
            this.tabPageCmdPrio.Controls.Add(this.priorityArrayUC);
            this.tabPageCmdPrio.Controls.Add(this.textBoxUCRelinquishDefault);
            this.tabPageCmdPrio.Location = new System.Drawing.Point(4, 22);
            this.tabPageCmdPrio.Name = "tabPageCmdPrio";
            this.tabPageCmdPrio.Size = new System.Drawing.Size(889, 374);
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
            // textBoxUCRelinquishDefault
            // 
            this.textBoxUCRelinquishDefault.Location = new System.Drawing.Point(595, 4);
            this.textBoxUCRelinquishDefault.Name = "textBoxUCRelinquishDefault";
            this.textBoxUCRelinquishDefault.PropertyId = BACnetPropertyID.RelinquishDefault;
            this.textBoxUCRelinquishDefault.Size = new System.Drawing.Size(291, 50);
            this.textBoxUCRelinquishDefault.TabIndex = 62;
            // 
            // pictureBoxCmdPrio
            // 
            this.pictureBoxCmdPrio.ImeMode = ImeMode.NoControl;
            this.pictureBoxCmdPrio.Location = new System.Drawing.Point(403, 39);
            this.pictureBoxCmdPrio.Name = "pictureBoxCmdPrio";
            this.pictureBoxCmdPrio.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxCmdPrio.TabIndex = 9;
            this.pictureBoxCmdPrio.TabStop = false;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnetPropertyID.StatusFlags;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 10;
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
            this.textBoxUCProfileLocation.PropertyId = BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 72;
            // 
            // ObjAttrLargeAnalogValueUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.pictureBoxCmdPrio);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrLargeAnalogValueUC";
            this.Size = new System.Drawing.Size(900, 500);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPageCmdPrio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCmdPrio)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
