/*
 * Shows and edits one reference-valued BACnet property of an object, chosen by PropertyId.
 * updateControls looks the property up in objAttrInfo.PropertyList, then displays a
 * device/object/property reference, an object/property reference, a setpoint reference or an
 * object identifier. The typed value is kept in textBox.Tag, which is the state the methods share:
 * updateControls, selectReference and deleteReference fill it, and buttonWrite_Click reads it and
 * passes it to iObjAttrForm.WriteProperty. Selecting a new reference only changes the text and
 * Tag; it is sent to the device only by the write button. Deleting writes a cleared value at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lannonex.Data;
using BACnet.Types;

namespace ValbeRix
{
    public partial class PropReferenceUC : ObjAttrUserControl
    {
        #region Properties

        /// <summary>
        /// Decides which branch every switch in this class takes. updateControls, buttonWrite_Click
        /// and selectReference handle seven ids: OBJECT_PROPERTY_REFERENCE,
        /// CONTROLLED_VARIABLE_REFERENCE, MANIPULATED_VARIABLE_REFERENCE, INPUT_REFERENCE,
        /// EVENT_ALGORITHM_INHIBIT_REF, SETPOINT_REFERENCE and LOGGING_OBJECT. Any other id makes
        /// them throw NotImplementedException. It must be set before the control is initialized or
        /// updated.
        /// </summary>
        public BACnetPropertyID PropertyId { get; set; }

        #endregion

        #region Construction

        /// <summary>
        /// The group box starts disabled, and it is enabled only once updateControls finds a value
        /// of the expected type.
        /// </summary>
        public PropReferenceUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns only the displayed text; the value actually written is the object held in
        /// textBox.Tag.
        /// </summary>
        public string GetTextBoxText() { return textBox.Text; }

        /// <summary>
        /// Changes only the displayed text and leaves textBox.Tag alone, so a later write still
        /// sends the previously stored reference.
        /// </summary>
        public void SetTextBoxText(string text) { textBox.Text = text; }


        #region GUI Update

        /// <summary>
        /// Sets up the parts that do not depend on the property's current value: delete
        /// availability, caption, tooltips and write permission.
        /// </summary>
        protected override void initControls()
        {
            BACnetPropertyID propId = this.PropertyId;
            switch (propId)
            {
                // deleteReference has no case for these two ids and would throw, so the delete
                // button is disabled for them; the context menu follows the same rule.
                case BACnetPropertyID.OBJECT_PROPERTY_REFERENCE:
                case BACnetPropertyID.LOGGING_OBJECT:
                    this.buttonDelete.Enabled = false;
                    break;
                default:
                    this.buttonDelete.Enabled = true;
                    break;
            }

            // The caption comes from MainForm's text for the property id; at design time
            // PropReferenceUC_Load uses the enum name instead.
            this.groupBox.Text = MainForm.Current.GetBACnetPropertyText(this.PropertyId);

            this.toolTip.SetToolTip(this.buttonWrite, Properties.Resources.IDS_SEND);
            this.toolTip.SetToolTip(this.buttonDelete, Properties.Resources.IDS_DELETE);

            // The bitwise test requires every bit of WriteProperties to be set in the activation
            // flags. The method only ever disables the write button and never enables it.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) !=
                MainForm.LicenseActivationFlags.WriteProperties)
            {
                this.buttonWrite.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the current property value into the text box and Tag, and enables the group box
        /// when the value has the type expected for PropertyId.
        /// </summary>
        protected override void updateControls()
        {
            List<BACnetProperty> obj_props = this.objAttrInfo.PropertyList;

            // The key carries only the property id. BinarySearch therefore relies on PropertyList
            // being sorted by the same ordering BACnetProperty uses to compare itself.
            BACnetProperty key = new BACnetProperty(this.PropertyId);
            int index = obj_props.BinarySearch(key);
            // A negative result means the object does not have this property; the controls keep
            // whatever state they had, so a never-matched control stays disabled.
            if(index < 0)
            {
                return;
            }

            BACnetProperty prop = obj_props[index];
            LannonexType prop_value = prop.Value;
            // In each case, a null value or a value of another application data type leaves the
            // control untouched rather than clearing it.
            switch (this.PropertyId)
            {
                case BACnetPropertyID.OBJECT_PROPERTY_REFERENCE:
                    if (prop_value != null && prop_value.AppDataType == 
                        LannonexType.BACnetAppDataType.BACnetDevObjPropRef)
                    {
                        this.groupBox.Enabled = true;
                        LannonexDevObjPropReference destination = (LannonexDevObjPropReference)prop_value;
                        // While focus is on the text box or the select button, the text and Tag
                        // are not overwritten. This keeps an update from replacing a reference the
                        // user has just chosen but not yet written.
                        if (this.ActiveControl != this.textBox &&
                            this.ActiveControl != this.buttonSelect)
                        {
                            textBox.Text = MainForm.FormatDevObjPropRefDisplayString(destination);
                            textBox.Tag = destination;
                        }
                    }
                    break;
                case BACnetPropertyID.CONTROLLED_VARIABLE_REFERENCE:
                case BACnetPropertyID.MANIPULATED_VARIABLE_REFERENCE:
                case BACnetPropertyID.INPUT_REFERENCE:
                case BACnetPropertyID.EVENT_ALGORITHM_INHIBIT_REF:
                    if (prop_value != null && prop_value.AppDataType == LannonexType.BACnetAppDataType.BACnetObjPropRef)
                    {
                        this.groupBox.Enabled = true;
                        LannonexObjPropReference objPropRef = (LannonexObjPropReference)prop_value;
                        if (this.ActiveControl != textBox &&
                            this.ActiveControl != buttonSelect)
                        {
                            textBox.Text = MainForm.FormatObjPropRefDisplayString(objPropRef);
                            textBox.Tag = (objPropRef);
                        }
                    }
                    break;
                case BACnetPropertyID.SETPOINT_REFERENCE:
                    if (prop_value != null && prop_value.AppDataType == LannonexType.BACnetAppDataType.BACnetSetpointReference)
                    {
                        this.groupBox.Enabled = true;
                        LannonexSetpointReference sprRef = (LannonexSetpointReference)prop_value;
                        if (this.ActiveControl != textBox &&
                            this.ActiveControl != buttonSelect)
                        {
                            // A setpoint reference without a contained reference is shown as an
                            // empty string. The setpoint object itself is still stored in Tag so
                            // it can be written back.
                            string setpointReference_Text = "";
                            if (sprRef.HasSetpointReference)
                            {
                                setpointReference_Text = MainForm.FormatObjPropRefDisplayString(sprRef.SetpointReference);
                            }
                            textBox.Text = setpointReference_Text;
                            textBox.Tag = (sprRef);
                        }
                    }
                    break;
                case BACnetPropertyID.LOGGING_OBJECT:
                    if (prop_value != null && prop_value.AppDataType == LannonexType.BACnetAppDataType.BACnetObjId)
                    {
                        this.groupBox.Enabled = true;
                        LannonexObjectIdentifier devObjectId = (LannonexObjectIdentifier)prop_value;
                        if (this.ActiveControl != textBox &&
                            this.ActiveControl != buttonSelect)
                        {
                            textBox.Text = devObjectId.ToString();
                            textBox.Tag = (devObjectId);
                        }
                    }
                    break;
                default:
                    // Unlike initControls, an unsupported id here fails loudly instead of falling
                    // back to a default.
                    throw new NotImplementedException("unknown PropertyID");
            }
        }

        #endregion
        #endregion Construction

        #region Event Handling

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            selectReference();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            deleteReference();
        }

        /// <summary>
        /// Writes the reference held in textBox.Tag, cast to the type that updateControls,
        /// selectReference and deleteReference store for this PropertyId. A null Tag means no value
        /// has been loaded or selected yet, and then nothing is written.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            BACnetPropertyID propId = this.PropertyId;
            switch (propId)
            {
                case BACnetPropertyID.OBJECT_PROPERTY_REFERENCE:
                    LannonexDevObjPropReference destination = (LannonexDevObjPropReference)this.textBox.Tag;
                    if(destination == null)
                    {
                        return;
                    }
                    this.iObjAttrForm.WriteProperty(this.PropertyId, destination);
                    break;
                case BACnetPropertyID.CONTROLLED_VARIABLE_REFERENCE:
                case BACnetPropertyID.MANIPULATED_VARIABLE_REFERENCE:
                case BACnetPropertyID.INPUT_REFERENCE:
                case BACnetPropertyID.EVENT_ALGORITHM_INHIBIT_REF:
                    LannonexObjPropReference objPropRef = (LannonexObjPropReference)this.textBox.Tag;
                    if(objPropRef == null)
                    {
                        return;
                    }
                    this.iObjAttrForm.WriteProperty(this.PropertyId, objPropRef);
                    break;
                case BACnetPropertyID.SETPOINT_REFERENCE:
                    LannonexSetpointReference sprRef = (LannonexSetpointReference)this.textBox.Tag;
                    if(sprRef == null)
                    {
                        return;
                    }
                    this.iObjAttrForm.WriteProperty(this.PropertyId, sprRef);
                    break;
                case BACnetPropertyID.LOGGING_OBJECT:
                    LannonexObjectIdentifier devObjId = (LannonexObjectIdentifier)this.textBox.Tag;
                    if(devObjId == null)
                    {
                        return;
                    }
                    this.iObjAttrForm.WriteProperty(this.PropertyId, devObjId);
                    break;
                default:
                    throw new NotImplementedException("unknown PropertyID");
            }
        }

        /// <summary>
        /// At design time the MainForm text lookup is not used, so the caption shows the enum name
        /// of PropertyId.
        /// </summary>
        private void PropReferenceUC_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                this.groupBox.Text = this.PropertyId.ToString();
            }
        }

        /// <summary>
        /// Lets the user pick a new reference in a dialog that is preset from the current Tag, and
        /// stores the result in the text box and Tag without writing it. Communication is stopped
        /// before the dialog and started again at the end, whether the dialog was confirmed,
        /// cancelled or never shown.
        /// </summary>
        private void selectReference()
        {
            // when a selection form (dialog) opens, it is possible that the device change its value(s)
            // - so that the displayed values are no longer valid
            MainForm.Current.StopCommunication();

            // select destination device
            List<BACnetDevice> devices = new List<BACnetDevice>();
            // Only OBJECT_PROPERTY_REFERENCE can name an object on another device, so only it gets
            // a device list built from every node under the scan tree. All other kinds are limited
            // to the owning device.
            bool isReferenceAssembled;

            switch (this.PropertyId)
            {
                case BACnetPropertyID.CONTROLLED_VARIABLE_REFERENCE:
                case BACnetPropertyID.MANIPULATED_VARIABLE_REFERENCE:
                case BACnetPropertyID.LOGGING_OBJECT:
                case BACnetPropertyID.INPUT_REFERENCE:
                case BACnetPropertyID.SETPOINT_REFERENCE:
                case BACnetPropertyID.EVENT_ALGORITHM_INHIBIT_REF:
                    isReferenceAssembled = false;
                    break;
                case BACnetPropertyID.OBJECT_PROPERTY_REFERENCE:
                    isReferenceAssembled = true;
                    break;
                default:
                    throw new NotImplementedException("unknown PropertyID");
            }

            if (isReferenceAssembled == true)
            {
                // fill with all known devices
                foreach (BACnetDeviceTreeNode item in MainForm.Current.ScanTreeNode.Nodes)
                {
                    // Each scan tree node is expected to carry its BACnetDevice in Tag; the cast
                    // throws otherwise.
                    BACnetDevice device = (BACnetDevice)item.Tag;
                    devices.Add(device);
                }
            }
            else
            {
                // set to Owner device
                devices.Add(this.bacnetDevice);
            }

            // The preset device defaults to the owning device. A device/object/property reference
            // overrides it with its own DeviceID instance number when it names a device.
            int? deviceId = this.bacnetDevice.DeviceNumber;
            LannonexObjectIdentifier devObjID = null;

            // The dialog is built only when Tag already holds a value, so before updateControls
            // has stored one, frm stays null and no dialog opens.
            Form frm = null;
            if (this.textBox.Tag != null)
            {
                switch (this.PropertyId)
                {
                    case BACnetPropertyID.OBJECT_PROPERTY_REFERENCE:
                        // preset select form with current device the current object/property
                        LannonexDevObjPropReference destination = (LannonexDevObjPropReference)this.textBox.Tag;
                        devObjID = destination.ObjectID;
                        if(destination.DeviceID != null)
                        {
                            deviceId = destination.DeviceID.InstNum;
                        }
                        frm = new SelectDevObjPropForm(devices, deviceId, devObjID);
                        break;
                    case BACnetPropertyID.CONTROLLED_VARIABLE_REFERENCE:
                    case BACnetPropertyID.MANIPULATED_VARIABLE_REFERENCE:
                    case BACnetPropertyID.INPUT_REFERENCE:
                    case BACnetPropertyID.EVENT_ALGORITHM_INHIBIT_REF:
                        LannonexObjPropReference objPropRef = (LannonexObjPropReference)this.textBox.Tag;
                        devObjID = objPropRef.ObjectID;
                        frm = new SelectDevObjPropForm(devices, deviceId, devObjID);
                        break;
                    case BACnetPropertyID.SETPOINT_REFERENCE:
                        LannonexSetpointReference spr = (LannonexSetpointReference)this.textBox.Tag;
                        // A setpoint reference without a contained reference leaves devObjID null,
                        // so the dialog opens without a preset object.
                        if (spr.HasSetpointReference)
                        {
                            devObjID = spr.SetpointReference.ObjectID;
                        }
                        frm = new SelectDevObjPropForm(devices, deviceId, devObjID);
                        break;
                    case BACnetPropertyID.LOGGING_OBJECT:
                        devObjID = (LannonexObjectIdentifier)this.textBox.Tag;
                        // LOGGING_OBJECT picks only an object identifier, and it uses a different
                        // dialog that is tied to the owning device.
                        frm = new SelectObjForm(this.bacnetDevice, devObjID);
                        break;
                    default:
                        throw new NotImplementedException("unknown PropertyID");
                }
            }

            // select object/property
            if (frm != null && frm.ShowDialog(this) == DialogResult.OK)
            {
                switch (this.PropertyId)
                {
                    case BACnetPropertyID.OBJECT_PROPERTY_REFERENCE:
                        SelectDevObjPropForm sdopForm = (SelectDevObjPropForm)frm;
                        SelectDevObjPropForm.DevObjProp item = sdopForm.GetSelectedItem();
                        LannonexDevObjPropReference destination = null;
                        // When the chosen device is the owning device, the reference is built
                        // without a device part. Otherwise the device is named explicitly. For
                        // example, with owner 100 and a chosen DevInstNum of 200, the device part
                        // becomes (OBJECT_DEVICE, 200).
                        if (item.DevInstNum == this.bacnetDevice.DeviceNumber)
                        {
                            destination = new LannonexDevObjPropReference(item.ObjId, item.Property);
                        }
                        else
                        {
                            destination = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, item.DevInstNum), item.ObjId, item.Property);
                        }
                        textBox.Text = MainForm.FormatDevObjPropRefDisplayString(destination);
                        textBox.Tag = destination;
                        break;
                    case BACnetPropertyID.CONTROLLED_VARIABLE_REFERENCE:
                    case BACnetPropertyID.MANIPULATED_VARIABLE_REFERENCE:
                    case BACnetPropertyID.INPUT_REFERENCE:
                    case BACnetPropertyID.EVENT_ALGORITHM_INHIBIT_REF:
                        sdopForm = (SelectDevObjPropForm)frm;
                        item = sdopForm.GetSelectedItem();
                        // Object/property references have no device part, so only the chosen
                        // object and property are kept; the device list held just the owning
                        // device.
                        LannonexObjPropReference objPropRef = new LannonexObjPropReference(item.ObjId, item.Property);
                        textBox.Text = MainForm.FormatObjPropRefDisplayString(objPropRef);
                        textBox.Tag = objPropRef;
                        break;
                    case BACnetPropertyID.SETPOINT_REFERENCE:
                        sdopForm = (SelectDevObjPropForm)frm;
                        item = sdopForm.GetSelectedItem();
                        LannonexSetpointReference spr = new LannonexSetpointReference(new LannonexObjPropReference(item.ObjId, item.Property));
                        // The text is empty when the new setpoint reference reports no contained
                        // reference, matching how updateControls shows the same case.
                        if (spr.HasSetpointReference == false)
                        {
                            textBox.Text = "";
                        }
                        else
                        {
                            textBox.Text = MainForm.FormatObjPropRefDisplayString(spr.SetpointReference);
                        }
                        textBox.Tag = spr;
                        break;
                    case BACnetPropertyID.LOGGING_OBJECT:
                        SelectObjForm soForm = (SelectObjForm)frm;
                        LannonexObjectIdentifier objId = soForm.GetSelectedItem();
                        textBox.Text = objId.ToString();
                        textBox.Tag = objId;
                        break;
                    default:
                        throw new NotImplementedException("unknown PropertyID");
                }
            }

            // Reached after every path through the selection above, including a cancelled dialog
            // or no dialog at all.
            MainForm.Current.StartCommunication();
        }

        private void toolStripMenuItemSelectRef_Click(object sender, EventArgs e)
        {
            selectReference();
        }

        private void toolStripMenuItemDeleteRef_Click(object sender, EventArgs e)
        {
            deleteReference();
        }
        #endregion Event handling

        /// <summary>
        /// Clears the reference by writing a replacement value to the device at once, storing that
        /// same value in Tag so a later write resends it. The replacement depends on PropertyId.
        /// Only CONTROLLED_VARIABLE_REFERENCE, MANIPULATED_VARIABLE_REFERENCE, INPUT_REFERENCE,
        /// EVENT_ALGORITHM_INHIBIT_REF and SETPOINT_REFERENCE are handled.
        /// </summary>
        private void deleteReference()
        {
            BACnetPropertyID prop = this.PropertyId;
            switch (prop)
            {
                case BACnetPropertyID.CONTROLLED_VARIABLE_REFERENCE:
                case BACnetPropertyID.MANIPULATED_VARIABLE_REFERENCE:
                case BACnetPropertyID.INPUT_REFERENCE:
                    // These three kinds are cleared with a fixed reference to PRESENT_VALUE of
                    // analog-input instance 4194303.
                    LannonexObjectIdentifier obj_id = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_ANALOG_INPUT, 4194303);
                    LannonexObjPropReference objPropRef = new LannonexObjPropReference(obj_id, BACnetPropertyID.PRESENT_VALUE);
                    this.textBox.Tag = objPropRef;
                    this.iObjAttrForm.WriteProperty(this.PropertyId, objPropRef);
                    break;
                case BACnetPropertyID.EVENT_ALGORITHM_INHIBIT_REF:
                    // Same fixed instance as above, but with the binary-value object type.
                    obj_id = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_BINARY_VALUE, 4194303);
                    objPropRef = new LannonexObjPropReference(obj_id, BACnetPropertyID.PRESENT_VALUE);
                    this.textBox.Tag = objPropRef;
                    this.iObjAttrForm.WriteProperty(this.PropertyId, objPropRef);
                    break;
                case BACnetPropertyID.SETPOINT_REFERENCE:
                    // The parameterless constructor gives a setpoint reference with no contained
                    // reference, which updateControls then shows as empty text.
                    LannonexSetpointReference spr = new LannonexSetpointReference();
                    this.textBox.Tag = spr;
                    this.iObjAttrForm.WriteProperty(BACnetPropertyID.SETPOINT_REFERENCE, spr);
                    break;
                default:
                    throw new NotImplementedException("unknown PropertyID");
            }

            // The text is cleared only after the write call returns; if an unsupported id throws
            // above, the text is left unchanged.
            this.textBox.Text = "";
        }

        /// <summary>
        /// Applies the same delete rule as initControls each time the menu opens, because
        /// PropertyId can be changed after initControls ran.
        /// </summary>
        private void contextMenuStripReference_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BACnetPropertyID propId = this.PropertyId;
            switch (propId)
            {
                case BACnetPropertyID.OBJECT_PROPERTY_REFERENCE:
                case BACnetPropertyID.LOGGING_OBJECT:
                    this.toolStripMenuItemDeleteRef.Enabled = false;
                    break;
                default:
                    this.toolStripMenuItemDeleteRef.Enabled = true;
                    break;
            }
        }
    }
}
