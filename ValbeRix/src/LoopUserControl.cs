/*
 * Fills a two-column list with a Loop object's properties from an already read property list, in a
 * fixed order. Init looks up each property in that list by binary search. Each row that is found
 * gets its display text, plus a unit text for measured values and output values. Reference
 * properties are resolved through the device's object list, so the row shows the object name
 * instead of the identifier.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// The loop page of the main window: an overview of a selected Loop object's control path, its
    /// controlled variable, setpoint, output and tuning, one row per property read. References are
    /// shown with the name of the object they point at when the device holds it.
    /// </summary>
    public class LoopUserControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ListView listView;
        private ColumnHeader columnHeaderProperty;
        private ColumnHeader columnHeaderValue;

        // The properties of the Loop object shown here.
        private const BACnetPropertyID Action = BACnetPropertyID.ACTION;
        private const BACnetPropertyID Bias = BACnetPropertyID.BIAS;
        private const BACnetPropertyID ControlledVariableReference = BACnetPropertyID.CONTROLLED_VARIABLE_REFERENCE;
        private const BACnetPropertyID ControlledVariableUnits = BACnetPropertyID.CONTROLLED_VARIABLE_UNITS;
        private const BACnetPropertyID ControlledVariableValue = BACnetPropertyID.CONTROLLED_VARIABLE_VALUE;
        private const BACnetPropertyID DerivativeConstant = BACnetPropertyID.DERIVATIVE_CONSTANT;
        private const BACnetPropertyID IntegralConstant = BACnetPropertyID.INTEGRAL_CONSTANT;
        private const BACnetPropertyID ManipulatedVariableReference = BACnetPropertyID.MANIPULATED_VARIABLE_REFERENCE;
        private const BACnetPropertyID MaximumOutput = BACnetPropertyID.MAXIMUM_OUTPUT;
        private const BACnetPropertyID MinimumOutput = BACnetPropertyID.MINIMUM_OUTPUT;
        private const BACnetPropertyID OutputUnits = BACnetPropertyID.OutputUnits;
        private const BACnetPropertyID PresentValue = BACnetPropertyID.PRESENT_VALUE;
        private const BACnetPropertyID ProportionalConstant = BACnetPropertyID.PROPORTIONAL_CONSTANT;
        private const BACnetPropertyID Setpoint = BACnetPropertyID.SETPOINT;
        private const BACnetPropertyID SetpointReference = BACnetPropertyID.PROP_SETPOINT_REFERENCE;

        public LoopUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the page; called on every selection in the tree.
        /// </summary>
        public void Init()
        {
            listView.Items.Clear();
        }

        /// <summary>
        /// Shows the loop whose properties were read. deviceTreeNode is the node of the loop's
        /// device, whose objects name the references.
        /// </summary>
        public void Init(List<BACnetProperty> propertyList, BACnetDeviceTreeNode deviceTreeNode)
        {
            // A missing node, or a Tag that is not a BACnetDevice, leaves the device null.
            // References then show the formatted object identifier instead of a name.
            BACnetDevice bacnetDevice = deviceTreeNode == null ? null : deviceTreeNode.Tag as BACnetDevice;

            // Both unit texts are fetched once and then passed to the rows that share them.
            // Controlled-variable units go to the controlled value and setpoint rows. Output units
            // go to present value, bias, maximum output and minimum output.
            string controlledUnits = getUnitText(propertyList, ControlledVariableUnits);
            string outputUnits = getUnitText(propertyList, OutputUnits);

            // Repainting is suspended while the rows are rebuilt. The row order is set by the
            // calls below, not by the order of the property list.
            listView.BeginUpdate();
            listView.Items.Clear();
            addReferenceRow(propertyList, ControlledVariableReference, bacnetDevice);
            addRow(propertyList, ControlledVariableValue, controlledUnits);
            addReferenceRow(propertyList, SetpointReference, bacnetDevice);
            addRow(propertyList, Setpoint, controlledUnits);
            addRow(propertyList, Action, null);
            addRow(propertyList, PresentValue, outputUnits);
            addReferenceRow(propertyList, ManipulatedVariableReference, bacnetDevice);
            addRow(propertyList, ProportionalConstant, null);
            addRow(propertyList, IntegralConstant, null);
            addRow(propertyList, DerivativeConstant, null);
            addRow(propertyList, Bias, outputUnits);
            addRow(propertyList, MaximumOutput, outputUnits);
            addRow(propertyList, MinimumOutput, outputUnits);
            listView.EndUpdate();
        }

        private static LannonexType findValue(List<BACnetProperty> propertyList, BACnetPropertyID propertyId)
        {
            // BinarySearch needs the list sorted by property, as the readers deliver it.
            int index = propertyList.BinarySearch(new BACnetProperty(propertyId));
            // A negative index means the property was not read, and the null return makes callers
            // skip it.
            return index >= 0 ? propertyList[index].Value : null;
        }

        private static string getUnitText(List<BACnetProperty> propertyList, BACnetPropertyID propertyId)
        {
            // A missing units property, or one that is not an enumerated value, yields null, so
            // the rows get no unit suffix.
            LannonexEnumerated units = findValue(propertyList, propertyId) as LannonexEnumerated;
            return units == null ? null : MainForm.Current.GetUnitTextShort((BACnetEngineeringUnits)units.EnumValue);
        }

        /// <summary>
        /// A property not read gets no row.
        /// </summary>
        private void addRow(List<BACnetProperty> propertyList, BACnetPropertyID propertyId, string unitText)
        {
            LannonexType value = findValue(propertyList, propertyId);
            if (value == null)
            {
                return;
            }
            string text = value.FormatDisplayString().TrimRoundBrackets();
            // The unit is appended only to a real reading. A value that reports IsErrorValue is
            // shown without the unit text.
            if (!string.IsNullOrEmpty(unitText) && !value.IsErrorValue)
            {
                text += " " + unitText;
            }
            addItem(propertyId, text);
        }

        /// <summary>
        /// Shows the referenced object by name, followed by the referenced property.
        /// </summary>
        private void addReferenceRow(List<BACnetProperty> propertyList, BACnetPropertyID propertyId, BACnetDevice bacnetDevice)
        {
            LannonexType value = findValue(propertyList, propertyId);
            if (value == null)
            {
                return;
            }
            // Anything other than an object-property reference, such as an error value, is shown
            // as its display text without name lookup.
            LannonexObjPropReference reference = value as LannonexObjPropReference;
            if (reference == null)
            {
                addItem(propertyId, value.FormatDisplayString().TrimRoundBrackets());
                return;
            }
            string objText = reference.ObjectID.FormatDisplayString().TrimRoundBrackets();
            if (bacnetDevice != null)
            {
                // The probe object exists only as a search key carrying the referenced type and
                // instance. BinarySearch depends on BACnetObjectList being sorted in the same
                // order its comparison uses.
                BACnetObject probe = new BACnetProcessObject(new LannonexObjectIdentifier(reference.ObjectID.Type, reference.ObjectID.InstNum));
                int index = bacnetDevice.BACnetObjectList.BinarySearch(probe);
                // If the object is not found or has an empty name, objText keeps the formatted
                // identifier.
                if (index >= 0 && !string.IsNullOrEmpty(bacnetDevice.BACnetObjectList[index].ObjName))
                {
                    objText = bacnetDevice.BACnetObjectList[index].ObjName;
                }
            }
            // The row reads as the object text, then " / ", then the property text obtained from
            // MainForm for the reference.
            addItem(propertyId, string.Format("{0} / {1}", objText, MainForm.Current.GetBACnetPropertyText(reference)));
        }

        private void addItem(BACnetPropertyID propertyId, string text)
        {
            // The first column holds the property text and the second the value text. The headers
            // are hidden, so the columns carry no labels.
            ListViewItem item = new ListViewItem(MainForm.Current.GetBACnetPropertyText(propertyId));
            item.SubItems.Add(text);
            listView.Items.Add(item);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderProperty = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProperty,
            this.columnHeaderValue});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView.Name = "listView";
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderProperty
            // 
            this.columnHeaderProperty.Width = 250;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Width = 400;
            // 
            // LoopUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Name = "LoopUserControl";
            this.Size = new System.Drawing.Size(700, 400);
            this.ResumeLayout(false);
        }
    }
}
