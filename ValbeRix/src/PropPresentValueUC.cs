/*
 * Shows one BACnet object's present value, or an Averaging object's average, in a large-font label
 * inside a group box, together with units, binary state texts and a command-priority icon.
 * initControls sets the group-box caption and text alignment by object type. updateControls reads
 * the object's PropertyList and builds the display string in passes keyed on the object type:
 * format the value, look up units, fetch Inactive_Text and Active_Text, set the priority icon,
 * resolve the Averaging reference, then write the label. For a BitString Value, the bit string and
 * its Bit_Text are kept in fields so that a click on the label can open BitStringValueBitsForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lannonex.Data;
using ValbeRix.CustomControls;
using BACnet.Types;
using BACnet;
using BACnetAppDataType = Lannonex.Data.LannonexType.BACnetAppDataType;

namespace ValbeRix
{
    /// <summary>
    /// Relies on members inherited from ObjAttrUserControl: objAttrInfo for the object and its
    /// properties, bacnetDevice for the owning device, and iObjAttrForm, which is handed on to the
    /// bit-string dialog.
    /// </summary>
    public class PropPresentValueUC : ValbeRix.ObjAttrUserControl
    {
        /// <summary>
        /// Last bit string read as Present_Value of a BitString Value object. It is null until
        /// updateControls has read one, and the click handler opens nothing while it is null.
        /// </summary>
        private LannonexBitString lannonexBitString;
        /// <summary>
        /// Bit_Text array that goes with lannonexBitString and is passed to the bit dialog. It
        /// stays null when that property is absent or is not an array of character strings.
        /// </summary>
        private LannonexArray<LannonexCharString> bitText;

        /// <summary>
        /// Container that owns the tooltip, so that Dispose releases it together with the control.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox;
        private PictureBox pictureBoxCmdPrio;
        private ToolTip toolTip;
        /// <summary>
        /// Label that shows the formatted value. Its text is always set through setTextBoxText, so
        /// the tooltip carries the same string.
        /// </summary>
        private AutoFontSizeLabel labelPresentValue;

		/// <summary>
		/// The constructor only builds the controls; captions come from initControls and values
		/// from updateControls.
		/// </summary>
		public PropPresentValueUC()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Sets the group-box caption from the property text that MainForm returns, and sets the
        /// label alignment by object type.
        /// </summary>
        protected override void initControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;

            // Replaces the designer's LightBlue with the value color from the application
            // settings.
            labelPresentValue.BackColor = MainForm.Current.AppSettings.ValueBackColor;

            switch (bacnetObject.ObjId.Type)
            {
            // Binary, calendar, group, program and the string, date and time value types show
            // centered text.
            case BACnetObjectType.OBJECT_BINARY_INPUT:
            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
            case BACnetObjectType.OBJECT_BINARY_VALUE:
            case BACnetObjectType.OBJECT_CALENDAR:
            case BACnetObjectType.OBJECT_GROUP:
            case BACnetObjectType.OBJECT_PROGRAM:
            case BACnetObjectType.OBJECT_GLOBAL_GROUP:
            case BACnetObjectType.OBJECT_BITSTRING_VALUE:
            case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
            case BACnetObjectType.OBJECT_DATE_VALUE:
            case BACnetObjectType.OBJECT_DATETIME_VALUE:
            case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
            case BACnetObjectType.OBJECT_TIME_VALUE:
                groupBox.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_PRESENT_VALUE);
                labelPresentValue.TextAlign = ContentAlignment.MiddleCenter;
                break;

            // Multi-state types get the same caption and centering as the group above.
            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                groupBox.Text = MainForm.Current.GetBACnetPropertyText(
                    BACnetPropertyID.PROP_PRESENT_VALUE);
                labelPresentValue.TextAlign = ContentAlignment.MiddleCenter;
                break;

            // Averaging is the only type captioned with Average_Value instead of Present_Value. It
            // is right-aligned like a number.
            case BACnetObjectType.OBJECT_AVERAGING:
                groupBox.Text = MainForm.Current.GetBACnetPropertyText(
                    BACnetPropertyID.PROP_AVERAGE_VALUE);
                labelPresentValue.TextAlign = ContentAlignment.MiddleRight;
                break;

            // All other types keep the Present_Value caption with right alignment.
            default:
                groupBox.Text = MainForm.Current.GetBACnetPropertyText(
                    BACnetPropertyID.PROP_PRESENT_VALUE);
                labelPresentValue.TextAlign = ContentAlignment.MiddleRight;
                break;
            }
        }

        /// <summary>
        /// Each step looks up one property with List.BinarySearch and a probe BACnetProperty that
        /// carries only the property ID. The list must therefore be sorted in the order
        /// BACnetProperty compares. A negative index means the property is absent; that step is
        /// skipped and its display string stays empty. A value is used only when its AppDataType,
        /// and for arrays its BasicType, matches what the object type expects.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;
            // Binary state taken from Present_Value. It stays 0 when Present_Value is missing or
            // not enumerated, and the last switch then treats the object as state 0.
            int enumValue = 0;

            var displayStringPresentValue = string.Empty;

            var displayStringInactiveText = string.Empty;
            var displayStringActiveText = string.Empty;
            var displayStringUnits = string.Empty;

            var displayStringRefRequest = string.Empty;

            BACnetProperty findPresentValue = new BACnetProperty(BACnetPropertyID.PROP_PRESENT_VALUE);

            // When Present_Value is absent, displayStringPresentValue stays empty and the whole
            // type switch below is skipped.
            int index = propertyList.BinarySearch(findPresentValue);
            if (index >= 0)
            {
                findPresentValue = propertyList[index];
                LannonexType presentValue = findPresentValue.Value;

                // Each case checks the expected application data type before casting, so a
                // mismatched value leaves the string empty instead of raising a cast error. Object
                // types with no case here reach the default and throw NotImplementedException.
                switch (bacnetObject.ObjId.Type)
                {
                case BACnetObjectType.OBJECT_ACCUMULATOR:
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                    // Unsigned values format themselves through FormatDisplayString. Real, double,
                    // signed, binary and boolean values go through the object's
                    // FormatDisplayObject instead.
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_UNSIGNED_INTEGER)
                    {
                        displayStringPresentValue = findPresentValue.Value.FormatDisplayString();
                    }
                    break;

                case BACnetObjectType.OBJECT_ANALOG_INPUT:
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_LOOP:
                case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_REAL)
                    {
                        displayStringPresentValue = bacnetObject.FormatDisplayObject(findPresentValue).ToString();
                    }
                    break;

                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_DOUBLE)
                    {
                        displayStringPresentValue = bacnetObject.FormatDisplayObject(findPresentValue).ToString();
                    }
                    break;

                case BACnetObjectType.OBJECT_INTEGER_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_SIGNED_INTEGER)
                    {
                        displayStringPresentValue = bacnetObject.FormatDisplayObject(findPresentValue).ToString();
                    }
                    break;

                case BACnetObjectType.OBJECT_BINARY_INPUT:
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_ENUMERATED)
                    {
                        displayStringPresentValue = bacnetObject.FormatDisplayObject(findPresentValue).ToString();
                        // The raw enumeration is kept so that the final switch can choose
                        // Inactive_Text or Active_Text.
                        enumValue = ((LannonexEnumerated)(presentValue)).EnumValue;
                    }
                    break;

                case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_ENUMERATED)
                    {
                        // Life-safety states are turned into text through the
                        // BACnetLifeSafetyState enumeration, not through the object's formatter.
                        LannonexEnumerated presentValueEnumerated = (LannonexEnumerated)presentValue;
                        displayStringPresentValue = LannonexEnumerated.GetDisplayStringForType(
                            typeof(BACnetLifeSafetyState), presentValueEnumerated.EnumValue);
                    }
                    break;

                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_UNSIGNED_INTEGER)
                    {
                        // Multi-state values are 1-based indexes into StateTextList. For example,
                        // value 3 with five texts shows StateTextList[2]. A value of 0, a value
                        // above the list count, or a null list leaves the string empty, and a
                        // blank text at that position becomes "[3]".
                        LannonexUnsigned presentValueUnsigned = (LannonexUnsigned)presentValue;
                        // The cast requires that the multi-state object is held as a
                        // BACnetProcessObject; any other type throws InvalidCastException.
                        BACnetProcessObject bPrcObj = (BACnetProcessObject)objAttrInfo.BACnetObject;
                        if (presentValueUnsigned.Value >= 1 && 
                            bPrcObj.StateTextList != null &&
                            bPrcObj.StateTextList.Count >= presentValueUnsigned.Value)
                        {
                            displayStringPresentValue = bPrcObj.StateTextList[(int)presentValueUnsigned.Value-1];
                            if (string.IsNullOrWhiteSpace(displayStringPresentValue))
                            {
                                displayStringPresentValue = string.Format("[{0}]", presentValueUnsigned.Value);
                            }
                        }
                    }
                    break;

                case BACnetObjectType.OBJECT_PROGRAM:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_ENUMERATED)
                    {
                        // Program state is shown through the BACnetProgramState enumeration.
                        displayStringPresentValue = LannonexEnumerated.GetDisplayStringForType(
                            typeof(BACnetProgramState), ((LannonexEnumerated)presentValue).EnumValue);
                    }
                    break;

                case BACnetObjectType.OBJECT_CALENDAR:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_BOOLEAN)
                    {
                        displayStringPresentValue = bacnetObject.FormatDisplayObject(findPresentValue).ToString();
                    }
                    break;

                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_BITSTRING)
                    {
                        // Besides the display string, the bit string and its Bit_Text are stored
                        // in fields for labelPresentValue_Click.
                        displayStringPresentValue = ((LannonexBitString)findPresentValue.Value).FormatDisplayString();
                        lannonexBitString = (LannonexBitString)presentValue;

                        BACnetProperty findBitText = new BACnetProperty(BACnetPropertyID.PROP_BIT_TEXT);
                        int indexBitText = propertyList.BinarySearch(findBitText);
                        if (indexBitText >= 0)
                        {
                            findBitText = propertyList[indexBitText];
                            LannonexType bitTextValue = findBitText.Value;
                            // Bit_Text is accepted only as an array whose element type is
                            // character string; otherwise bitText is left as it was.
                            if (bitTextValue != null && bitTextValue.BasicType == LannonexType.BasicTypes.TYPE_ARRAY &&
                                bitTextValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_CHARACTER_STRING)
                            {
                                bitText = (LannonexArray<LannonexCharString>)bitTextValue;
                            }
                        }
                    }
                    break;

                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_OCTET_STRING)
                    {
                        displayStringPresentValue = ((LannonexOctetString)findPresentValue.Value).FormatDisplayString();
                    }
                    break;

                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_CHARACTER_STRING)
                    {
                        // Character strings are shown as their raw Value, without
                        // FormatDisplayString.
                        displayStringPresentValue = ((LannonexCharString)findPresentValue.Value).Value;
                    }
                    break;
                case BACnetObjectType.OBJECT_TIME_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_TIME)
                    {
                        displayStringPresentValue = ((LannonexTime)findPresentValue.Value).FormatDisplayString();
                    }
                    break;
                case BACnetObjectType.OBJECT_DATE_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_DATE)
                    {
                        displayStringPresentValue = ((LannonexDate)findPresentValue.Value).FormatDisplayString();
                    }
                    break;
                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_DATETIME)
                    {
                        displayStringPresentValue = ((LannonexDateTime)findPresentValue.Value).FormatDisplayString();
                    }
                    break;
                // Group and Global Group values are arrays of read results or property access
                // results, which the array formats into one string.
                case BACnetObjectType.OBJECT_GROUP:
                    if (presentValue != null && presentValue.BasicType == LannonexType.BasicTypes.TYPE_ARRAY &&
                        presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_x63__WRITEABLE__CV_READRESULTLIST)
                    {
                        displayStringPresentValue = ((LannonexArray<LannonexReadResultList>)findPresentValue.Value).FormatDisplayString();
                    }
                    break;
                case BACnetObjectType.OBJECT_GLOBAL_GROUP:
                    if (presentValue != null && presentValue.BasicType == LannonexType.BasicTypes.TYPE_ARRAY &&
                        presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_xD1____CV_PROPERTYACCESSRESULT)
                    {
                        displayStringPresentValue = ((LannonexArray<Lannonex.Data.ServiceInfo.LannonexPropertyAccessResult>)findPresentValue.Value).FormatDisplayString();
                    }
                    break;
                default:
                    throw new NotImplementedException("unknown ObjType");
                }
            }


            // Unit text that is appended after the value. Only the types listed here get units;
            // for all other types displayStringUnits stays empty.
            switch (bacnetObject.ObjId.Type)
            {
            case BACnetObjectType.OBJECT_ANALOG_INPUT:
            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
            case BACnetObjectType.OBJECT_ANALOG_VALUE:
            case BACnetObjectType.OBJECT_ACCUMULATOR:
            case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                findPresentValue = new BACnetProperty(BACnetPropertyID.PROP_UNITS);
                index = propertyList.BinarySearch(findPresentValue);
                if (index >= 0)
                {
                    findPresentValue = propertyList[index];
                    LannonexType units = findPresentValue.Value;
                    if (units != null && units.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_ENUMERATED)
                    {
                        // The enumerated Units value is converted through BACnetUnits to
                        // BACnetEngineeringUnits and wrapped in a probe OdbUnit. That probe is
                        // looked up in the sorted MainForm.Current.OdbUnitList, and TextS1 of the
                        // match becomes the unit text. A unit missing from the list leaves the
                        // text empty.
                        OdbUnit odbUnit = new OdbUnit((BACnetEngineeringUnits)((LannonexEnumerated)(units)).GetEnumValue<BACnetUnits>());
                        index = MainForm.Current.OdbUnitList.BinarySearch(odbUnit);
                        if (index >= 0)
                        {
                            odbUnit = MainForm.Current.OdbUnitList[index];
                            displayStringUnits = odbUnit.TextS1;
                        }
                    }
                }
                break;

            // Lighting Output reads no units property; the percent unit from OdbUnitList is always
            // used.
            case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                {
                    OdbUnit odbUnit = new OdbUnit(BACnetEngineeringUnits.UNITS_PERCENT);
                    index = MainForm.Current.OdbUnitList.BinarySearch(odbUnit);
                    if (index >= 0)
                    {
                        odbUnit = MainForm.Current.OdbUnitList[index];
                        displayStringUnits = odbUnit.TextS1;
                    }
                    break;
                }
            // Loop takes its units from Output_Units rather than Units, following the same lookup
            // as above.
            case BACnetObjectType.OBJECT_LOOP:
                findPresentValue = new BACnetProperty(BACnetPropertyID.PROP_OUTPUT_UNITS);
                index = propertyList.BinarySearch(findPresentValue);
                if (index >= 0)
                {
                    findPresentValue = propertyList[index];
                    LannonexType units = findPresentValue.Value;
                    if (units != null && units.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_ENUMERATED)
                    {
                        OdbUnit odbUnit = new OdbUnit((BACnetEngineeringUnits)((LannonexEnumerated)(units)).GetEnumValue<BACnetUnits>());
                        index = MainForm.Current.OdbUnitList.BinarySearch(odbUnit);
                        if (index >= 0)
                        {
                            odbUnit = MainForm.Current.OdbUnitList[index];
                            displayStringUnits = odbUnit.TextS1;
                        }
                    }
                }
                break;
            }
        
            // This pass and the next fetch Inactive_Text and Active_Text for binary types. A
            // missing or non-string value leaves the text empty, and the final switch then falls
            // back to the formatted Present_Value.
            switch (bacnetObject.ObjId.Type)
            {
            case BACnetObjectType.OBJECT_BINARY_INPUT:
            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
            case BACnetObjectType.OBJECT_BINARY_VALUE:
                findPresentValue = new BACnetProperty(BACnetPropertyID.PROP_INACTIVE_TEXT);
                index = propertyList.BinarySearch(findPresentValue);
                if (index >= 0)
                {
                    findPresentValue = propertyList[index];
                    LannonexType inactiveText = findPresentValue.Value;
                    if (inactiveText != null && inactiveText.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_CHARACTER_STRING)
                    {
                        displayStringInactiveText = ((LannonexCharString)(inactiveText)).Value;
                    }
                }
                break;
            }

            switch (bacnetObject.ObjId.Type)
            {
            case BACnetObjectType.OBJECT_BINARY_INPUT:
            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
            case BACnetObjectType.OBJECT_BINARY_VALUE:
                findPresentValue = new BACnetProperty(BACnetPropertyID.PROP_ACTIVE_TEXT);
                index = propertyList.BinarySearch(findPresentValue);
                if (index >= 0)
                {
                    findPresentValue = propertyList[index];
                    LannonexType activeText = findPresentValue.Value;
                    if (activeText != null && activeText.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_CHARACTER_STRING)
                    {
                        displayStringActiveText = ((LannonexCharString)(activeText)).Value;
                    }
                }
                break;
            }

            // For these commandable types, Priority_Array decides the command-priority icon and
            // its tooltip, both taken from PrjSettings.OdbCmdPrioList.
            switch (bacnetObject.ObjId.Type)
            {
            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
            case BACnetObjectType.OBJECT_ANALOG_VALUE:
            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
            case BACnetObjectType.OBJECT_BINARY_VALUE:
            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
            case BACnetObjectType.OBJECT_BITSTRING_VALUE:
            case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
            case BACnetObjectType.OBJECT_DATE_VALUE:
            case BACnetObjectType.OBJECT_DATETIME_VALUE:
            case BACnetObjectType.OBJECT_INTEGER_VALUE:
            case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
            case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
            case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
            case BACnetObjectType.OBJECT_TIME_VALUE:
            case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                findPresentValue = new BACnetProperty(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                index = propertyList.BinarySearch(findPresentValue);
                if (index >= 0)
                {
                    findPresentValue = propertyList[index];
                    LannonexType priorityArray = findPresentValue.Value;
                    if (priorityArray != null && priorityArray.BasicType == LannonexType.BasicTypes.TYPE_ARRAY && 
                        priorityArray.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_CV_BACNETPRIORITYVALUE)
                    {
                        var priorityValues = (LannonexArray<LannonexPriorityValue>)findPresentValue.Value;
                        // Only an array with exactly 16 slots is inspected. With any other count,
                        // or when Priority_Array is missing, the picture box is left unchanged.
                        if (priorityValues.Count == 16)
                        {
                            // isEmpty turns false at the first slot that is not null. That stops
                            // later slots from replacing the icon and also decides whether the
                            // icon is cleared after the loop.
                            bool isEmpty = true;
                            // priority is 1-based. Only the first non-null slot
                            // sets the icon, so the lowest number wins. For example, slots 8 and
                            // 16 set gives the icon and tooltip of OdbCmdPrioList[7].
                            // OdbCmdPrioList needs at least 16 entries.
                            for (int priority = 1; priority <= priorityValues.Items.Count; priority++)
                            {
                                if (!priorityValues.Items[priority-1].IsNull)
                                {
                                    if (isEmpty)
                                    {
                                        pictureBoxCmdPrio.Image = MainForm.Current.GetCmdPrioImage(
                                            MainForm.Current.PrjSettings.OdbCmdPrioList[priority-1].Symbol, priority);
                                        toolTip.SetToolTip(pictureBoxCmdPrio, 
                                            MainForm.Current.PrjSettings.OdbCmdPrioList[priority-1].Text);
                                    }
                                    isEmpty = false;
                                }
                            }
                            // When no slot is commanded, the icon is removed.
                            if (isEmpty)
                            {
                                pictureBoxCmdPrio.Image = null;
                            }
                        }
                    }
                }
                break;
            }

            // The average is formatted together with the object named by
            // Object_Property_Reference. That object is passed to FormatDisplayObject, and its
            // UnitId supplies the unit text.
            if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_AVERAGING)
            {
                findPresentValue = new BACnetProperty(BACnetPropertyID.PROP_AVERAGE_VALUE);
                index = propertyList.BinarySearch(findPresentValue);
                if (index >= 0)
                {
                    findPresentValue = propertyList[index];
                    LannonexType presentValue = findPresentValue.Value;
                    if (presentValue != null && presentValue.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_REAL)
                    {
                        // Remains null unless the reference resolves to an object in a known
                        // device's object list.
                        BACnetObject bacnetObjox = null;
                        BACnetProperty findRefList = new BACnetProperty(BACnetPropertyID.PROP_OBJECT_PROPERTY_REFERENCE);
                        index = propertyList.BinarySearch(findRefList);
                        if (index >= 0)
                        {
                            findRefList = propertyList[index];
                            LannonexDevObjPropReference refRequest = null;

                            // A reference value of any other data type is ignored, and the average
                            // is then formatted without a referenced object.
                            if (findRefList.Value != null &&
                                findRefList.Value.AppDataType == BACnetAppDataType.BACNETAPPDATATYPE_BACNETDEVICEOBJECTPROPERTYREFERENCE)
                            {
                                refRequest = (LannonexDevObjPropReference)findRefList.Value;
                            }

                            if (refRequest != null)
                            {
                                // Probe carrying only the referenced object ID, used for binary
                                // search in a device's sorted BACnetObjectList.
                                BACnetProcessObject bacnetObjoxDummy = new BACnetProcessObject(refRequest.ObjectID);
                                // Without a device ID, the reference points into this control's
                                // own device. With one, the scan tree is searched for the device
                                // whose DeviceNumber equals the reference's instance number. The
                                // search stops at the first such device, even when the object is
                                // not found in it.
                                if (!refRequest.HasDeviceID)
                                {
                                    int indexRef = this.bacnetDevice.BACnetObjectList.BinarySearch(bacnetObjoxDummy);
                                    if (indexRef >= 0)
                                    {
                                        bacnetObjox = this.bacnetDevice.BACnetObjectList[indexRef];
                                    }
                                }
                                else
                                {
                                    foreach (BACnetDeviceTreeNode node in MainForm.Current.ScanTreeNode.Nodes)
                                    {
                                        // Each scan-tree node carries its BACnetDevice in Tag.
                                        BACnetDevice bacnetDevice = (BACnetDevice)node.Tag;
                                        if (refRequest.DeviceID.InstNum == bacnetDevice.DeviceNumber)
                                        {
                                            int indexRef = bacnetDevice.BACnetObjectList.BinarySearch(bacnetObjoxDummy);
                                            if (indexRef >= 0)
                                            {
                                                bacnetObjox = bacnetDevice.BACnetObjectList[indexRef];
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (bacnetObjox != null)
                        {
                            // Units come from the referenced object's UnitId, not from this
                            // object. They are joined with one space only when the unit text is
                            // non-blank; for example, "12.5" and "kW" give "12.5 kW".
                            displayStringRefRequest = bacnetObject.FormatDisplayObject(findPresentValue, (BACnetProcessObject)bacnetObjox).ToString();
                            if (((BACnetProcessObject)bacnetObjox).UnitId != null)
                            {
                                OdbUnit odbUnit = new OdbUnit(((BACnetProcessObject)bacnetObjox).UnitId.Value);
                                index = MainForm.Current.OdbUnitList.BinarySearch(odbUnit);
                                if (index >= 0)
                                {
                                    odbUnit = MainForm.Current.OdbUnitList[index];
                                    displayStringUnits = odbUnit.TextS1;
                                }
                                if (!string.IsNullOrWhiteSpace(displayStringUnits))
                                {
                                    displayStringRefRequest += " ";
                                    displayStringRefRequest += displayStringUnits;
                                }
                            }
                        }
                        else
                        {
                            // When the reference is unresolved, the average is formatted on its
                            // own, without units.
                            displayStringRefRequest = bacnetObject.FormatDisplayObject(findPresentValue).ToString();
                        }
                    }
                }
            }

            // Writes the label. For Averaging only displayStringRefRequest is used, because its
            // units were already joined above. Other listed types add non-blank units after one
            // space; for example, "12.3" and "kW" give "12.3 kW", and blank units give "12.3"
            // alone.
            switch (bacnetObject.ObjId.Type)
            {
            case BACnetObjectType.OBJECT_ANALOG_INPUT:
            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
            case BACnetObjectType.OBJECT_ANALOG_VALUE:
            case BACnetObjectType.OBJECT_CALENDAR:
            case BACnetObjectType.OBJECT_GROUP:
            case BACnetObjectType.OBJECT_LOOP:
            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
            case BACnetObjectType.OBJECT_PROGRAM:
            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
            case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
            case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
            case BACnetObjectType.OBJECT_ACCUMULATOR:
            case BACnetObjectType.OBJECT_PULSE_CONVERTER:
            case BACnetObjectType.OBJECT_GLOBAL_GROUP:
            case BACnetObjectType.OBJECT_BITSTRING_VALUE:
            case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
            case BACnetObjectType.OBJECT_DATE_VALUE:
            case BACnetObjectType.OBJECT_DATETIME_VALUE:
            case BACnetObjectType.OBJECT_INTEGER_VALUE:
            case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
            case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
            case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
            case BACnetObjectType.OBJECT_TIME_VALUE:
            case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                if (!string.IsNullOrWhiteSpace(displayStringUnits))
                    setTextBoxText(string.Format("{0} {1}", displayStringPresentValue, displayStringUnits));
                else
                    setTextBoxText(displayStringPresentValue);
                break;
            case BACnetObjectType.OBJECT_AVERAGING:
                setTextBoxText(displayStringRefRequest);
                break;
            case BACnetObjectType.OBJECT_BINARY_INPUT:
            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
            case BACnetObjectType.OBJECT_BINARY_VALUE:
                // Binary objects show Inactive_Text for 0 and Active_Text for 1 when those texts
                // are non-blank; otherwise they show the formatted Present_Value.
                if (enumValue == 0 && !string.IsNullOrWhiteSpace(displayStringInactiveText))
                    setTextBoxText(displayStringInactiveText);
                else if (enumValue == 1 && !string.IsNullOrWhiteSpace(displayStringActiveText))
                    setTextBoxText(displayStringActiveText);
                else
                    setTextBoxText(displayStringPresentValue);
                break;
            // Any type not listed throws NotImplementedException, even when no property was found.
            default:
                throw new NotImplementedException("unknown ObjType");
            }

        }

        /// <summary>
        /// The only place that writes the label text, and it keeps the tooltip equal to that text.
        /// </summary>
        private void setTextBoxText(string text)
        {
            labelPresentValue.Text = text;
            toolTip.SetToolTip(labelPresentValue, text);
        }

        /// <summary>
        /// Opens BitStringValueBitsForm modally, owned by this control, for BitString Value objects
        /// once a bit string has been read. Clicks on other types, or before the first read, do
        /// nothing.
        /// </summary>
        private void labelPresentValue_Click(object sender, EventArgs e)
        {
            if (objAttrInfo.BACnetObject.ObjId.Type == BACnetObjectType.OBJECT_BITSTRING_VALUE)
            {
                if (lannonexBitString != null)
                {
                    BitStringValueBitsForm bitStringValueBitsForm =
                        new BitStringValueBitsForm(lannonexBitString, false, bitText, iObjAttrForm);
                    bitStringValueBitsForm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Releases the designer container, including the tooltip, before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box fills the 440 by 90 control, the label is anchored to the top, left and
        /// right, and the 16-pixel priority icon sits at the right edge. The caption, back color
        /// and alignment set here are replaced by initControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.labelPresentValue = new ValbeRix.CustomControls.AutoFontSizeLabel();
            this.pictureBoxCmdPrio = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCmdPrio)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.labelPresentValue);
            this.groupBox.Controls.Add(this.pictureBoxCmdPrio);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(440, 90);
            this.groupBox.TabIndex = 4;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Present Value";
            // 
            // labelPresentValue
            // 
            this.labelPresentValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPresentValue.BackColor = System.Drawing.Color.LightBlue;
            this.labelPresentValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelPresentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F);
            this.labelPresentValue.Location = new System.Drawing.Point(7, 24);
            this.labelPresentValue.Name = "labelPresentValue";
            this.labelPresentValue.Size = new System.Drawing.Size(387, 49);
            this.labelPresentValue.TabIndex = 9;
            this.labelPresentValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPresentValue.Click += new System.EventHandler(this.labelPresentValue_Click);
            // 
            // pictureBoxCmdPrio
            // 
            this.pictureBoxCmdPrio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxCmdPrio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxCmdPrio.Location = new System.Drawing.Point(403, 39);
            this.pictureBoxCmdPrio.Name = "pictureBoxCmdPrio";
            this.pictureBoxCmdPrio.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxCmdPrio.TabIndex = 8;
            this.pictureBoxCmdPrio.TabStop = false;
            // 
            // PropPresentValueUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "PropPresentValueUC";
            this.Size = new System.Drawing.Size(440, 90);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCmdPrio)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
