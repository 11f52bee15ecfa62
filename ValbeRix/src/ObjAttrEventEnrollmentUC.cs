/*
 * Edits the event-enrollment settings of one object: the referenced device-object-property, the
 * event and fault parameters, and the generic property controls laid out by the designer.
 * initControls fills the two parameter lists. updateControls copies the read property values into
 * the controls and, when a reference is set, starts an asynchronous read of the referenced
 * property; reader_ReaderCompleted then shows that value in the large value box. Choosing an entry
 * in either parameter list swaps a matching editor into its panel, and the send buttons collect
 * the editor's value and pass it to iObjAttrForm.WriteProperty. textBoxObjPropRef.Tag holds the
 * current reference and is shared by the refresh, select, read-completion and write paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lannonex.Data;
using BACnet.Types;

namespace ValbeRix
{
    public partial class ObjAttrEventEnrollmentUC : ObjAttrUserControl
    {
        /// <summary>
        /// Set while a PropertiesReader started by updateControls is pending and cleared in
        /// reader_ReaderCompleted. At most one read of the referenced property is outstanding, and
        /// refreshes during that time start no new read.
        /// </summary>
        private bool propertiesReaderWorking;
        /// <summary>
        /// Editor last placed in panelEventParameters. updateControls compares it with
        /// ActiveControl so that a refresh does not replace the event parameters while that editor
        /// has focus.
        /// </summary>
        private UserControl curEventParameterControl;
        /// <summary>
        /// Editor last placed in panelFaultParameters. It is used in the same focus check for the
        /// fault parameters.
        /// </summary>
        private UserControl curFaultParameterControl;


        #region Construction

        /// <summary>
        /// Builds only the designer layout. Captions, list entries and license-dependent enabling
        /// are set in initControls, not here.
        /// </summary>
        public ObjAttrEventEnrollmentUC() : base()
        {
            InitializeComponent();
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Sets captions from the application's property texts, gates the send and select buttons
        /// by license, and fills both parameter lists. The NonEnumParam entry is selected first, so
        /// each list has a SelectedItem that showEventParameter and showFaultParameter can cast.
        /// </summary>
        protected override void initControls()
        {
            this.ActiveControl = tabControl;

            // The value display takes its background from the application settings, which replaces
            // the designer's LightBlue.
            textBoxDevObjPropRefValue.BackColor = MainForm.Current.AppSettings.ValueBackColor;

            // Group captions come from the application's property texts rather than the fixed
            // designer strings. The reference group and the value group both use the
            // ObjectPropertyReference text.
            groupBoxObjPropRef.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectPropertyReference);
            groupBoxEventParameters.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.EventParameters);
            groupBoxFaultParameters.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.FaultParameters);
            groupBoxDevObjPropRefValueUnit.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectPropertyReference);

            toolTip.SetToolTip(buttonWriteObjPropRef, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWriteFaultParameters, Properties.Resources.IDS_SEND);

            // The bitwise test passes only when the WriteProperties flag is set. Without that
            // flag, the reference cannot be selected or sent and fault parameters cannot be sent.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                buttonWriteObjPropRef.Enabled = false;
                buttonSelectObjPropRef.Enabled = false;
                buttonWriteFaultParameters.Enabled = false;
            }

            // NonEnumParam comes from BACnetEventParamTag but is wrapped with
            // typeof(BACnetEventType), so every entry shares one enum type for display and
            // comparison. Setting SelectedItem afterwards raises SelectedIndexChanged, so
            // showEventParameter already runs here.
            LannonexEnumerated nonEnum;
            comboBoxEventParameters.Items.Add(nonEnum = new LannonexEnumerated((int)BACnetEventParamTag.NonEnumParam, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((int)BACnetEventType.ChangeOfBitstring, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((int)BACnetEventType.ChangeOfState, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((int)BACnetEventType.ChangeOfValue, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((int)BACnetEventType.CommandFailure, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((int)BACnetEventType.FloatingLimit, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((int)BACnetEventType.OutOfRange, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((int)BACnetEventType.BufferReady, typeof(BACnetEventType)));
            comboBoxEventParameters.Items.Add(new LannonexEnumerated((int)BACnetEventType.UnsignedRange, typeof(BACnetEventType)));
            comboBoxEventParameters.SelectedItem = nonEnum;

            // The fault list has just two entries: NonEnumParam, which is selected first, and
            // FaultState. Selecting it raises SelectedIndexChanged and runs showFaultParameter.
            LannonexEnumerated nonEnum2;
            comboBoxFaultParameters.Items.Add(nonEnum2 = new LannonexEnumerated((int)BACnetFaultParamType.NonEnumParam, typeof(BACnetFaultParamType)));
            comboBoxFaultParameters.Items.Add(new LannonexEnumerated((int)BACnetFaultParamType.FaultState, typeof(BACnetFaultParamType)));
            comboBoxFaultParameters.SelectedItem = nonEnum2;
        }


        /// <summary>
        /// Copies the three structured properties from objAttrInfo.PropertyList into their editors,
        /// then refreshes the live value of the referenced property. Each case checks for null and
        /// for the expected AppDataType before casting. A property that is absent, unread or of
        /// another type therefore leaves its group unchanged, and the reference group stays
        /// disabled as the designer set it.
        /// </summary>
        protected override void updateControls()
        {
            foreach (var p in objAttrInfo.PropertyList)
            {
                LannonexType d = p.Value;

                switch (p.PropertyId)
                {
                    case BACnetPropertyID.ObjectPropertyReference:
                        if (d != null && d.AppDataType == LannonexType.BACnetAppDataType.DEV_OBJ_PROP_REFERENCE)
                        {
                            groupBoxObjPropRef.Enabled = true;
                            LannonexDevObjPropReference dva = (LannonexDevObjPropReference)d;
                            // Skipped while the text box or the select button has focus, so a
                            // refresh does not overwrite a reference the user is picking. Tag
                            // carries the reference object that the read and write paths use.
                            if (this.ActiveControl != textBoxObjPropRef && this.ActiveControl != buttonSelectObjPropRef)
                            {
                                this.textBoxObjPropRef.Text = MainForm.FormatDevObjPropRefDisplayString(dva);
                                this.textBoxObjPropRef.Tag = dva;
                            }
                        }
                        break;
                    case BACnetPropertyID.EventParameters:
                        if (d != null && d.AppDataType == LannonexType.BACnetAppDataType.EVENT_PARAMETER)
                        {
                            groupBoxEventParameters.Enabled = true;
                            LannonexEventParameter dvb = (LannonexEventParameter)d;
                            // The same focus rule applies here: while the list, the panel or the
                            // current editor has focus, the shown parameters are kept.
                            if (this.ActiveControl != comboBoxEventParameters && this.ActiveControl != panelEventParameters && this.ActiveControl != curEventParameterControl)
                            {
                                // This is a fresh instance. It selects a list entry only if
                                // LannonexEnumerated compares equal by value, so a tag not in the list
                                // cannot be selected this way.
                                comboBoxEventParameters.SelectedItem = new LannonexEnumerated((int)dvb.Tag, typeof(BACnetEventType));
                                // When the selection changes, SelectedIndexChanged has already
                                // called showEventParameter. This second call then finds an editor
                                // of the right type and creates nothing.
                                showEventParameter();
                            }
                        }
                        break;
                    case BACnetPropertyID.FaultParameters:
                        if (d != null && d.AppDataType == LannonexType.BACnetAppDataType.FAULT_PARAMETER)
                        {
                            groupBoxFaultParameters.Enabled = true;
                            LannonexFaultParameter dvc = (LannonexFaultParameter)d;
                            if (this.ActiveControl != comboBoxFaultParameters && this.ActiveControl != panelFaultParameters && this.ActiveControl != curFaultParameterControl)
                            {
                                // This uses the same fresh-instance lookup as for the event
                                // parameters, against a list that holds only NonEnumParam and
                                // FaultState.
                                comboBoxFaultParameters.SelectedItem = new LannonexEnumerated((int)dvc.Tag, typeof(BACnetFaultParamType));
                                showFaultParameter();
                            }
                        }
                        break;
                }
            }


            // The reference comes either from the device data read above or from the selection
            // dialog. A null Tag means no reference, and the value display is blanked.
            var setpointReference = (LannonexDevObjPropReference)textBoxObjPropRef.Tag;
            if (setpointReference != null)
            {
                BACnetObject bacnetObject = null;
                // A reference without a device identifier points into the device being shown, so
                // only that device's object list is searched. The key is a device object for
                // OBJECT_DEVICE and a process object otherwise, built from type and instance.
                // BinarySearch relies on the list being sorted by the order these objects compare
                // in, and a negative index means no match.
                if (!setpointReference.HasDeviceID)
                {
                    BACnetObject objectSearch = null;
                    if (setpointReference.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
                    {
                        objectSearch = new BACnetDeviceObject(new LannonexObjectIdentifier(setpointReference.ObjectID.Type, setpointReference.ObjectID.InstNum));
                    }
                    else
                    {
                        objectSearch = new BACnetProcessObject(new LannonexObjectIdentifier(setpointReference.ObjectID.Type, setpointReference.ObjectID.InstNum));
                    }
                    int objectIndex = bacnetDevice.BACnetObjectList.BinarySearch(objectSearch);
                    if (objectIndex >= 0)
                    {
                        bacnetObject = bacnetDevice.BACnetObjectList[objectIndex];
                    }
                }
                else
                {
                    // With a device identifier, the scanned devices in the tree are checked in
                    // order. The loop ends at the first device whose number matches and whose
                    // object list contains the object. A device with the right number but without
                    // the object lets the loop continue.
                    foreach (var devNode in MainForm.Current.ScanTreeNode.Nodes)
                    {
                        // Every node under ScanTreeNode is taken to be a BACnetDeviceTreeNode
                        // whose Tag is a BACnetDevice. Any other node type makes this cast throw.
                        BACnetDevice dev = (BACnetDevice)((BACnetDeviceTreeNode)devNode).Tag;
                        if (dev.DeviceNumber == setpointReference.DeviceID.InstNum)
                        {
                            BACnetObject objectSearch = null;
                            if (setpointReference.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
                            {
                                objectSearch = new BACnetDeviceObject(new LannonexObjectIdentifier(setpointReference.ObjectID.Type, setpointReference.ObjectID.InstNum));
                            }
                            else
                            {
                                objectSearch = new BACnetProcessObject(new LannonexObjectIdentifier(setpointReference.ObjectID.Type, setpointReference.ObjectID.InstNum));
                            }
                            int objectIndex = dev.BACnetObjectList.BinarySearch(objectSearch);
                            if (objectIndex >= 0)
                            {
                                bacnetObject = dev.BACnetObjectList[objectIndex];
                                break;
                            }
                        }
                    }
                }


                // The read is asynchronous: only the referenced property is requested, and
                // reader_ReaderCompleted fills the value box later. While a read is pending, this
                // refresh neither starts another read nor clears the box.
                if (bacnetObject != null)
                {
                    if (!propertiesReaderWorking)
                    {
                        propertiesReaderWorking = true;
                        var propReader = new PropertiesReader();
                        propReader.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(reader_ReaderCompleted);
                        propReader.StartRead(bacnetObject, new BACnetPropertyID[] { setpointReference.PropertyID },null);
                    }
                }
                else
                {
                    // No matching device or object was found, so the value display is cleared.
                    textBoxDevObjPropRefValue.Text = "";
                }
            }
            else
            {
                textBoxDevObjPropRefValue.Text = "";
            }
        }


        /// <summary>
        /// Completion handler for the read started in updateControls. The busy flag is cleared
        /// first, so the next refresh can start a new read even after an error. The reference is
        /// taken again from Tag rather than from the request, so a reference picked in the meantime
        /// decides which property id is looked up.
        /// </summary>
        void reader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
        {
            propertiesReaderWorking = false;
            if (e.IsError)
            {
                textBoxDevObjPropRefValue.Text = "";
                return;
            }

            LannonexDevObjPropReference devObjPropRef = (LannonexDevObjPropReference)textBoxObjPropRef.Tag;
            if (devObjPropRef == null)
            {
                textBoxDevObjPropRefValue.Text = "";
                return;
            }

            // A property holding only the id serves as the BinarySearch key in the returned list.
            // This again relies on that list being sorted by the order properties compare in.
            BACnetProperty bacnetProperty = new BACnetProperty(devObjPropRef.PropertyID);

            var index = e.PropertyList.BinarySearch(bacnetProperty);
            if (index >= 0)
            {
                bacnetProperty = e.PropertyList[index];
                // A property that is found but has a null Value leaves the previous text in place.
                // Otherwise the read object's FormatDisplayObject turns the value into display
                // text.
                if (bacnetProperty.Value != null)
                {
                    textBoxDevObjPropRefValue.Text = e.BACnetObject.FormatDisplayObject(bacnetProperty, null).ToString();
                }
            }
            else
            {
                textBoxDevObjPropRefValue.Text = "";
            }
        }


        /// <summary>
        /// Returns an empty string when the setpoint reference holds no reference. Otherwise it
        /// returns the text MainForm formats for that reference.
        /// </summary>
        string formatObjPropRefDisplayString(LannonexSetpointReference lannonexSetpointReference)
        {
            if (!lannonexSetpointReference.HasSetpointReference)
            {
                return "";
            }
            return MainForm.FormatObjPropRefDisplayString(lannonexSetpointReference.SetpointReference);
        }


        /// <summary>
        /// Sends the reference stored in Tag as the ObjectPropertyReference property; with no
        /// reference, nothing is written. Any exception from the write is shown in a message box
        /// and does not leave the click handler.
        /// </summary>
        private void buttonWriteObjPropRef_Click(object sender, EventArgs e)
        {
            try
            {
                var devObjPropRef = (LannonexDevObjPropReference)textBoxObjPropRef.Tag;
                if (devObjPropRef == null)
                {
                    return;
                }

                iObjAttrForm.WriteProperty(BACnetPropertyID.ObjectPropertyReference, devObjPropRef);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MainForm.Current, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Lets the user pick a device, object and property from all scanned devices, and stores
        /// the pick in the text box and its Tag. Nothing is written until the send button is
        /// pressed. Communication is stopped while the modal dialog is open and started again after
        /// it closes.
        /// </summary>
        private void buttonSelectObjPropRef_Click(object sender, EventArgs e)
        {
            MainForm.Current.StopCommunication();

            List<BACnetDevice> devices = new List<BACnetDevice>();
            foreach (var devNode in MainForm.Current.ScanTreeNode.Nodes)
            {
                var dev = (BACnetDevice)((BACnetDeviceTreeNode)devNode).Tag;
                devices.Add(dev);
            }


            // The dialog opens at the current reference when one exists: its device number if it
            // names a device, otherwise the device being shown, together with its object
            // identifier. Without a reference, it opens at the device being shown with no object.
            int? currDevNum = (int)bacnetDevice.DeviceNumber;
            LannonexObjectIdentifier currObjId = null;
            if (textBoxObjPropRef.Tag != null)
            {
                var devObjProp = (LannonexDevObjPropReference)textBoxObjPropRef.Tag;
                if (devObjProp.DeviceID != null)
                {
                    currDevNum = devObjProp.DeviceID.InstNum;
                }
                currObjId = devObjProp.ObjectID;
            }

            var selDevObjPropRefForm = new SelectDevObjPropForm(devices, currDevNum, currObjId, null, false);
            if (selDevObjPropRefForm.ShowDialog(this) == DialogResult.OK)
            {
                var devObjProp = selDevObjPropRefForm.GetSelectedItem();
                LannonexDevObjPropReference sprDevObjProp = null;
                // A pick inside the device being shown is stored without a device identifier; a
                // pick in another device gets an OBJECT_DEVICE identifier with that device's
                // number. For example, if this device is number 100, a pick in device 100 gives a
                // two-part reference, while a pick in device 200 carries device 200.
                // updateControls then searches locally or across the scan tree to match.
                if (devObjProp.DevInstNum == bacnetDevice.DeviceNumber)
                {
                    sprDevObjProp = new LannonexDevObjPropReference(devObjProp.ObjId, devObjProp.Property);
                }
                else
                {
                    sprDevObjProp = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, devObjProp.DevInstNum), devObjProp.ObjId, devObjProp.Property);
                }

                textBoxObjPropRef.Text = MainForm.FormatDevObjPropRefDisplayString(sprDevObjProp);
                textBoxObjPropRef.Tag = sprDevObjProp;
            }

            MainForm.Current.StartCommunication();
        }


        /// <summary>
        /// Each selection change, whether made by the user or by code, goes through
        /// showEventParameter.
        /// </summary>
        private void comboBoxEventParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            showEventParameter();
        }


        /// <summary>
        /// Keeps at most one editor in panelEventParameters, matching the selected event type. For
        /// each handled type, an editor of another type is sent Closing and removed, and a new
        /// editor is created only when the panel is then empty. Reselecting the same type therefore
        /// keeps the existing editor and its values. NonEnumParam differs from every handled type,
        /// since the write handler's switch lists them as separate case labels, so it reaches the
        /// default branch and empties the panel.
        /// </summary>
        private void showEventParameter()
        {
            // The selected entry's EnumValue is read as an event type, and the cast requires that
            // an entry is selected.
            var tag = (BACnetEventType)((LannonexEnumerated)comboBoxEventParameters.SelectedItem).EnumValue;

            UserControl ctrl = null;
            switch (tag)
            {
                case BACnetEventType.ChangeOfBitstring:
                    if (panelEventParameters.Controls.Count > 0 && panelEventParameters.Controls[0].GetType() != typeof(EPChangeOfBitstringUC))
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    if (panelEventParameters.Controls.Count == 0)
                    {
                        ctrl = new EPChangeOfBitstringUC();
                    }
                    break;
                case BACnetEventType.ChangeOfState:
                    if (panelEventParameters.Controls.Count > 0 && panelEventParameters.Controls[0].GetType() != typeof(EPChangeOfStateUC))
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    if (panelEventParameters.Controls.Count == 0)
                    {
                        ctrl = new EPChangeOfStateUC();
                    }
                    break;
                case BACnetEventType.ChangeOfValue:
                    if (panelEventParameters.Controls.Count > 0 && panelEventParameters.Controls[0].GetType() != typeof(EPChangeOfValueUC))
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    if (panelEventParameters.Controls.Count == 0)
                    {
                        ctrl = new EPChangeOfValueUC();
                    }
                    break;
                case BACnetEventType.CommandFailure:
                    if (panelEventParameters.Controls.Count > 0 && panelEventParameters.Controls[0].GetType() != typeof(EPCommandFailureUC))
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    if (panelEventParameters.Controls.Count == 0)
                    {
                        ctrl = new EPCommandFailureUC();
                    }
                    break;
                case BACnetEventType.FloatingLimit:
                    if (panelEventParameters.Controls.Count > 0 && panelEventParameters.Controls[0].GetType() != typeof(EPFloatingLimitUC))
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    if (panelEventParameters.Controls.Count == 0)
                    {
                        ctrl = new EPFloatingLimitUC();
                    }
                    break;
                case BACnetEventType.OutOfRange:
                    if (panelEventParameters.Controls.Count > 0 && panelEventParameters.Controls[0].GetType() != typeof(EPOutOfRangeUC))
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    if (panelEventParameters.Controls.Count == 0)
                    {
                        ctrl = new EPOutOfRangeUC();
                    }
                    break;
                case BACnetEventType.BufferReady:
                    if (panelEventParameters.Controls.Count > 0 && panelEventParameters.Controls[0].GetType() != typeof(EPBufferReady2UC))
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    if (panelEventParameters.Controls.Count == 0)
                    {
                        ctrl = new EPBufferReady2UC();
                    }
                    break;
                case BACnetEventType.UnsignedRange:
                    if (panelEventParameters.Controls.Count > 0 && panelEventParameters.Controls[0].GetType() != typeof(EPUnsignedRangeUC))
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    if (panelEventParameters.Controls.Count == 0)
                    {
                        ctrl = new EPUnsignedRangeUC();
                    }
                    break;
                default:
                    if (panelEventParameters.Controls.Count > 0)
                    {
                        ((IObjAttrUC)panelEventParameters.Controls[0]).Closing();
                        panelEventParameters.Controls.Clear();
                    }
                    break;
            }

            // Only a newly created editor is added and initialised. Init receives the same object
            // information, device and form that this control uses.
            if (ctrl != null)
            {
                curEventParameterControl = ctrl;
                panelEventParameters.Controls.Add(ctrl);
                // The group box is sized to fit the editor. For example, an editor 300 wide with
                // padding totalling 6 gives a box 300 + 6 + 2 = 308 wide.
                groupBoxEventParameters.Width = ctrl.Width + groupBoxEventParameters.Padding.Horizontal + 2;
                ((IObjAttrUC)ctrl).Init(objAttrInfo, bacnetDevice, iObjAttrForm);
            }
        }


        /// <summary>
        /// Builds a LannonexEventParameter from the selected tag and the editor's value and writes
        /// it as EventParameters. param starts as LannonexNull, which NonEnumParam keeps. Each cast
        /// to a concrete editor type relies on showEventParameter having placed the matching editor
        /// for the current selection. A tag outside the listed cases returns without writing, and
        /// any exception is shown in a message box.
        /// </summary>
        private void buttonWriteEventParameters_Click(object sender, EventArgs e)
        {
            try
            {
                var typeTag = (BACnetEventType)((LannonexEnumerated)comboBoxEventParameters.SelectedItem).EnumValue;
                LannonexType param = new LannonexNull();

                switch (typeTag)
                {
                    // NonEnumParam writes a LannonexNull parameter carrying that tag.
                    case (BACnetEventType)BACnetEventParamTag.NonEnumParam:
                        break;
                    case BACnetEventType.ChangeOfBitstring:
                        // With no editor in the panel, a LannonexNull parameter with the chosen tag is
                        // written.
                        if (panelEventParameters.Controls.Count > 0)
                        {
                            param = ((EPChangeOfBitstringUC)panelEventParameters.Controls[0]).EPChangeOfBitstring;
                        }
                        break;
                    case BACnetEventType.ChangeOfState:
                        if (panelEventParameters.Controls.Count > 0)
                        {
                            param = ((EPChangeOfStateUC)panelEventParameters.Controls[0]).EPChangeOfState;
                        }
                        break;
                    case BACnetEventType.ChangeOfValue:
                        if (panelEventParameters.Controls.Count > 0)
                        {
                            param = ((EPChangeOfValueUC)panelEventParameters.Controls[0]).EPChangeOfValue;
                        }
                        break;
                    case BACnetEventType.CommandFailure:
                        if (panelEventParameters.Controls.Count > 0)
                        {
                            param = ((EPCommandFailureUC)panelEventParameters.Controls[0]).EPCommandFailure;
                        }
                        break;
                    case BACnetEventType.FloatingLimit:
                        if (panelEventParameters.Controls.Count > 0)
                        {
                            param = ((EPFloatingLimitUC)panelEventParameters.Controls[0]).EPFloatingLimit;
                        }
                        break;
                    case BACnetEventType.OutOfRange:
                        if (panelEventParameters.Controls.Count > 0)
                        {
                            param = ((EPOutOfRangeUC)panelEventParameters.Controls[0]).EPOutOfRange;
                        }
                        break;
                    case BACnetEventType.BufferReady:
                        if (panelEventParameters.Controls.Count > 0)
                        {
                            param = ((EPBufferReady2UC)panelEventParameters.Controls[0]).EPBufferReady2;
                        }
                        break;
                    case BACnetEventType.UnsignedRange:
                        if (panelEventParameters.Controls.Count > 0)
                        {
                            param = ((EPUnsignedRangeUC)panelEventParameters.Controls[0]).EPUnsignedRange;
                        }
                        break;
                    default:
                        return;
                }

                // The tag is the selected type, not one derived from param.
                LannonexEventParameter eventParameter = new LannonexEventParameter(param, typeTag);

                iObjAttrForm.WriteProperty(BACnetPropertyID.EventParameters, eventParameter);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MainForm.Current, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Each selection change, whether made by the user or by code, goes through
        /// showFaultParameter.
        /// </summary>
        private void comboBoxFaultParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            showFaultParameter();
        }


        /// <summary>
        /// Applies the same editor-swapping rule as showEventParameter, with FaultState as the only
        /// type that gets an editor. Any other value, NonEnumParam included, makes the current
        /// editor receive Closing and be removed.
        /// </summary>
        private void showFaultParameter()
        {
            int faultParameterTag = ((LannonexEnumerated)comboBoxFaultParameters.SelectedItem).EnumValue;

            UserControl ctrl = null;
            switch (faultParameterTag)
            {
                case (int)BACnetFaultParamType.FaultState:
                    if (panelFaultParameters.Controls.Count > 0 && panelFaultParameters.Controls[0].GetType() != typeof(FPStateUC))
                    {
                        ((IObjAttrUC)panelFaultParameters.Controls[0]).Closing();
                        panelFaultParameters.Controls.Clear();
                    }
                    if (panelFaultParameters.Controls.Count == 0)
                    {
                        ctrl = new FPStateUC();
                    }
                    break;
                default:
                    if (panelFaultParameters.Controls.Count > 0)
                    {
                        ((IObjAttrUC)panelFaultParameters.Controls[0]).Closing();
                        panelFaultParameters.Controls.Clear();
                    }
                    break;
            }

            if (ctrl != null)
            {
                curFaultParameterControl = ctrl;
                panelFaultParameters.Controls.Add(ctrl);
                // This uses the same width formula as the event-parameter group: editor width,
                // plus horizontal padding, plus 2.
                groupBoxFaultParameters.Width = ctrl.Width + groupBoxFaultParameters.Padding.Horizontal + 2;
                ((IObjAttrUC)ctrl).Init(objAttrInfo, bacnetDevice, iObjAttrForm);
            }
        }


        /// <summary>
        /// Fault counterpart of the event-parameter send button. It wraps the FPStateUC value, or
        /// LannonexNull, in a LannonexFaultParameter with the selected tag and writes it as
        /// FaultParameters. Any other tag returns without writing, and exceptions are shown in a
        /// message box.
        /// </summary>
        private void buttonWriteFaultParameters_Click(object sender, EventArgs e)
        {
            try
            {
                var typeTag = (BACnetFaultParamType)((LannonexEnumerated)comboBoxFaultParameters.SelectedItem).EnumValue;
                LannonexType param = new LannonexNull();

                switch (typeTag)
                {
                    // NonEnumParam writes a LannonexNull parameter carrying that tag.
                    case BACnetFaultParamType.NonEnumParam:
                        break;
                    case BACnetFaultParamType.FaultState:
                        // With no editor in the panel, a LannonexNull parameter with the FaultState tag
                        // is written.
                        if (panelFaultParameters.Controls.Count > 0)
                        {
                            param = ((FPStateUC)panelFaultParameters.Controls[0]).FPState;
                        }
                        break;
                    default:
                        return;
                }

                LannonexFaultParameter faultParameter = new LannonexFaultParameter(param, typeTag);

                iObjAttrForm.WriteProperty(BACnetPropertyID.FaultParameters, faultParameter);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MainForm.Current, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion
    }
}
