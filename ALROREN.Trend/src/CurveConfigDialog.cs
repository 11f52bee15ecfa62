/*
 * Edits one trend curve's colour and Y scaling and shows its name and description, with controls
 * built in code rather than from resources. InitializeControlSettingsByPropertiesButtonClick must
 * run before the dialog is shown, because GetCurveInfos reads the curve stored there. After OK,
 * the caller reads CurveColor, YScaleType, YMinimum, YMaximum and GetCurveInfos. OK checks a
 * manual range before closing, while Cancel closes through its DialogResult alone.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ALROREN.Trend.TrendControl;

namespace ALROREN.Trend
{
    /// <summary>
    /// The curve properties dialog that TrendConfigForm opens for one curve row: colour and Y
    /// scaling (auto, manual begin/end, the object's own min/max) of the curve; name and
    /// description as the curve has them (the description is fixed in a single-object trend).
    /// The first argument is the object source of the caller, which hands none (null).
    /// </summary>
    internal class CurveConfigDialog : Form
    {
        private readonly bool singleObjTrend;
        private readonly string messageBoxTitle;
        /// <summary>
        /// Set by InitializeControlSettingsByPropertiesButtonClick; null until then.
        /// </summary>
        private ObjectCurveDefinitionAndDesignInfo curveInfos;

        private TextBox textBoxObjectName = new TextBox();
        private TextBox textBoxDescription = new TextBox();
        private Label labelColor = new Label();
        private ComboBox comboBoxScaleType = new ComboBox();
        private TextBox textBoxYMin = new TextBox();
        private TextBox textBoxYMax = new TextBox();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        internal CurveConfigDialog(object objectSource, bool singleObjTrend, string messageBoxTitle)
        {
            this.singleObjTrend = singleObjTrend;
            this.messageBoxTitle = messageBoxTitle;
            InitializeComponent();
        }

        public Color CurveColor { get; private set; }

        public double YMinimum { get; private set; }

        public double YMaximum { get; private set; }

        /// <summary>
        /// Cast straight from the combo index, so the item order must match YScaleType. Before any
        /// selection, the index is -1.
        /// </summary>
        public YScaleType YScaleType
        {
            get { return (YScaleType)this.comboBoxScaleType.SelectedIndex; }
        }

        /// <summary>
        /// Fills the controls from the curve the user opened the properties of.
        /// </summary>
        public void InitializeControlSettingsByPropertiesButtonClick(ObjectCurveDefinitionAndDesignInfo curveInfos)
        {
            this.curveInfos = curveInfos;
            CurveDesignInfo design = curveInfos.ObjCurveDesignInfo.CurveDesign;
            this.textBoxObjectName.Text = curveInfos.ObjectName;
            this.textBoxDescription.Text = curveInfos.Description;
            this.CurveColor = design.CurveColor;
            this.labelColor.BackColor = design.CurveColor;
            this.YMinimum = design.YAxisStartValue;
            this.YMaximum = design.YAxisEndValue;
            // Written in the current culture so that buttonOK_Click parses them back with the same
            // culture.
            this.textBoxYMin.Text = design.YAxisStartValue.ToString(CultureInfo.CurrentCulture);
            this.textBoxYMax.Text = design.YAxisEndValue.ToString(CultureInfo.CurrentCulture);
            // Changing the index fires SelectedIndexChanged, which enables the min and max boxes
            // only for Manual.
            this.comboBoxScaleType.SelectedIndex = (int)design.YScaleTypeInfo;
        }

        /// <summary>
        /// The curve with the name and description of the dialog; its design is set by the caller.
        /// </summary>
        public ObjectCurveDefinitionAndDesignInfo GetCurveInfos()
        {
            // Built around the stored curve's ObjCurveDesignInfo. The colour and scaling chosen
            // here are not applied to it; the caller reads them from the properties.
            ObjectCurveDefinitionAndDesignInfo result = new ObjectCurveDefinitionAndDesignInfo(this.curveInfos.ObjCurveDesignInfo);
            result.ObjectName = this.textBoxObjectName.Text;
            result.Description = this.textBoxDescription.Text;
            result.PropertyId = this.curveInfos.PropertyId;
            result.IsAnalog = this.curveInfos.IsAnalog;
            return result;
        }

        private void InitializeComponent()
        {
            this.Text = ResourceStrings.IDS_OBJINFO;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 230);

            int y = 12;
            addRow(ResourceStrings.IDS_OBJNAME, this.textBoxObjectName, ref y);
            addRow(ResourceStrings.IDS_DESCRIPTION, this.textBoxDescription, ref y);
            addRow(ResourceStrings.ID_TRACK_HEADER_COLOR, this.labelColor, ref y);
            addRow("Y scale", this.comboBoxScaleType, ref y);
            addRow("Y min", this.textBoxYMin, ref y);
            addRow("Y max", this.textBoxYMax, ref y);

            this.textBoxObjectName.ReadOnly = true;
            this.textBoxDescription.ReadOnly = this.singleObjTrend;
            this.labelColor.BorderStyle = BorderStyle.FixedSingle;
            this.labelColor.Cursor = Cursors.Hand;
            this.labelColor.Click += new EventHandler(this.labelColor_Click);
            this.comboBoxScaleType.DropDownStyle = ComboBoxStyle.DropDownList;
            // In the order of YScaleType: Auto, Manual, ObjMinMax.
            this.comboBoxScaleType.Items.AddRange(new object[] { ResourceStrings.IDS_AUTO, ResourceStrings.IDS_MANUEL, ResourceStrings.IDS_OBJMINMAX });
            this.comboBoxScaleType.SelectedIndexChanged += new EventHandler(this.comboBoxScaleType_SelectedIndexChanged);

            this.buttonOK.Text = "OK";
            this.buttonOK.Location = new Point(this.ClientSize.Width - 170, y + 8);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(this.ClientSize.Width - 85, y + 8);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
        }

        /// <summary>
        /// Puts a 120-wide label at x 12 and a 185-wide control at x 140, then moves y down 28. Six
        /// rows starting at 12 end at y 180, so OK and Cancel sit at 188.
        /// </summary>
        private void addRow(string text, Control control, ref int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(12, y + 3);
            label.Size = new Size(120, 20);
            control.Location = new Point(140, y);
            control.Size = new Size(185, 21);
            this.Controls.Add(label);
            this.Controls.Add(control);
            y += 28;
        }

        private void comboBoxScaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool manual = this.YScaleType == YScaleType.Manual;
            this.textBoxYMin.Enabled = manual;
            this.textBoxYMax.Enabled = manual;
        }

        private void labelColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                // Starts from the current colour; on cancel, CurveColor and the swatch keep their
                // value.
                colorDialog.Color = this.CurveColor;
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.CurveColor = colorDialog.Color;
                    this.labelColor.BackColor = colorDialog.Color;
                }
            }
        }

        /// <summary>
        /// A manual scale needs two numbers, the begin below the end; otherwise the dialog stays.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // For Auto and ObjMinMax, the boxes are not parsed, and YMinimum and YMaximum keep the
            // curve's values.
            if (this.YScaleType == YScaleType.Manual)
            {
                double yMin, yMax;
                // Parsed in the current culture, so with a decimal comma "1,5" gives 1.5. Equal
                // values are rejected like reversed ones, for example 10 and 10.
                if (!double.TryParse(this.textBoxYMin.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out yMin)
                    || !double.TryParse(this.textBoxYMax.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out yMax)
                    || yMin >= yMax)
                {
                    MessageBox.Show(this, ResourceStrings.IDS_ERROR_INPUT_MINMAX, this.messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                this.YMinimum = yMin;
                this.YMaximum = yMax;
            }
            // OK carries no DialogResult of its own, so it is set only here, after validation has
            // passed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
