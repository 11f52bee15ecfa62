/*
 * Displays one numeric BACnet property of an object in a spin box with a unit label, and writes an
 * edited value back. initControls sets the caption, the tooltip, the license-gated write button
 * and a per-property range. The Load handler sets decimal places. updateControls finds the
 * property in the object's sorted property list, converts the raw unsigned, real or integer value
 * (for some IDs divided by 100 or 1000) into the spin box, then refreshes the unit label.
 * buttonWrite_Click reverses that scaling, so range, decimal places, read scaling and write
 * scaling must stay matched for each property ID.
 */
using BACnet;
using BACnet.Types;
using Lannonex.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValbeRix {
    public partial class PropNumericUpDownUnitUC: ObjAttrUserControl {
        /// <summary>
        /// PropertyId is read by initControls, the Load handler and every switch below, so it has
        /// to be assigned before those run.
        /// </summary>
        public PropNumericUpDownUnitUC() {
            InitializeComponent();
        }

        /// <summary>
        /// Selects every per-property branch: range, scaling, BACnet data type and unit. An ID with
        /// no case in updateUnitText makes each update throw NotImplementedException.
        /// </summary>
        public BACnetPropertyID PropertyId { get; set; }

        /// <summary>
        /// Returns the displayed, already scaled value, e.g. 1.50 for a stored logInterval of 150,
        /// not the raw number sent to the device.
        /// </summary>
        public decimal GetValue() => numericUpDown.Value;
        
        protected override void initControls() {
            groupBox.Text = MainForm.Current.GetBACnetPropertyText(PropertyId);
            toolTip.SetToolTip(buttonWrite, Properties.Resources.IDS_SEND);
            // The write button stays usable only when every bit of the WriteProperties flag is set
            // in the license; nothing here enables it again later.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties) {
                buttonWrite.Enabled = false;
            }
            // Only these IDs get a range; all others keep the designer's Minimum and Maximum.
            // Values later assigned in updateControls must fall inside the range, since
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside it.
            switch (PropertyId) {
                case BACnetPropertyID.defaultRampRate:
                case BACnetPropertyID.defaultStepIncrement:
                    // 0.1 to 100 in steps shown with the one decimal place that Load sets for
                    // these IDs.
                    numericUpDown.Minimum = .1M;
                    numericUpDown.Maximum = 100;
                    break;
                // Shown in seconds with three decimals and stored in milliseconds, so 86400 s is
                // written as 86,400,000.
                case BACnetPropertyID.defaultFadeTime:
                    numericUpDown.Minimum = .1M;
                    numericUpDown.Maximum = 86400;
                    break;
                case BACnetPropertyID.maxActualValue:
                case BACnetPropertyID.minActualValue:
                    numericUpDown.Minimum = 1;
                    numericUpDown.Maximum = 100;
                    break;
                case BACnetPropertyID.utcOffset: // in min
                    // A full day either side of zero.
                    numericUpDown.Minimum = -1440; 
                    numericUpDown.Maximum = 1440;
                    break;
                case BACnetPropertyID.localAlarmTimerValue:
                    numericUpDown.Minimum = 2; 
                    numericUpDown.Maximum = 300;
                    break;
                case BACnetPropertyID.localOutsideTimerValue:
                    numericUpDown.Minimum = 2; 
                    numericUpDown.Maximum = 600;
                    break;
                case BACnetPropertyID.localTemp: // in sec.
                    numericUpDown.Minimum = 5; 
                    numericUpDown.Maximum = 300;
                    break;
                case BACnetPropertyID.localLightSetPoint:
                    numericUpDown.Minimum = 5; 
                    numericUpDown.Maximum = 300;
                    break;
               case BACnetPropertyID.localTempTimerValue:
                    numericUpDown.Minimum = 3; 
                    numericUpDown.Maximum = 300;
                    break;
         }
        }

        /// <summary>
        /// The property is found by BinarySearch with a probe carrying only the ID, which needs
        /// PropertyList sorted by the same ordering BACnetProperty compares with; if it is not
        /// found, only the unit label is refreshed.
        /// </summary>
        protected override void updateControls() {
            BACnetObject relatedObject = this.objAttrInfo.BACnetObject;
            List<BACnetProperty> properties = this.objAttrInfo.PropertyList;
            BACnetProperty bacnetProperty = new BACnetProperty(PropertyId);
            int iProperty = properties.BinarySearch(bacnetProperty);
            if (iProperty >= 0) {
                bacnetProperty = properties[iProperty];
                LannonexType readType = bacnetProperty.Value;
                // Skips overwriting while the spin box has focus, so a refresh does not replace a
                // value the user is still editing.
                if (this.ActiveControl != this.numericUpDown) {
                    switch (PropertyId) {
                        case BACnetPropertyID.updateInterval:
                            // The type check guards the cast. A null or differently typed value
                            // leaves the value and the group box's enabled state unchanged; the
                            // group box starts disabled in the designer.
                            if (readType != null && readType.AppDataType == LannonexType.BACnetAppDataType.BACnetUnsigned) {
                                this.groupBox.Enabled = true;
                                // Loop objects hold updateInterval in milliseconds and show it as
                                // is; other objects hold hundredths of a second, so 150 shows as
                                // 1.50 with the two decimal places from Load.
                                if (relatedObject.ObjId.Type == BACnetObjectType.OBJECT_LOOP) {
                                    numericUpDown.Value = ((LannonexUnsigned)readType).Value;
                                }
                                else {
                                    numericUpDown.Value = ((LannonexUnsigned)readType).Value / 100.0M;
                                }
                            }
                            break;
                        case BACnetPropertyID.logInterval:
                        case BACnetPropertyID.requestedUpdateInterval:
                            if (readType != null && readType.AppDataType == LannonexType.BACnetAppDataType.BACnetUnsigned) {
                                this.groupBox.Enabled = true;
                                // Hundredths of a second: 6000 shows as 60.00.
                                numericUpDown.Value = ((LannonexUnsigned)readType).Value / 100.0M;
                            }
                            break;
                        case BACnetPropertyID.defaultFadeTime:
                            if (readType != null && readType.AppDataType == LannonexType.BACnetAppDataType.BACnetUnsigned) {
                                this.groupBox.Enabled = true;
                                // Milliseconds to seconds: 2500 shows as 2.500.
                                numericUpDown.Value = ((LannonexUnsigned)readType).Value / 1000.0M;
                            }
                            break;
                        case BACnetPropertyID.defaultRampRate:
                        case BACnetPropertyID.defaultStepIncrement:
                        case BACnetPropertyID.maxActualValue:
                        case BACnetPropertyID.minActualValue:
                            if (readType != null && readType.AppDataType == LannonexType.BACnetAppDataType.BACnetReal) {
                                this.groupBox.Enabled = true;
                                // The real is shown unscaled, e.g. 50.0 stays 50.0 percent.
                                numericUpDown.Value = (decimal)((LannonexReal)readType).Value;
                            }
                            break;
                        case BACnetPropertyID.utcOffset: // in min
                            if (readType != null && readType.AppDataType == LannonexType.BACnetAppDataType.BACnetInteger) {
                                this.groupBox.Enabled = true;
                                numericUpDown.Value = ((LannonexInteger)readType).Value;
                            }
                            break;
                        default:
                            // Any other ID is read as an unscaled unsigned, in the unit chosen by
                            // updateUnitText.
                            if (readType != null && readType.AppDataType == LannonexType.BACnetAppDataType.BACnetUnsigned) {
                                this.groupBox.Enabled = true;
                                numericUpDown.Value = ((LannonexUnsigned)readType).Value;
                            }
                            break;
                    }
                }
                // For linkSpeed the whole control, not only the group box, is disabled while
                // linkSpeedAutonegotiate reads true; it is enabled if that property is absent or
                // not Boolean. This runs even while the spin box has focus.
                if (PropertyId == BACnetPropertyID.linkSpeed) {
                    bacnetProperty = new BACnetProperty(BACnetPropertyID.linkSpeedAutonegotiate);
                    iProperty = properties.BinarySearch(bacnetProperty);
                    if (iProperty >= 0) {
                        bacnetProperty = properties[iProperty];
                        readType = bacnetProperty.Value;
                        if (readType != null && readType.AppDataType == LannonexType.BACnetAppDataType.BACnetBoolean) {
                            this.Enabled = !((LannonexBoolean)readType).Value;
                        }
                        else {
                            this.Enabled = true;
                        }
                    }
                    else {
                        this.Enabled = true;
                    }
                }
            }
            // Runs even when the property was not in the list.
            this.updateUnitText();
        }

        /// <summary>
        /// Maps the property to an engineering unit and looks it up in MainForm's OdbUnitList by
        /// BinarySearch, which needs that list sorted; shows TextS1 on a hit, the bracketed unit ID
        /// on a miss, and an empty label when no unit applies.
        /// </summary>
        private void updateUnitText() {
            BACnetObject relatedObject = this.objAttrInfo.BACnetObject;
            BACnetEngineeringUnits? unitId = null;
            switch (PropertyId) {
                case BACnetPropertyID.updateInterval:
                    // Matches the read and write scaling: loop objects use milliseconds, all
                    // others seconds.
                    if (relatedObject.ObjId.Type == BACnetObjectType.OBJECT_LOOP) {
                        unitId = BACnetEngineeringUnits.MILLISECONDS;
                    }
                    else {
                        unitId = BACnetEngineeringUnits.SECONDS;
                    }
                    break;
                case BACnetPropertyID.covResubscriptionInterval:
                case BACnetPropertyID.logInterval:
                case BACnetPropertyID.windowInterval:
                case BACnetPropertyID.covPeriod:
                case BACnetPropertyID.requestedUpdateInterval:
                case BACnetPropertyID.covuPeriod:
                case BACnetPropertyID.defaultFadeTime:
                case BACnetPropertyID.egressTime:
                case BACnetPropertyID.ipDhcpLeaseTime:
                case BACnetPropertyID.ipDhcpLeaseTimeRemaining:
                case BACnetPropertyID.fdSubscriptionLifetime:
                case BACnetPropertyID.ipv6DhcpLeaseTime:
                case BACnetPropertyID.ipv6DhcpLeaseTimeRemaining:
                case BACnetPropertyID.localTemp:
                case BACnetPropertyID.localLightSetPoint:
                case BACnetPropertyID.localTempTimerValue:
                case BACnetPropertyID.localOutsideTimerValue:
                case BACnetPropertyID.localAlarmTimerValue:
                case BACnetPropertyID.PROP_SC_CONNECT_WAIT_TIMEOUT:
                case BACnetPropertyID.PROP_SC_DISCONNECT_WAIT_TIMEOUT:
                case BACnetPropertyID.PROP_SC_HEARTBEAT_TIMEOUT:
                case BACnetPropertyID.PROP_SC_MAXIMUM_RECONNECT_TIME:
                case BACnetPropertyID.PROP_SC_MINIMUM_RECONNECT_TIME:
                    unitId = BACnetEngineeringUnits.SECONDS;
                    break;
                case BACnetPropertyID.defaultRampRate:
                    unitId = BACnetEngineeringUnits.PERCENT_PER_SECOND;
                    break;
                case BACnetPropertyID.defaultStepIncrement:
                case BACnetPropertyID.maxActualValue:
                case BACnetPropertyID.minActualValue:
                    unitId = BACnetEngineeringUnits.PERCENT;
                    break;
                case BACnetPropertyID.utcOffset: // in min
                case BACnetPropertyID.timeSynchronizationInterval:
                    unitId = BACnetEngineeringUnits.MINUTES;
                    break;
                // linkSpeed deliberately has no unit, so the label is cleared.
                case BACnetPropertyID.linkSpeed:
                    break;
                default:
                    // Every ID given a range or a scaling elsewhere needs a case here too, or each
                    // update throws.
                    throw new NotImplementedException("unknown PropertyID");
            }
            if (unitId.HasValue) {
                OdbUnit unit = new OdbUnit(unitId.Value);
                int iUnit = MainForm.Current.OdbUnitList.BinarySearch(unit);
                if (iUnit >= 0) {
                    unit = MainForm.Current.OdbUnitList[iUnit];
                    this.labelUnit.Text = unit.TextS1;
                }
                else {
                    this.labelUnit.Text = $"[{unit.UnitId}]";
                }
            }
            else {
                this.labelUnit.Text = "";
            }
        }

        /// <summary>
        /// Converts the displayed value back to the device's raw form and type, mirroring
        /// updateControls; each (uint) and (Int32) cast drops any fraction, e.g. 1.505 × 100 =
        /// 150.5 is sent as 150.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e) {
            BACnetObject relatedObject = this.objAttrInfo.BACnetObject;
            LannonexType lannonexType;
            switch (PropertyId) {
                case BACnetPropertyID.updateInterval:
                    if (relatedObject.ObjId.Type == BACnetObjectType.OBJECT_LOOP) {
                        // Milliseconds are sent unscaled.
                        lannonexType = new LannonexUnsigned((uint)this.numericUpDown.Value);
                    }
                    else {
                        // 1.50 s × 100 = 150.
                        lannonexType = new LannonexUnsigned((uint)(this.numericUpDown.Value * 100));
                    }
                    break;
                case BACnetPropertyID.logInterval:
                case BACnetPropertyID.requestedUpdateInterval:
                    lannonexType = new LannonexUnsigned((uint)(this.numericUpDown.Value * 100));
                    break;
                case BACnetPropertyID.defaultFadeTime:
                    // 2.5 s × 1000 = 2500 ms.
                    lannonexType = new LannonexUnsigned((uint)(this.numericUpDown.Value * 1000));
                    break;
                case BACnetPropertyID.defaultRampRate:
                case BACnetPropertyID.defaultStepIncrement:
                case BACnetPropertyID.maxActualValue:
                case BACnetPropertyID.minActualValue:
                    // These properties are BACnet reals, so the decimal is converted to double
                    // instead of being truncated.
                    lannonexType = new LannonexReal(Convert.ToDouble(this.numericUpDown.Value));
                    break;
                case BACnetPropertyID.utcOffset: // in min
                    // A signed integer keeps negative offsets such as -60.
                    lannonexType = new LannonexInteger((Int32)(this.numericUpDown.Value));
                    break;
                default:
                    // All remaining IDs are written as unscaled unsigned values, matching the
                    // default read branch.
                    lannonexType = new LannonexUnsigned((uint)this.numericUpDown.Value);
                    break;
            }
            // Hands the typed value to the owning form, which carries out the write.
            this.iObjAttrForm.WriteProperty(PropertyId, lannonexType, null, true);
        }

        /// <summary>
        /// In the designer the caption shows the raw ID; at run time the decimal places are set to
        /// match each property's scaling, so that scaled values such as 1.50 are not rounded in the
        /// display.
        /// </summary>
        private void PropNumericUpDownUnitUC_Load(object sender, EventArgs e) {
            if (DesignMode) {
                groupBox.Text = PropertyId.ToString();
            }
            switch (PropertyId) {
                case BACnetPropertyID.updateInterval:
                    // DesignMode is checked first so objAttrInfo is only touched at run time; loop
                    // objects keep zero decimals because their interval is in whole milliseconds.
                    if (!DesignMode && this.objAttrInfo.BACnetObject.ObjId.Type != BACnetObjectType.OBJECT_LOOP) {
                        this.numericUpDown.DecimalPlaces = 2;
                    }
                    break;
                case BACnetPropertyID.logInterval:
                case BACnetPropertyID.requestedUpdateInterval:
                    this.numericUpDown.DecimalPlaces = 2;
                    break;
                case BACnetPropertyID.defaultFadeTime:
                    // Three decimals give millisecond resolution for a value shown in seconds.
                    this.numericUpDown.DecimalPlaces = 3;
                    break;
                case BACnetPropertyID.defaultRampRate:
                case BACnetPropertyID.defaultStepIncrement:
                case BACnetPropertyID.maxActualValue:
                case BACnetPropertyID.minActualValue:
                    // One decimal matches the 0.1 minimum set in initControls for the two default
                    // IDs.
                    this.numericUpDown.DecimalPlaces = 1;
                    break;
            }
        }
    }
}
