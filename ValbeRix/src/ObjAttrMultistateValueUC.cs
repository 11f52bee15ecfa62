/*
 * Lays out editors for the properties of a multistate value object, each editor tied to one BACnet
 * property through its PropertyId. InitializeComponent builds every control from the constructor.
 * It places the present-value and status-flags strips side by side at the top and a four-page tab
 * control below them at y 96. The initControls override then focuses the tab control and, when the
 * bool constructor set the flag, switches to the priority-array page; updateControls adds nothing.
 */
using System.Drawing;
using System.ComponentModel;
using BACnet.Types;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Property panel for a multistate value object, grouping its properties on four tabs below a
    /// present-value strip and a status-flags strip.
    /// </summary>
    public class ObjAttrMultistateValueUC : ObjAttrUserControl
    {
        /// <summary>
        /// Stays false with the parameterless constructor, so the panel opens on the first tab.
        /// </summary>
        private bool selectCmdPrioTab;

        /// <summary>
        /// Created first in InitializeComponent so that the ToolTip can be registered with it.
        /// </summary>
        private IContainer components;

        private TabControl tabControl;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private ToolTip toolTip;

        /// <summary>
        /// Holds the priority array editor and the relinquish default combo box, and is the only
        /// page that initControls can select.
        /// </summary>
        private TabPage tabPageCmdPrio;

        private TabPage tabPage4;

        private PropNotificationClassUC notificationClassUC;

        private PropCheckBoxUC checkBoxUCOutOfService;

        private PropBitStringUC bitStringUCEventEnable;

        private PropBitStringUC bitStringUCAckedTransitions;

        private PropNumericUpDownUC numericUpDownUCTimeDelay;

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

        private PropButtonUC propButtonUCEventMessageTextsConfig;

        private PropButtonUC propButtonUCEventMessageTexts;

        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;

        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;

        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;

        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;

        private PropListBoxUC listBoxUCStateText;

        private PropListBoxUC listBoxUCAlarmValues;

        private PropListBoxUC listBoxUCFaultValues;

        /// <summary>
        /// Unlike most editors here it gets no PropertyId in InitializeComponent; it fills the
        /// top-left 440 by 90 area, and the status flags strip starts at x 453.
        /// </summary>
        private PropPresentValueUC presentValueUC;

        private PropNumericUpDownUC numericUpDownUCNumberOfStates;

        private PropComboBoxUC comboBoxUCReliability;

        private PropTextBoxUC textBoxUCProfileLocation;

        public ObjAttrMultistateValueUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// this() runs InitializeComponent before the flag is stored; the flag takes effect only
        /// when initControls runs.
        /// </summary>
        public ObjAttrMultistateValueUC(bool selectCmdPrioTab) : this()
        {
            this.selectCmdPrioTab = selectCmdPrioTab;
        }

        /// <summary>
        /// Tab pages appear in the order they were added, so the priority tab is the last one even
        /// though its TabIndex is 2.
        /// </summary>
        protected override void initControls()
        {
            // Focus goes to the tab strip rather than to an editor inside the first page.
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
        /// components owns the ToolTip, so disposing it releases the tooltip; base.Dispose still
        /// runs for the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the tab control, each page and the panel before any child is
        /// added or sized. It is resumed with false at the end, so the changes are not laid out one
        /// by one and no immediate layout pass is forced.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tabControl = new TabControl();
            tabPage1 = new TabPage();
            listBoxUCFaultValues = new PropListBoxUC();
            listBoxUCAlarmValues = new PropListBoxUC();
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
            numericUpDownUCNumberOfStates = new PropNumericUpDownUC();
            listBoxUCStateText = new PropListBoxUC();
            checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            presentValuePriorityUC = new PropPresentValuePriorityUC();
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
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage4);
            tabControl.Controls.Add(tabPage2);
            tabControl.Controls.Add(tabPageCmdPrio);
            tabControl.Location = new Point(0, 96);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(897, 403);
            tabControl.TabIndex = 13;
            tabPage1.Controls.Add(listBoxUCFaultValues);
            tabPage1.Controls.Add(listBoxUCAlarmValues);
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
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(889, 377);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Ereignisbehandlung";
            tabPage1.UseVisualStyleBackColor = true;
            listBoxUCFaultValues.EditOnly = false;
            listBoxUCFaultValues.Location = new Point(233, 140);
            listBoxUCFaultValues.Name = "listBoxUCFaultValues";
            listBoxUCFaultValues.PropertyId = BACnetPropertyID.FAULT_VALUES;
            listBoxUCFaultValues.ReadOnly = false;
            listBoxUCFaultValues.Size = new Size(200, 128);
            listBoxUCFaultValues.TabIndex = 61;
            listBoxUCAlarmValues.EditOnly = false;
            listBoxUCAlarmValues.Location = new Point(233, 6);
            listBoxUCAlarmValues.Name = "listBoxUCAlarmValues";
            listBoxUCAlarmValues.PropertyId = BACnetPropertyID.ALARM_VALUES;
            listBoxUCAlarmValues.ReadOnly = false;
            listBoxUCAlarmValues.Size = new Size(200, 128);
            listBoxUCAlarmValues.TabIndex = 60;
            propButtonUCEventMessageTextsConfig.Location = new Point(458, 220);
            propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            propButtonUCEventMessageTextsConfig.PropertyId = BACnetPropertyID.EVENT_MESSAGE_TEXTS_CONFIG;
            propButtonUCEventMessageTextsConfig.Size = new Size(200, 23);
            propButtonUCEventMessageTextsConfig.TabIndex = 59;
            propButtonUCEventMessageTexts.Location = new Point(458, 191);
            propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            propButtonUCEventMessageTexts.PropertyId = BACnetPropertyID.EVENT_MESSAGE_TEXTS;
            propButtonUCEventMessageTexts.Size = new Size(200, 23);
            propButtonUCEventMessageTexts.TabIndex = 58;
            referenceUCEventAlgorithmInhibitRef.Location = new Point(6, 322);
            referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            referenceUCEventAlgorithmInhibitRef.PropertyId = BACnetPropertyID.EVENT_ALGORITHM_INHIBIT_REF;
            referenceUCEventAlgorithmInhibitRef.Size = new Size(427, 50);
            referenceUCEventAlgorithmInhibitRef.TabIndex = 57;
            checkBoxUCEventAlgorithmInhibit.Location = new Point(6, 270);
            checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            checkBoxUCEventAlgorithmInhibit.PropertyId = BACnetPropertyID.EVENT_ALGORITHM_INHIBIT;
            checkBoxUCEventAlgorithmInhibit.Size = new Size(200, 46);
            checkBoxUCEventAlgorithmInhibit.TabIndex = 56;
            numericUpDownUCTimeDelayNormal.Location = new Point(6, 214);
            numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            numericUpDownUCTimeDelayNormal.PropertyId = BACnetPropertyID.TIME_DELAY_NORMAL;
            numericUpDownUCTimeDelayNormal.Size = new Size(200, 50);
            numericUpDownUCTimeDelayNormal.TabIndex = 55;
            checkBoxUCEventDetectionEnable.Location = new Point(6, 6);
            checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            checkBoxUCEventDetectionEnable.PropertyId = BACnetPropertyID.EVENT_DETECTION_ENABLE;
            checkBoxUCEventDetectionEnable.Size = new Size(200, 46);
            checkBoxUCEventDetectionEnable.TabIndex = 52;
            buttonUCEventTimeStamps.Location = new Point(458, 162);
            buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            buttonUCEventTimeStamps.PropertyId = BACnetPropertyID.EVENT_TIME_STAMPS;
            buttonUCEventTimeStamps.Size = new Size(200, 23);
            buttonUCEventTimeStamps.TabIndex = 51;
            comboBoxUCNotifyType.Location = new Point(233, 270);
            comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            comboBoxUCNotifyType.PropertyId = BACnetPropertyID.NOTIFY_TYPE;
            comboBoxUCNotifyType.Size = new Size(200, 50);
            comboBoxUCNotifyType.TabIndex = 50;
            textBoxUCEventState.Location = new Point(458, 6);
            textBoxUCEventState.Name = "textBoxUCEventState";
            textBoxUCEventState.PropertyId = BACnetPropertyID.EVENT_STATE;
            textBoxUCEventState.Size = new Size(200, 50);
            textBoxUCEventState.TabIndex = 49;
            numericUpDownUCTimeDelay.Location = new Point(6, 158);
            numericUpDownUCTimeDelay.Name = "numericUpDownUCTimeDelay";
            numericUpDownUCTimeDelay.PropertyId = BACnetPropertyID.TIME_DELAY;
            numericUpDownUCTimeDelay.Size = new Size(200, 50);
            numericUpDownUCTimeDelay.TabIndex = 40;
            bitStringUCAckedTransitions.Location = new Point(458, 62);
            bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            bitStringUCAckedTransitions.PropertyId = BACnetPropertyID.ACKED_TRANSITIONS;
            bitStringUCAckedTransitions.Size = new Size(200, 94);
            bitStringUCAckedTransitions.TabIndex = 38;
            bitStringUCEventEnable.Location = new Point(6, 58);
            bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            bitStringUCEventEnable.PropertyId = BACnetPropertyID.EVENT_ENABLE;
            bitStringUCEventEnable.Size = new Size(200, 94);
            bitStringUCEventEnable.TabIndex = 36;
            tabPage4.Controls.Add(notificationClassUC);
            tabPage4.Location = new Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(889, 377);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Notification-Class";
            tabPage4.UseVisualStyleBackColor = true;
            notificationClassUC.Location = new Point(6, 6);
            notificationClassUC.Margin = new Padding(0);
            notificationClassUC.Name = "notificationClassUC";
            notificationClassUC.Size = new Size(427, 184);
            notificationClassUC.TabIndex = 0;
            tabPage2.Controls.Add(textBoxUCProfileLocation);
            tabPage2.Controls.Add(comboBoxUCReliability);
            tabPage2.Controls.Add(numericUpDownUCNumberOfStates);
            tabPage2.Controls.Add(listBoxUCStateText);
            tabPage2.Controls.Add(checkBoxUCReliabilityEvaluationInhibit);
            tabPage2.Controls.Add(presentValuePriorityUC);
            tabPage2.Controls.Add(textBoxUCProfileName);
            tabPage2.Controls.Add(textBoxUCDescr);
            tabPage2.Controls.Add(textBoxUCObjName);
            tabPage2.Controls.Add(checkBoxUCOutOfService);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(889, 377);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Datenbeschaffung";
            tabPage2.UseVisualStyleBackColor = true;
            comboBoxUCReliability.Location = new Point(6, 6);
            comboBoxUCReliability.Name = "comboBoxUCReliability";
            comboBoxUCReliability.PropertyId = BACnetPropertyID.RELIABILITY;
            comboBoxUCReliability.Size = new Size(200, 50);
            comboBoxUCReliability.TabIndex = 69;
            numericUpDownUCNumberOfStates.Location = new Point(230, 6);
            numericUpDownUCNumberOfStates.Name = "numericUpDownUCNumberOfStates";
            numericUpDownUCNumberOfStates.PropertyId = BACnetPropertyID.NUMBER_OF_STATES;
            numericUpDownUCNumberOfStates.Size = new Size(200, 50);
            numericUpDownUCNumberOfStates.TabIndex = 68;
            listBoxUCStateText.EditOnly = false;
            listBoxUCStateText.Location = new Point(230, 62);
            listBoxUCStateText.Name = "listBoxUCStateText";
            listBoxUCStateText.PropertyId = BACnetPropertyID.STATE_TEXT;
            listBoxUCStateText.ReadOnly = false;
            listBoxUCStateText.Size = new Size(200, 210);
            listBoxUCStateText.TabIndex = 67;
            checkBoxUCReliabilityEvaluationInhibit.Location = new Point(6, 62);
            checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnetPropertyID.RELIABILITY_EVALUATION_INHIBIT;
            checkBoxUCReliabilityEvaluationInhibit.Size = new Size(200, 46);
            checkBoxUCReliabilityEvaluationInhibit.TabIndex = 66;
            presentValuePriorityUC.Location = new Point(6, 166);
            presentValuePriorityUC.Name = "presentValuePriorityUC";
            presentValuePriorityUC.SinglePriority = null;
            presentValuePriorityUC.SinglePriorityValue = null;
            presentValuePriorityUC.Size = new Size(200, 106);
            presentValuePriorityUC.TabIndex = 65;
            textBoxUCProfileName.Location = new Point(452, 118);
            textBoxUCProfileName.Name = "textBoxUCProfileName";
            textBoxUCProfileName.PropertyId = BACnetPropertyID.PROFILE_NAME;
            textBoxUCProfileName.Size = new Size(431, 50);
            textBoxUCProfileName.TabIndex = 57;
            textBoxUCDescr.Location = new Point(452, 62);
            textBoxUCDescr.Name = "textBoxUCDescr";
            textBoxUCDescr.PropertyId = BACnetPropertyID.DESCRIPTION;
            textBoxUCDescr.Size = new Size(431, 50);
            textBoxUCDescr.TabIndex = 56;
            textBoxUCObjName.Location = new Point(452, 6);
            textBoxUCObjName.Name = "textBoxUCObjName";
            textBoxUCObjName.PropertyId = BACnetPropertyID.OBJECT_NAME;
            textBoxUCObjName.Size = new Size(431, 50);
            textBoxUCObjName.TabIndex = 55;
            checkBoxUCOutOfService.Location = new Point(6, 114);
            checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            checkBoxUCOutOfService.PropertyId = BACnetPropertyID.OUT_OF_SERVICE;
            checkBoxUCOutOfService.Size = new Size(200, 46);
            checkBoxUCOutOfService.TabIndex = 10;
            tabPageCmdPrio.Controls.Add(priorityArrayUC);
            tabPageCmdPrio.Controls.Add(comboBoxUCRelinquishDefault);
            tabPageCmdPrio.Location = new Point(4, 22);
            tabPageCmdPrio.Name = "tabPageCmdPrio";
            tabPageCmdPrio.Size = new Size(889, 377);
            tabPageCmdPrio.TabIndex = 2;
            tabPageCmdPrio.Text = "Priority Array";
            tabPageCmdPrio.UseVisualStyleBackColor = true;
            priorityArrayUC.Location = new Point(4, 4);
            priorityArrayUC.Name = "priorityArrayUC";
            priorityArrayUC.Size = new Size(585, 355);
            priorityArrayUC.TabIndex = 63;
            comboBoxUCRelinquishDefault.Location = new Point(595, 4);
            comboBoxUCRelinquishDefault.Name = "comboBoxUCRelinquishDefault";
            comboBoxUCRelinquishDefault.PropertyId = BACnetPropertyID.RELINQUISH_DEFAULT;
            comboBoxUCRelinquishDefault.Size = new Size(291, 50);
            comboBoxUCRelinquishDefault.TabIndex = 9;
            propStatusFlagsUC.Location = new Point(453, 0);
            propStatusFlagsUC.Name = "propStatusFlagsUC";
            propStatusFlagsUC.PropertyId = BACnetPropertyID.STATUS_FLAGS;
            propStatusFlagsUC.Size = new Size(440, 90);
            propStatusFlagsUC.TabIndex = 14;
            presentValueUC.Location = new Point(0, 0);
            presentValueUC.Name = "presentValueUC";
            presentValueUC.Size = new Size(440, 90);
            presentValueUC.TabIndex = 15;
            textBoxUCProfileLocation.Location = new Point(452, 174);
            textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            textBoxUCProfileLocation.PropertyId = BACnetPropertyID.PROFILE_LOCATION;
            textBoxUCProfileLocation.Size = new Size(431, 50);
            textBoxUCProfileLocation.TabIndex = 70;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(presentValueUC);
            Controls.Add(propStatusFlagsUC);
            Controls.Add(tabControl);
            Name = "ObjAttrMultistateValueUC";
            Size = new Size(900, 504);
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPageCmdPrio.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
