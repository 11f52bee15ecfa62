/*
 * Shows a BACnet lighting output object's properties on three tabs through property-bound child
 * controls, and adds an editor that composes a LightingCommand value and writes it to the device.
 * initControls fills the operation and priority lists, picks the starting tab and applies the
 * license check. Each updateControls call reads objAttrInfo.PropertyList, finds the current
 * command and four default properties, and loads them into the editor, unless focus is inside the
 * editor. The present check boxes enable or disable their input groups, and the write button reads
 * the editor back into a LannonexLightingCommand for iObjAttrForm.WriteProperty. The priority
 * combo is indexed as priority minus one on both the read and the write path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Lannonex.Data;

using BACnet.Types;

namespace ValbeRix {
    /// <summary>
    /// Property page for a lighting output object, with an editor on the second tab that composes a
    /// lighting command and writes it to the device.
    /// </summary>
    public class ObjAttrLightingOutputUC : ObjAttrUserControl {
        /// <summary>
        /// Set only by the second constructor and read in initControls; the default constructor
        /// leaves it false, so the first tab stays selected.
        /// </summary>
        private bool selectCmdPrioTab;
        /// <summary>
        /// Container that owns the tool tip; it is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Tab holding the priority array and relinquish default, selected at start when
        /// selectCmdPrioTab is true.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageCmdPrio;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCCOVIncrement;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropTextBoxUC textBoxUCRelinquishDefault;
        private PropPriorityArrayUC priorityArrayUC;
        private PropPresentValuePriorityUC presentValuePriorityUC;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropPresentValueUC presentValueUC;
        private PropComboBoxUC comboBoxUCReliability;
        private System.Windows.Forms.TabPage tabPage2;
        private PropTextBoxUC textBoxUCInProgress;
        private PropCheckBoxUC checkBoxUCBlinkWarnEnable;
        private PropCheckBoxUC checkBoxUCEgressActive;
        private PropComboBoxUC comboBoxUCTransition;
        /// <summary>
        /// Bound to LightingCommandDefaultPriority for display and editing; updateControls reads
        /// the same property again on its own to pick the editor's fallback priority.
        /// </summary>
        private PropComboBoxUC comboBoxUCLightingCommandDefaultPriority;
        private PropNumericUpDownUnitUC numericUpDownUCDefaultFadeTime;
        private PropNumericUpDownUnitUC numericUpDownUCEgressTime;
        private System.Windows.Forms.GroupBox groupBoxFadeTime;
        /// <summary>
        /// Shows fade time in seconds, while the command and the DefaultFadeTime property hold
        /// milliseconds, so every read divides by 1000 and every write multiplies by 1000.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownFadeTime;
        private System.Windows.Forms.Button buttonWriteLightingCommand;
        private System.Windows.Forms.GroupBox groupBoxStepIncrement;
        private System.Windows.Forms.GroupBox groupBoxTargetLevel;
        private System.Windows.Forms.GroupBox groupBoxRampRate;
        /// <summary>
        /// Parent of every editor control, including the write button, so disabling it disables the
        /// whole editor at once.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxLightingCommand;
        private System.Windows.Forms.GroupBox groupBoxPriority;
        private System.Windows.Forms.CheckBox checkBoxTargetLevelPresent;
        private System.Windows.Forms.GroupBox groupBoxOperation;
        private System.Windows.Forms.ComboBox comboBoxOperation;
        private System.Windows.Forms.CheckBox checkBoxRampRatePresent;
        private System.Windows.Forms.CheckBox checkBoxStepIncrementPresent;
        private System.Windows.Forms.CheckBox checkBoxFadeTimePresent;
        private System.Windows.Forms.CheckBox checkBoxPriorityPresent;
        /// <summary>
        /// Holds 16 OdbCmdPrio items for priorities 1 to 16, added in initControls.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPriority;
        private System.Windows.Forms.NumericUpDown numericUpDownTargetLevel;
        private System.Windows.Forms.NumericUpDown numericUpDownStepIncrement;
        private System.Windows.Forms.NumericUpDown numericUpDownRampRate;
        private PropNumericUpDownUnitUC numericUpDownUCDefaultRampRate;
        private PropNumericUpDownUnitUC numericUpDownUCDefaultStepIncrement;
        private PropTextBoxUnitUC textBoxUnitUCTrackingValue;
        private PropTextBoxUnitUC textBoxUnitUCInstantaneousPower;
        private PropTextBoxUnitUC textBoxUnitUCPower;
        private PropTextBoxUnitUC textBoxUnitUCFeedbackValue;
        private PropNumericUpDownUnitUC numericUpDownUCMaxActualValue;
        private PropNumericUpDownUnitUC numericUpDownUCMinActualValue;
        private PropTextBoxUC textBoxUCProfileLocation;

        /// <summary>
        /// InitializeComponent must run before anything else touches the designer fields.
        /// </summary>
        public ObjAttrLightingOutputUC() {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the caller open the page with the priority array tab already selected.
        /// </summary>
        public ObjAttrLightingOutputUC(bool selectCmdPrioTab) :
            this() {
            // Assigned after this() has run InitializeComponent, so the flag only takes effect
            // when initControls reads it later.
            this.selectCmdPrioTab = selectCmdPrioTab;
        }

        /// <summary>
        /// Runs once to fill the operation and priority lists before any values are shown.
        /// </summary>
        protected override void initControls() {
            // Focus goes to the tab control, which is not one of the editor controls checked at
            // the top of updateControls, so that guard does not block filling the editor.
            this.ActiveControl = this.tabControl;
            if(this.selectCmdPrioTab) {
                this.tabControl.SelectedTab = this.tabPageCmdPrio;
            }

            // Replaces the designer's fixed group title with the display text the main form gives
            // for the LightingCommand property.
            this.groupBoxLightingCommand.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.LightingCommand);

            // Operations are listed in enum order; updateControls falls back to the first entry
            // when the device reports one not in this list.
            foreach(BACnetLightingOperation operation in Enum.GetValues(typeof(BACnetLightingOperation))) {
                // updateControls compares each item's Value with the command's operation, and the
                // write handler casts SelectedItem back to this type, so every item must stay a
                // LannonexEnumListItem<BACnetLightingOperation>.
                this.comboBoxOperation.Items.Add(new LannonexEnumListItem<BACnetLightingOperation>(operation));
            }

            for(int i = 1; i <= 16; ++i) {
                // Serves both as the search key and as the item used when the project list has no
                // entry for priority i.
                OdbCmdPrio cmdPrio = new OdbCmdPrio(i);
                // BinarySearch only finds entries if OdbCmdPrioList is kept sorted; priorities
                // without a project entry get a plain OdbCmdPrio.
                int idx = MainForm.Current.PrjSettings.OdbCmdPrioList.BinarySearch(cmdPrio);
                // A negative result from BinarySearch means no match, so the plain OdbCmdPrio is
                // kept.
                if(idx >= 0) {
                    cmdPrio = MainForm.Current.PrjSettings.OdbCmdPrioList[idx];
                }
                // Items are added in order 1 to 16, and both updateControls and the write handler
                // rely on item index = priority - 1.
                this.comboBoxPriority.Items.Add(cmdPrio);
            }

            // The write button shows only an image, so its tool tip supplies the text.
            this.toolTip.SetToolTip(this.buttonWriteLightingCommand, Properties.Resources.IDS_SEND);

            // Disable button for writing lighting command if no write properties license is activated:
            if((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) !=
                MainForm.LicenseActivationFlags.WriteProperties) {
                // The mask test needs every bit of WriteProperties to be set. updateControls only
                // ever enables the parent group box, so a button disabled here stays disabled even
                // when the editor is enabled.
                this.buttonWriteLightingCommand.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the editor from objAttrInfo.PropertyList in a fixed order: focus guard, lighting
        /// command, defaults, operation, then each optional field. Defaults are read first because
        /// the ramp rate, fade time, step increment and priority fields fall back to them.
        /// </summary>
        protected override void updateControls() {
            // While the user is editing any part of the lighting command, the refresh stops here,
            // so a periodic update cannot overwrite a half-composed command with the device's
            // values.
            if(this.ActiveControl == this.comboBoxOperation ||
                this.ActiveControl == this.numericUpDownTargetLevel ||
                this.ActiveControl == this.numericUpDownRampRate ||
                this.ActiveControl == this.numericUpDownStepIncrement ||
                this.ActiveControl == this.numericUpDownFadeTime ||
                this.ActiveControl == this.comboBoxPriority ||
                this.ActiveControl == this.checkBoxTargetLevelPresent ||
                this.ActiveControl == this.checkBoxRampRatePresent ||
                this.ActiveControl == this.checkBoxStepIncrementPresent ||
                this.ActiveControl == this.checkBoxFadeTimePresent ||
                this.ActiveControl == this.checkBoxPriorityPresent) {
                // Leaves every editor control as the user last set it, including the enabled state
                // of the group boxes.
                return;
            }

            // Re-enabled on every refresh, because an earlier refresh may have disabled it after
            // finding no usable command.
            this.groupBoxLightingCommand.Enabled = true;
            // Serves only as a search key carrying the property id.
            BACnetProperty prop = new BACnetProperty(BACnetPropertyID.LightingCommand);
            // The property list is searched by id, so it must stay sorted the way BACnetProperty
            // compares.
            int idx = this.objAttrInfo.PropertyList.BinarySearch(prop);
            if(idx < 0) {
                this.groupBoxLightingCommand.Enabled = false;
                return;
            }
            // The search key is swapped for the stored entry, which carries the value read from
            // the device.
            prop = this.objAttrInfo.PropertyList[idx];
            LannonexType val = prop.Value;
            // The editor is disabled when the command is empty or holds a value of another type,
            // since it cannot be shown.
            if((val == null) || (val.AppDataType != LannonexType.BACnetAppDataType.LightingCommand)) {
                this.groupBoxLightingCommand.Enabled = false;
                return;
            }
            // The cast relies on the AppDataType check just above.
            LannonexLightingCommand lightingCommand = (LannonexLightingCommand)val;

            // Get DefaultFadeTime, DefaultRampRate, DefaultStepIncrement and LightingCommandDefaultPriority properties:
            double defaultRampRate = (double)this.numericUpDownRampRate.Minimum;
            // Converts the box minimum from seconds to milliseconds, the unit DefaultFadeTime
            // uses. For example, a 0.5 s minimum gives 500, which the fallback lines divide back
            // to 0.5.
            uint defaultFadeTime = (uint)(this.numericUpDownFadeTime.Minimum * 1000);
            double defaultStepIncrement = (double)this.numericUpDownStepIncrement.Minimum;
            // Zero stands for "no default priority"; the priority branches below depend on this
            // value.
            uint defaultPriority = 0;

            // A missing property, or one of another type, leaves its default at the editor's
            // minimum, or at zero for the priority.
            prop = new BACnetProperty(BACnetPropertyID.DefaultRampRate);
            // The same search-then-type-check pattern repeats for each default, and a value of the
            // wrong type is ignored exactly like a missing property.
            idx = this.objAttrInfo.PropertyList.BinarySearch(prop);
            if(idx >= 0) {
                prop = this.objAttrInfo.PropertyList[idx];
                if((prop.Value != null) && (prop.Value.AppDataType == LannonexType.BACnetAppDataType.REAL)) {
                    defaultRampRate = ((LannonexReal)prop.Value).Value;
                }
            }

            prop = new BACnetProperty(BACnetPropertyID.DefaultFadeTime);
            idx = this.objAttrInfo.PropertyList.BinarySearch(prop);
            if(idx >= 0) {
                prop = this.objAttrInfo.PropertyList[idx];
                if((prop.Value != null) && (prop.Value.AppDataType == LannonexType.BACnetAppDataType.UNSIGNED)) {
                    defaultFadeTime = ((LannonexUnsigned)prop.Value).Value;
                }
            }

            prop = new BACnetProperty(BACnetPropertyID.DefaultStepIncrement);
            idx = this.objAttrInfo.PropertyList.BinarySearch(prop);
            if(idx >= 0) {
                prop = this.objAttrInfo.PropertyList[idx];
                if((prop.Value != null) && (prop.Value.AppDataType == LannonexType.BACnetAppDataType.REAL)) {
                    defaultStepIncrement = ((LannonexReal)prop.Value).Value;
                }
            }

            prop = new BACnetProperty(BACnetPropertyID.LightingCommandDefaultPriority);
            idx = this.objAttrInfo.PropertyList.BinarySearch(prop);
            if(idx >= 0) {
                prop = this.objAttrInfo.PropertyList[idx];
                if((prop.Value != null) && (prop.Value.AppDataType == LannonexType.BACnetAppDataType.UNSIGNED)) {
                    defaultPriority = ((LannonexUnsigned)prop.Value).Value;
                }
            }

            // Items are matched by enum value, not by reference, because each refresh compares
            // against a command newly read from the property list.
            bool foundOperation = false;
            foreach(LannonexEnumListItem<BACnetLightingOperation> item in this.comboBoxOperation.Items) {
                if(item.Value == lightingCommand.Operation) {
                    this.comboBoxOperation.SelectedItem = item;
                    foundOperation = true;
                    break;
                }
            }
            if(!foundOperation) {
                // Index 0 is the first value Enum.GetValues returned in initControls.
                this.comboBoxOperation.SelectedIndex = 0;
            }

            // A ticked check box means the field is present in the command; its group box is
            // enabled or disabled to match, just as the CheckedChanged handlers do.
            if(lightingCommand.TargetLevel.HasValue) {
                // Setting Checked fires CheckedChanged only when the state actually changes, so
                // the group box is also set directly to stay in step when the box was already
                // ticked.
                this.checkBoxTargetLevelPresent.Checked = true;
                this.groupBoxTargetLevel.Enabled = true;
                // A present field that holds NaN shows its default instead; target level has no
                // default property and falls back to zero.
                if(!double.IsNaN(lightingCommand.TargetLevel.Value)) {
                    this.numericUpDownTargetLevel.Value = (decimal)lightingCommand.TargetLevel.Value;
                }
                else {
                    this.numericUpDownTargetLevel.Value = decimal.Zero;
                }
            }
            else {
                this.checkBoxTargetLevelPresent.Checked = false;
                this.groupBoxTargetLevel.Enabled = false;
                // Target level has no default property, so an absent field resets the box to zero.
                this.numericUpDownTargetLevel.Value = decimal.Zero;
            }

            if(lightingCommand.RampRate.HasValue) {
                this.checkBoxRampRatePresent.Checked = true;
                this.groupBoxRampRate.Enabled = true;
                if(!double.IsNaN(lightingCommand.RampRate.Value)) {
                    this.numericUpDownRampRate.Value = (decimal)lightingCommand.RampRate.Value;
                }
                else {
                    // A present ramp rate that holds NaN shows the object's default ramp rate.
                    this.numericUpDownRampRate.Value = (decimal)defaultRampRate;
                }
            }
            else {
                this.checkBoxRampRatePresent.Checked = false;
                this.groupBoxRampRate.Enabled = false;
                // An absent field still shows its default, so ticking the box starts from a
                // sensible value.
                this.numericUpDownRampRate.Value = (decimal)defaultRampRate;
            }

            // The fade time branches follow the same present, NaN and absent pattern as ramp rate,
            // with the millisecond to second conversion on every path.
            if(lightingCommand.FadeTime.HasValue) {
                this.checkBoxFadeTimePresent.Checked = true;
                this.groupBoxFadeTime.Enabled = true;
                if(!double.IsNaN(lightingCommand.FadeTime.Value)) {
                    // The device holds fade time in milliseconds while the box shows seconds with
                    // three decimals, so every millisecond round-trips: 2500 ms shows as 2.5.
                    this.numericUpDownFadeTime.Value = ((decimal)((uint)lightingCommand.FadeTime.Value)) / 1000;
                }
                else {
                    this.numericUpDownFadeTime.Value = ((decimal)defaultFadeTime) / 1000;
                }
            }
            else {
                this.checkBoxFadeTimePresent.Checked = false;
                this.groupBoxFadeTime.Enabled = false;
                this.numericUpDownFadeTime.Value = ((decimal)defaultFadeTime) / 1000;
            }

            // Step increment falls back to DefaultStepIncrement, or to the box minimum when that
            // property is missing.
            if(lightingCommand.StepIncrement.HasValue) {
                this.checkBoxStepIncrementPresent.Checked = true;
                this.groupBoxStepIncrement.Enabled = true;
                if(!double.IsNaN(lightingCommand.StepIncrement.Value)) {
                    this.numericUpDownStepIncrement.Value = (decimal)lightingCommand.StepIncrement.Value;
                }
                else {
                    this.numericUpDownStepIncrement.Value = (decimal)defaultStepIncrement;
                }
            }
            else {
                this.checkBoxStepIncrementPresent.Checked = false;
                this.groupBoxStepIncrement.Enabled = false;
                this.numericUpDownStepIncrement.Value = (decimal)defaultStepIncrement;
            }

            // A present priority outside 1 to 16 falls back to the default priority. For example,
            // 0 with a default of 10 selects index 9.
            if(lightingCommand.Priority.HasValue) {
                this.checkBoxPriorityPresent.Checked = true;
                this.groupBoxPriority.Enabled = true;
                if((lightingCommand.Priority.Value >= 1u) && (lightingCommand.Priority.Value <= 16u)) {
                    // The combo holds priorities 1 to 16 in ascending order, so the index is
                    // priority minus one; priority 8 selects index 7.
                    this.comboBoxPriority.SelectedIndex = (int)(lightingCommand.Priority.Value - 1u);
                }
                else {
                    this.comboBoxPriority.SelectedIndex = (int)(defaultPriority - 1u);
                }
            }
            else {
                this.checkBoxPriorityPresent.Checked = false;
                this.groupBoxPriority.Enabled = false;
                // When the default priority property is missing it stays 0, and 0u - 1u wraps to
                // uint.MaxValue, which casts to -1 and leaves no priority selected.
                this.comboBoxPriority.SelectedIndex = (int)(defaultPriority - 1u);
            }
        }

        /// <summary>
        /// Keeps the target level input usable only while the field is marked present.
        /// </summary>
        private void checkBoxTargetLevelPresent_CheckedChanged(object sender, EventArgs e) {
            this.groupBoxTargetLevel.Enabled = this.checkBoxTargetLevelPresent.Checked;
        }

        /// <summary>
        /// Same enable rule as target level, for the ramp rate group.
        /// </summary>
        private void checkBoxRampRatePresent_CheckedChanged(object sender, EventArgs e) {
            this.groupBoxRampRate.Enabled = this.checkBoxRampRatePresent.Checked;
        }

        private void checkBoxStepIncrementPresent_CheckedChanged(object sender, EventArgs e) {
            this.groupBoxStepIncrement.Enabled = this.checkBoxStepIncrementPresent.Checked;
        }

        private void checkBoxFadeTimePresent_CheckedChanged(object sender, EventArgs e) {
            this.groupBoxFadeTime.Enabled = this.checkBoxFadeTimePresent.Checked;
        }

        private void checkBoxPriorityPresent_CheckedChanged(object sender, EventArgs e) {
            this.groupBoxPriority.Enabled = this.checkBoxPriorityPresent.Checked;
        }

        /// <summary>
        /// Builds the command from the editor and writes it as LightingCommand; any failure,
        /// including conversion errors, is shown in a message box owned by the main form.
        /// </summary>
        private void buttonWriteLightingCommand_Click(object sender, EventArgs e) {
            // Everything from reading the controls to the write call sits inside the try, so any
            // exception reaches the message box instead of the caller.
            try {
                // If no operation is selected, operation is null, and reading operation.Value
                // below throws into the catch.
                LannonexEnumListItem<BACnetLightingOperation> operation =
                    (LannonexEnumListItem<BACnetLightingOperation>)this.comboBoxOperation.SelectedItem;
                // Each optional field stays null unless its check box is ticked, so unticked
                // fields are left out of the command that is written.
                double? targetLevel = null;
                if(this.checkBoxTargetLevelPresent.Checked) {
                    // The box holds a decimal, which the command takes as a double.
                    targetLevel = Convert.ToDouble(this.numericUpDownTargetLevel.Value);
                }
                double? rampRate = null;
                if(this.checkBoxRampRatePresent.Checked) {
                    rampRate = Convert.ToDouble(this.numericUpDownRampRate.Value);
                }
                double? stepIncrement = null;
                if(this.checkBoxStepIncrementPresent.Checked) {
                    stepIncrement = Convert.ToDouble(this.numericUpDownStepIncrement.Value);
                }
                uint? fadeTime = null;
                if(this.checkBoxFadeTimePresent.Checked) {
                    // Seconds go back to milliseconds here, and the cast to uint drops any
                    // fraction: 0.25 s is sent as 250.
                    fadeTime = (uint)(this.numericUpDownFadeTime.Value * 1000);
                }
                uint? priority = null;
                if(this.checkBoxPriorityPresent.Checked) {
                    // If the box is ticked but no priority is selected, SelectedItem is null and
                    // reading cmdPrio.Priority throws into the catch.
                    OdbCmdPrio cmdPrio = (OdbCmdPrio)this.comboBoxPriority.SelectedItem;
                    priority = new LannonexUnsigned((uint)cmdPrio.Priority).Value; // Converts LannonexUnsigned to uint.
                }

                // Argument order is operation, target level, ramp rate, step increment, fade time,
                // then priority, which differs from the order of the fields above.
                LannonexLightingCommand lightingCommand =
                    new LannonexLightingCommand(operation.Value, targetLevel, rampRate, stepIncrement, fadeTime, priority);

                // The write goes through the hosting form's iObjAttrForm, with null and true as
                // the last two arguments.
                this.iObjAttrForm.WriteProperty(BACnetPropertyID.LightingCommand, lightingCommand, null, true);
            }
            catch(Exception ex) {
                // Only the exception's Message is shown, with the application title and a warning
                // icon.
                MessageBox.Show(MainForm.Current as IWin32Window, ex.Message, Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The components container owns the tool tip, so it is disposed here only when disposing
        /// is true, and base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new PropStatusFlagsUC();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.comboBoxUCReliability = new PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            this.presentValuePriorityUC = new PropPresentValuePriorityUC();
            this.textBoxUCCOVIncrement = new PropTextBoxUC();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.checkBoxUCOutOfService = new PropCheckBoxUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.numericUpDownUCMaxActualValue = new PropNumericUpDownUnitUC();
            this.numericUpDownUCMinActualValue = new PropNumericUpDownUnitUC();
            this.textBoxUnitUCFeedbackValue = new PropTextBoxUnitUC();
            this.textBoxUnitUCInstantaneousPower = new PropTextBoxUnitUC();
            this.textBoxUnitUCPower = new PropTextBoxUnitUC();
            this.textBoxUnitUCTrackingValue = new PropTextBoxUnitUC();
            this.numericUpDownUCDefaultStepIncrement = new PropNumericUpDownUnitUC();
            this.numericUpDownUCDefaultRampRate = new PropNumericUpDownUnitUC();
            this.groupBoxLightingCommand = new System.Windows.Forms.GroupBox();
            this.checkBoxPriorityPresent = new System.Windows.Forms.CheckBox();
            this.checkBoxFadeTimePresent = new System.Windows.Forms.CheckBox();
            this.checkBoxStepIncrementPresent = new System.Windows.Forms.CheckBox();
            this.checkBoxRampRatePresent = new System.Windows.Forms.CheckBox();
            this.checkBoxTargetLevelPresent = new System.Windows.Forms.CheckBox();
            this.groupBoxOperation = new System.Windows.Forms.GroupBox();
            this.comboBoxOperation = new System.Windows.Forms.ComboBox();
            this.groupBoxPriority = new System.Windows.Forms.GroupBox();
            this.comboBoxPriority = new System.Windows.Forms.ComboBox();
            this.groupBoxFadeTime = new System.Windows.Forms.GroupBox();
            this.numericUpDownFadeTime = new System.Windows.Forms.NumericUpDown();
            this.buttonWriteLightingCommand = new System.Windows.Forms.Button();
            this.groupBoxStepIncrement = new System.Windows.Forms.GroupBox();
            this.numericUpDownStepIncrement = new System.Windows.Forms.NumericUpDown();
            this.groupBoxTargetLevel = new System.Windows.Forms.GroupBox();
            this.numericUpDownTargetLevel = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRampRate = new System.Windows.Forms.GroupBox();
            this.numericUpDownRampRate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownUCDefaultFadeTime = new PropNumericUpDownUnitUC();
            this.numericUpDownUCEgressTime = new PropNumericUpDownUnitUC();
            this.comboBoxUCLightingCommandDefaultPriority = new PropComboBoxUC();
            this.comboBoxUCTransition = new PropComboBoxUC();
            this.checkBoxUCEgressActive = new PropCheckBoxUC();
            this.checkBoxUCBlinkWarnEnable = new PropCheckBoxUC();
            this.textBoxUCInProgress = new PropTextBoxUC();
            this.tabPageCmdPrio = new System.Windows.Forms.TabPage();
            this.priorityArrayUC = new PropPriorityArrayUC();
            this.textBoxUCRelinquishDefault = new PropTextBoxUC();
            this.presentValueUC = new PropPresentValueUC();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxLightingCommand.SuspendLayout();
            this.groupBoxOperation.SuspendLayout();
            this.groupBoxPriority.SuspendLayout();
            this.groupBoxFadeTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFadeTime)).BeginInit();
            this.groupBoxStepIncrement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepIncrement)).BeginInit();
            this.groupBoxTargetLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetLevel)).BeginInit();
            this.groupBoxRampRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRampRate)).BeginInit();
            this.tabPageCmdPrio.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(169, 24);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(15, 13);
            label1.TabIndex = 1;
            label1.Text = "%";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(169, 24);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(25, 13);
            label2.TabIndex = 2;
            label2.Text = "%/s";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(169, 22);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(12, 13);
            label3.TabIndex = 2;
            label3.Text = "s";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(169, 24);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(15, 13);
            label4.TabIndex = 2;
            label4.Text = "%";
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.StatusFlags;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 5;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPageCmdPrio);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 477);
            this.tabControl.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage1.Controls.Add(this.comboBoxUCReliability);
            this.tabPage1.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage1.Controls.Add(this.presentValuePriorityUC);
            this.tabPage1.Controls.Add(this.textBoxUCCOVIncrement);
            this.tabPage1.Controls.Add(this.textBoxUCProfileName);
            this.tabPage1.Controls.Add(this.textBoxUCDescr);
            this.tabPage1.Controls.Add(this.textBoxUCObjName);
            this.tabPage1.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 451);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Datenbeschaffung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.Reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 65;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.ReliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 64;
            // 
            // presentValuePriorityUC
            // 
            this.presentValuePriorityUC.Location = new System.Drawing.Point(6, 166);
            this.presentValuePriorityUC.Name = "presentValuePriorityUC";
            this.presentValuePriorityUC.SinglePriority = null;
            this.presentValuePriorityUC.SinglePriorityValue = null;
            this.presentValuePriorityUC.Size = new System.Drawing.Size(200, 106);
            this.presentValuePriorityUC.TabIndex = 63;
            // 
            // textBoxUCCOVIncrement
            // 
            this.textBoxUCCOVIncrement.Location = new System.Drawing.Point(6, 278);
            this.textBoxUCCOVIncrement.Name = "textBoxUCCOVIncrement";
            this.textBoxUCCOVIncrement.PropertyId = BACnet.Types.BACnetPropertyID.COVIncrement;
            this.textBoxUCCOVIncrement.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCCOVIncrement.TabIndex = 57;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 55;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.Description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 54;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 53;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.OutOfService;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 12;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.numericUpDownUCMaxActualValue);
            this.tabPage2.Controls.Add(this.numericUpDownUCMinActualValue);
            this.tabPage2.Controls.Add(this.textBoxUnitUCFeedbackValue);
            this.tabPage2.Controls.Add(this.textBoxUnitUCInstantaneousPower);
            this.tabPage2.Controls.Add(this.textBoxUnitUCPower);
            this.tabPage2.Controls.Add(this.textBoxUnitUCTrackingValue);
            this.tabPage2.Controls.Add(this.numericUpDownUCDefaultStepIncrement);
            this.tabPage2.Controls.Add(this.numericUpDownUCDefaultRampRate);
            this.tabPage2.Controls.Add(this.groupBoxLightingCommand);
            this.tabPage2.Controls.Add(this.numericUpDownUCDefaultFadeTime);
            this.tabPage2.Controls.Add(this.numericUpDownUCEgressTime);
            this.tabPage2.Controls.Add(this.comboBoxUCLightingCommandDefaultPriority);
            this.tabPage2.Controls.Add(this.comboBoxUCTransition);
            this.tabPage2.Controls.Add(this.checkBoxUCEgressActive);
            this.tabPage2.Controls.Add(this.checkBoxUCBlinkWarnEnable);
            this.tabPage2.Controls.Add(this.textBoxUCInProgress);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(889, 451);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Parameter Lichtsteuerung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // numericUpDownUCMaxActualValue
            // 
            this.numericUpDownUCMaxActualValue.Location = new System.Drawing.Point(233, 286);
            this.numericUpDownUCMaxActualValue.Name = "numericUpDownUCMaxActualValue";
            this.numericUpDownUCMaxActualValue.PropertyId = BACnet.Types.BACnetPropertyID.MaxActualValue;
            this.numericUpDownUCMaxActualValue.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCMaxActualValue.TabIndex = 85;
            // 
            // numericUpDownUCMinActualValue
            // 
            this.numericUpDownUCMinActualValue.Location = new System.Drawing.Point(233, 230);
            this.numericUpDownUCMinActualValue.Name = "numericUpDownUCMinActualValue";
            this.numericUpDownUCMinActualValue.PropertyId = BACnet.Types.BACnetPropertyID.MinActualValue;
            this.numericUpDownUCMinActualValue.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCMinActualValue.TabIndex = 84;
            // 
            // textBoxUnitUCFeedbackValue
            // 
            this.textBoxUnitUCFeedbackValue.Location = new System.Drawing.Point(233, 62);
            this.textBoxUnitUCFeedbackValue.Name = "textBoxUnitUCFeedbackValue";
            this.textBoxUnitUCFeedbackValue.PropertyId = BACnet.Types.BACnetPropertyID.FeedbackValue;
            this.textBoxUnitUCFeedbackValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCFeedbackValue.TabIndex = 83;
            // 
            // textBoxUnitUCInstantaneousPower
            // 
            this.textBoxUnitUCInstantaneousPower.Location = new System.Drawing.Point(233, 174);
            this.textBoxUnitUCInstantaneousPower.Name = "textBoxUnitUCInstantaneousPower";
            this.textBoxUnitUCInstantaneousPower.PropertyId = BACnet.Types.BACnetPropertyID.InstantaneousPower;
            this.textBoxUnitUCInstantaneousPower.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCInstantaneousPower.TabIndex = 82;
            // 
            // textBoxUnitUCPower
            // 
            this.textBoxUnitUCPower.Location = new System.Drawing.Point(233, 118);
            this.textBoxUnitUCPower.Name = "textBoxUnitUCPower";
            this.textBoxUnitUCPower.PropertyId = BACnet.Types.BACnetPropertyID.Power;
            this.textBoxUnitUCPower.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCPower.TabIndex = 81;
            // 
            // textBoxUnitUCTrackingValue
            // 
            this.textBoxUnitUCTrackingValue.Location = new System.Drawing.Point(6, 6);
            this.textBoxUnitUCTrackingValue.Name = "textBoxUnitUCTrackingValue";
            this.textBoxUnitUCTrackingValue.PropertyId = BACnet.Types.BACnetPropertyID.TrackingValue;
            this.textBoxUnitUCTrackingValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUnitUCTrackingValue.TabIndex = 80;
            // 
            // numericUpDownUCDefaultStepIncrement
            // 
            this.numericUpDownUCDefaultStepIncrement.Location = new System.Drawing.Point(6, 390);
            this.numericUpDownUCDefaultStepIncrement.Name = "numericUpDownUCDefaultStepIncrement";
            this.numericUpDownUCDefaultStepIncrement.PropertyId = BACnet.Types.BACnetPropertyID.DefaultStepIncrement;
            this.numericUpDownUCDefaultStepIncrement.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCDefaultStepIncrement.TabIndex = 79;
            // 
            // numericUpDownUCDefaultRampRate
            // 
            this.numericUpDownUCDefaultRampRate.Location = new System.Drawing.Point(6, 278);
            this.numericUpDownUCDefaultRampRate.Name = "numericUpDownUCDefaultRampRate";
            this.numericUpDownUCDefaultRampRate.PropertyId = BACnet.Types.BACnetPropertyID.DefaultRampRate;
            this.numericUpDownUCDefaultRampRate.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCDefaultRampRate.TabIndex = 78;
            // 
            // groupBoxLightingCommand
            // 
            this.groupBoxLightingCommand.Controls.Add(this.checkBoxPriorityPresent);
            this.groupBoxLightingCommand.Controls.Add(this.checkBoxFadeTimePresent);
            this.groupBoxLightingCommand.Controls.Add(this.checkBoxStepIncrementPresent);
            this.groupBoxLightingCommand.Controls.Add(this.checkBoxRampRatePresent);
            this.groupBoxLightingCommand.Controls.Add(this.checkBoxTargetLevelPresent);
            this.groupBoxLightingCommand.Controls.Add(this.groupBoxOperation);
            this.groupBoxLightingCommand.Controls.Add(this.groupBoxPriority);
            this.groupBoxLightingCommand.Controls.Add(this.groupBoxFadeTime);
            this.groupBoxLightingCommand.Controls.Add(this.buttonWriteLightingCommand);
            this.groupBoxLightingCommand.Controls.Add(this.groupBoxStepIncrement);
            this.groupBoxLightingCommand.Controls.Add(this.groupBoxTargetLevel);
            this.groupBoxLightingCommand.Controls.Add(this.groupBoxRampRate);
            this.groupBoxLightingCommand.Location = new System.Drawing.Point(458, 6);
            this.groupBoxLightingCommand.Name = "groupBoxLightingCommand";
            this.groupBoxLightingCommand.Size = new System.Drawing.Size(283, 359);
            this.groupBoxLightingCommand.TabIndex = 77;
            this.groupBoxLightingCommand.TabStop = false;
            this.groupBoxLightingCommand.Text = "Lighting_Command";
            // 
            // checkBoxPriorityPresent
            // 
            this.checkBoxPriorityPresent.AutoSize = true;
            this.checkBoxPriorityPresent.Location = new System.Drawing.Point(13, 321);
            this.checkBoxPriorityPresent.Name = "checkBoxPriorityPresent";
            this.checkBoxPriorityPresent.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPriorityPresent.TabIndex = 14;
            this.checkBoxPriorityPresent.UseVisualStyleBackColor = true;
            this.checkBoxPriorityPresent.CheckedChanged += new System.EventHandler(this.checkBoxPriorityPresent_CheckedChanged);
            // 
            // checkBoxFadeTimePresent
            // 
            this.checkBoxFadeTimePresent.AutoSize = true;
            this.checkBoxFadeTimePresent.Location = new System.Drawing.Point(13, 209);
            this.checkBoxFadeTimePresent.Name = "checkBoxFadeTimePresent";
            this.checkBoxFadeTimePresent.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFadeTimePresent.TabIndex = 13;
            this.checkBoxFadeTimePresent.UseVisualStyleBackColor = true;
            this.checkBoxFadeTimePresent.CheckedChanged += new System.EventHandler(this.checkBoxFadeTimePresent_CheckedChanged);
            // 
            // checkBoxStepIncrementPresent
            // 
            this.checkBoxStepIncrementPresent.AutoSize = true;
            this.checkBoxStepIncrementPresent.Location = new System.Drawing.Point(13, 267);
            this.checkBoxStepIncrementPresent.Name = "checkBoxStepIncrementPresent";
            this.checkBoxStepIncrementPresent.Size = new System.Drawing.Size(15, 14);
            this.checkBoxStepIncrementPresent.TabIndex = 12;
            this.checkBoxStepIncrementPresent.UseVisualStyleBackColor = true;
            this.checkBoxStepIncrementPresent.CheckedChanged += new System.EventHandler(this.checkBoxStepIncrementPresent_CheckedChanged);
            // 
            // checkBoxRampRatePresent
            // 
            this.checkBoxRampRatePresent.AutoSize = true;
            this.checkBoxRampRatePresent.Location = new System.Drawing.Point(13, 155);
            this.checkBoxRampRatePresent.Name = "checkBoxRampRatePresent";
            this.checkBoxRampRatePresent.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRampRatePresent.TabIndex = 11;
            this.checkBoxRampRatePresent.UseVisualStyleBackColor = true;
            this.checkBoxRampRatePresent.CheckedChanged += new System.EventHandler(this.checkBoxRampRatePresent_CheckedChanged);
            // 
            // checkBoxTargetLevelPresent
            // 
            this.checkBoxTargetLevelPresent.AutoSize = true;
            this.checkBoxTargetLevelPresent.Location = new System.Drawing.Point(13, 99);
            this.checkBoxTargetLevelPresent.Name = "checkBoxTargetLevelPresent";
            this.checkBoxTargetLevelPresent.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTargetLevelPresent.TabIndex = 10;
            this.checkBoxTargetLevelPresent.UseVisualStyleBackColor = true;
            this.checkBoxTargetLevelPresent.CheckedChanged += new System.EventHandler(this.checkBoxTargetLevelPresent_CheckedChanged);
            // 
            // groupBoxOperation
            // 
            this.groupBoxOperation.Controls.Add(this.comboBoxOperation);
            this.groupBoxOperation.Location = new System.Drawing.Point(6, 19);
            this.groupBoxOperation.Name = "groupBoxOperation";
            this.groupBoxOperation.Size = new System.Drawing.Size(232, 50);
            this.groupBoxOperation.TabIndex = 9;
            this.groupBoxOperation.TabStop = false;
            this.groupBoxOperation.Text = "operation";
            // 
            // comboBoxOperation
            // 
            this.comboBoxOperation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperation.FormattingEnabled = true;
            this.comboBoxOperation.Location = new System.Drawing.Point(7, 18);
            this.comboBoxOperation.Name = "comboBoxOperation";
            this.comboBoxOperation.Size = new System.Drawing.Size(219, 21);
            this.comboBoxOperation.TabIndex = 0;
            // 
            // groupBoxPriority
            // 
            this.groupBoxPriority.Controls.Add(this.comboBoxPriority);
            this.groupBoxPriority.Enabled = false;
            this.groupBoxPriority.Location = new System.Drawing.Point(38, 299);
            this.groupBoxPriority.Name = "groupBoxPriority";
            this.groupBoxPriority.Size = new System.Drawing.Size(200, 50);
            this.groupBoxPriority.TabIndex = 6;
            this.groupBoxPriority.TabStop = false;
            this.groupBoxPriority.Text = "priority";
            // 
            // comboBoxPriority
            // 
            this.comboBoxPriority.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPriority.FormattingEnabled = true;
            this.comboBoxPriority.Location = new System.Drawing.Point(7, 19);
            this.comboBoxPriority.Name = "comboBoxPriority";
            this.comboBoxPriority.Size = new System.Drawing.Size(187, 21);
            this.comboBoxPriority.TabIndex = 1;
            // 
            // groupBoxFadeTime
            // 
            this.groupBoxFadeTime.Controls.Add(label3);
            this.groupBoxFadeTime.Controls.Add(this.numericUpDownFadeTime);
            this.groupBoxFadeTime.Enabled = false;
            this.groupBoxFadeTime.Location = new System.Drawing.Point(38, 187);
            this.groupBoxFadeTime.Name = "groupBoxFadeTime";
            this.groupBoxFadeTime.Size = new System.Drawing.Size(200, 50);
            this.groupBoxFadeTime.TabIndex = 5;
            this.groupBoxFadeTime.TabStop = false;
            this.groupBoxFadeTime.Text = "fade-time";
            // 
            // numericUpDownFadeTime
            // 
            this.numericUpDownFadeTime.DecimalPlaces = 3;
            this.numericUpDownFadeTime.Location = new System.Drawing.Point(7, 20);
            this.numericUpDownFadeTime.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numericUpDownFadeTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownFadeTime.Name = "numericUpDownFadeTime";
            this.numericUpDownFadeTime.Size = new System.Drawing.Size(156, 20);
            this.numericUpDownFadeTime.TabIndex = 0;
            this.numericUpDownFadeTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownFadeTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // buttonWriteLightingCommand
            // 
            this.buttonWriteLightingCommand.Image = ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteLightingCommand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteLightingCommand.Location = new System.Drawing.Point(249, 19);
            this.buttonWriteLightingCommand.Name = "buttonWriteLightingCommand";
            this.buttonWriteLightingCommand.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteLightingCommand.TabIndex = 1;
            this.buttonWriteLightingCommand.UseVisualStyleBackColor = true;
            this.buttonWriteLightingCommand.Click += new System.EventHandler(this.buttonWriteLightingCommand_Click);
            // 
            // groupBoxStepIncrement
            // 
            this.groupBoxStepIncrement.Controls.Add(label4);
            this.groupBoxStepIncrement.Controls.Add(this.numericUpDownStepIncrement);
            this.groupBoxStepIncrement.Enabled = false;
            this.groupBoxStepIncrement.Location = new System.Drawing.Point(38, 243);
            this.groupBoxStepIncrement.Name = "groupBoxStepIncrement";
            this.groupBoxStepIncrement.Size = new System.Drawing.Size(200, 50);
            this.groupBoxStepIncrement.TabIndex = 8;
            this.groupBoxStepIncrement.TabStop = false;
            this.groupBoxStepIncrement.Text = "step-increment";
            // 
            // numericUpDownStepIncrement
            // 
            this.numericUpDownStepIncrement.DecimalPlaces = 1;
            this.numericUpDownStepIncrement.Location = new System.Drawing.Point(7, 22);
            this.numericUpDownStepIncrement.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownStepIncrement.Name = "numericUpDownStepIncrement";
            this.numericUpDownStepIncrement.Size = new System.Drawing.Size(156, 20);
            this.numericUpDownStepIncrement.TabIndex = 2;
            this.numericUpDownStepIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownStepIncrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // groupBoxTargetLevel
            // 
            this.groupBoxTargetLevel.Controls.Add(this.numericUpDownTargetLevel);
            this.groupBoxTargetLevel.Controls.Add(label1);
            this.groupBoxTargetLevel.Enabled = false;
            this.groupBoxTargetLevel.Location = new System.Drawing.Point(38, 75);
            this.groupBoxTargetLevel.Name = "groupBoxTargetLevel";
            this.groupBoxTargetLevel.Size = new System.Drawing.Size(200, 50);
            this.groupBoxTargetLevel.TabIndex = 6;
            this.groupBoxTargetLevel.TabStop = false;
            this.groupBoxTargetLevel.Text = "target-level";
            // 
            // numericUpDownTargetLevel
            // 
            this.numericUpDownTargetLevel.DecimalPlaces = 1;
            this.numericUpDownTargetLevel.Location = new System.Drawing.Point(7, 22);
            this.numericUpDownTargetLevel.Name = "numericUpDownTargetLevel";
            this.numericUpDownTargetLevel.Size = new System.Drawing.Size(156, 20);
            this.numericUpDownTargetLevel.TabIndex = 1;
            this.numericUpDownTargetLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxRampRate
            // 
            this.groupBoxRampRate.Controls.Add(this.numericUpDownRampRate);
            this.groupBoxRampRate.Controls.Add(label2);
            this.groupBoxRampRate.Enabled = false;
            this.groupBoxRampRate.Location = new System.Drawing.Point(38, 131);
            this.groupBoxRampRate.Name = "groupBoxRampRate";
            this.groupBoxRampRate.Size = new System.Drawing.Size(200, 50);
            this.groupBoxRampRate.TabIndex = 7;
            this.groupBoxRampRate.TabStop = false;
            this.groupBoxRampRate.Text = "ramp-rate";
            // 
            // numericUpDownRampRate
            // 
            this.numericUpDownRampRate.DecimalPlaces = 1;
            this.numericUpDownRampRate.Location = new System.Drawing.Point(7, 22);
            this.numericUpDownRampRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRampRate.Name = "numericUpDownRampRate";
            this.numericUpDownRampRate.Size = new System.Drawing.Size(156, 20);
            this.numericUpDownRampRate.TabIndex = 2;
            this.numericUpDownRampRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownRampRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // numericUpDownUCDefaultFadeTime
            // 
            this.numericUpDownUCDefaultFadeTime.Location = new System.Drawing.Point(6, 334);
            this.numericUpDownUCDefaultFadeTime.Name = "numericUpDownUCDefaultFadeTime";
            this.numericUpDownUCDefaultFadeTime.PropertyId = BACnet.Types.BACnetPropertyID.DefaultFadeTime;
            this.numericUpDownUCDefaultFadeTime.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCDefaultFadeTime.TabIndex = 76;
            // 
            // numericUpDownUCEgressTime
            // 
            this.numericUpDownUCEgressTime.Location = new System.Drawing.Point(6, 170);
            this.numericUpDownUCEgressTime.Name = "numericUpDownUCEgressTime";
            this.numericUpDownUCEgressTime.PropertyId = BACnet.Types.BACnetPropertyID.EgressTime;
            this.numericUpDownUCEgressTime.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCEgressTime.TabIndex = 75;
            // 
            // comboBoxUCLightingCommandDefaultPriority
            // 
            this.comboBoxUCLightingCommandDefaultPriority.Location = new System.Drawing.Point(233, 342);
            this.comboBoxUCLightingCommandDefaultPriority.Name = "comboBoxUCLightingCommandDefaultPriority";
            this.comboBoxUCLightingCommandDefaultPriority.PropertyId = BACnet.Types.BACnetPropertyID.LightingCommandDefaultPriority;
            this.comboBoxUCLightingCommandDefaultPriority.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCLightingCommandDefaultPriority.TabIndex = 72;
            // 
            // comboBoxUCTransition
            // 
            this.comboBoxUCTransition.Location = new System.Drawing.Point(233, 6);
            this.comboBoxUCTransition.Name = "comboBoxUCTransition";
            this.comboBoxUCTransition.PropertyId = BACnet.Types.BACnetPropertyID.Transition;
            this.comboBoxUCTransition.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCTransition.TabIndex = 66;
            // 
            // checkBoxUCEgressActive
            // 
            this.checkBoxUCEgressActive.Location = new System.Drawing.Point(6, 226);
            this.checkBoxUCEgressActive.Name = "checkBoxUCEgressActive";
            this.checkBoxUCEgressActive.PropertyId = BACnet.Types.BACnetPropertyID.EgressActive;
            this.checkBoxUCEgressActive.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEgressActive.TabIndex = 62;
            // 
            // checkBoxUCBlinkWarnEnable
            // 
            this.checkBoxUCBlinkWarnEnable.Location = new System.Drawing.Point(6, 118);
            this.checkBoxUCBlinkWarnEnable.Name = "checkBoxUCBlinkWarnEnable";
            this.checkBoxUCBlinkWarnEnable.PropertyId = BACnet.Types.BACnetPropertyID.BlinkWarnEnable;
            this.checkBoxUCBlinkWarnEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCBlinkWarnEnable.TabIndex = 60;
            // 
            // textBoxUCInProgress
            // 
            this.textBoxUCInProgress.Location = new System.Drawing.Point(6, 62);
            this.textBoxUCInProgress.Name = "textBoxUCInProgress";
            this.textBoxUCInProgress.PropertyId = BACnet.Types.BACnetPropertyID.InProgress;
            this.textBoxUCInProgress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCInProgress.TabIndex = 59;
            // 
            // tabPageCmdPrio
            // 
            this.tabPageCmdPrio.Controls.Add(this.priorityArrayUC);
            this.tabPageCmdPrio.Controls.Add(this.textBoxUCRelinquishDefault);
            this.tabPageCmdPrio.Location = new System.Drawing.Point(4, 22);
            this.tabPageCmdPrio.Name = "tabPageCmdPrio";
            this.tabPageCmdPrio.Size = new System.Drawing.Size(889, 451);
            this.tabPageCmdPrio.TabIndex = 2;
            this.tabPageCmdPrio.Text = "Priority Array";
            this.tabPageCmdPrio.UseVisualStyleBackColor = true;
            // 
            // priorityArrayUC
            // 
            this.priorityArrayUC.Location = new System.Drawing.Point(4, 4);
            this.priorityArrayUC.Name = "priorityArrayUC";
            this.priorityArrayUC.Size = new System.Drawing.Size(585, 355);
            this.priorityArrayUC.TabIndex = 62;
            // 
            // textBoxUCRelinquishDefault
            // 
            this.textBoxUCRelinquishDefault.Location = new System.Drawing.Point(595, 4);
            this.textBoxUCRelinquishDefault.Name = "textBoxUCRelinquishDefault";
            this.textBoxUCRelinquishDefault.PropertyId = BACnet.Types.BACnetPropertyID.RelinquishDefault;
            this.textBoxUCRelinquishDefault.Size = new System.Drawing.Size(291, 50);
            this.textBoxUCRelinquishDefault.TabIndex = 61;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 6;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 66;
            // 
            // ObjAttrLightingOutputUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrLightingOutputUC";
            this.Size = new System.Drawing.Size(900, 579);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxLightingCommand.ResumeLayout(false);
            this.groupBoxLightingCommand.PerformLayout();
            this.groupBoxOperation.ResumeLayout(false);
            this.groupBoxPriority.ResumeLayout(false);
            this.groupBoxFadeTime.ResumeLayout(false);
            this.groupBoxFadeTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFadeTime)).EndInit();
            this.groupBoxStepIncrement.ResumeLayout(false);
            this.groupBoxStepIncrement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepIncrement)).EndInit();
            this.groupBoxTargetLevel.ResumeLayout(false);
            this.groupBoxTargetLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetLevel)).EndInit();
            this.groupBoxRampRate.ResumeLayout(false);
            this.groupBoxRampRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRampRate)).EndInit();
            this.tabPageCmdPrio.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
