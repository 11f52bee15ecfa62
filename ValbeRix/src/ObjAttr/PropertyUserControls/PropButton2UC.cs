/*
 * Shows and edits the RELINQUISH_DEFAULT value of bitstring, octetstring, time, date and datetime
 * value objects. The value sits on a button whose Tag holds it as a Lannonex type. updateControls
 * fills Tag from the object's property list. button_Click opens a modal editor for the object type
 * and replaces Tag on OK. buttonWrite_Click sends Tag through iObjAttrForm.WriteProperty. Tag is
 * the only state these steps share, so an edited value stays local until the send button is
 * pressed.
 */
using BACnet.Types;
using Lannonex.Data;
using ValbeRix.CustomControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValbeRix.ObjAttr.PropertyUserControls
{
    public partial class PropButton2UC : ObjAttrUserControl
    {
        public PropButton2UC()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be set before the control is initialised or loaded. It sets the caption and the
        /// list lookup, and it picks the switch branch; any id other than RELINQUISH_DEFAULT throws
        /// in updateControls and buttonWrite_Click.
        /// </summary>
        public BACnetPropertyID PropertyId { get; set; }
        #region ObjAttrUserControl Overrides:

        /// <summary>
        /// The caption comes from the main form's property text. The license test masks
        /// LicenseActivation with WriteProperties and compares the result to the whole flag, so
        /// every bit of that flag must be active.
        /// </summary>
        protected override void initControls()
        {
            groupBox.Text = MainForm.Current.GetBACnetPropertyText(this.PropertyId);
            toolTip.SetToolTip(this.buttonWrite, Properties.Resources.IDS_SEND);

            // License activation check:
            if ((MainForm.Current.LicenseActivation &
                 MainForm.LicenseActivationFlags.WriteProperties)
                 != MainForm.LicenseActivationFlags.WriteProperties)
            {
                // Only sending is blocked. The value button stays usable, so a value can still be
                // viewed and edited here but not written.
                this.buttonWrite.Enabled = false;
            }
        }

        /// <summary>
        /// Looks up PropertyId in the object's property list and shows its value. If the property
        /// is missing or its value is null, nothing changes and the group box keeps its initial
        /// disabled state, which also leaves both buttons unusable.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bbo = this.objAttrInfo.BACnetObject;
            List<BACnetProperty> lbp = this.objAttrInfo.PropertyList;
            // Builds a key carrying only the property id so the search can match the stored entry.
            BACnetProperty bp = new BACnetProperty(this.PropertyId);
            // List.BinarySearch needs the list sorted in the order BACnetProperty compares.
            // Otherwise a present property can be missed, giving a negative index, and nothing is
            // shown.
            int idx = lbp.BinarySearch(bp);
            if (idx >= 0)
            {
                bp = lbp[idx];
                LannonexType bt = bp.Value;
                switch (this.PropertyId)		// default= never
                {
                    case BACnetPropertyID.RELINQUISH_DEFAULT:
                        if (bt == null)
                        {
                            break;
                        }
                        this.groupBox.Enabled = true;
                        // While the value button has focus, a refresh does not overwrite Tag, text
                        // or tooltip. This keeps a value the user is editing or has edited but not
                        // yet sent.
                        if (this.ActiveControl == this.button)
                        {
                            break;                      // opening Form!
                        }
                        // The value is cast to the Lannonex type that matches the object type. If
                        // the stored value has another runtime type, the cast throws
                        // InvalidCastException.
                        switch (bbo.ObjId.Type)
                        {
                            case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                                this.button.Text = ((LannonexBitString)bt).FormatDisplayString();
                                this.button.Tag = (LannonexBitString)bt;
                                toolTip.SetToolTip(this.button, ((LannonexBitString)bt).FormatDisplayString());
                                break;

                            case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                                this.button.Text = ((LannonexOctetString)bt).FormatDisplayString();
                                this.button.Tag = (LannonexOctetString)bt;
                                toolTip.SetToolTip(this.button, ((LannonexOctetString)bt).FormatDisplayString());
                                break;

                            case BACnetObjectType.OBJECT_TIME_VALUE:
                                this.button.Text = ((LannonexTime)bt).FormatDisplayString();
                                this.button.Tag = (LannonexTime)bt;
                                toolTip.SetToolTip(this.button, ((LannonexTime)bt).FormatDisplayString());
                                break;

                            case BACnetObjectType.OBJECT_DATE_VALUE:
                                this.button.Text = ((LannonexDate)bt).FormatDisplayString();
                                this.button.Tag = (LannonexDate)bt;
                                toolTip.SetToolTip(this.button, ((LannonexDate)bt).FormatDisplayString());
                                break;

                            case BACnetObjectType.OBJECT_DATETIME_VALUE:
                                this.button.Text = ((LannonexDateTime)bt).FormatDisplayString();
                                this.button.Tag = (LannonexDateTime)bt;
                                toolTip.SetToolTip(this.button, ((LannonexDateTime)bt).FormatDisplayString());
                                break;

                            default:
                                // Load disables the value button for these types, but a refresh
                                // still reaches this throw if a value is present.
                                throw new ArgumentException("invalid ObjType");
                        }
                        break;

                    default:
                        throw new ArgumentException("invalid PropertyID");
                }
            }
        }
        #endregion

        #region PropButton2UC events:

        /// <summary>
        /// Only reachable once updateControls has enabled the group box. By then Tag holds either
        /// the device value last shown or the user's edit from button_Click, and that value is
        /// written unchanged.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            BACnetObject bbo = this.objAttrInfo.BACnetObject;
            switch (this.PropertyId)		// default= never
            {
                case BACnetPropertyID.RELINQUISH_DEFAULT:
                    switch (bbo.ObjId.Type)
                    {
                        case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                        case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                        case BACnetObjectType.OBJECT_TIME_VALUE:
                        case BACnetObjectType.OBJECT_DATE_VALUE:
                        case BACnetObjectType.OBJECT_DATETIME_VALUE:
                            // All five object types share one call, because Tag already holds the
                            // right Lannonex type for each.
                            this.iObjAttrForm.WriteProperty(this.PropertyId, (LannonexType)this.button.Tag);
                            break;

                        default:
                            throw new ArgumentException("invalid ObjType");
                    }
                    break;

                default:
                    throw new NotImplementedException("invalid PropertyID");
            }
        }

        /// <summary>
        /// In design mode the raw property id becomes the caption and the button is enabled without
        /// reading objAttrInfo. At run time the value button is enabled only for the five supported
        /// object types. The send button is made visible in both cases.
        /// </summary>
        private void PropButton2UC_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                this.groupBox.Text = this.PropertyId.ToString();
            }
            this.buttonWrite.Visible = true;
            if (this.DesignMode)
            {
                this.button.Enabled = true;
                return;
            }
            // This type check matches the cases that button_Click and buttonWrite_Click handle, so
            // clicks are only possible for types those handlers accept.
            switch (this.objAttrInfo.BACnetObject.ObjId.Type)
            {
                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                case BACnetObjectType.OBJECT_TIME_VALUE:
                case BACnetObjectType.OBJECT_DATE_VALUE:
                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                    this.button.Enabled = true;
                    break;

                default:
                    this.button.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Each branch seeds a modal editor from the current Tag. On OK, Tag, text and tooltip are
        /// replaced with the editor's result. On any other dialog result, the method returns and
        /// leaves all three as they were.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            BACnetObject bbo = this.objAttrInfo.BACnetObject;
            List<BACnetProperty> lbp = this.objAttrInfo.PropertyList;

            switch (bbo.ObjId.Type)
            {
                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                    LannonexBitString bbs = (LannonexBitString)this.button.Tag;
                    // retrieve labels:
                    LannonexArray<LannonexCharString> labels = null;
                    // Bit labels come from the BIT_TEXT property when it exists. The labels are
                    // used only if its value is non-null and is an array of character strings.
                    // Otherwise null is passed and the editor gets no labels.
                    BACnetProperty bp = new BACnetProperty(BACnetPropertyID.BIT_TEXT);
                    int idx = lbp.BinarySearch(bp);
                    if (idx >= 0)
                    {
                        LannonexType bt = lbp[idx].Value;
                        if ((bt != null) &&
                            (bt.AppDataType == LannonexType.BACnetAppDataType.CharString) &&
                            (bt.BasicType == LannonexType.BasicTypes.Array))
                        {
                            labels = (LannonexArray<LannonexCharString>)bt;
                        }
                    }
                    BitStringValueBitsForm bsvbf = new BitStringValueBitsForm(bbs, true, labels, this.iObjAttrForm);
                    if (bsvbf.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    this.button.Tag = bsvbf.BitValues;
                    this.button.Text = bsvbf.BitValues.FormatDisplayString();
                    toolTip.SetToolTip(this.button, bsvbf.BitValues.FormatDisplayString());
                    break;

                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                    OctetStringValueBytesForm osbf = new OctetStringValueBytesForm((LannonexOctetString)this.button.Tag, this.iObjAttrForm);
                    if (osbf.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    this.button.Tag = osbf.OctetString;
                    this.button.Text = osbf.OctetString.FormatDisplayString();
                    toolTip.SetToolTip(this.button, osbf.OctetString.FormatDisplayString());
                    break;

                case BACnetObjectType.OBJECT_TIME_VALUE:
                    LannonexTime btime = (LannonexTime)this.button.Tag;
                    // DateTimeForm takes a date and a time. A time object passes null for the
                    // date, and the result is read only from the form's Time.
                    DateTimeForm df2 = new DateTimeForm(null, btime);
                    if (df2.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    this.button.Tag = df2.Time;
                    this.button.Text = df2.Time.FormatDisplayString();
                    toolTip.SetToolTip(this.button, df2.Time.FormatDisplayString());
                    break;

                case BACnetObjectType.OBJECT_DATE_VALUE:
                    // A date object passes null for the time, and the result is read only from the
                    // form's Date.
                    DateTimeForm df3 = new DateTimeForm((LannonexDate)this.button.Tag, null);
                    if (df3.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    this.button.Tag = df3.Date;
                    this.button.Text = df3.Date.FormatDisplayString();
                    toolTip.SetToolTip(this.button, df3.Date.FormatDisplayString());
                    break;

                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                    LannonexDateTime bdt = (LannonexDateTime)this.button.Tag;
                    // Both parts are edited together and then recombined into a new LannonexDateTime
                    // below. Tag therefore always holds the type buttonWrite_Click expects.
                    DateTimeForm df = new DateTimeForm(bdt.Date, bdt.Time);
                    if (df.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    bdt = new LannonexDateTime(df.Date, df.Time);
                    this.button.Tag = bdt;
                    this.button.Text = bdt.FormatDisplayString();
                    toolTip.SetToolTip(this.button, bdt.FormatDisplayString());
                    break;

                default:
                    // Load keeps the value button disabled for these object types, so a click does
                    // not normally reach this throw.
                    throw new ArgumentException("Button is not valid for this ObjType");
            }
        }
        #endregion
    }
}
