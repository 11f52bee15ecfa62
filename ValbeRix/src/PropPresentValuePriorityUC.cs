/*
 * A WinForms user control that shows the present value of one BACnet object and writes it back,
 * either without a priority, at a chosen command priority, or as a reset of that priority.
 * initControls picks the editor from the object type: a text box, a button that opens an editor
 * dialog, or the combo box of state texts. updateControls and updateControls2 push a value into
 * that editor, and buttonWrite_Click reads it back and passes it with the priority to the matching
 * iObjAttrForm write method before raising WriteButtonClicked. The group box starts disabled in
 * the designer and is enabled only once a value of the data type expected for the object type
 * arrives. Updates leave the editor alone while it, the priority box or the reset box has the
 * focus, so typing is not overwritten by incoming values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
//
using BACnet.Types;
//
using Lannonex.Data;
//
using ValbeRix.CustomControls;
using System.ComponentModel;

namespace ValbeRix
{
	/// <summary>
	/// PresentValue und Priority
	/// </summary>
	public class PropPresentValuePriorityUC : ObjAttrUserControl
	{
		/// <summary>
		/// Created in initControls only for the analog, integer, large analog, positive integer,
		/// character string and lighting objects, and null for every other type, which is why each
		/// use checks it for null first.
		/// </summary>
		private TextBox textBoxPresentValue;
		/// <summary>
		/// Created in initControls only for bit string, octet string, date, time and datetime
		/// objects; its Tag holds the typed value being edited and its Text the formatted form of
		/// that value.
		/// </summary>
		private AutoFontSizeButton buttonPresentValue;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.CheckBox checkBoxPrioReset;
		/// <summary>
		/// Filled in initControls with 16 OdbCmdPrio entries, so selected index i is list entry i,
		/// the one added for loop value i + 1.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxPrio;
		/// <summary>
		/// Designer-created editor used for binary and multi-state objects; for the other supported
		/// types it is hidden and a text box or button takes its place.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxPresentValue;
		private System.Windows.Forms.Button buttonWrite;
		/// <summary>
		/// Shows the send text on the write button and the full formatted value on
		/// buttonPresentValue, whose own text can be cut short by the button width.
		/// </summary>
		private ToolTip toolTip;
		/// <summary>
		/// Owns the tool tip, so disposing this container in Dispose also releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public PropPresentValuePriorityUC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Event beim Klick auf WriteButton
		/// </summary>
		public event EventHandler WriteButtonClicked;

		//

		/// <summary>
		/// falls gesetzt, nur mit dieser Prio wird geschrieben
		/// </summary>
		public int? SinglePriority { get; set; }

		/// <summary>
		/// falls gesetzt, dieser Wert ist anzuzeigen
		/// </summary>
		public LannonexType SinglePriorityValue { get; set; }

		/// <summary>
		/// mit allen Props initialisieren, die wir brauchen
		/// </summary>
		/// <param name="objAttrInfo"></param>
		/// <param name="bacnetDevice">bacnetDevice</param>
		/// <param name="iObjAttrForm">Interface ObjAttrForm</param>
		public void Init(ObjAttrInfo objAttrInfo, BACnetDevice bacnetDevice, IObjAttrForm iObjAttrForm)
		{
			base.Init(objAttrInfo, bacnetDevice, iObjAttrForm);
			// SinglePriorityValue is read only here, so it must be set before Init is called; when
			// it is null nothing extra is rendered at this point.
			if (SinglePriorityValue != null)
			{
				updateControls2(SinglePriorityValue);
			}
		}

		/// <summary>
		/// sofern nicht dynamisch, Controls belegen
		/// </summary>
		protected override void initControls()
		{
			BACnetObject bacnetObject = objAttrInfo.BACnetObject;
			List<BACnetProperty> propertyList = objAttrInfo.PropertyList;
			//
			groupBox.Text = string.Format("{0} / {1}", MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PRESENT_VALUE,null), MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PRIORITY,null));
			// Appends to the designer text instead of replacing it, so the check box reads the
			// designer caption followed by the PRIORITY label in parentheses.
			checkBoxPrioReset.Text += string.Format(" ({0})", MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PRIORITY,null));
			//
			for (int ii = 1; ii <= 16; ++ii)
			{
				// Takes the first 16 entries of the project priority list in order, so that list
				// must hold at least 16 items; entry 0 becomes the first item.
				OdbCmdPrio pv = MainForm.Current.PrjSettings.OdbCmdPrioList[ii - 1];
				comboBoxPrio.Items.Add(pv);
			}
			// Index 7 is the eighth item, the one added for ii = 8, and serves as the default
			// priority.
			comboBoxPrio.SelectedIndex = 7;
			//
			BACnetProperty bacnetProperty = new BACnetProperty(BACnetPropertyID.PROP_PRIORITY_ARRAY);
			// BinarySearch finds the entry only if PropertyList is sorted by the same ordering
			// BACnetProperty compares with; a negative result means the object has no
			// PRIORITY_ARRAY.
			int pos = propertyList.BinarySearch(bacnetProperty);
			if (pos < 0)
			{
				// Without a priority array there is no priority to choose or reset;
				// buttonWrite_Click later treats a disabled priority box with SinglePriority unset
				// as the case of writing without a priority.
				comboBoxPrio.Enabled = false;
				checkBoxPrioReset.Enabled = false;
			}
			// A fixed priority overrides the default and locks the box; SinglePriority 3 selects
			// index 2, and a value outside 1..16 is rejected by the ComboBox with an
			// ArgumentOutOfRangeException.
			if (SinglePriority != null)
			{
				comboBoxPrio.Enabled = false;
				comboBoxPrio.SelectedIndex = (int)(SinglePriority - 1);
			}
			//
			switch (bacnetObject.ObjId.Type)
			{
				// These types take their value as typed text, so a new TextBox replaces the hidden
				// combo box.
				case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
				case BACnetObjectType.OBJECT_ANALOG_VALUE:
				case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
				case BACnetObjectType.OBJECT_INTEGER_VALUE:
				case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
				case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
				case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
				{
					comboBoxPresentValue.Visible = false;
					//
					textBoxPresentValue = new TextBox();
					// Copying anchor, location and size puts the new control exactly where the
					// combo box was and lets it resize the same way with the group box.
					textBoxPresentValue.Anchor = comboBoxPresentValue.Anchor;
					textBoxPresentValue.Location = comboBoxPresentValue.Location;
					textBoxPresentValue.Size = comboBoxPresentValue.Size;
					textBoxPresentValue.TextAlign = HorizontalAlignment.Center;
					groupBox.Controls.Add(textBoxPresentValue);
				}
				break;

				case BACnetObjectType.OBJECT_BITSTRING_VALUE:
				case BACnetObjectType.OBJECT_DATETIME_VALUE:
				case BACnetObjectType.OBJECT_DATE_VALUE:
				case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
				case BACnetObjectType.OBJECT_TIME_VALUE:
				{
					comboBoxPresentValue.Visible = false;
					//
					buttonPresentValue = new AutoFontSizeButton();
					buttonPresentValue.Anchor = comboBoxPresentValue.Anchor;
					buttonPresentValue.Location = comboBoxPresentValue.Location;
					buttonPresentValue.Size = comboBoxPresentValue.Size;
					buttonPresentValue.Text = string.Empty;
					groupBox.Controls.Add(buttonPresentValue);
					// Clicking opens the editor dialog that fits the object type, see
					// ButtonPresentValue_Click.
					buttonPresentValue.Click += new EventHandler(ButtonPresentValue_Click);
				}
				break;

				case BACnetObjectType.OBJECT_BINARY_OUTPUT:
				case BACnetObjectType.OBJECT_BINARY_VALUE:
				{
					// Index 0 stands for the enumerated value 0 and index 1 for 1, the same
					// mapping updateControls2 and buttonWrite_Click use; the two words are only
					// fallbacks until the object's own texts are read.
					comboBoxPresentValue.Items.Add("Inactive");
					comboBoxPresentValue.Items.Add("Active");
					// Replaces the fallback words with INACTIVE_TEXT and ACTIVE_TEXT where the
					// object provides them.
					refreshBinaryInactiveActiveText();
				}
				break;

				case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
				case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
				{
					// The cast assumes multi-state objects are always BACnetProcessObject
					// instances; without a state text list the combo box stays empty and no value
					// can be chosen.
					BACnetProcessObject bacnetMultistateObject = (BACnetProcessObject)bacnetObject;
					if (bacnetMultistateObject.StateTextList != null)
					{
						for (var ii = 0; ii < bacnetMultistateObject.StateTextList.Count; ++ii)
						{
							var stateText = bacnetMultistateObject.StateTextList[ii];
							// Labels are numbered from 1 while the list index starts at 0, so the
							// first state text becomes "[1] text" at combo index 0, matching the
							// value 1 that buttonWrite_Click sends for it.
							var item = $"[{ii + 1}] {stateText}";
							comboBoxPresentValue.Items.Add(item);
						}
					}
				}
				break;

				default:
					// Any other object type is not supported by this control and stops
					// initialisation with an exception.
					throw new NotImplementedException("unknown ObjType");
			}
			toolTip.SetToolTip(buttonWrite, Properties.Resources.IDS_SEND);
			//
			if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
			{
				buttonWrite.Enabled = false;
			}
		}

		/// <summary>
		/// aktualisierung dar Controls anhand der properties
		/// hier nur, um das generische Modell nicht zu brechen !
		/// </summary>
		protected override void updateControls()
		{
			// Looks up PRESENT_VALUE; if the property is missing, the controls and the disabled
			// state of the group box stay as they were.
			List<BACnetProperty> propertyList = objAttrInfo.PropertyList;
			//
			BACnetProperty bacnetPropertyPV = new BACnetProperty(BACnetPropertyID.PRESENT_VALUE);
			int pos = propertyList.BinarySearch(bacnetPropertyPV);
			if (pos >= 0)
			{
				bacnetPropertyPV = propertyList[pos];
				LannonexType lannonexType = bacnetPropertyPV.Value;
				// Delegates to updateControls2 so that Init can pass an explicit value through the
				// same display code.
				updateControls2(lannonexType);
			}
		}

		/// <summary>
		/// aktualisierung dar Controls anhand der properties
		/// mit explizitem propertyPV-Wert erforderlich
		/// </summary>
		public void updateControls2(LannonexType lannonexType)
		{
			// Every case checks both for null and for the data type expected for the object type;
			// a value of any other type leaves the controls unchanged and does not enable the
			// group box.
			BACnetObject bacnetObject = objAttrInfo.BACnetObject;
			//
			switch (bacnetObject.ObjId.Type)
			{
				case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
				case BACnetObjectType.OBJECT_ANALOG_VALUE:
				case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_REAL))
					{
						groupBox.Enabled = true;
						// The focus checks skip the refresh while the user works in the value
						// editor, the priority box or the reset box, so periodic updates do not
						// overwrite pending input.
						if ((textBoxPresentValue != null) && (this.ActiveControl != textBoxPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							textBoxPresentValue.Text = bacnetObject.FormatDisplayObject(BACnetPropertyID.PRESENT_VALUE, lannonexType).ToString();
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_BINARY_OUTPUT:
				case BACnetObjectType.OBJECT_BINARY_VALUE:
				{
					// Runs on every update, because the active and inactive texts can change on
					// their own without initControls running again.
					refreshBinaryInactiveActiveText();
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_ENUMERATED))
					{
						groupBox.Enabled = true;
						LannonexEnumerated enType = (LannonexEnumerated)lannonexType;
						if ((this.ActiveControl != comboBoxPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// The enumerated value is used directly as the index: 0 selects the
							// inactive text, 1 the active text.
							comboBoxPresentValue.SelectedIndex = enType.EnumValue;
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
				case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_UNSIGNED))
					{
						groupBox.Enabled = true;
						LannonexUnsigned uiType = (LannonexUnsigned)lannonexType;
						// Only values between 1 and the item count are shown; value 3 with five
						// state texts selects index 2, while 0 or a value above the count leaves
						// the old selection.
						if ((uiType.Value > 0) && (comboBoxPresentValue.Items.Count >= uiType.Value))
						{
							if ((this.ActiveControl != comboBoxPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
							{
								comboBoxPresentValue.SelectedIndex = (int)uiType.Value - 1;
							}
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_INTEGER_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_SIGNED))
					{
						groupBox.Enabled = true;
						if ((textBoxPresentValue != null) && (this.ActiveControl != textBoxPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// Workaround: LannonexSigned::FormatDisplayString() should use property "NumPresColor"
							textBoxPresentValue.Text = bacnetObject.FormatDisplayObject(BACnetPropertyID.PRESENT_VALUE, lannonexType).ToString();
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_DOUBLE))
					{
						groupBox.Enabled = true;
						if ((textBoxPresentValue != null) && (this.ActiveControl != textBoxPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// Workaround: LannonexDouble::FormatDisplayString() should use property "NumPresColor"
							textBoxPresentValue.Text = bacnetObject.FormatDisplayObject(BACnetPropertyID.PRESENT_VALUE, lannonexType).ToString();
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_UNSIGNED))
					{
						groupBox.Enabled = true;
						if ((textBoxPresentValue != null) && (this.ActiveControl != textBoxPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// Workaround: LannonexUnsigned::FormatDisplayString() should use property "NumPresColor"
							textBoxPresentValue.Text = bacnetObject.FormatDisplayObject(BACnetPropertyID.PRESENT_VALUE, lannonexType).ToString();
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_BITSTRING_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_BIT_STRING))
					{
						groupBox.Enabled = true;
						LannonexBitString bsType = (LannonexBitString)lannonexType;
						// Date, time, bit string and octet string values are kept as typed objects
						// in the button's Tag so the editor dialog and the write handler can read
						// them back without parsing the display text.
						if ((this.ActiveControl != buttonPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// Data.Tag read the Value
							// Text updated to pretty format
							buttonPresentValue.Tag = bsType;
							buttonPresentValue.Text = bsType.FormatDisplayString();
							// The tool tip repeats the formatted value in case the button text is
							// too narrow to show all of it.
							toolTip.SetToolTip(buttonPresentValue, bsType.FormatDisplayString());
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_OCTET_STRING))
					{
						groupBox.Enabled = true;
						LannonexOctetString osType = (LannonexOctetString)lannonexType;
						if ((this.ActiveControl != buttonPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// Data.Tag read the Value
							// Text updated to pretty format
							buttonPresentValue.Tag = osType;
							buttonPresentValue.Text = osType.FormatDisplayString();
							toolTip.SetToolTip(buttonPresentValue, osType.FormatDisplayString());
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_CHARACTER_STRING))
					{
						groupBox.Enabled = true;
						LannonexCharString csType = (LannonexCharString)lannonexType;
						if ((textBoxPresentValue != null) && (this.ActiveControl != textBoxPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// display simpleString
							textBoxPresentValue.Text = csType.Value;
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_TIME_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_TIME))
					{
						groupBox.Enabled = true;
						LannonexTime timeType = (LannonexTime)lannonexType;
						if ((this.ActiveControl != buttonPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// Data.Tag read the Value
							// Text updated to pretty format
							buttonPresentValue.Tag = timeType;
							buttonPresentValue.Text = timeType.FormatDisplayString();
							toolTip.SetToolTip(buttonPresentValue, timeType.FormatDisplayString());
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_DATE_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_DATE))
					{
						groupBox.Enabled = true;
						LannonexDate dateType = (LannonexDate)lannonexType;
						if ((this.ActiveControl != buttonPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// Data.Tag read the Value
							// Text updated to pretty format
							buttonPresentValue.Tag = dateType;
							buttonPresentValue.Text = dateType.FormatDisplayString();
							toolTip.SetToolTip(buttonPresentValue, dateType.FormatDisplayString());
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_DATETIME_VALUE:
				{
					if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_DATETIME))
					{
						groupBox.Enabled = true;
						LannonexDateTime dtType = (LannonexDateTime)lannonexType;
						if ((this.ActiveControl != buttonPresentValue) && (this.ActiveControl != comboBoxPrio) && (this.ActiveControl != checkBoxPrioReset))
						{
							// Data.Tag read the Value
							// Text updated to pretty format
							buttonPresentValue.Tag = dtType;
							buttonPresentValue.Text = dtType.FormatDisplayString();
							toolTip.SetToolTip(buttonPresentValue, dtType.FormatDisplayString());
						}
					}
				}
				break;

				default:
					// Matches initControls, which already rejects every other type.
					throw new NotImplementedException("unknown ObjType");
			}
		}

		//

		/// <summary>
		/// Klick: Wert im passenden Editor bearbeiten
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">empty</param>
		private void ButtonPresentValue_Click(object sender, EventArgs e)
		{
			// Access auf internen Wert / Editor
			BACnetObject bacnetObject = objAttrInfo.BACnetObject;
			// Needed only for the bit string case, which looks up the bit labels there.
			List<BACnetProperty> propertyList = objAttrInfo.PropertyList;
			//
			switch (bacnetObject.ObjId.Type)
			{
				case BACnetObjectType.OBJECT_BITSTRING_VALUE:
				{
					// Tag holds the value last stored by updateControls2 or by an earlier accepted
					// dialog.
					LannonexBitString bitType = (LannonexBitString)buttonPresentValue.Tag;
					LannonexArray<Lannonex.Data.LannonexCharString> bitTexts = null;
					BACnetProperty bacnetProperty = new BACnetProperty(BACnetPropertyID.PROP_BIT_TEXT);
					// The bit labels are optional: when BIT_TEXT is missing or is not an array of
					// character strings, null is passed and the dialog works without names.
					int pos = propertyList.BinarySearch(bacnetProperty);
					if (pos >= 0)
					{
						Lannonex.Data.LannonexType propType = propertyList[pos].Value;
						if ((propType != null)
							&& (propType.AppDataType == LannonexType.BACnetAppDataType.DT_CHARACTER_STRING)
							&& (propType.BasicType == LannonexType.BasicTypes.BT_ARRAY))
						{
							bitTexts = (LannonexArray<LannonexCharString>)propType;
						}
					}
					BitStringValueBitsForm form = new BitStringValueBitsForm(bitType, true, bitTexts, iObjAttrForm);
					// The new value is stored only when the dialog returns OK; on Cancel the Tag
					// and text keep the previous value, and nothing is written until the write
					// button is clicked.
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						buttonPresentValue.Tag = form.BitValues;
						buttonPresentValue.Text = form.BitValues.FormatDisplayString();
						toolTip.SetToolTip(buttonPresentValue, form.BitValues.FormatDisplayString());
					}
				}
				break;

				case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
				{
					// The octet string dialog works on the value taken from Tag and returns the
					// edited bytes in OctetString.
					OctetStringValueBytesForm form = new OctetStringValueBytesForm((LannonexOctetString)buttonPresentValue.Tag, iObjAttrForm);
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						buttonPresentValue.Tag = form.OctetString;
						buttonPresentValue.Text = form.OctetString.FormatDisplayString();
						toolTip.SetToolTip(buttonPresentValue, form.OctetString.FormatDisplayString());
					}
				}
				break;

				case BACnetObjectType.OBJECT_TIME_VALUE:
				{
					LannonexTime oldPv = (LannonexTime)buttonPresentValue.Tag;
					// The date part is null, so the shared date and time dialog edits only the
					// time.
					DateTimeForm form = new DateTimeForm(null, oldPv);
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						buttonPresentValue.Tag = form.Time;
						buttonPresentValue.Text = form.Time.FormatDisplayString();
						toolTip.SetToolTip(buttonPresentValue, form.Time.FormatDisplayString());
					}
				}
				break;

				case BACnetObjectType.OBJECT_DATE_VALUE:
				{
					// The time part is null here, so only the date is edited.
					DateTimeForm form = new DateTimeForm((LannonexDate)buttonPresentValue.Tag, null);
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						buttonPresentValue.Tag = form.Date;
						buttonPresentValue.Text = form.Date.FormatDisplayString();
						toolTip.SetToolTip(buttonPresentValue, form.Date.FormatDisplayString());
					}
				}
				break;

				case BACnetObjectType.OBJECT_DATETIME_VALUE:
				{
					LannonexDateTime oldPv = (LannonexDateTime)buttonPresentValue.Tag;
					// The stored datetime is split into its date and time for the dialog and
					// rebuilt into a new LannonexDateTime from both parts once it is confirmed.
					DateTimeForm form = new DateTimeForm(oldPv.Date, oldPv.Time);
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						var dttm = new LannonexDateTime(form.Date, form.Time);
						buttonPresentValue.Tag = dttm;
						buttonPresentValue.Text = dttm.FormatDisplayString();
						toolTip.SetToolTip(buttonPresentValue, dttm.FormatDisplayString());
					}
				}
				break;

				default:
					// Only the types that initControls gave a button can reach this handler; any
					// other type throws.
					throw new ArgumentException("Button is not valid for this ObjType");
			}
		}

		/// <summary>
		/// Klick: Checkbox bestätigung für reset
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">empty</param>
		private void checkBoxPrioReset_CheckedChanged(object sender, EventArgs e)
		{
			// A checked reset means no value is sent, so the value editors are disabled while it
			// is set and enabled again when it is cleared.
			comboBoxPresentValue.Enabled = !checkBoxPrioReset.Checked;
			BACnetObjectType objectType = objAttrInfo.BACnetObject.ObjId.Type;
			switch (objectType)
			{
				case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
				case BACnetObjectType.OBJECT_ANALOG_VALUE:
				case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
				case BACnetObjectType.OBJECT_INTEGER_VALUE:
				case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
				case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
				case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
				{
					// Only types with a text box need this step; for them the combo box handled
					// above is hidden anyway.
					if (textBoxPresentValue != null)
					{
						textBoxPresentValue.Enabled = !checkBoxPrioReset.Checked;
					}
				}
				break;

				case BACnetObjectType.OBJECT_BITSTRING_VALUE:
				case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
				case BACnetObjectType.OBJECT_TIME_VALUE:
				case BACnetObjectType.OBJECT_DATE_VALUE:
				case BACnetObjectType.OBJECT_DATETIME_VALUE:
				{
					// Bit string, octet string and date/time types are edited through the button,
					// which is locked the same way.
					buttonPresentValue.Enabled = !checkBoxPrioReset.Checked;
				}
				break;
			}
		}

		/// <summary>
		/// Klick: Present-Value mit der gewählten Priorität schreiben
		/// bzw. die Priorität rücksetzen
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">empty</param>
		private void buttonWrite_Click(object sender, EventArgs e)
		{
			BACnetObject bacnetObject = objAttrInfo.BACnetObject;
			// Read even when the box is disabled: with SinglePriority set it holds the fixed
			// priority, e.g. SinglePriority 5 gives list entry 4.
			var prio = (OdbCmdPrio)comboBoxPrio.SelectedItem;
			//
			switch (bacnetObject.ObjId.Type)
			{
				case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
				case BACnetObjectType.OBJECT_ANALOG_VALUE:
				case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
				{
					if (textBoxPresentValue != null)
					{
						// A disabled priority box without SinglePriority means the object has no
						// priority array; the value is then written with a null priority and the
						// reset box is ignored.
						if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
						{
							// ohne Priority-Array
							iObjAttrForm.WritePresentValueReal(textBoxPresentValue.Text, null);
						}
						else
						{
							// With a priority, a checked reset sends null instead of the text,
							// which is how a reset at the selected priority is requested.
							iObjAttrForm.WritePresentValueReal(!checkBoxPrioReset.Checked ? textBoxPresentValue.Text : null, prio.Priority);
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_BINARY_OUTPUT:
				case BACnetObjectType.OBJECT_BINARY_VALUE:
				{
					if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
					{
						// ohne Priority-Array
						iObjAttrForm.WritePresentValueEnumerated(comboBoxPresentValue.SelectedIndex, null);
					}
					else
					{
						// Sends the selected combo index as the enumerated value, 0 for inactive
						// and 1 for active, or null for a reset.
						int? val = null;
						if (!checkBoxPrioReset.Checked)
						{
							val = comboBoxPresentValue.SelectedIndex;
						}
						iObjAttrForm.WritePresentValueEnumerated(val, prio.Priority);
					}
				}
				break;

				case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
				case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
				{
					// Index passt so nicht, internal beginnt bei 0, BACnet bei 1
					if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
					{
						// ohne Priority-Array
						iObjAttrForm.WritePresentValueUnsigned((uint)(comboBoxPresentValue.SelectedIndex + 1), null);
					}
					else
					{
						uint? val = null;
						if (!checkBoxPrioReset.Checked)
						{
							// Converts the 0-based combo index back to the 1-based state number:
							// index 2 is sent as 3; with nothing selected the index is -1 and 0 is
							// sent.
							val = (uint)(comboBoxPresentValue.SelectedIndex + 1);
						}
						iObjAttrForm.WritePresentValueUnsigned(val, prio.Priority);
					}
				}
				break;

				case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
				{
					if (textBoxPresentValue != null)
					{
						if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
						{
							// ohne Priority-Array
							iObjAttrForm.WritePresentValueDouble(textBoxPresentValue.Text, null);
						}
						else
						{
							iObjAttrForm.WritePresentValueDouble(!checkBoxPrioReset.Checked ? textBoxPresentValue.Text : null, prio.Priority);
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_INTEGER_VALUE:
				{
					if (textBoxPresentValue != null)
					{
						if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
						{
							// ohne Priority-Array
							iObjAttrForm.WritePresentValueInteger(textBoxPresentValue.Text, null);
						}
						else
						{
							iObjAttrForm.WritePresentValueInteger(!checkBoxPrioReset.Checked ? textBoxPresentValue.Text : null, prio.Priority);
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
				{
					if (textBoxPresentValue != null)
					{
						if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
						{
							// ohne Priority-Array
							iObjAttrForm.WritePresentValueUnsigned(textBoxPresentValue.Text, null);
						}
						else
						{
							iObjAttrForm.WritePresentValueUnsigned(!checkBoxPrioReset.Checked ? textBoxPresentValue.Text : null, prio.Priority);
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_BITSTRING_VALUE:
				{
					if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
					{
						// ohne Priority-Array
						iObjAttrForm.WritePresentValue((LannonexBitString)buttonPresentValue.Tag, null);
					}
					else
					{
						// The value to send is the typed object held in the button's Tag, not its
						// display text.
						iObjAttrForm.WritePresentValue(!checkBoxPrioReset.Checked ? (LannonexBitString)buttonPresentValue.Tag : null, prio.Priority);
					}
				}
				break;

				case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
				{
					if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
					{
						// ohne Priority-Array
						iObjAttrForm.WritePresentValue((LannonexOctetString)buttonPresentValue.Tag, null);
					}
					else
					{
						iObjAttrForm.WritePresentValue(!checkBoxPrioReset.Checked ? (LannonexOctetString)buttonPresentValue.Tag : null, prio.Priority);
					}
				}
				break;

				case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
				{
					if (textBoxPresentValue != null)
					{
						if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
						{
							// ohne Priority-Array
							iObjAttrForm.WritePresentValueCharacterString(textBoxPresentValue.Text, null);
						}
						else
						{
							iObjAttrForm.WritePresentValueCharacterString(!checkBoxPrioReset.Checked ? textBoxPresentValue.Text : null, prio.Priority);
						}
					}
				}
				break;

				case BACnetObjectType.OBJECT_TIME_VALUE:
				{
					if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
					{
						// ohne Priority-Array
						iObjAttrForm.WritePresentValue((LannonexTime)buttonPresentValue.Tag, null);
					}
					else
					{
						iObjAttrForm.WritePresentValue(!checkBoxPrioReset.Checked ? (LannonexTime)buttonPresentValue.Tag : null, prio.Priority);
					}
				}
				break;

				case BACnetObjectType.OBJECT_DATE_VALUE:
				{
					if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
					{
						// ohne Priority-Array
						iObjAttrForm.WritePresentValue((LannonexDate)buttonPresentValue.Tag, null);
					}
					else
					{
						iObjAttrForm.WritePresentValue(!checkBoxPrioReset.Checked ? (LannonexDate)buttonPresentValue.Tag : null, prio.Priority);
					}
				}
				break;

				case BACnetObjectType.OBJECT_DATETIME_VALUE:
				{
					if ((!comboBoxPrio.Enabled) && (SinglePriority == null))
					{
						// ohne Priority-Array
						iObjAttrForm.WritePresentValue((LannonexDateTime)buttonPresentValue.Tag, null);
					}
					else
					{
						iObjAttrForm.WritePresentValue(!checkBoxPrioReset.Checked ? (LannonexDateTime)buttonPresentValue.Tag : null, prio.Priority);
					}
				}
				break;

				default:
					throw new NotImplementedException("unknown ObjType");
			}
			//
			checkBoxPrioReset.Checked = false;
			// By now the reset box has been cleared, and through CheckedChanged the value editors
			// are enabled again; listeners are notified only after the write call has returned.
			if (WriteButtonClicked != null)
			{
				WriteButtonClicked(this, new EventArgs());
			}
		}

		/// <summary>
		/// refresh Inactive/Active (ggfs UnusedPivText),
		/// nicht nur in initControls, wir setzen u.U. nur die property neu
		/// </summary>
		private void refreshBinaryInactiveActiveText()
		{
			// Expects the two fallback items added in initControls at indices 0 and 1.
			List<BACnetProperty> propertyList = objAttrInfo.PropertyList;
			//
			BACnetProperty bacnetProperty = new BACnetProperty(BACnetPropertyID.PROP_INACTIVE_TEXT);
			int pos = propertyList.BinarySearch(bacnetProperty);
			if (pos >= 0)
			{
				bacnetProperty = propertyList[pos];
				LannonexType lannonexType = bacnetProperty.Value;
				if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_CHARACTER_STRING))
				{
					string text = ((LannonexCharString)lannonexType).Value;
					// The item is replaced only when the text differs, so a repeated update with
					// the same text leaves the combo box items as they are.
					if ((string)comboBoxPresentValue.Items[0] != text)
						comboBoxPresentValue.Items[0] = text;
				}
			}
			//
			bacnetProperty = new BACnetProperty(BACnetPropertyID.PROP_ACTIVE_TEXT);
			pos = propertyList.BinarySearch(bacnetProperty);
			if (pos >= 0)
			{
				bacnetProperty = propertyList[pos];
				LannonexType lannonexType = bacnetProperty.Value;
				if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.DT_CHARACTER_STRING))
				{
					string text = ((LannonexCharString)lannonexType).Value;
					// Same check for the active text at index 1; a missing ACTIVE_TEXT or one that
					// is not a character string keeps the previous label.
					if ((string)comboBoxPresentValue.Items[1] != text)
						comboBoxPresentValue.Items[1] = text;
				}
			}
		}

		#region Designer-Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components is null only if InitializeComponent has not run; disposing it also
				// releases the tool tip it owns.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.checkBoxPrioReset = new System.Windows.Forms.CheckBox();
			this.comboBoxPrio = new System.Windows.Forms.ComboBox();
			this.comboBoxPresentValue = new System.Windows.Forms.ComboBox();
			this.buttonWrite = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.checkBoxPrioReset);
			this.groupBox.Controls.Add(this.comboBoxPrio);
			this.groupBox.Controls.Add(this.comboBoxPresentValue);
			this.groupBox.Controls.Add(this.buttonWrite);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Enabled = false;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(200, 106);
			this.groupBox.TabIndex = 1;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Present-Value / Priorität";
			// 
			// checkBoxPrioReset
			// 
			this.checkBoxPrioReset.AutoSize = true;
			this.checkBoxPrioReset.Location = new System.Drawing.Point(6, 83);
			this.checkBoxPrioReset.Name = "checkBoxPrioReset";
			this.checkBoxPrioReset.Size = new System.Drawing.Size(83, 17);
			this.checkBoxPrioReset.TabIndex = 8;
			this.checkBoxPrioReset.Text = "Rücksetzen";
			this.checkBoxPrioReset.UseVisualStyleBackColor = true;
			this.checkBoxPrioReset.CheckedChanged += new System.EventHandler(this.checkBoxPrioReset_CheckedChanged);
			// 
			// comboBoxPrio
			// 
			this.comboBoxPrio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxPrio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPrio.Location = new System.Drawing.Point(6, 56);
			this.comboBoxPrio.Name = "comboBoxPrio";
			this.comboBoxPrio.Size = new System.Drawing.Size(188, 21);
			this.comboBoxPrio.TabIndex = 2;
			// 
			// comboBoxPresentValue
			// 
			this.comboBoxPresentValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxPresentValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPresentValue.Location = new System.Drawing.Point(7, 19);
			this.comboBoxPresentValue.Name = "comboBoxPresentValue";
			this.comboBoxPresentValue.Size = new System.Drawing.Size(153, 21);
			this.comboBoxPresentValue.TabIndex = 0;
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
			// PropPresentValuePriorityUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox);
			this.Name = "PropPresentValuePriorityUC";
			this.Size = new System.Drawing.Size(200, 106);
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
