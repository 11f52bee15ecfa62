/*
 * Shows the elements of one array-valued property, chosen by PropertyId, in a list box, and lets
 * the user edit and write some of them back. updateControls looks the property up and renders each
 * element according to the property ID and, for alarm and fault values, the object type. It keeps
 * the typed array in listBox.Tag. The edit button replaces Tag through a dialog, and the write
 * button sends Tag through iObjAttrForm.WriteProperty. ReadOnly and EditOnly are read once at Load
 * and decide which buttons are shown. Refreshes leave the list and Tag alone while the edit button
 * has focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BACnet.Types;
using ValbeRix.Properties;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    ///     UserControl for listbox based sets.
    /// </summary>
    public class PropListBoxUC : ObjAttrUserControl
    {
        /// <summary>
        /// Container that owns the tool tip created in InitializeComponent; it is released in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox;
        private ListBox listBox;
        private Button buttonEdit;
        private Button buttonWrite;
        private ToolTip toolTip;

        /// <summary>
        ///     Instance of UserControl with default settings.
        /// </summary>
        public PropListBoxUC()
        {
            // ReadOnly starts true, so both buttons stay hidden unless the owner sets it to false
            // before the Load event runs.
            ReadOnly = true;
            EditOnly = false;
            InitializeComponent();
            // Focus starts on the list box rather than the edit button, so the first refresh is
            // not skipped by the buttonEdit focus checks in updateControls.
            ActiveControl = listBox;
        }


        /// <summary>
        ///     PropertyId related to this instance of UC.
        /// </summary>
        public BACnetPropertyID PropertyId { get; set; }

        /// <summary>
        ///     Sets if controls allow editing without the write button.
        /// </summary>
        public bool EditOnly { get; set; }

        /// <summary>
        ///     Sets if controls should be READ-ONLY.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        ///     Collect references to child controls.
        /// </summary>
        protected override void initControls()
        {
            groupBox.Text = MainForm.Current.GetBACnetPropertyText(PropertyId);
            toolTip.SetToolTip(buttonWrite,Resources.IDS_SEND);
            // Without the WriteProperties license flag the write button starts disabled.
            // updateControls applies the same flag check again on every refresh.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) !=
                MainForm.LicenseActivationFlags.WriteProperties)
                buttonWrite.Enabled = false;
        }

        /// <summary>
        ///     Update visualization of child controls.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;
            BACnetProperty searchItem = new BACnetProperty(PropertyId);
            // The probe holds only the property ID. List.BinarySearch finds the entry only if
            // propertyList is sorted by the comparison BACnetProperty uses.
            var index = propertyList.BinarySearch(searchItem);
            // If the property is absent, nothing below is rebuilt, but the button check after this
            // block still runs against whatever Tag already holds.
            if (index >= 0)
            {
                searchItem = propertyList[index];
                LannonexType type = searchItem.Value;
                // BeginUpdate suspends list box redraws while items are replaced. It is paired
                // with EndUpdate after the switch.
                listBox.BeginUpdate();
                switch (PropertyId)
                {
                    // Accepted modes must be an enumerated array. Each element is shown by the
                    // display string of its BACnetLifeSafetyMode value.
                    case BACnetPropertyID.PropAcceptedModes:
                        if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.BACNET_ENUMERATED && type.BasicType == LannonexType.BasicTypes.Array)
                        {
                            groupBox.Enabled = true;
                            // While the edit button has focus, for example right after an edit
                            // dialog closed, the list and Tag are kept. This way edited values
                            // that have not been written survive a refresh.
                            if (ActiveControl != buttonEdit)
                            {
                                listBox.Items.Clear();
                                LannonexArray<LannonexEnumerated> enumeratedList = (LannonexArray<LannonexEnumerated>)type;
                                // Tag holds the received array itself; the write button later
                                // sends whatever array Tag holds.
                                listBox.Tag = enumeratedList;
                                foreach (LannonexEnumerated lannonexEnumerated in enumeratedList.Items)
                                    listBox.Items.Add(LannonexEnumerated.GetDisplayStringForType(typeof(BACnetLifeSafetyMode),lannonexEnumerated.EnumValue));
                            }
                        }
                        break;

                    // Same handling as accepted modes, but the elements are named as
                    // BACnetLifeSafetyState values.
                    case BACnetPropertyID.PropLifeSafetyAlarmValues:
                        if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.BACNET_ENUMERATED && type.BasicType == LannonexType.BasicTypes.Array)
                        {
                            groupBox.Enabled = true;
                            if (ActiveControl != buttonEdit)
                            {
                                listBox.Items.Clear();
                                LannonexArray<LannonexEnumerated> enumeratedList = (LannonexArray<LannonexEnumerated>)type;
                                listBox.Tag = enumeratedList;
                                foreach (LannonexEnumerated lannonexEnumerated in enumeratedList.Items)
                                    listBox.Items.Add(LannonexEnumerated.GetDisplayStringForType(typeof(BACnetLifeSafetyState),lannonexEnumerated.EnumValue));
                            }
                        }
                        break;

                    case BACnetPropertyID.PropAlarmValues:
                    case BACnetPropertyID.PropFaultValues:
                        // For alarm and fault values, the element type and the way it is displayed
                        // depend on the object type.
                        switch (bacnetObject.ObjId.Type)
                        {
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.BACNET_ENUMERATED && type.BasicType == LannonexType.BasicTypes.Array)
                                {
                                    groupBox.Enabled = true;
                                    if (ActiveControl != buttonEdit)
                                    {
                                        listBox.Items.Clear();
                                        LannonexArray<LannonexEnumerated> enumeratedList = (LannonexArray<LannonexEnumerated>)type;
                                        listBox.Tag = enumeratedList;
                                        foreach (LannonexEnumerated lannonexEnumerated in enumeratedList.Items)
                                            listBox.Items.Add(LannonexEnumerated.GetDisplayStringForType(typeof(BACnetLifeSafetyState),lannonexEnumerated.EnumValue));
                                    }
                                }
                                break;
                            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                // Multi-state objects carry an unsigned array of state numbers,
                                // which are 1-based positions in StateTextList.
                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.UNSIGNED_INT && type.BasicType == LannonexType.BasicTypes.Array)
                                {
                                    groupBox.Enabled = true;
                                    if (ActiveControl != buttonEdit)
                                    {
                                        listBox.Items.Clear();
                                        LannonexArray<LannonexUnsigned> lannonexArray = (LannonexArray<LannonexUnsigned>)type;
                                        listBox.Tag = lannonexArray;
                                        // This cast requires a multi-state object to be a
                                        // BACnetProcessObject; any other type throws
                                        // InvalidCastException here.
                                        BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetObject;
                                        foreach (LannonexUnsigned lannonexUnsigned in lannonexArray.Items)
                                        {
                                            // Only values from 1 to StateTextList.Count are shown.
                                            // For example, value 3 with five texts shows "[3]"
                                            // followed by the third text, while 0 or 6 are
                                            // skipped. Skipped values still remain in the array
                                            // stored in Tag.
                                            if (lannonexUnsigned.Value >= 1U && bacnetProcessObject.StateTextList != null && bacnetProcessObject.StateTextList.Count >= lannonexUnsigned.Value)
                                            {
                                                index = (int)lannonexUnsigned.Value - 1;
                                                listBox.Items.Add(string.Format("[{0}] {1}",index + 1,bacnetProcessObject.StateTextList[index]));
                                            }
                                        }
                                    }
                                }
                                break;
                            case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.BIT_STRING && type.BasicType == LannonexType.BasicTypes.Array)
                                {
                                    groupBox.Enabled = true;
                                    // Unlike the other cases, the bit string list is also rebuilt
                                    // while the edit button has focus whenever the write button is
                                    // hidden. The edit handler for bit strings never replaces Tag
                                    // or the list itself.
                                    if (ActiveControl != buttonEdit || !buttonWrite.Visible)
                                    {
                                        listBox.Items.Clear();
                                        LannonexArray<LannonexBitString> lannonexArray = (LannonexArray<LannonexBitString>)type;
                                        listBox.Tag = lannonexArray;
                                        foreach (LannonexBitString lannonexBitString in lannonexArray.Items)
                                            listBox.Items.Add(lannonexBitString.FormatDisplayString());
                                    }
                                }
                                break;
                            case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                                // Character string value objects use an array of optional
                                // character strings; each element is shown by its Value.
                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.OPTIONAL_CHARACTER_STRING && type.BasicType == LannonexType.BasicTypes.Array)
                                {
                                    groupBox.Enabled = true;
                                    if (ActiveControl != buttonEdit)
                                    {
                                        listBox.Items.Clear();
                                        LannonexArray<LannonexOptionalCharString> optionalCharStringArray = (LannonexArray<LannonexOptionalCharString>)type;
                                        listBox.Tag = optionalCharStringArray;
                                        foreach (LannonexOptionalCharString optionalCharString in optionalCharStringArray.Items)
                                            listBox.Items.Add(optionalCharString.Value);
                                    }
                                }
                                break;
                            // Alarm or fault values on any other object type throw, which also
                            // skips EndUpdate below.
                            default:
                                throw new NotImplementedException("unknown ObjType");
                        }
                        break;

                    case BACnetPropertyID.PropMemberOf:
                    case BACnetPropertyID.PropZoneMembers:
                        // Member lists are arrays of device object references, formatted by
                        // MainForm.FormatDevObjRefDisplayString.
                        if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.BACNET_DEVICE_OBJECT_REFERENCE && type.BasicType == LannonexType.BasicTypes.Array)
                        {
                            groupBox.Enabled = true;
                            if (ActiveControl != buttonEdit)
                            {
                                listBox.Items.Clear();
                                LannonexArray<LannonexDevObjReference> dRefList = (LannonexArray<LannonexDevObjReference>)type;
                                listBox.Tag = dRefList;
                                foreach (LannonexDevObjReference dObjStruct in dRefList.Items)
                                    listBox.Items.Add(MainForm.FormatDevObjRefDisplayString(dObjStruct));
                            }
                        }
                        break;

                    // State text is not type-checked and is built from the object's StateTextList
                    // rather than from the property value. The group box is enabled even when that
                    // list is null.
                    case BACnetPropertyID.PropStateText:
                        BACnetProcessObject processObject = (BACnetProcessObject)bacnetObject;
                        groupBox.Enabled = true;
                        if (ActiveControl != buttonEdit)
                        {
                            listBox.Items.Clear();
                            LannonexArray<LannonexCharString> lannonexArray = new LannonexArray<LannonexCharString>();
                            // Tag gets a fresh character string array filled in the loop below.
                            // When StateTextList is null the array stays empty but non-null, so
                            // the buttons still become enabled.
                            listBox.Tag = lannonexArray;
                            if (processObject.StateTextList != null)
                                for (var textIndex = 0; textIndex < processObject.StateTextList.Count; ++textIndex)
                                {
                                    var str = processObject.StateTextList[textIndex];
                                    lannonexArray.Items.Add(new LannonexCharString(str));
                                    // Entries are numbered from 1; the texts "Off" and "On" give
                                    // "[1] Off" and "[2] On".
                                    var text = string.Format("[{0}] {1}",textIndex + 1,str);
                                    listBox.Items.Add(text);
                                }
                        }
                        break;

                    case BACnetPropertyID.PropIpDnsServer:
                    case BACnetPropertyID.PropIpv6DnsServer:
                        // DNS server lists are octet string arrays, each shown through
                        // LannonexOctetString's ToString with format "A".
                        if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.OCTET_STRING && type.BasicType == LannonexType.BasicTypes.Array)
                        {
                            groupBox.Enabled = true;
                            if (ActiveControl != buttonEdit)
                            {
                                listBox.Items.Clear();
                                LannonexArray<LannonexOctetString> lannonexArray = (LannonexArray<LannonexOctetString>)type;
                                listBox.Tag = lannonexArray;
                                foreach (LannonexOctetString lannonexOctetString in lannonexArray.Items)
                                    listBox.Items.Add(lannonexOctetString.ToString("A",null));
                            }
                        }
                        break;

                    // Any property ID not handled above throws NotImplementedException before
                    // EndUpdate runs.
                    default:
                        throw new NotImplementedException("unknown PropertyID");
                }

                listBox.EndUpdate();
            }

            // Edit and Write are enabled only when Tag holds an array and the license allows
            // writing. Tag survives earlier refreshes, so the buttons stay enabled if the property
            // later disappears from the list.
            if (listBox.Tag != null &&
                (MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) ==
                MainForm.LicenseActivationFlags.WriteProperties)
            {
                buttonEdit.Enabled = true;
                buttonWrite.Enabled = true;
            }
            else
            {
                buttonEdit.Enabled = false;
                buttonWrite.Enabled = false;
            }
        }

        private void PropListBoxUC_Load(object sender,EventArgs e)
        {
            // In the designer there is no MainForm text, so the enum name of PropertyId is shown
            // as the title.
            if (DesignMode) groupBox.Text = PropertyId.ToString();
            // ReadOnly hides both buttons and lets the list box grow up into their row while
            // keeping its bottom edge. With the designer sizes (list at Y 46, height 27; button at
            // Y 17) the new height is 46 + 27 − 17 = 56. The list then starts at the button's
            // location (6, 17).
            if (ReadOnly)
            {
                buttonEdit.Visible = false;
                buttonWrite.Visible = false;
                listBox.Height = listBox.Location.Y + listBox.Height - buttonEdit.Location.Y;
                listBox.Location = buttonEdit.Location;
            }
            else
            {
                // With neither flag set, both buttons stay visible. EditOnly hides only the write
                // button, which also changes the bit string refresh rule in updateControls.
                if (!EditOnly)
                    return;
                buttonWrite.Visible = false;
            }
        }

        private void buttonEdit_Click(object sender,EventArgs e)
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;
            BACnetProperty searchItem = new BACnetProperty(PropertyId);
            var index = propertyList.BinarySearch(searchItem);
            // Returning here happens before BeginUpdate, so no update block is left open.
            if (index < 0)
                return;

            searchItem = propertyList[index];
            LannonexType type = searchItem.Value;
            listBox.BeginUpdate();
            // Editing is handled only for multi-state, bit string and character string alarm or
            // fault values and for state text. Every other case throws NotImplementedException.
            switch (PropertyId)
            {
                case BACnetPropertyID.PropAcceptedModes:
                    throw new NotImplementedException("invalid ObjType");

                case BACnetPropertyID.PropLifeSafetyAlarmValues:
                    throw new NotImplementedException("invalid ObjType");

                case BACnetPropertyID.PropAlarmValues:
                case BACnetPropertyID.PropFaultValues:
                    switch (bacnetObject.ObjId.Type)
                    {
                        case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                        case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                            throw new NotImplementedException("invalid ObjType");
                        case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                        case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                            // The cast relies on updateControls having stored an unsigned array in
                            // Tag for this property and object type.
                            LannonexArray<LannonexUnsigned> lannonexUnsignedList = (LannonexArray<LannonexUnsigned>)listBox.Tag;
                            BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetObject;
                            // A null StateTextList is passed to the dialog as an empty list.
                            StateTextAssignmentForm textAssignmentForm = new StateTextAssignmentForm(PropertyId,lannonexUnsignedList,bacnetProcessObject.StateTextList ?? new List<string>());
                            if (textAssignmentForm.ShowDialog(this) == DialogResult.OK)
                            {
                                // On OK, Tag takes the dialog's assignment and the list is rebuilt
                                // using the same 1-to-Count filter as updateControls. On Cancel,
                                // both are kept.
                                listBox.Tag = textAssignmentForm.Assignment;
                                listBox.Items.Clear();
                                for (var assignmentIndex = 0; assignmentIndex < textAssignmentForm.Assignment.Items.Count; ++assignmentIndex)
                                {
                                    LannonexUnsigned lannonexUnsigned = textAssignmentForm.Assignment.Items[assignmentIndex];
                                    if (lannonexUnsigned.Value >= 1U && bacnetProcessObject.StateTextList != null && bacnetProcessObject.StateTextList.Count >= lannonexUnsigned.Value)
                                    {
                                        index = (int)lannonexUnsigned.Value - 1;
                                        listBox.Items.Add(string.Format("[{0}] {1}",index + 1,bacnetProcessObject.StateTextList[index]));
                                    }
                                }
                            }
                            break;
                        case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                            LannonexArray<LannonexBitString> lannonexBitStringList = (LannonexArray<LannonexBitString>)listBox.Tag;
                            // The bit count comes from PresentValue when it is a bit string;
                            // otherwise it stays 0.
                            var bitCount = 0;
                            BACnetProperty presentValueProperty = new BACnetProperty(BACnetPropertyID.PropPresentValue);
                            var propertyIndex = propertyList.BinarySearch(presentValueProperty);
                            if (propertyIndex >= 0)
                            {
                                presentValueProperty = propertyList[propertyIndex];
                                if (presentValueProperty.Value != null && presentValueProperty.Value.AppDataType == LannonexType.BACnetAppDataType.BIT_STRING)
                                    bitCount = ((LannonexBitString)presentValueProperty.Value).BitCount;
                            }
                            // Bit texts are passed only when BitText is a non-empty character
                            // string array; otherwise the dialog gets null.
                            LannonexArray<LannonexCharString> charStringList = null;
                            BACnetProperty bitTextProperty = new BACnetProperty(BACnetPropertyID.PropBitText);
                            propertyIndex = propertyList.BinarySearch(bitTextProperty);
                            if (propertyIndex >= 0)
                            {
                                bitTextProperty = propertyList[propertyIndex];
                                if (bitTextProperty.Value != null && bitTextProperty.Value.AppDataType == LannonexType.BACnetAppDataType.CHARACTER_STRING && bitTextProperty.Value.BasicType == LannonexType.BasicTypes.Array)
                                {
                                    LannonexArray<LannonexCharString> text = (LannonexArray<LannonexCharString>)bitTextProperty.Value;
                                    if (text.Items.Count > 0)
                                        charStringList = text;
                                }
                            }
                            // The bit mask is passed when BitMask is a bit string; otherwise it is
                            // null.
                            LannonexBitString bitMask = null;
                            BACnetProperty bacnetProperty = new BACnetProperty(BACnetPropertyID.PropBitMask);
                            propertyIndex = propertyList.BinarySearch(bacnetProperty);
                            if (propertyIndex >= 0)
                            {
                                bacnetProperty = propertyList[propertyIndex];
                                if (bacnetProperty.Value != null && bacnetProperty.Value.AppDataType == LannonexType.BACnetAppDataType.BIT_STRING)
                                    bitMask = (LannonexBitString)bacnetProperty.Value;
                            }
                            BitStringAssignmentForm stringAssignmentForm = new BitStringAssignmentForm(PropertyId,lannonexBitStringList,bitCount,charStringList,bitMask,iObjAttrForm);
                            // The dialog gets iObjAttrForm and its result is not read, so Tag and
                            // the list are unchanged by this handler.
                            stringAssignmentForm.ShowDialog(this);
                            break;
                        case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                            LannonexArray<LannonexOptionalCharString> optionalCharStringList = (LannonexArray<LannonexOptionalCharString>)listBox.Tag;
                            // The dialog works on plain character strings, so each optional string
                            // is copied into a new array first.
                            LannonexArray<LannonexCharString> lannonexArray = new LannonexArray<LannonexCharString>();
                            foreach (LannonexOptionalCharString optionalCharString in optionalCharStringList.Items)
                                lannonexArray.Items.Add(new LannonexCharString(optionalCharString.Value));
                            CharStringAssignmentForm charStringAssignmentForm = new CharStringAssignmentForm(PropertyId,lannonexArray);
                            if (charStringAssignmentForm.ShowDialog(this) == DialogResult.OK)
                            {
                                listBox.Items.Clear();
                                // On OK, the edited strings are converted back to optional strings
                                // and stored as a new Tag array. Cancel leaves both the list and
                                // Tag unchanged.
                                LannonexArray<LannonexOptionalCharString> optionalCharStrings = new LannonexArray<LannonexOptionalCharString>();
                                foreach (LannonexCharString lannonexCharString in charStringAssignmentForm.Assignment.Items)
                                {
                                    LannonexOptionalCharString optionalCharString = new LannonexOptionalCharString(lannonexCharString.Value);
                                    optionalCharStrings.Items.Add(optionalCharString);
                                    listBox.Items.Add(optionalCharString.Value);
                                }
                                listBox.Tag = optionalCharStrings;
                            }
                            break;
                        default:
                            throw new NotImplementedException("unknown ObjType");
                    }
                    break;

                case BACnetPropertyID.PropMemberOf:
                case BACnetPropertyID.PropZoneMembers:
                    throw new NotImplementedException("invalid PropertyID");

                case BACnetPropertyID.PropStateText:
                    // The dialog gets the character string array that updateControls built from
                    // StateTextList.
                    StateTextEditForm stateTextEditForm = new StateTextEditForm((LannonexArray<LannonexCharString>)listBox.Tag);
                    if (stateTextEditForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // On OK, Tag takes the dialog's array and the list is renumbered from 1;
                        // on Cancel nothing changes.
                        listBox.Tag = stateTextEditForm.StateText;
                        listBox.Items.Clear();
                        for (var textIndex = 0; textIndex < stateTextEditForm.StateText.Items.Count; ++textIndex)
                        {
                            var str = stateTextEditForm.StateText.Items[textIndex].Value;
                            var text = string.Format("[{0}] {1}",textIndex + 1,str);
                            listBox.Items.Add(text);
                        }
                    }
                    break;

                case BACnetPropertyID.PropIpDnsServer:
                case BACnetPropertyID.PropIpv6DnsServer:
                    throw new NotImplementedException("invalid PropertyID");

                default:
                    throw new NotImplementedException("unknown PropertyID");
            }

            // EndUpdate is reached only when no case above has thrown.
            listBox.EndUpdate();
        }

        private void buttonWrite_Click(object sender,EventArgs e)
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            // Tag is the array last built by updateControls or replaced by an edit dialog, and it
            // is written as the new value of PropertyId. The button is enabled only while Tag is
            // non-null.
            LannonexType tag = (LannonexType)listBox.Tag;
            iObjAttrForm.WriteProperty(PropertyId,tag,null,true);
        }

        /// <summary>
        ///     Dispose of used resources.
        /// </summary>
        /// <param name="disposing">Are there resources to clean and free.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the tool tip it owns.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBox = new System.Windows.Forms.GroupBox();
            buttonWrite = new System.Windows.Forms.Button();
            buttonEdit = new System.Windows.Forms.Button();
            listBox = new System.Windows.Forms.ListBox();
            toolTip = new System.Windows.Forms.ToolTip(components);
            groupBox.SuspendLayout();
            SuspendLayout();
            //
            // groupBox
            //
            groupBox.Controls.Add(buttonWrite);
            groupBox.Controls.Add(buttonEdit);
            groupBox.Controls.Add(listBox);
            groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox.Enabled = false;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.Name = "groupBox";
            groupBox.Size = new System.Drawing.Size(200,79);
            groupBox.TabIndex = 0;
            groupBox.TabStop = false;
            groupBox.Text = "Property";
            //
            // buttonWrite
            //
            buttonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top |
                                                                       System.Windows.Forms.AnchorStyles.Right)));
            buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            buttonWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWrite.Location = new System.Drawing.Point(166, 12);
            buttonWrite.Name = "buttonWrite";
            buttonWrite.Size = new System.Drawing.Size(28, 28);
            buttonWrite.TabIndex = 1;
            buttonWrite.UseVisualStyleBackColor = true;
            buttonWrite.Click += new System.EventHandler(buttonWrite_Click);
            //
            // buttonEdit
            //
            buttonEdit.Location = new System.Drawing.Point(6,17);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new System.Drawing.Size(75,23);
            buttonEdit.TabIndex = 0;
            buttonEdit.Text = "Bearbeiten";
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += new System.EventHandler(buttonEdit_Click);
            //
            // listBox
            //
            listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top |
                                                                     System.Windows.Forms.AnchorStyles.Bottom)
                                                                    | System.Windows.Forms.AnchorStyles.Left)
                                                                   | System.Windows.Forms.AnchorStyles.Right)));
            listBox.FormattingEnabled = true;
            listBox.HorizontalScrollbar = true;
            listBox.IntegralHeight = false;
            listBox.Location = new System.Drawing.Point(6,46);
            listBox.Name = "listBox";
            listBox.Size = new System.Drawing.Size(188,27);
            listBox.TabIndex = 2;
            //
            // PropListBoxUC
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox);
            Name = "PropListBoxUC";
            Size = new System.Drawing.Size(200,79);
            Load += new System.EventHandler(PropListBoxUC_Load);
            groupBox.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
