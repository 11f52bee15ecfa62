/*
 * Lets the user edit the colors and trend display options held in an AppSettings instance through
 * a modal dialog. The constructor copies each setting into a label's BackColor, a checkbox or the
 * combo box selection. A left click on a color label opens a ColorDialog whose custom color slots
 * are loaded from, and written back to, appSettings.CustomColors. When the form closes with OK,
 * the FormClosing handler validates and then writes every control value back into the same
 * AppSettings instance, so the caller sees the changes in place. Any other close leaves the
 * settings unchanged, apart from custom colors already saved by the color dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix
{
	public partial class ColorDefForm : Form
	{
		#region constructor, destructor

		/// <summary>
		/// Settings object passed in by the caller. It is read by initControls and written by
		/// storeAttributes and labelColor_MouseUp, so every edit lands directly in the caller's
		/// instance.
		/// </summary>
		AppSettings appSettings;

		/// <summary>
		/// InitializeComponent has to run first because initControls writes to the controls it
		/// creates, and appSettings must be assigned before initControls reads from it.
		/// </summary>
		public ColorDefForm(AppSettings appSettings)
		{
			InitializeComponent();
			this.appSettings = appSettings;
			this.ActiveControl = labelGenerallyListColorBackColorOddRows;
			initControls();
		}

		private void initControls()
		{
			labelGenerallyListColorBackColorOddRows.BackColor = appSettings.ListOddRowsBackColor;
			labelGenerallyDatelistColorEffectivePeriod.BackColor = appSettings.DatelistEffectivePeriodColor;

			labelObjectStateSpecialColorDefault.BackColor = appSettings.ObjectStateColors.SpecialDefaultColor;
			labelObjectStateSpecialColorNull.BackColor = appSettings.ObjectStateColors.SpecialNullColor;
			labelObjectStateSpecialColorUnspecified.BackColor = appSettings.ObjectStateColors.SpecialUnspecifiedColor;
			labelObjectStateBinaryColorInactive.BackColor = appSettings.ObjectStateColors.BinaryInactiveColor;
			labelObjectStateBinaryColorActive.BackColor = appSettings.ObjectStateColors.BinaryActiveColor;
			// Multistate colors are addressed by the numbers 1 to 12, matching the label suffixes.
			// Trend curve colors below are zero-based instead: labelTrendCurveColor1 reads
			// CurveColors[0]. CurveColors therefore needs at least 10 entries, or indexing throws
			// IndexOutOfRangeException.
			labelObjectStateMsColorState1.BackColor = appSettings.ObjectStateColors.GetMultistateColor(1);
			labelObjectStateMsColorState2.BackColor = appSettings.ObjectStateColors.GetMultistateColor(2);
			labelObjectStateMsColorState3.BackColor = appSettings.ObjectStateColors.GetMultistateColor(3);
			labelObjectStateMsColorState4.BackColor = appSettings.ObjectStateColors.GetMultistateColor(4);
			labelObjectStateMsColorState5.BackColor = appSettings.ObjectStateColors.GetMultistateColor(5);
			labelObjectStateMsColorState6.BackColor = appSettings.ObjectStateColors.GetMultistateColor(6);
			labelObjectStateMsColorState7.BackColor = appSettings.ObjectStateColors.GetMultistateColor(7);
			labelObjectStateMsColorState8.BackColor = appSettings.ObjectStateColors.GetMultistateColor(8);
			labelObjectStateMsColorState9.BackColor = appSettings.ObjectStateColors.GetMultistateColor(9);
			labelObjectStateMsColorState10.BackColor = appSettings.ObjectStateColors.GetMultistateColor(10);
			labelObjectStateMsColorState11.BackColor = appSettings.ObjectStateColors.GetMultistateColor(11);
			labelObjectStateMsColorState12.BackColor = appSettings.ObjectStateColors.GetMultistateColor(12); 

			labelTrendBackColor1.BackColor = appSettings.TrendConfig.BackColor1;
			labelTrendBackColor2.BackColor = appSettings.TrendConfig.BackColor2;
			labelTrendGridColor.BackColor = appSettings.TrendConfig.GridColor;
			labelTrendCurveColor1.BackColor = appSettings.TrendConfig.CurveColors[0];
			labelTrendCurveColor2.BackColor = appSettings.TrendConfig.CurveColors[1];
			labelTrendCurveColor3.BackColor = appSettings.TrendConfig.CurveColors[2];
			labelTrendCurveColor4.BackColor = appSettings.TrendConfig.CurveColors[3];
			labelTrendCurveColor5.BackColor = appSettings.TrendConfig.CurveColors[4];
			labelTrendCurveColor6.BackColor = appSettings.TrendConfig.CurveColors[5];
			labelTrendCurveColor7.BackColor = appSettings.TrendConfig.CurveColors[6];
			labelTrendCurveColor8.BackColor = appSettings.TrendConfig.CurveColors[7];
			labelTrendCurveColor9.BackColor = appSettings.TrendConfig.CurveColors[8];
			labelTrendCurveColor10.BackColor = appSettings.TrendConfig.CurveColors[9];
			checkBoxTrendShowWidgets.Checked = appSettings.TrendConfig.ShowWidgets;
			checkBoxTrendPrintBackground.Checked = appSettings.TrendConfig.PrintBackground;
			checkBoxTrendPrintTrackingData.Checked = appSettings.TrendConfig.PrintTrackingData;

			// The three items are added to the combo in the order Simple, Pattern, Gradient. The
			// switch then selects the very instance that was added, so the combo can find it in
			// Items.
			var itemAuto = new TrendBackgroundMode(ALROREN.Trend.TrendControl.BackgroundFillStyle.Simple);
			var itemHorizontal = new TrendBackgroundMode(ALROREN.Trend.TrendControl.BackgroundFillStyle.Pattern);
			var itemVertical = new TrendBackgroundMode(ALROREN.Trend.TrendControl.BackgroundFillStyle.Gradient);

			comboBoxTrendBackgroundMode.Items.Add(itemAuto);
			comboBoxTrendBackgroundMode.Items.Add(itemHorizontal);
			comboBoxTrendBackgroundMode.Items.Add(itemVertical);
			TrendBackgroundMode selectedItem = null;
			switch (appSettings.TrendConfig.BackgroundMode)
			{
				case ALROREN.Trend.TrendControl.BackgroundFillStyle.Simple: selectedItem = itemAuto; break;
				case ALROREN.Trend.TrendControl.BackgroundFillStyle.Pattern: selectedItem = itemHorizontal; break;
				case ALROREN.Trend.TrendControl.BackgroundFillStyle.Gradient: selectedItem = itemVertical; break;
				// A BackgroundMode outside these three throws from the constructor, so the dialog
				// cannot be created at all.
				default: throw new NotImplementedException("unknown TrendCtrl.BackgroundFillStyle");
			}
			comboBoxTrendBackgroundMode.SelectedItem = selectedItem;
		}

		private void ColorDefForm_Load(object sender, EventArgs e)
		{
		}
		#endregion

		private void labelColor_MouseUp(object sender, MouseEventArgs e)
		{
			// Only the left button opens the picker; right and middle clicks do nothing.
			if (e.Button != MouseButtons.Left)
				return;

			// Every color label shares this handler, so the clicked label itself holds both the
			// starting color and the result.
			Label label = (Label)sender;

			ColorDialog cd = new ColorDialog();
			cd.Color = label.BackColor;
			cd.AllowFullOpen = true;
			// ColorDialog.CustomColors takes ints packed as 0x00BBGGRR, so each color is rebuilt
			// with red and blue swapped and alpha 0 before ToArgb. Example: opaque red (255,0,0)
			// becomes FromArgb(0,0,0,255), which gives 0x000000FF. The array has 16 slots, so
			// appSettings.CustomColors must not hold more than 16 colors.
			int[] customColors = new int[16];
			for (int r = 0; r < appSettings.CustomColors.Length; r++)
			{
				Color c1 = appSettings.CustomColors[r];
				Color c = Color.FromArgb(0, c1.B, c1.G, c1.R);
				int col = c.ToArgb();
				customColors[r] = col;
			}
			cd.CustomColors = customColors;

			// A cancelled picker leaves both the label and the custom colors unchanged.
			if (cd.ShowDialog(this) == DialogResult.OK)
			{
				label.BackColor = cd.Color;
				for (int r = 0; r < appSettings.CustomColors.Length; r++)
				{
					// Reverses the packing used above. 0x000000FF reads back as A=0, R=0, G=0,
					// B=255, and swapping the channels with alpha 255 gives opaque red again.
					// Forcing alpha to 255 keeps the stored custom colors opaque.
					Color c1 = Color.FromArgb(cd.CustomColors[r]);
					Color c = Color.FromArgb(255, c1.B, c1.G, c1.R);
					appSettings.CustomColors[r] = c;
				}
			}
		}

		private void ColorDefForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel, Escape or the title-bar close button produce a result other than OK. The
			// form then closes without copying anything back.
			if (DialogResult != DialogResult.OK)
				return;
			// If validation fails, setting e.Cancel keeps the dialog open so the user can correct
			// the values.
			if (validateAttributes())
				storeAttributes();
			else
				e.Cancel = true;
		}

		private bool validateAttributes()
		{
			return true;
		}

		/// <summary>
		/// Mirrors initControls field for field, with the same 1-based multistate numbers and
		/// 0-based curve indices. Any control added to one method needs a matching line in the
		/// other.
		/// </summary>
		private void storeAttributes()
		{
			appSettings.ListOddRowsBackColor = labelGenerallyListColorBackColorOddRows.BackColor;
			appSettings.DatelistEffectivePeriodColor = labelGenerallyDatelistColorEffectivePeriod.BackColor;

			appSettings.ObjectStateColors.SpecialDefaultColor = labelObjectStateSpecialColorDefault.BackColor;
			appSettings.ObjectStateColors.SpecialNullColor = labelObjectStateSpecialColorNull.BackColor;
			appSettings.ObjectStateColors.SpecialUnspecifiedColor = labelObjectStateSpecialColorUnspecified.BackColor;
			appSettings.ObjectStateColors.BinaryInactiveColor = labelObjectStateBinaryColorInactive.BackColor;
			appSettings.ObjectStateColors.BinaryActiveColor = labelObjectStateBinaryColorActive.BackColor;
			appSettings.ObjectStateColors.SetMultistateColor(1, labelObjectStateMsColorState1.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(2, labelObjectStateMsColorState2.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(3, labelObjectStateMsColorState3.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(4, labelObjectStateMsColorState4.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(5, labelObjectStateMsColorState5.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(6, labelObjectStateMsColorState6.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(7, labelObjectStateMsColorState7.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(8, labelObjectStateMsColorState8.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(9, labelObjectStateMsColorState9.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(10, labelObjectStateMsColorState10.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(11, labelObjectStateMsColorState11.BackColor);
			appSettings.ObjectStateColors.SetMultistateColor(12, labelObjectStateMsColorState12.BackColor);

			appSettings.TrendConfig.BackColor1 = labelTrendBackColor1.BackColor;
			appSettings.TrendConfig.BackColor2 = labelTrendBackColor2.BackColor;
			appSettings.TrendConfig.GridColor = labelTrendGridColor.BackColor;
			appSettings.TrendConfig.CurveColors[0] = labelTrendCurveColor1.BackColor;
			appSettings.TrendConfig.CurveColors[1] = labelTrendCurveColor2.BackColor;
			appSettings.TrendConfig.CurveColors[2] = labelTrendCurveColor3.BackColor;
			appSettings.TrendConfig.CurveColors[3] = labelTrendCurveColor4.BackColor;
			appSettings.TrendConfig.CurveColors[4] = labelTrendCurveColor5.BackColor;
			appSettings.TrendConfig.CurveColors[5] = labelTrendCurveColor6.BackColor;
			appSettings.TrendConfig.CurveColors[6] = labelTrendCurveColor7.BackColor;
			appSettings.TrendConfig.CurveColors[7] = labelTrendCurveColor8.BackColor;
			appSettings.TrendConfig.CurveColors[8] = labelTrendCurveColor9.BackColor;
			appSettings.TrendConfig.CurveColors[9] = labelTrendCurveColor10.BackColor;
			appSettings.TrendConfig.ShowWidgets = checkBoxTrendShowWidgets.Checked;
			appSettings.TrendConfig.PrintBackground = checkBoxTrendPrintBackground.Checked;
			appSettings.TrendConfig.PrintTrackingData = checkBoxTrendPrintTrackingData.Checked;
			// The cast holds because the combo box is a DropDownList whose selection was set to
			// one of the TrendBackgroundMode items in initControls.
			var selectedItem = (TrendBackgroundMode)comboBoxTrendBackgroundMode.SelectedItem;
			appSettings.TrendConfig.BackgroundMode = selectedItem.BackgroundMode;
		}
	}
}
