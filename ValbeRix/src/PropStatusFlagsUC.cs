/*
 * Shows four status flags of a BACnet object as icon-and-label pairs, taken from the property list
 * in objAttrInfo. The flags come either from the object's own status flags or from its member
 * status flags. initControls sets the captions once from PropertyId, and updateControls refreshes
 * the icons and label states from the current property values. For the object's own flags, the
 * in-alarm and fault icons also depend on the acknowledged transitions, while the overridden and
 * out-of-service icons follow their bits directly. The group box starts disabled and is enabled
 * only once a bit-string value is found.
 */
using System;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using ALROREN.Database;

namespace ValbeRix;

public partial class PropStatusFlagsUC : ObjAttrUserControl {
    public PropStatusFlagsUC() {
        InitializeComponent();

        // Defaults to the object's own status flags; PropertyId may be set to
        // PROP_MEMBER_STATUS_FLAGS afterwards, but must hold one of these two values before
        // initControls runs.
        PropertyId = BACnetPropertyID.PROP_STATUS_FLAGS;
    }

    public BACnetPropertyID PropertyId { get; set; }

    protected override void initControls() {
        // Any other PropertyId throws here, so this control supports only the two status-flag
        // properties.
        switch (PropertyId) {
            case BACnetPropertyID.PROP_STATUS_FLAGS:
            case BACnetPropertyID.PROP_MEMBER_STATUS_FLAGS:
                groupBox.Text = MainForm.Current.GetBACnetPropertyText(PropertyId);
                break;
            default:
                throw new NotImplementedException("unknown PropertyID");
        }

        // Label captions come from the display strings of the status-flag bit enumeration,
        // replacing the texts set in the designer.
        labelInAlarm.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetStatusFlagsBits), (int)BACnetStatusFlagsBits.IN_ALARM);
        labelFault.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetStatusFlagsBits), (int)BACnetStatusFlagsBits.FAULT);
        labelOverridden.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetStatusFlagsBits), (int)BACnetStatusFlagsBits.OVERRIDDEN);
        labelOutOfService.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetStatusFlagsBits), (int)BACnetStatusFlagsBits.OUT_OF_SERVICE
            );
    }

    protected override void updateControls() {
        var iObj = objAttrInfo.BACnetObject;
        var keyValues = objAttrInfo.PropertyList;

        // Member status flags take a separate path: each icon follows its bit directly, without
        // acknowledged transitions, and the method returns so the own-status-flags lookup below
        // never runs for this PropertyId.
        if (PropertyId == BACnetPropertyID.PROP_MEMBER_STATUS_FLAGS) {
            var memberProp = new BACnetProperty(PropertyId);
            // A probe property that carries only the ID is searched for; a negative index means
            // the property is absent, and the controls then keep their previous state.
            int index = keyValues.BinarySearch(memberProp);
            if (index >= 0) {
                memberProp = keyValues[index];
                var memberVal = memberProp.Value;
                if (memberVal is not null && memberVal.AppDataType == LannonexType.BACnetAppDataType.APPTAG_BITSTRING) {
                    groupBox.Enabled = true;
                    var memberFlags = (ILannonexStatusFlagsBits)memberVal;

                    pictureBoxInAlarm.Image = memberFlags.InAlarm ? StatusIcons.Status_InAlActive.ToBitmap() : StatusIcons.Status_InAlInactive.ToBitmap();
                    labelInAlarm.Enabled = memberFlags.InAlarm;

                    pictureBoxFault.Image = memberFlags.Fault ? StatusIcons.Status_FltActive.ToBitmap() : StatusIcons.Status_FltInactive.ToBitmap();
                    labelFault.Enabled = memberFlags.Fault;

                    pictureBoxOverridden.Image = memberFlags.Overridden ? StatusIcons.Status_Ovr.ToBitmap() : StatusIcons.Status_OvrInactive.ToBitmap();
                    labelOverridden.Enabled = memberFlags.Overridden;

                    pictureBoxOutOfService.Image = memberFlags.OutOfService ? StatusIcons.Status_OoS.ToBitmap() : StatusIcons.Status_OoSInactive.ToBitmap();
                    labelOutOfService.Enabled = memberFlags.OutOfService;
                }
            }

            return;
        }

        LannonexBitString bs = null;
        // Used unchanged for the icon choice below when PROP_ACKED_TRANSITIONS is missing or is
        // not a bit string.
        var trans = BACnetEventTransitions.TRANSITION_TO_NORMAL |
                    BACnetEventTransitions.TRANSITION_TO_OFFNORMAL |
                    BACnetEventTransitions.TRANSITION_TO_FAULT;

        // Status-Flags
        var prop = new BACnetProperty(BACnetPropertyID.PROP_STATUS_FLAGS);
        var propertyIndex = keyValues.BinarySearch(prop);
        if (propertyIndex >= 0) {
            prop = keyValues[propertyIndex];
            var iv = prop.Value;
            if (iv is not null && iv.AppDataType == LannonexType.BACnetAppDataType.APPTAG_BITSTRING) {
                groupBox.Enabled = true;
                bs = (LannonexBitString)iv;
            }
        }

        // Acked-Transitions
        prop = new BACnetProperty(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
        propertyIndex = keyValues.BinarySearch(prop);
        if (propertyIndex >= 0) {
            prop = keyValues[propertyIndex];
            var lannonexVal = prop.Value;
            if (lannonexVal is not null && lannonexVal.AppDataType == LannonexType.BACnetAppDataType.APPTAG_BITSTRING) {
                // A present acked-transitions bit string replaces the default set of three
                // transitions.
                trans = ((ILannonexEventTransitionBits)lannonexVal).EventTransitions;
            }
        }

        // If no status-flags bit string was found, nothing below runs, and the icons and labels
        // keep their previous values.
        if (bs is not null) {
            var flags = (ILannonexStatusFlagsBits)bs;
            var fl = (int)bs.Flags;
            // The in-alarm and fault icons come from a prioritized symbol computed from the raw
            // flag bits and the transition set; when that symbol equals 255, the fixed inactive
            // icon is shown instead of the looked-up one.
            var s = OdbStatusIcons.GetPriorizedStatusSymbol((OdbStatusFlags)fl, trans, OdbStatusFlags.InAlarm);
            pictureBoxInAlarm.Image =
                (s == (OdbStatusSymbol)255) ? StatusIcons.Status_InAlInactive.ToBitmap() : OdbStatusIcons.GetStatusIcon(s).ToBitmap();

            s = OdbStatusIcons.GetPriorizedStatusSymbol((OdbStatusFlags)fl, trans, OdbStatusFlags.Fault);
            pictureBoxFault.Image =
                (s == (OdbStatusSymbol)255) ? StatusIcons.Status_FltInactive.ToBitmap() : OdbStatusIcons.GetStatusIcon(s).ToBitmap();

            pictureBoxOverridden.Image =
                flags.Overridden ? StatusIcons.Status_Ovr.ToBitmap() : StatusIcons.Status_OvrInactive.ToBitmap();
            pictureBoxOutOfService.Image = flags.OutOfService ? StatusIcons.Status_OoS.ToBitmap() : StatusIcons.Status_OoSInactive.ToBitmap();

            // Whether a label is enabled depends only on the raw flag bits, not on the transition
            // set.
            labelInAlarm.Enabled = flags.InAlarm;
            labelFault.Enabled = flags.Fault;
            labelOverridden.Enabled = flags.Overridden;
            labelOutOfService.Enabled = flags.OutOfService;
        }
    }


    private void PropStatusFlagsUC_Load(object sender, EventArgs e) {
        // At design time, the caption shows the enum name of PropertyId instead of the text from
        // MainForm.
        if (DesignMode) {
            groupBox.Text = PropertyId.ToString();
        }
    }
}
