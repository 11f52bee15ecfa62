/*
 * A WinForms panel edits a Change_Of_Bitstring event parameter made of a time delay, a bitmask and
 * a list of bitstring values. updateControls reads the object's EVENT_PARAMETERS property from
 * objAttrInfo, or starts a fresh parameter whose mask is sized from OBJECT_PROPERTY_REFERENCE, and
 * writes its values into the controls as display text. The user edits the list through a text box
 * and Add, Edit and Delete buttons, which the text-changed and selection-changed handlers enable
 * and disable. The EPChangeOfBitstring getter reads the controls back and parses each string with
 * createBitString, so between loading and reading the values exist only as text in the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using Lannonex.Data;

using BACnet.Types;

namespace ValbeRix
{
    /// <summary>
    /// Change Of Bitstring Event Parameter
    /// </summary>
    public class EPChangeOfBitstringUC : ObjAttrUserControl
    {
        #region controls and variables

        /// <summary>
        /// The ToolTip is created with this container, so Dispose releases it together with the
        /// control.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip;
        private GroupBox groupBoxTimeDelay;
        private NumericUpDown numericUpDownTimeDelay;
        private GroupBox groupBoxListOfBitstringValues;
        private TextBox textBoxBitstringValue;
        private GroupBox groupBoxBitmask;
        private TextBox textBoxBitmask;
        private Button buttonDeleteBitstringValue;
        private Button buttonEditBitstringValue;
        private Button buttonAddBitstringValue;
        /// <summary>
        /// Items are plain strings, not bit strings: the selection handler casts them to string and
        /// the getter parses them, so anything put in the list must be text.
        /// </summary>
        private ListBox listBoxBitstringValues;

        #endregion

        #region constructor

        public EPChangeOfBitstringUC()
            : base()
        {
            // Builds the controls with all three inner group boxes disabled; updateControls
            // enables them only once it has an event parameter to show.
            this.InitializeComponent();
        }

        #endregion

        #region public functions

        /// <summary>
        /// Change Of Bitstring Event Parameter
        /// </summary>
        public LannonexEPChangeOfBitstring EPChangeOfBitstring
        {
            // Builds the rule from what the panel shows. Both the bitmask text and every list
            // entry go through createBitString, so an empty or malformed entry throws
            // ArgumentException here. List entries are added without checking, so a bad one only
            // fails at this point.
            get
            {
                // The array is filled in list order, so items "1,0" and "0,1" give a two-entry
                // array with {1, 0} first.
                LannonexArray<LannonexBitString> values = new LannonexArray<LannonexBitString>();

                foreach (string text in this.listBoxBitstringValues.Items)
                {
                    values.Items.Add(this.createBitString(text));
                }

                // The list entries are parsed before this call and the bitmask during it, so when
                // both are bad the exception comes from the first bad list entry.
                return new LannonexEPChangeOfBitstring(
                    Convert.ToUInt32(this.numericUpDownTimeDelay.Value),
                    this.createBitString(this.textBoxBitmask.Text),
                    values);
            }
        }

        #endregion

        #region private functions

        protected override void initControls()
        {
            // The time-delay group box is not one of the editing controls tested in
            // updateControls, so this focus does not block the first reload.
            this.ActiveControl = this.groupBoxTimeDelay;

            // The caption comes from MainForm's text for TIME_DELAY and replaces the designer's
            // fixed caption.
            this.groupBoxTimeDelay.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.TIME_DELAY);

            // The add, edit and delete buttons start disabled. They are enabled later by the
            // text-changed and selection-changed handlers.
            this.buttonAddBitstringValue.Enabled = false;
            this.buttonEditBitstringValue.Enabled = false;
            this.buttonDeleteBitstringValue.Enabled = false;
        }

        protected override void updateControls()
        {
            // While one of the editing controls has focus, the panel is not reloaded, so the
            // user's unsaved input is not overwritten.
            if(this.ActiveControl == this.numericUpDownTimeDelay ||
               this.ActiveControl == this.textBoxBitmask || 
               this.ActiveControl == this.listBoxBitstringValues ||
               this.ActiveControl == this.buttonAddBitstringValue ||
               this.ActiveControl == this.buttonEditBitstringValue ||
               this.ActiveControl == this.buttonDeleteBitstringValue ||
               this.ActiveControl == this.textBoxBitstringValue)
            {
                return;
            }

            BACnetProperty bacnetProperty = new BACnetProperty(BACnetPropertyID.EVENT_PARAMETERS);
            // BinarySearch only finds the entry if PropertyList stays sorted in the order
            // BACnetProperty compares.
            int index = this.objAttrInfo.PropertyList.BinarySearch(bacnetProperty);
            // A negative index means the object has no EVENT_PARAMETERS entry; the controls are
            // left as they are, still disabled if never loaded.
            if (index < 0)
                return;

            bacnetProperty = this.objAttrInfo.PropertyList[index];

            // A null value or a value of another type also leaves the panel unchanged.
            if (bacnetProperty.Value == null || bacnetProperty.Value.AppDataType != LannonexType.BACnetAppDataType.SEQ_EventParameter)
                return;

            LannonexEventParameter eventParameter = (LannonexEventParameter)bacnetProperty.Value;
            // If the stored parameter is another event type, the panel starts from a fresh
            // Change_Of_Bitstring parameter instead of showing it.
            if (eventParameter.Tag != BACnetEventType.ChangeOfBitstring)
            {
                // The fresh parameter is only shown; nothing in this method stores it back into
                // PropertyList.
                eventParameter = new LannonexEventParameter(BACnetEventType.ChangeOfBitstring);

                bacnetProperty = new BACnetProperty(BACnetPropertyID.OBJECT_PROPERTY_REFERENCE);
                index = this.objAttrInfo.PropertyList.BinarySearch(bacnetProperty);
                if (index >= 0)
                {
                    bacnetProperty = this.objAttrInfo.PropertyList[index];

                    if (bacnetProperty.Value != null && bacnetProperty.Value.AppDataType == LannonexType.BACnetAppDataType.SEQ_DeviceObjectPropertyReference)
                    {
                        // The bitmask length comes from the referenced property. It is only set
                        // when that count is known and positive; otherwise the new parameter's own
                        // mask is kept.
                        int? size = LannonexBitString.GetBitCount(((LannonexDevObjPropReference)bacnetProperty.Value).PropertyID);
                        if (size.HasValue && size.Value > 0)
                        {
                            eventParameter.EPChangeOfBitstring.BitMask = new LannonexBitString(size.Value);
                        }
                    }
                }
            }
            LannonexEPChangeOfBitstring epChangeOfBitstring = eventParameter.EPChangeOfBitstring;

            this.groupBoxTimeDelay.Enabled = true;
            this.numericUpDownTimeDelay.Value = epChangeOfBitstring.TimeDelay;
            this.groupBoxBitmask.Enabled = true;
            // The mask is shown in FormatDisplayString's form, and that text must parse through
            // createBitString when the getter runs.
            this.textBoxBitmask.Text = epChangeOfBitstring.BitMask.FormatDisplayString();
            this.groupBoxListOfBitstringValues.Enabled = true;
            // BeginUpdate stops repainting while the list is cleared and refilled. It must be
            // paired with EndUpdate below.
            this.listBoxBitstringValues.BeginUpdate();
            this.listBoxBitstringValues.Items.Clear();
            // A null value array leaves the list empty.
            if (epChangeOfBitstring.ValueArray != null)
            {
                foreach (LannonexBitString value in epChangeOfBitstring.ValueArray.Items)
                {
                    // Each value becomes display text here and is parsed again only when the
                    // getter is read.
                    this.listBoxBitstringValues.Items.Add(value.FormatDisplayString());
                }
            }
            this.listBoxBitstringValues.EndUpdate();
        }

        /// <summary>
        /// Turns text such as "1,0,1" into a three-bit string with one byte per bit: {1, 0, 1}.
        /// Commas are skipped, so "101" gives the same result. Any other character, including a
        /// space, throws. Empty or whitespace-only text also throws.
        /// </summary>
        private LannonexBitString createBitString(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new ArgumentException("empty Bitstring");
            }

            List<byte> byteList = new List<byte>();

            // Commas add no bit: "1,,0" passes the check character by character and gives the two
            // bits {1, 0}.
            foreach (char c in text)
            {
                if (c != '0' && c != '1' && c != ',')
                {
                    throw new ArgumentException("invalid Bitstring");
                }

                if (c == '0')
                {
                    byteList.Add(0);
                }
                else if (c == '1')
                {
                    byteList.Add(1);
                }
            }

            // The length equals the number of bits parsed. Text made only of commas, such as ",",
            // passes the blank check and yields a zero-length bit string.
            return new LannonexBitString(byteList.Count) { BitField = byteList.ToArray() };
        }

        private void listBoxBitstringValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected. Emptying the text box then also disables
            // Add, through textBoxBitstringValue_TextChanged.
            int index = this.listBoxBitstringValues.SelectedIndex;
            if (index == -1)
            {
                this.buttonEditBitstringValue.Enabled = false;
                this.buttonDeleteBitstringValue.Enabled = false;
                this.textBoxBitstringValue.Text = "";
            }
            else
            {
                this.buttonEditBitstringValue.Enabled = true;
                this.buttonDeleteBitstringValue.Enabled = true;
                // Copying the selected entry into the text box lets the user change it and press
                // Edit. The text change enables Add, and Edit as well because an entry is
                // selected.
                this.textBoxBitstringValue.Text = (string)this.listBoxBitstringValues.Items[index];
            }
        }

        private void buttonAddBitstringValue_Click(object sender, EventArgs e)
        {
            // No duplicate check is made: adding the same text twice yields two equal values in
            // the getter.
            this.listBoxBitstringValues.Items.Add(this.textBoxBitstringValue.Text);
        }

        private void buttonEditBitstringValue_Click(object sender, EventArgs e)
        {
            // This relies on the button being enabled only while an entry is selected, so the
            // index is not -1.
            int index = this.listBoxBitstringValues.SelectedIndex;
            // Replacing the item in place keeps its position, so the order of values in the getter
            // does not change.
            this.listBoxBitstringValues.Items[index] = this.textBoxBitstringValue.Text;
        }

        private void buttonDeleteBitstringValue_Click(object sender, EventArgs e)
        {
            int index = this.listBoxBitstringValues.SelectedIndex;
            // The same selected-index rule as Edit applies here. The removed text no longer takes
            // part in the getter's parsing.
            this.listBoxBitstringValues.Items.RemoveAt(index);
        }

        private void textBoxBitstringValue_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, the same test that createBitString applies
            // first.
            if (!string.IsNullOrWhiteSpace(this.textBoxBitstringValue.Text))
            {
                this.buttonAddBitstringValue.Enabled = true;
                // Edit needs both non-empty text and a selected entry. Add needs only the text.
                if (this.listBoxBitstringValues.SelectedIndex >= 0)
                {
                    this.buttonEditBitstringValue.Enabled = true;
                }
            }
            else
            {
                this.buttonAddBitstringValue.Enabled = false;
                // Delete is left as it is, because its state follows only the selection, not the
                // text.
                this.buttonEditBitstringValue.Enabled = false;
            }
        }

        #endregion

        #region component designer generated code

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose (disposing true), not on
            // the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs in both cases and releases the control itself.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates an outer Change_Of_Bitstring group box held in a local, containing the
        /// time-delay, bitmask and list group boxes, each disabled at first. It wires the Add, Edit
        /// and Delete clicks, the list selection change and the value text change to the handlers
        /// above. Layout is suspended for every container while properties are set and resumed at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.GroupBox groupBoxChangeOfBitstring = new System.Windows.Forms.GroupBox();
            this.groupBoxTimeDelay = new System.Windows.Forms.GroupBox();
            this.numericUpDownTimeDelay = new System.Windows.Forms.NumericUpDown();
            this.groupBoxListOfBitstringValues = new System.Windows.Forms.GroupBox();
            this.buttonDeleteBitstringValue = new System.Windows.Forms.Button();
            this.buttonEditBitstringValue = new System.Windows.Forms.Button();
            this.buttonAddBitstringValue = new System.Windows.Forms.Button();
            this.listBoxBitstringValues = new System.Windows.Forms.ListBox();
            this.textBoxBitstringValue = new System.Windows.Forms.TextBox();
            this.groupBoxBitmask = new System.Windows.Forms.GroupBox();
            this.textBoxBitmask = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            groupBoxChangeOfBitstring.SuspendLayout();
            this.groupBoxTimeDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).BeginInit();
            this.groupBoxListOfBitstringValues.SuspendLayout();
            this.groupBoxBitmask.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxChangeOfBitstring
            // 
            groupBoxChangeOfBitstring.Controls.Add(this.groupBoxTimeDelay);
            groupBoxChangeOfBitstring.Controls.Add(this.groupBoxListOfBitstringValues);
            groupBoxChangeOfBitstring.Controls.Add(this.groupBoxBitmask);
            groupBoxChangeOfBitstring.Location = new System.Drawing.Point(0, 0);
            groupBoxChangeOfBitstring.Name = "groupBoxChangeOfBitstring";
            groupBoxChangeOfBitstring.Size = new System.Drawing.Size(421, 255);
            groupBoxChangeOfBitstring.TabIndex = 11;
            groupBoxChangeOfBitstring.TabStop = false;
            groupBoxChangeOfBitstring.Text = "Change_Of_Bitstring";
            // 
            // groupBoxTimeDelay
            // 
            this.groupBoxTimeDelay.Controls.Add(this.numericUpDownTimeDelay);
            this.groupBoxTimeDelay.Enabled = false;
            this.groupBoxTimeDelay.Location = new System.Drawing.Point(6, 19);
            this.groupBoxTimeDelay.Name = "groupBoxTimeDelay";
            this.groupBoxTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.groupBoxTimeDelay.TabIndex = 5;
            this.groupBoxTimeDelay.TabStop = false;
            this.groupBoxTimeDelay.Text = "Time-Delay";
            // 
            // numericUpDownTimeDelay
            // 
            this.numericUpDownTimeDelay.Location = new System.Drawing.Point(7, 20);
            this.numericUpDownTimeDelay.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownTimeDelay.Name = "numericUpDownTimeDelay";
            this.numericUpDownTimeDelay.Size = new System.Drawing.Size(153, 20);
            this.numericUpDownTimeDelay.TabIndex = 0;
            this.numericUpDownTimeDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxListOfBitstringValues
            // 
            this.groupBoxListOfBitstringValues.Controls.Add(this.buttonDeleteBitstringValue);
            this.groupBoxListOfBitstringValues.Controls.Add(this.buttonEditBitstringValue);
            this.groupBoxListOfBitstringValues.Controls.Add(this.buttonAddBitstringValue);
            this.groupBoxListOfBitstringValues.Controls.Add(this.listBoxBitstringValues);
            this.groupBoxListOfBitstringValues.Controls.Add(this.textBoxBitstringValue);
            this.groupBoxListOfBitstringValues.Enabled = false;
            this.groupBoxListOfBitstringValues.Location = new System.Drawing.Point(6, 131);
            this.groupBoxListOfBitstringValues.Name = "groupBoxListOfBitstringValues";
            this.groupBoxListOfBitstringValues.Size = new System.Drawing.Size(408, 118);
            this.groupBoxListOfBitstringValues.TabIndex = 7;
            this.groupBoxListOfBitstringValues.TabStop = false;
            this.groupBoxListOfBitstringValues.Text = "List_Of_Bitstring_Values";
            // 
            // buttonDeleteBitstringValue
            // 
            this.buttonDeleteBitstringValue.Location = new System.Drawing.Point(166, 79);
            this.buttonDeleteBitstringValue.Name = "buttonDeleteBitstringValue";
            this.buttonDeleteBitstringValue.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteBitstringValue.TabIndex = 4;
            this.buttonDeleteBitstringValue.Text = "Löschen";
            this.buttonDeleteBitstringValue.UseVisualStyleBackColor = true;
            this.buttonDeleteBitstringValue.Click += new System.EventHandler(this.buttonDeleteBitstringValue_Click);
            // 
            // buttonEditBitstringValue
            // 
            this.buttonEditBitstringValue.Location = new System.Drawing.Point(166, 50);
            this.buttonEditBitstringValue.Name = "buttonEditBitstringValue";
            this.buttonEditBitstringValue.Size = new System.Drawing.Size(75, 23);
            this.buttonEditBitstringValue.TabIndex = 3;
            this.buttonEditBitstringValue.Text = "Ändern";
            this.buttonEditBitstringValue.UseVisualStyleBackColor = true;
            this.buttonEditBitstringValue.Click += new System.EventHandler(this.buttonEditBitstringValue_Click);
            // 
            // buttonAddBitstringValue
            // 
            this.buttonAddBitstringValue.Location = new System.Drawing.Point(166, 21);
            this.buttonAddBitstringValue.Name = "buttonAddBitstringValue";
            this.buttonAddBitstringValue.Size = new System.Drawing.Size(75, 23);
            this.buttonAddBitstringValue.TabIndex = 2;
            this.buttonAddBitstringValue.Text = "Hinzufügen";
            this.buttonAddBitstringValue.UseVisualStyleBackColor = true;
            this.buttonAddBitstringValue.Click += new System.EventHandler(this.buttonAddBitstringValue_Click);
            // 
            // listBoxBitstringValues
            // 
            this.listBoxBitstringValues.FormattingEnabled = true;
            this.listBoxBitstringValues.HorizontalScrollbar = true;
            this.listBoxBitstringValues.IntegralHeight = false;
            this.listBoxBitstringValues.Location = new System.Drawing.Point(7, 21);
            this.listBoxBitstringValues.Name = "listBoxBitstringValues";
            this.listBoxBitstringValues.Size = new System.Drawing.Size(153, 81);
            this.listBoxBitstringValues.TabIndex = 1;
            this.listBoxBitstringValues.SelectedIndexChanged += new System.EventHandler(this.listBoxBitstringValues_SelectedIndexChanged);
            // 
            // textBoxBitstringValue
            // 
            this.textBoxBitstringValue.Location = new System.Drawing.Point(247, 23);
            this.textBoxBitstringValue.Name = "textBoxBitstringValue";
            this.textBoxBitstringValue.Size = new System.Drawing.Size(153, 20);
            this.textBoxBitstringValue.TabIndex = 0;
            this.textBoxBitstringValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxBitstringValue.TextChanged += new System.EventHandler(this.textBoxBitstringValue_TextChanged);
            // 
            // groupBoxBitmask
            // 
            this.groupBoxBitmask.Controls.Add(this.textBoxBitmask);
            this.groupBoxBitmask.Enabled = false;
            this.groupBoxBitmask.Location = new System.Drawing.Point(6, 75);
            this.groupBoxBitmask.Name = "groupBoxBitmask";
            this.groupBoxBitmask.Size = new System.Drawing.Size(200, 50);
            this.groupBoxBitmask.TabIndex = 6;
            this.groupBoxBitmask.TabStop = false;
            this.groupBoxBitmask.Text = "Bitmask";
            // 
            // textBoxBitmask
            // 
            this.textBoxBitmask.Location = new System.Drawing.Point(7, 21);
            this.textBoxBitmask.Name = "textBoxBitmask";
            this.textBoxBitmask.Size = new System.Drawing.Size(153, 20);
            this.textBoxBitmask.TabIndex = 0;
            this.textBoxBitmask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EPChangeOfBitstringUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(groupBoxChangeOfBitstring);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EPChangeOfBitstringUC";
            this.Size = new System.Drawing.Size(428, 262);
            groupBoxChangeOfBitstring.ResumeLayout(false);
            this.groupBoxTimeDelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).EndInit();
            this.groupBoxListOfBitstringValues.ResumeLayout(false);
            this.groupBoxListOfBitstringValues.PerformLayout();
            this.groupBoxBitmask.ResumeLayout(false);
            this.groupBoxBitmask.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
