/*
 * A WinForms user control that shows one BACnet property of one object as a drop-down list and
 * writes the chosen entry back to the object. initControls fills the list once per PropertyId, and
 * for PRESENT_VALUE and RELINQUISH_DEFAULT also per object type. updateControls finds the current
 * value in objAttrInfo.PropertyList and selects the matching entry. buttonWrite_Click turns the
 * selection into a Lannonex value and passes it to iObjAttrForm.WriteProperty. The three switches
 * are coupled: each handler casts items back to the type that initControls added for that
 * property, or maps list positions to values, so a change to one switch must be repeated in the
 * other two.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using BACnet;
using BACnet.Types;
using TenTec.Windows.iGridLib;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Property Combo Box UserControl.
    /// </summary>
    public class PropComboBoxUC : ObjAttrUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Frame titled with the property's display text. The designer creates it disabled, and
        /// only updateControls enables it, once a value of the expected data type is found. Until
        /// then the list and the button inside cannot be used.
        /// </summary>
        private GroupBox groupBox;
        /// <summary>
        /// Uses the DropDownList style, so only existing items can be chosen. The item type differs
        /// by property: LannonexEnumerated, string, LannonexEnumListItem&lt;T&gt;, OdbUnit,
        /// OdbCmdPrio or LannonexBoolean.
        /// </summary>
        private ComboBox comboBox;
        /// <summary>
        /// Sends the current selection through buttonWrite_Click. updateWriteButton controls
        /// whether it is enabled.
        /// </summary>
        private Button buttonWrite;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with that container.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Only builds the designer controls; the list stays empty until initControls runs.
        /// initControls switches on PropertyId, so PropertyId must be set before that call.
        /// </summary>
        public PropComboBoxUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Property identifier.
        /// </summary>
        public BACnetPropertyID PropertyId { get; set; }

        #region ObjAttrUserControl overrides

        /// <summary>
        /// Rebuilds the list items for PropertyId and sets the frame title and the button tooltip.
        /// A property id, or an object type under PRESENT_VALUE or RELINQUISH_DEFAULT, that the
        /// switches do not handle throws NotImplementedException out of this method. The item types
        /// chosen here decide the casts in updateControls and buttonWrite_Click.
        /// </summary>
        protected override void initControls()
        {
            // Read only for the object-type switches under PRESENT_VALUE and RELINQUISH_DEFAULT.
            BACnetObject obj = objAttrInfo.BACnetObject;

            // MainForm supplies the display text for the property id; in design mode
            // ComboBoxUC_Load shows the raw enum name instead.
            this.groupBox.Text = MainForm.Current.GetBACnetPropertyText(PropertyId);

            toolTip.SetToolTip(this.buttonWrite, Properties.Resources.IDS_SEND);
            // Send (write property) button.
            updateWriteButton();

            // Clearing first means a repeated call yields one set of items, not a growing list.
            this.comboBox.Items.Clear();

            switch (PropertyId)
            {
                case BACnetPropertyID.NOTIFY_TYPE:
                    // Items are LannonexEnumerated values 0, 1 and 2. updateControls matches them by
                    // EnumValue and casts every item to LannonexEnumerated, so only that type may be
                    // added here.
                    this.comboBox.Items.Add(new LannonexEnumerated(0, typeof(BACnetNotifyType)));
                    this.comboBox.Items.Add(new LannonexEnumerated(1, typeof(BACnetNotifyType)));
                    this.comboBox.Items.Add(new LannonexEnumerated(2, typeof(BACnetNotifyType)));
                    break;
                case BACnetPropertyID.ACTION:
                    // Plain strings, with OFF at position 0 and ON at position 1. updateControls
                    // and buttonWrite_Click treat the list position as the enumerated value, so
                    // this order must match the enum's numeric values.
                    this.comboBox.Items.Add(BACnetAction.OFF.ToString());
                    this.comboBox.Items.Add(BACnetAction.ON.ToString());
                    break;
                case BACnetPropertyID.TRACKING_VALUE:
                    // Adds one wrapped item per enum member, in the order Enum.GetValues returns,
                    // which is sorted by numeric value. The same pattern fills the other
                    // enumerations below. updateControls then matches items by their integer
                    // value, not by position.
                    foreach (BACnetLifeSafetyState e in Enum.GetValues(typeof(BACnetLifeSafetyState)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetLifeSafetyState>(e));
                    }
                    break;
                case BACnetPropertyID.MODE:
                    foreach (BACnetLifeSafetyMode e in Enum.GetValues(typeof(BACnetLifeSafetyMode)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetLifeSafetyMode>(e));
                    }
                    break;
                case BACnetPropertyID.SILENCED:
                    foreach (BACnetSilenced e in Enum.GetValues(typeof(BACnetSilenced)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetSilenced>(e));
                    }
                    break;
                case BACnetPropertyID.MAINTENANCE_REQUIRED:
                    foreach (BACnetMaintenance e in Enum.GetValues(typeof(BACnetMaintenance)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetMaintenance>(e));
                    }
                    break;
                case BACnetPropertyID.OPERATION_EXPECTED:
                    foreach (BACnetLifeSafetyOperation e in Enum.GetValues(typeof(BACnetLifeSafetyOperation)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetLifeSafetyOperation>(e));
                    }
                    break;
                case BACnetPropertyID.PROGRAM_CHANGE:
                    foreach (BACnetProgramRequest e in Enum.GetValues(typeof(BACnetProgramRequest)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetProgramRequest>(e));
                    }
                    break;
                case BACnetPropertyID.PRESENT_VALUE:
                    // Present value takes a different representation per object family: two-state
                    // text, numbered state texts, or life-safety states.
                    switch (obj.ObjId.Type)
                    {
                        // Binary
                        case BACnetObjectType.OBJECT_BINARY_INPUT:
                            // These placeholder labels sit at positions 0 and 1, which stand for
                            // inactive (0) and active (1) in both updateControls and the write
                            // handler. They must be added before refreshInactiveActiveTextBinary
                            // runs, because that method reads and replaces Items[0] and Items[1].
                            string inactiveText = "Inactive";
                            string activeText = "Active";
                            this.comboBox.Items.Add(inactiveText);
                            this.comboBox.Items.Add(activeText);
                            refreshInactiveActiveTextBinary();
                            break;
                        // Multi-state
                        case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                            // A direct cast, so an object of the multi-state input type that is
                            // not a BACnetProcessObject throws InvalidCastException here.
                            BACnetProcessObject processObject = (BACnetProcessObject)obj;
                            if (processObject.StateTextList != null)
                            {
                                // Numbers the entries from 1. For example, a StateTextList of
                                // "Off", "Low", "High" yields "[1] Off", "[2] Low", "[3] High".
                                // Position i stands for state i+1, which the read and write paths
                                // depend on. A null list leaves the combo empty, so nothing can be
                                // selected or written.
                                for (int i = 0; i < processObject.StateTextList.Count; i++)
                                {
                                    string str = processObject.StateTextList[i];
                                    string text = String.Format("[{0}] {1}", i + 1, str);
                                    this.comboBox.Items.Add(text);
                                }
                            }
                            break;
                        // Life Safety
                        case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                        case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                            // Life-safety point and zone share the BACnetLifeSafetyState list, the
                            // same one TRACKING_VALUE uses.
                            foreach (BACnetLifeSafetyState e in Enum.GetValues(typeof(BACnetLifeSafetyState)))
                            {
                                this.comboBox.Items.Add(new LannonexEnumListItem<BACnetLifeSafetyState>(e));
                            }
                            break;
                        default:
                            // Thrown for any other object type, so this control must only be
                            // created for the listed types when showing present value.
                            throw new NotImplementedException("unknown ObjType");
                    }
                    break;
                case BACnetPropertyID.UNITS:
                case BACnetPropertyID.CONTROLLED_VARIABLE_UNITS:
                case BACnetPropertyID.OUTPUT_UNITS:
                    // Adds the very OdbUnit instances held in MainForm's list. updateControls
                    // later looks a unit up in that same list and selects the found instance, so
                    // both paths must keep using that list.
                    foreach (OdbUnit unit in MainForm.Current.OdbUnitList)
                    {
                        this.comboBox.Items.Add(unit);
                    }
                    break;
                case BACnetPropertyID.PRIORITY_FOR_WRITING:
                case BACnetPropertyID.LIGHTING_COMMAND_DEFAULT_PRIORITY:
                    // Always adds 16 entries, one per command priority 1 through 16, with priority
                    // i at position i-1. updateControls relies on that position mapping.
                    for (int i = 1; i <= 16; i++)
                    {
                        OdbCmdPrio prio = new OdbCmdPrio(i);
                        // BinarySearch needs OdbCmdPrioList sorted by the comparison OdbCmdPrio
                        // uses. When priority i is found, the project's stored entry replaces the
                        // fresh one. For example, if priority 8 is stored at index 3, that stored
                        // object lands at position 7. Otherwise new OdbCmdPrio(i) stays in the
                        // list.
                        int index = MainForm.Current.PrjSettings.OdbCmdPrioList.BinarySearch(prio);
                        if (index >= 0)
                        {
                            prio = MainForm.Current.PrjSettings.OdbCmdPrioList[index];
                        }
                        this.comboBox.Items.Add(prio);
                    }
                    break;
                case BACnetPropertyID.RELINQUISH_DEFAULT:
                    // Relinquish default uses the output and value object types. Input and
                    // life-safety types are not accepted here and reach the exception below.
                    switch (obj.ObjId.Type)
                    {
                        // Binary
                        case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                        case BACnetObjectType.OBJECT_BINARY_VALUE:
                            string inactiveText = "Inactive";
                            string activeText = "Active";
                            this.comboBox.Items.Add(inactiveText);
                            this.comboBox.Items.Add(activeText);
                            // Same placeholder and relabel scheme as the binary present value
                            // above, with position 0 inactive and position 1 active.
                            refreshInactiveActiveTextBinary();
                            break;
                        // Multi-state
                        case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                        case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                            BACnetProcessObject processObject = (BACnetProcessObject)obj;
                            if (processObject.StateTextList != null)
                            {
                                // Same 1-based numbering as the multi-state present value;
                                // position i stands for state i+1.
                                for (int i = 0; i < processObject.StateTextList.Count; i++)
                                {
                                    string str = processObject.StateTextList[i];
                                    string text = String.Format("[{0}] {1}", i + 1, str);
                                    this.comboBox.Items.Add(text);
                                }
                            }
                            break;
                        default:
                            throw new NotImplementedException("unknown ObjType");
                    }
                    break;
                case BACnetPropertyID.DAYLIGHT_SAVINGS_STATUS:
                    // false at position 0 and true at position 1. updateControls selects by that
                    // position, and the write handler sends the selected LannonexBoolean itself.
                    comboBox.Items.Add(new LannonexBoolean(false));
                    comboBox.Items.Add(new LannonexBoolean(true));
                    break;
                case BACnetPropertyID.RELIABILITY:
                    Dictionary<BACnetReliability, string> dictionary;
                    // Key 0 of the outer dictionary supplies the first group of reliability items,
                    // and only its keys are used. A missing or null inner dictionary adds nothing.
                    if (MainForm.Current.BACReliabilitiesDictionary.TryGetValue(0, out dictionary) && dictionary != null)
                    { 
                        foreach (BACnetReliability reliability in dictionary.Keys)
                        {
                            this.comboBox.Items.Add(new LannonexEnumListItem<BACnetReliability>(reliability));
                        }
                    }
                    dictionary = null;
                    // A null vendor identifier skips the second group. Otherwise the entries
                    // stored under that vendor's key are added after the key-0 group, so the list
                    // holds the key-0 items first.
                    uint? vendId = objAttrInfo.BACnetObject.BACnetDevice.GetVendorIdentifier();
                    if (vendId.HasValue && MainForm.Current.BACReliabilitiesDictionary.TryGetValue(vendId.Value, out dictionary) && dictionary != null)
                    {
                        foreach (BACnetReliability reliability in dictionary.Keys)
                        {
                            this.comboBox.Items.Add(new LannonexEnumListItem<BACnetReliability>(reliability));
                        }
                    }
                    break;
                case BACnetPropertyID.TRANSITION:
                    // Lighting transition values, matched by integer value on read like the other
                    // enumerations.
                    foreach (BACnetLightingTransition e in Enum.GetValues(typeof(BACnetLightingTransition)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetLightingTransition>(e));
                    }
                    break;
                case BACnetPropertyID.NETWORK_TYPE:
                    foreach (BACnetNetworkType e in Enum.GetValues(typeof(BACnetNetworkType)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetNetworkType>(e));
                    }
                    break;
                case BACnetPropertyID.PROTOCOL_LEVEL:
                    foreach (BACnetProtocolLevel e in Enum.GetValues(typeof(BACnetProtocolLevel)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetProtocolLevel>(e));
                    }
                    break;
                case BACnetPropertyID.NETWORK_NUMBER_QUALITY:
                    foreach (BACnetNetworkNumberQuality e in Enum.GetValues(typeof(BACnetNetworkNumberQuality)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetNetworkNumberQuality>(e));
                    }
                    break;
                case BACnetPropertyID.BACNET_IP_MODE:
                case BACnetPropertyID.BACNET_IPV6_MODE:
                    // The IPv4 and IPv6 mode properties share one BACnetIpMode list, and both read
                    // and write handle them together.
                    foreach (BACnetIpMode e in Enum.GetValues(typeof(BACnetIpMode)))
                    {
                        this.comboBox.Items.Add(new LannonexEnumListItem<BACnetIpMode>(e));
                    }
                    break;
                default:
                    // Any property id not listed above throws, so this control works only for the
                    // ids handled here.
                    throw new NotImplementedException("unknown PropertyID");
            }
        }

        /// <summary>
        /// Refreshes the selection from the cached property list. If PropertyId is not in the list,
        /// neither the selection nor groupBox.Enabled changes. After that it always re-evaluates
        /// the write button. For present value of input and life-safety types, and for reliability,
        /// it also sets the whole control's Enabled from the out-of-service property.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject obj = objAttrInfo.BACnetObject;
            // Every lookup below uses BinarySearch on this list, so it must be sorted in the order
            // BACnetProperty's comparison defines. Otherwise an entry that is present can be
            // reported missing.
            List<BACnetProperty> bacProps = objAttrInfo.PropertyList;

            // A BACnetProperty built from only the id serves as the search key; the found element
            // replaces it to reach the stored value.
            BACnetProperty bacProp = new BACnetProperty(PropertyId);
            int bacPropIndex = bacProps.BinarySearch(bacProp);
            if (bacPropIndex >= 0)
            {
                bacProp = bacProps[bacPropIndex];
                LannonexType lannonexType = bacProp.Value;

                switch (PropertyId)
                {
                    case BACnetPropertyID.NOTIFY_TYPE:
                        // The data-type check guards the cast below. A null value or one of
                        // another type, such as ENUMERATED expected but another type received,
                        // leaves the frame and selection as they were.
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            // While the combo box is this control's active control, a refresh does
                            // not override the user's pending choice. This check appears in every
                            // case below.
                            if (this.ActiveControl != comboBox)
                            {
                                for (int i = 0; i < comboBox.Items.Count; i++)
                                {
                                    // comboBox.Item.type must be LannonexEnumerated!
                                    if (((LannonexEnumerated)comboBox.Items[i]).EnumValue == ((LannonexEnumerated)lannonexType).EnumValue)
                                    {
                                        comboBox.SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.ACTION:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            if (this.ActiveControl != comboBox)
                            {
                                LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                                // Uses the enumerated value directly as a list position. A value
                                // outside 0..1 makes the SelectedIndex setter throw
                                // ArgumentOutOfRangeException.
                                comboBox.SelectedIndex = lannonexEnum.EnumValue;
                            }
                        }
                        break;
                    case BACnetPropertyID.TRACKING_VALUE:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            // The cast happens before the active-control check, so it runs on
                            // every refresh, even when the selection is left alone.
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // The explicit foreach cast expects every item to be a
                                // LannonexEnumListItem of BACnetLifeSafetyState, which initControls
                                // guarantees for this property. If no item matches, the previous
                                // selection is kept.
                                foreach (LannonexEnumListItem<BACnetLifeSafetyState> item in comboBox.Items)
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.MODE:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // OfType skips any item that is not a LannonexEnumListItem of this
                                // enum. The explicit-cast loop used for TRACKING_VALUE would throw
                                // on such an item instead. When no item matches, the earlier
                                // selection stays.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetLifeSafetyMode>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.SILENCED:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches BACnetSilenced items by their integer value; same
                                // pattern as MODE.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetSilenced>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.MAINTENANCE_REQUIRED:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches BACnetMaintenance items by integer value; an unknown
                                // value leaves the selection unchanged.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetMaintenance>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.OPERATION_EXPECTED:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches BACnetLifeSafetyOperation items by integer value.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetLifeSafetyOperation>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.PROGRAM_CHANGE:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches BACnetProgramRequest items by integer value.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetProgramRequest>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.TRANSITION:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches BACnetLightingTransition items by integer value.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetLightingTransition>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.NETWORK_TYPE:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches BACnetNetworkType items by integer value.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetNetworkType>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.PROTOCOL_LEVEL:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches BACnetProtocolLevel items by integer value.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetProtocolLevel>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.NETWORK_NUMBER_QUALITY:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches BACnetNetworkNumberQuality items by integer value.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetNetworkNumberQuality>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.BACNET_IP_MODE:
                    case BACnetPropertyID.BACNET_IPV6_MODE:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // One matching loop serves both IP mode properties, since
                                // initControls gave both the same item type.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetIpMode>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.PRESENT_VALUE:
                        switch (obj.ObjId.Type)
                        {
                            // Binary
                            case BACnetObjectType.OBJECT_BINARY_INPUT:
                                // Runs before the value check, so changed inactive or active texts
                                // show even when the present value is missing or of another type.
                                refreshInactiveActiveTextBinary();
                                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                                {
                                    groupBox.Enabled = true;
                                    LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                                    if (this.ActiveControl != comboBox)
                                    {
                                        // 0 selects the inactive label and 1 the active label. A
                                        // value outside 0..1 makes the setter throw.
                                        comboBox.SelectedIndex = lannonexEnum.EnumValue;
                                    }
                                }
                                break;
                            // Multi-state
                            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.UNSIGNED_INT)
                                {
                                    groupBox.Enabled = true;
                                    LannonexUnsigned lannonexUInt = (LannonexUnsigned)lannonexType;
                                    // Accepts only values from 1 to the item count. For example,
                                    // value 3 with three state texts selects index 2. Value 0, or
                                    // 4 with three items, leaves the selection unchanged. Under
                                    // the same rule, an empty list accepts nothing.
                                    if (lannonexUInt.Value >= 1 && this.comboBox.Items.Count >= lannonexUInt.Value)
                                    {
                                        if (this.ActiveControl != comboBox)
                                        {
                                            comboBox.SelectedIndex = (int)lannonexUInt.Value - 1;
                                        }
                                    }
                                }
                                break;
                            // Life Safety
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                                {
                                    groupBox.Enabled = true;
                                    LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                                    if (this.ActiveControl != comboBox)
                                    {
                                        // Explicit-cast loop, as for TRACKING_VALUE; it requires
                                        // every item to be a BACnetLifeSafetyState list item.
                                        foreach (LannonexEnumListItem<BACnetLifeSafetyState> item in comboBox.Items)
                                        {
                                            if ((int)item.Value == lannonexEnum.EnumValue)
                                            {
                                                comboBox.SelectedItem = item;
                                                break;
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                throw new NotImplementedException("unknown ObjType");
                        }
                        break;
                    case BACnetPropertyID.UNITS:
                    case BACnetPropertyID.CONTROLLED_VARIABLE_UNITS:
                    case BACnetPropertyID.OUTPUT_UNITS:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            // The enumerated value is read as BACnetUnits and cast to
                            // BACnetEngineeringUnits to build the search key. bacPropIndex is
                            // reused here to hold the position in OdbUnitList, not in the property
                            // list.
                            BACnetUnits unitId = lannonexEnum.GetEnumValue<BACnetUnits>();
                            OdbUnit unit = new OdbUnit((BACnetEngineeringUnits)unitId);
                            // OdbUnitList must be sorted for BinarySearch. The instance found is
                            // the same object initControls added, so SelectedItem can locate it
                            // among the items. A unit not in the list leaves the selection as it
                            // was.
                            bacPropIndex = MainForm.Current.OdbUnitList.BinarySearch(unit);
                            if (bacPropIndex >= 0)
                            {
                                unit = MainForm.Current.OdbUnitList[bacPropIndex];
                                if (this.ActiveControl != comboBox)
                                {
                                    this.comboBox.SelectedItem = unit;
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.PRIORITY_FOR_WRITING:
                    case BACnetPropertyID.LIGHTING_COMMAND_DEFAULT_PRIORITY:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.UNSIGNED_INT)
                        {
                            groupBox.Enabled = true;
                            LannonexUnsigned uintType = (LannonexUnsigned)lannonexType;
                            // Only priorities 1..16 are shown. For example, 8 selects index 7,
                            // which holds priority 8. Values outside that range leave the
                            // selection unchanged.
                            if (uintType.Value >= 1 && uintType.Value <= 16)
                            {
                                if (this.ActiveControl != comboBox)
                                {
                                    comboBox.SelectedIndex = (int)uintType.Value - 1;
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.RELINQUISH_DEFAULT:
                        switch (obj.ObjId.Type)
                        {
                            // Binary
                            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                            case BACnetObjectType.OBJECT_BINARY_VALUE:
                                // Refreshes the binary labels on every update, as for the binary
                                // present value.
                                refreshInactiveActiveTextBinary();
                                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                                {
                                    groupBox.Enabled = true;
                                    LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                                    if (this.ActiveControl != comboBox)
                                    {
                                        // Enumerated 0 or 1 maps straight to the inactive or
                                        // active position.
                                        comboBox.SelectedIndex = lannonexEnum.EnumValue;
                                    }
                                }
                                break;
                            // Multi-state
                            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.UNSIGNED_INT)
                                {
                                    groupBox.Enabled = true;
                                    LannonexUnsigned lannonexUInt = (LannonexUnsigned)lannonexType;
                                    // Same 1-based range check as the multi-state present value;
                                    // out-of-range values keep the earlier selection.
                                    if (lannonexUInt.Value >= 1 && this.comboBox.Items.Count >= lannonexUInt.Value)
                                    {
                                        if (this.ActiveControl != comboBox)
                                        {
                                            comboBox.SelectedIndex = (int)lannonexUInt.Value - 1;
                                        }
                                    }
                                }
                                break;
                            default:
                                throw new NotImplementedException("unknown ObjType");
                        }
                        break;
                    case BACnetPropertyID.DAYLIGHT_SAVINGS_STATUS:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.BOOLEAN)
                        {
                            groupBox.Enabled = true;
                            if (this.ActiveControl != comboBox)
                            {
                                // Maps true to index 1 and false to index 0, matching the order
                                // initControls used.
                                this.comboBox.SelectedIndex = (((LannonexBoolean)lannonexType).Value == true) ? 1 : 0;
                            }
                        }
                        break;
                    case BACnetPropertyID.RELIABILITY:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.ENUMERATED)
                        {
                            groupBox.Enabled = true;
                            LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                            if (this.ActiveControl != comboBox)
                            {
                                // Matches across both the key-0 group and the vendor group. The
                                // first item with an equal integer value wins.
                                foreach (var item in comboBox.Items.OfType<LannonexEnumListItem<BACnetReliability>>())
                                {
                                    if ((int)item.Value == lannonexEnum.EnumValue)
                                    {
                                        comboBox.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // Unreachable for ids that initControls accepted, since both switches list
                        // the same ids.
                        throw new NotImplementedException("unknown PropertyID");
                }
            }

            // Runs even when the property was not found, so the button still follows the license
            // flag and the current selection.
            updateWriteButton();

            // For input and life-safety present values, the whole control is enabled only while
            // out-of-service is true. An absent or non-boolean out-of-service value leaves
            // this.Enabled as it was. Other object types, such as output and value types, never
            // change it here.
            if (PropertyId == BACnetPropertyID.PRESENT_VALUE)
            {
                switch (obj.ObjId.Type)
                {
                    case BACnetObjectType.OBJECT_BINARY_INPUT:
                    case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                    case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                    case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                        bacProp = new BACnetProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        // Another BinarySearch on the same sorted property list, this time keyed
                        // by the out-of-service id.
                        bacPropIndex = bacProps.BinarySearch(bacProp);
                        if (bacPropIndex >= 0)
                        {
                            bacProp = bacProps[bacPropIndex];
                            LannonexType lannonexType = bacProp.Value;
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.BOOLEAN)
                            {
                                this.Enabled = ((LannonexBoolean)lannonexType).Value;
                            }
                        }
                        break;
                }
            }
            else if (PropertyId == BACnetPropertyID.RELIABILITY)
            {
                bacProp = new BACnetProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                bacPropIndex = bacProps.BinarySearch(bacProp);
                if (bacPropIndex >= 0)
                {
                    bacProp = bacProps[bacPropIndex];
                    LannonexType lannonexType = bacProp.Value;
                    if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.BOOLEAN)
                    {
                        this.Enabled = ((LannonexBoolean)lannonexType).Value;
                    }
                    else
                    {
                        this.Enabled = false;
                    }
                }
                else
                {
                    this.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Builds a Lannonex value from the current selection according to PropertyId and object
        /// type, then calls iObjAttrForm.WriteProperty. Any exception raised inside, whether from a
        /// cast of the selected item or from the write itself, is caught and shown in a warning box
        /// instead of propagating.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            BACnetObject obj = objAttrInfo.BACnetObject;

            try
            {
                switch (PropertyId)
                {
                    case BACnetPropertyID.NOTIFY_TYPE:
                        // The list items are already LannonexEnumerated, so the selected one is
                        // written unchanged.
                        iObjAttrForm.WriteProperty(PropertyId, (LannonexEnumerated)comboBox.SelectedItem);
                        break;
                    case BACnetPropertyID.ACTION:
                        int selIndex = this.comboBox.SelectedIndex;
                        // -1 means nothing is selected; the handler returns without writing or
                        // showing a message.
                        if (selIndex == -1)
                        {
                            return;
                        }
                        // The list position is the enumerated value: 0 for the OFF entry and 1 for
                        // the ON entry.
                        LannonexEnumerated actionEnum = new LannonexEnumerated(selIndex);
                        iObjAttrForm.WriteProperty(PropertyId, actionEnum);
                        break;
                    case BACnetPropertyID.TRACKING_VALUE:
                        // Unwraps the enum member from the selected list item and wraps it again
                        // as an enumerated value. The enumeration cases below follow the same
                        // pattern.
                        var trackingValue = ((LannonexEnumListItem<BACnetLifeSafetyState>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(trackingValue));
                        break;
                    case BACnetPropertyID.MODE:
                        var lifeSafetyMode = ((LannonexEnumListItem<BACnetLifeSafetyMode>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(lifeSafetyMode));
                        break;
                    case BACnetPropertyID.SILENCED:
                        var silenced = ((LannonexEnumListItem<BACnetSilenced>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(silenced));
                        break;
                    case BACnetPropertyID.MAINTENANCE_REQUIRED:
                        var maintenanceRequired = ((LannonexEnumListItem<BACnetMaintenance>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(maintenanceRequired));
                        break;
                    case BACnetPropertyID.OPERATION_EXPECTED:
                        var lifeSafetyOperation = ((LannonexEnumListItem<BACnetLifeSafetyOperation>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(lifeSafetyOperation));
                        break;
                    case BACnetPropertyID.PROGRAM_CHANGE:
                        var programChange = ((LannonexEnumListItem<BACnetProgramRequest>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(programChange));
                        break;
                    case BACnetPropertyID.TRANSITION:
                        var transition = ((LannonexEnumListItem<BACnetLightingTransition>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(transition));
                        break;
                    case BACnetPropertyID.NETWORK_TYPE:
                        var networkType = ((LannonexEnumListItem<BACnetNetworkType>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(networkType));
                        break;
                    case BACnetPropertyID.PROTOCOL_LEVEL:
                        var protocolLevel = ((LannonexEnumListItem<BACnetProtocolLevel>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(protocolLevel));
                        break;
                    case BACnetPropertyID.NETWORK_NUMBER_QUALITY:
                        var networkNumberQuality = ((LannonexEnumListItem<BACnetNetworkNumberQuality>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(networkNumberQuality));
                        break;
                    case BACnetPropertyID.BACNET_IP_MODE:
                    case BACnetPropertyID.BACNET_IPV6_MODE:
                        var ipMode = ((LannonexEnumListItem<BACnetIpMode>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(ipMode));
                        break;
                    case BACnetPropertyID.PRESENT_VALUE:
                        switch (obj.ObjId.Type)
                        {
                            // Binary
                            case BACnetObjectType.OBJECT_BINARY_INPUT:
                                // Writes the position as the enumerated value, 0 for inactive and
                                // 1 for active.
                                var binaryPV = new LannonexEnumerated(this.comboBox.SelectedIndex);
                                iObjAttrForm.WriteProperty(PropertyId, binaryPV);
                                break;
                            // Multi-state
                            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                                // Converts the position to a 1-based state number. For example,
                                // position 2 writes unsigned 3.
                                var multiStatePV = new LannonexUnsigned((uint)this.comboBox.SelectedIndex + 1);
                                iObjAttrForm.WriteProperty(PropertyId, multiStatePV);
                                break;
                            // Life Safety
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                                // Life-safety point and zone write the selected
                                // BACnetLifeSafetyState as an enumerated value.
                                var lifeSafetyPV = ((LannonexEnumListItem<BACnetLifeSafetyState>)this.comboBox.SelectedItem).Value;
                                iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(lifeSafetyPV));
                                break;
                            default:
                                throw new NotImplementedException("unknown ObjType");
                        }
                        break;
                    case BACnetPropertyID.UNITS:
                    case BACnetPropertyID.CONTROLLED_VARIABLE_UNITS:
                    case BACnetPropertyID.OUTPUT_UNITS:
                        // The selected OdbUnit's UnitId is sent as an integer enumerated value, so
                        // all three unit properties are written the same way.
                        LannonexEnumerated units = new LannonexEnumerated((int)((OdbUnit)this.comboBox.SelectedItem).UnitId);
                        iObjAttrForm.WriteProperty(PropertyId, units);
                        break;
                    case BACnetPropertyID.PRIORITY_FOR_WRITING:
                        // Casting a null selection gives null, and the handler then returns
                        // without writing.
                        OdbCmdPrio prio = (OdbCmdPrio)this.comboBox.SelectedItem;
                        if (prio == null)
                        {
                            return;
                        }
                        // The item's Priority, in 1..16, becomes the unsigned value written.
                        LannonexUnsigned p4w = new LannonexUnsigned((uint)prio.Priority);
                        iObjAttrForm.WriteProperty(BACnetPropertyID.PRIORITY_FOR_WRITING, p4w);
                        break;
                    case BACnetPropertyID.LIGHTING_COMMAND_DEFAULT_PRIORITY:
                        // Reuses the prio variable declared in the previous case, since both cases
                        // share one switch scope.
                        prio = (OdbCmdPrio)this.comboBox.SelectedItem;
                        if (prio == null)
                        {
                            return;
                        }
                        LannonexUnsigned extCmdPrio = new LannonexUnsigned((uint)prio.Priority);
                        // Written under its own id, the same as PropertyId in this case.
                        iObjAttrForm.WriteProperty(BACnetPropertyID.LIGHTING_COMMAND_DEFAULT_PRIORITY, extCmdPrio);
                        break;
                    case BACnetPropertyID.RELINQUISH_DEFAULT:
                        switch (obj.ObjId.Type)
                        {
                            // Binary
                            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                            case BACnetObjectType.OBJECT_BINARY_VALUE:
                                // Binary output and value write the position as 0 or 1, like the
                                // binary present value.
                                var binaryPV = new LannonexEnumerated(this.comboBox.SelectedIndex);
                                iObjAttrForm.WriteProperty(PropertyId, binaryPV);
                                break;
                            // Multi-state
                            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                // Position plus one gives the state number, as for the multi-state
                                // present value.
                                var multiStatePV = new LannonexUnsigned((uint)this.comboBox.SelectedIndex + 1);
                                iObjAttrForm.WriteProperty(PropertyId, multiStatePV);
                                break;
                            default:
                                throw new NotImplementedException("unknown ObjType");
                        }
                        break;
                    case BACnetPropertyID.DAYLIGHT_SAVINGS_STATUS:
                        // The list holds LannonexBoolean items, so the selected item can be written as
                        // is.
                        iObjAttrForm.WriteProperty(PropertyId, (LannonexBoolean)this.comboBox.SelectedItem);
                        break;
                    case BACnetPropertyID.RELIABILITY:
                        // The value comes from whichever group the selected item belongs to, key 0
                        // or vendor-specific.
                        var reliability = ((LannonexEnumListItem<BACnetReliability>)this.comboBox.SelectedItem).Value;
                        iObjAttrForm.WriteProperty(PropertyId, new LannonexEnumerated(reliability));
                        break;
                    default:
                        throw new NotImplementedException("unknown PropertyID");
                }
            }
            catch (Exception ex)
            {
                // The message box is owned by the main form and shows only the exception text.
                MessageBox.Show(MainForm.Current, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// Runs when the control loads. At run time the title comes from initControls; this only
        /// labels the frame in the designer.
        /// </summary>
        private void ComboBoxUC_Load(object sender, EventArgs e)
        {
            // we don't wont to overwrite for each instance
            if (DesignMode)
            {
                this.groupBox.Text = PropertyId.ToString();
            }
        }

        /// <summary>
        /// Replaces the two binary placeholders with the object's INACTIVE_TEXT and ACTIVE_TEXT
        /// when present. Items[0] and Items[1] must exist and be strings, which holds only after
        /// the binary branches of initControls. If a text property is missing or not a character
        /// string, its label stays as it was.
        /// </summary>
        private void refreshInactiveActiveTextBinary()
        {
            List<BACnetProperty> bacProps = objAttrInfo.PropertyList;

            BACnetProperty bacProp = new BACnetProperty(BACnetPropertyID.INACTIVE_TEXT);
            // A BinarySearch on the sorted property list, like the lookups in updateControls.
            int bacPropIndex = bacProps.BinarySearch(bacProp);
            if (bacPropIndex >= 0)
            {
                bacProp = bacProps[bacPropIndex];
                LannonexType lannonexType = bacProp.Value;
                // inactive-text: CharacterString
                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CHAR_STRING)
                {
                    string inactiveText = ((LannonexCharString)lannonexType).Value;
                    // initialized by: string inactiveText = "Inactive"
                    if ((string)comboBox.Items[0] != inactiveText)
                    {
                        // Assigning through the indexer replaces the entry at position 0, so the
                        // position-to-value mapping stays intact.
                        comboBox.Items[0] = inactiveText;
                    }
                }
            }

            bacProp = new BACnetProperty(BACnetPropertyID.ACTIVE_TEXT);
            // Same lookup for the active text, which belongs at position 1.
            bacPropIndex = bacProps.BinarySearch(bacProp);
            if (bacPropIndex >= 0)
            {
                bacProp = bacProps[bacPropIndex];
                LannonexType lannonexType = bacProp.Value;
                // active-text: CharacterString
                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CHAR_STRING)
                {
                    string activeText = ((LannonexCharString)lannonexType).Value;
                    // initialized by: string activeText = "Active"
                    if ((string)comboBox.Items[1] != activeText)
                    {
                        // Replaces position 1, which stands for the active value.
                        comboBox.Items[1] = activeText;
                    }
                }
            }
        }

        /// <summary>
        /// Programmatic selections from updateControls also raise this event, so the button follows
        /// every selection change.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateWriteButton();
        }

        /// <summary>
        /// Enables the button only when the license includes property writing and an item is
        /// selected. Otherwise the button is disabled.
        /// </summary>
        private void updateWriteButton()
        {
            // The AND with the flag equals the flag only when every bit of WriteProperties is set
            // in LicenseActivation.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                this.buttonWrite.Enabled = false;
                return;
            }
            if (comboBox.SelectedItem == null)
            {
                this.buttonWrite.Enabled = false;
                return;
            }
            this.buttonWrite.Enabled = true;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns the ToolTip created in InitializeComponent, so disposing it releases
            // the tooltip. base.Dispose then disposes the child controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // Always called, including when disposing is false or components is null.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.comboBox);
            this.groupBox.Controls.Add(this.buttonWrite);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Enabled = false;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(200, 50);
            this.groupBox.TabIndex = 6;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Property";
            // 
            // comboBox
            // 
            this.comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new System.Drawing.Point(7, 18);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(153, 21);
            this.comboBox.TabIndex = 0;
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWrite.Location = new System.Drawing.Point(166, 13);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(28, 28);
            this.buttonWrite.TabIndex = 1;
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // PropComboBoxUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "PropComboBoxUC";
            this.Size = new System.Drawing.Size(200, 50);
            this.Load += new System.EventHandler(this.ComboBoxUC_Load);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
