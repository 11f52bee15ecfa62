/*
 * A modal Windows Forms dialog for editing application and project settings. The constructor
 * builds the controls and then calls initControls, which copies each setting into its control. The
 * colour settings are held in swatch labels, where the label's BackColor is the pending value, and
 * labelColor_MouseUp changes that colour through a ColorDialog. When the form closes with
 * DialogResult.OK, FormClosing calls validateAttributes and then storeAttributes. storeAttributes
 * copies each control back into the same two settings objects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


using ALROREN.Trend;
using ALROREN.Trend.TrendControl;
using ValbeRix.Properties;

namespace ValbeRix
{
	/// <summary>
	/// Modal dialog that edits the passed AppSettings and PrjSettings objects in place, and only
	/// when closed with OK. The one exception is the colour dialog's custom colours, which are
	/// written back as soon as a colour is picked.
	/// </summary>
	public class SettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The caller's object. initControls reads it, storeAttributes writes it back, and the
		/// colour handler reads and writes its CustomColors.
		/// </summary>
		AppSettings appSettings;
		/// <summary>
		/// Only ScanTimeout, ScanAlways and ProjectDescr are read from and written to this object.
		/// </summary>
		PrjSettings prjSettings;

		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// This button's DialogResult is OK and it is the form's AcceptButton, so pressing Enter
		/// also closes the form through the storing path in FormClosing.
		/// </summary>
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGenerally;
		/// <summary>
		/// The range is 1..60, set in InitializeComponent. The dialog opens with focus on this
		/// control.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownRefreshTime;
		/// <summary>
		/// Holds a count of decimal places from 0 to 6, not the resolution itself. initControls and
		/// storeAttributes convert between the two.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownDefaultResolution;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.RadioButton radioButtonUseNativeTextNo;
		private System.Windows.Forms.RadioButton radioButtonUseNativeTextYes;
		private System.Windows.Forms.TextBox textBoxProjectDescr;
		/// <summary>
		/// The range is 3..600, set in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownScanTimeout;
		private System.Windows.Forms.CheckBox checkBoxScanAlways;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		/// <summary>
		/// Each label whose name contains "Color" is a colour swatch. Its BackColor holds the value
		/// being edited between initControls and storeAttributes, and its MouseUp is wired to
		/// labelColor_MouseUp.
		/// </summary>
		private System.Windows.Forms.Label labelGenerallyDatelistColorEffectivePeriod;
		private System.Windows.Forms.Label labelGenerallyListColorBackColorOddRows;
		private System.Windows.Forms.TabPage tabPageObjectState;
		/// <summary>
		/// Swatch n of this group maps to multistate index n, from 1 to 12, in both initControls
		/// and storeAttributes.
		/// </summary>
		private System.Windows.Forms.Label labelObjectStateMsColorState12;
		private System.Windows.Forms.Label labelObjectStateMsColorState10;
		private System.Windows.Forms.Label labelObjectStateMsColorState11;
		private System.Windows.Forms.Label labelObjectStateMsColorState9;
		private System.Windows.Forms.Label labelObjectStateMsColorState7;
		private System.Windows.Forms.Label labelObjectStateMsColorState8;
		private System.Windows.Forms.Label labelObjectStateMsColorState6;
		private System.Windows.Forms.Label labelObjectStateMsColorState4;
		private System.Windows.Forms.Label labelObjectStateMsColorState5;
		private System.Windows.Forms.Label labelObjectStateMsColorState3;
		private System.Windows.Forms.Label labelObjectStateMsColorState1;
		private System.Windows.Forms.Label labelObjectStateMsColorState2;
		private System.Windows.Forms.Label labelObjectStateBinaryColorActive;
		private System.Windows.Forms.Label labelObjectStateBinaryColorInactive;
		private System.Windows.Forms.Label labelObjectStateSpecialColorUnspecified;
		private System.Windows.Forms.Label labelObjectStateSpecialColorNull;
		private System.Windows.Forms.Label labelObjectStateSpecialColorDefault;
		private System.Windows.Forms.TabPage tabPageTrendConfig;
		private System.Windows.Forms.GroupBox groupBoxTrendCurveColors;
		/// <summary>
		/// Swatch n of this group maps to CurveColors[n - 1], from index 0 to 9.
		/// </summary>
		private System.Windows.Forms.Label labelTrendCurveColor10;
		private System.Windows.Forms.Label labelTrendCurveColor9;
		private System.Windows.Forms.Label labelTrendCurveColor8;
		private System.Windows.Forms.Label labelTrendCurveColor7;
		private System.Windows.Forms.Label labelTrendCurveColor6;
		private System.Windows.Forms.Label labelTrendCurveColor5;
		private System.Windows.Forms.Label labelTrendCurveColor4;
		private System.Windows.Forms.Label labelTrendCurveColor3;
		private System.Windows.Forms.Label labelTrendCurveColor2;
		private System.Windows.Forms.Label labelTrendCurveColor1;
		private System.Windows.Forms.GroupBox groupBoxTrendExt;
		private System.Windows.Forms.CheckBox checkBoxTrendPrintTrackingData;
		private System.Windows.Forms.CheckBox checkBoxTrendPrintBackground;
		private System.Windows.Forms.CheckBox checkBoxTrendShowWidgets;
		private System.Windows.Forms.GroupBox groupBoxTrendLayout;
		/// <summary>
		/// A DropDownList with exactly the three TrendBackgroundMode items that initControls adds,
		/// so the user can only pick one of them.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxTrendBackgroundMode;
		private System.Windows.Forms.Label labelTrendGridColor;
		private System.Windows.Forms.Label labelTrendBackColor2;
		private System.Windows.Forms.Label labelTrendBackColor1;

		private System.ComponentModel.Container components = null;

		public SettingsForm(AppSettings appSettings, PrjSettings prjSettings)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// No copies are taken, so every store writes straight into the caller's settings
			// objects.
			this.appSettings = appSettings;
			this.prjSettings = prjSettings;

			// Set after InitializeComponent has created the control, so the dialog opens with
			// focus on the refresh time.
			this.ActiveControl = this.numericUpDownRefreshTime;

			// init controls
			initControls();
		}

		/// <summary>
		/// Must run after InitializeComponent, because the Minimum and Maximum limits checked here
		/// are set there. Setting a NumericUpDown Value outside its range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private void initControls()
		{
			// RefreshTime has to lie within 1..60, or this assignment throws.
			this.numericUpDownRefreshTime.Value = (decimal) this.appSettings.RefreshTime;
			// Only the lower bound (Minimum 3) is clamped here; a stored timeout below it is shown
			// as the minimum.
			if ((decimal) this.prjSettings.ScanTimeout < this.numericUpDownScanTimeout.Minimum)
				this.numericUpDownScanTimeout.Value = this.numericUpDownScanTimeout.Minimum;
			else
				this.numericUpDownScanTimeout.Value = (decimal) this.prjSettings.ScanTimeout;
			this.checkBoxScanAlways.Checked = this.prjSettings.ScanAlways;

			// Turns a resolution step into a count of decimal places. For example, 0.01 gives
			// 1/0.01 = 100, "100" has 3 characters, so the result is 2; a step of 1 gives 0. The
			// result must stay within 0..6, the control's range.
			this.numericUpDownDefaultResolution.Value = (decimal) (((int) (1.0 / this.appSettings.DefaultResolution)).ToString().Length - 1);

			this.textBoxProjectDescr.Text = this.prjSettings.ProjectDescr;
			this.textBoxUserName.Text = this.appSettings.UserName;
			this.radioButtonUseNativeTextYes.Checked = this.appSettings.UseNativeText;
			// Both buttons are set explicitly because the designer leaves Yes checked by default.
			this.radioButtonUseNativeTextNo.Checked = !this.appSettings.UseNativeText;

			// tab rule result
			this.labelGenerallyListColorBackColorOddRows.BackColor = this.appSettings.ListOddRowsBackColor;
			this.labelGenerallyDatelistColorEffectivePeriod.BackColor = this.appSettings.DatelistEffectivePeriodColor;

			// tab states
			// ... specials
			this.labelObjectStateSpecialColorDefault.BackColor = this.appSettings.ObjectStateColors.SpecialDefaultColor;
			this.labelObjectStateSpecialColorNull.BackColor = this.appSettings.ObjectStateColors.SpecialNullColor;
			this.labelObjectStateSpecialColorUnspecified.BackColor = this.appSettings.ObjectStateColors.SpecialUnspecifiedColor;
			// ... binary	
			this.labelObjectStateBinaryColorInactive.BackColor = this.appSettings.ObjectStateColors.BinaryInactiveColor;
			this.labelObjectStateBinaryColorActive.BackColor = this.appSettings.ObjectStateColors.BinaryActiveColor;
			// ... multi	
			this.labelObjectStateMsColorState1.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(1);
			// GetMultistateColor is called with indices 1 to 12 here, matching the label numbers.
			// storeAttributes uses the same indices.
			this.labelObjectStateMsColorState2.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(2);
			this.labelObjectStateMsColorState3.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(3);
			this.labelObjectStateMsColorState4.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(4);
			this.labelObjectStateMsColorState5.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(5);
			this.labelObjectStateMsColorState6.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(6);
			this.labelObjectStateMsColorState7.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(7);
			this.labelObjectStateMsColorState8.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(8);
			this.labelObjectStateMsColorState9.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(9);
			this.labelObjectStateMsColorState10.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(10);
			this.labelObjectStateMsColorState11.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(11);
			this.labelObjectStateMsColorState12.BackColor = this.appSettings.ObjectStateColors.GetMultistateColor(12);

			// tab trend
			// layout
			this.labelTrendBackColor1.BackColor = this.appSettings.TrendConfig.BackColor1;
			this.labelTrendBackColor2.BackColor = this.appSettings.TrendConfig.BackColor2;
			this.labelTrendGridColor.BackColor = this.appSettings.TrendConfig.GridColor;
			// curve colors
			this.labelTrendCurveColor1.BackColor = this.appSettings.TrendConfig.CurveColors[0];
			// CurveColors is zero-based, so label n reads index n - 1. The array needs at least 10
			// entries.
			this.labelTrendCurveColor2.BackColor = this.appSettings.TrendConfig.CurveColors[1];
			this.labelTrendCurveColor3.BackColor = this.appSettings.TrendConfig.CurveColors[2];
			this.labelTrendCurveColor4.BackColor = this.appSettings.TrendConfig.CurveColors[3];
			this.labelTrendCurveColor5.BackColor = this.appSettings.TrendConfig.CurveColors[4];
			this.labelTrendCurveColor6.BackColor = this.appSettings.TrendConfig.CurveColors[5];
			this.labelTrendCurveColor7.BackColor = this.appSettings.TrendConfig.CurveColors[6];
			this.labelTrendCurveColor8.BackColor = this.appSettings.TrendConfig.CurveColors[7];
			this.labelTrendCurveColor9.BackColor = this.appSettings.TrendConfig.CurveColors[8];
			this.labelTrendCurveColor10.BackColor = this.appSettings.TrendConfig.CurveColors[9];
			// extended
			this.checkBoxTrendShowWidgets.Checked = this.appSettings.TrendConfig.ShowWidgets;
			this.checkBoxTrendPrintBackground.Checked = this.appSettings.TrendConfig.PrintBackground;
			this.checkBoxTrendPrintTrackingData.Checked = this.appSettings.TrendConfig.PrintTrackingData;
			// background modes
			TrendBackgroundMode tmImg = new TrendBackgroundMode(BackgroundFillStyle.Pattern);
			// Each fill style gets a new TrendBackgroundMode instance. The switch below picks one
			// of these same instances, so the SelectedItem assignment finds an exact match in
			// Items.
			TrendBackgroundMode tmCol = new TrendBackgroundMode(BackgroundFillStyle.Simple);
			TrendBackgroundMode tmGr = new TrendBackgroundMode(BackgroundFillStyle.Gradient);
			this.comboBoxTrendBackgroundMode.Items.Add(tmImg);
			this.comboBoxTrendBackgroundMode.Items.Add(tmCol);
			this.comboBoxTrendBackgroundMode.Items.Add(tmGr);
			TrendBackgroundMode tmSelected = null;
			switch (this.appSettings.TrendConfig.BackgroundMode)
			{
				case BackgroundFillStyle.Pattern:
					tmSelected = tmImg;
					break;
				case BackgroundFillStyle.Simple:
					tmSelected = tmCol;
					break;
				case BackgroundFillStyle.Gradient:
					tmSelected = tmGr;
					break;
				default:
					// Any other fill style throws, and the throw comes out of the constructor.
					throw new NotImplementedException("unknown TrendCtrl.BackgroundFillStyle");
			}
			// Once an item is selected, a DropDownList cannot be cleared by the user. This lets
			// storeAttributes cast SelectedItem without a null check.
			this.comboBoxTrendBackgroundMode.SelectedItem = tmSelected;
		}

		/// <summary>
		/// Empty. All control setup happens in the constructor through initControls.
		/// </summary>
		private void SettingsForm_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs on every close. The buttons set DialogResult, so it is OK only when the OK button
		/// or Enter closed the form.
		/// </summary>
		private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel and the close box end the dialog without storing anything.
			if (this.DialogResult != DialogResult.OK)
				return;

			// Returning false keeps the dialog open with the user's edits intact.
			if (this.validateAttributes())
			{
				// Storing happens during closing, so the caller's settings objects are already
				// updated when ShowDialog returns OK.
				this.storeAttributes();
			}
			else
				e.Cancel = true;
		}

		/// <summary>
		/// Always returns true, so confirming with OK always stores.
		/// </summary>
		private bool validateAttributes()
		{
			return true;
		}

		/// <summary>
		/// Writes each control back into the same property that initControls read it from. When a
		/// setting is added or removed, the two methods must change together.
		/// </summary>
		private void storeAttributes()
		{
			this.appSettings.RefreshTime = Convert.ToInt32(this.numericUpDownRefreshTime.Value);
			// If initControls raised a stored timeout to the minimum, that raised value is saved
			// here. For example, a stored 1 is shown as 3, and OK saves 3.
			this.prjSettings.ScanTimeout = Convert.ToInt32(this.numericUpDownScanTimeout.Value);
			this.prjSettings.ScanAlways = this.checkBoxScanAlways.Checked;

			// The inverse of the conversion in initControls: 2 places gives 1/10^2 = 0.01.
			this.appSettings.DefaultResolution = 1.0 / Math.Pow(10.0, (double) Convert.ToInt32(this.numericUpDownDefaultResolution.Value));
			this.prjSettings.ProjectDescr = this.textBoxProjectDescr.Text;
			// The user name is trimmed, but the project description is stored exactly as typed.
			this.appSettings.UserName = this.textBoxUserName.Text.Trim();
			// Only the Yes button is read. The two radio buttons share a group box, so No being
			// checked means Yes is false.
			bool useNativeText = this.radioButtonUseNativeTextYes.Checked;
			// Warns only when the value actually changes, and before the new value is stored.
			if (this.appSettings.UseNativeText != useNativeText)
			{
				// The warning is shown modally over the settings dialog while it is still closing.
				MessageBox.Show(this, Resources.IDS_CHANGE_USENATIVETEXT,
					Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			this.appSettings.UseNativeText = useNativeText;

			// tab generally
			// ... rule result
			this.appSettings.ListOddRowsBackColor = this.labelGenerallyListColorBackColorOddRows.BackColor;
			this.appSettings.DatelistEffectivePeriodColor = this.labelGenerallyDatelistColorEffectivePeriod.BackColor;

			// tab object-states
			// ... specials
			this.appSettings.ObjectStateColors.SpecialDefaultColor = this.labelObjectStateSpecialColorDefault.BackColor;
			this.appSettings.ObjectStateColors.SpecialNullColor = this.labelObjectStateSpecialColorNull.BackColor;
			this.appSettings.ObjectStateColors.SpecialUnspecifiedColor = this.labelObjectStateSpecialColorUnspecified.BackColor;
			// ... binary
			this.appSettings.ObjectStateColors.BinaryInactiveColor = this.labelObjectStateBinaryColorInactive.BackColor;
			this.appSettings.ObjectStateColors.BinaryActiveColor = this.labelObjectStateBinaryColorActive.BackColor;
			// ... multi
			this.appSettings.ObjectStateColors.SetMultistateColor(1, this.labelObjectStateMsColorState1.BackColor);
			// Uses indices 1 to 12, the same ones initControls passed to GetMultistateColor.
			this.appSettings.ObjectStateColors.SetMultistateColor(2, this.labelObjectStateMsColorState2.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(3, this.labelObjectStateMsColorState3.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(4, this.labelObjectStateMsColorState4.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(5, this.labelObjectStateMsColorState5.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(6, this.labelObjectStateMsColorState6.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(7, this.labelObjectStateMsColorState7.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(8, this.labelObjectStateMsColorState8.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(9, this.labelObjectStateMsColorState9.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(10, this.labelObjectStateMsColorState10.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(11, this.labelObjectStateMsColorState11.BackColor);
			this.appSettings.ObjectStateColors.SetMultistateColor(12, this.labelObjectStateMsColorState12.BackColor);

			// tab trend
			// layout
			this.appSettings.TrendConfig.BackColor1 = this.labelTrendBackColor1.BackColor;
			this.appSettings.TrendConfig.BackColor2 = this.labelTrendBackColor2.BackColor;
			this.appSettings.TrendConfig.GridColor = this.labelTrendGridColor.BackColor;
			// curve colors
			this.appSettings.TrendConfig.CurveColors[0] = this.labelTrendCurveColor1.BackColor;
			// Label n writes index n - 1, the same mapping initControls used when reading.
			this.appSettings.TrendConfig.CurveColors[1] = this.labelTrendCurveColor2.BackColor;
			this.appSettings.TrendConfig.CurveColors[2] = this.labelTrendCurveColor3.BackColor;
			this.appSettings.TrendConfig.CurveColors[3] = this.labelTrendCurveColor4.BackColor;
			this.appSettings.TrendConfig.CurveColors[4] = this.labelTrendCurveColor5.BackColor;
			this.appSettings.TrendConfig.CurveColors[5] = this.labelTrendCurveColor6.BackColor;
			this.appSettings.TrendConfig.CurveColors[6] = this.labelTrendCurveColor7.BackColor;
			this.appSettings.TrendConfig.CurveColors[7] = this.labelTrendCurveColor8.BackColor;
			this.appSettings.TrendConfig.CurveColors[8] = this.labelTrendCurveColor9.BackColor;
			this.appSettings.TrendConfig.CurveColors[9] = this.labelTrendCurveColor10.BackColor;
			// extended
			this.appSettings.TrendConfig.ShowWidgets = this.checkBoxTrendShowWidgets.Checked;
			this.appSettings.TrendConfig.PrintBackground = this.checkBoxTrendPrintBackground.Checked;
			this.appSettings.TrendConfig.PrintTrackingData = this.checkBoxTrendPrintTrackingData.Checked;
			// background modes
			TrendBackgroundMode tmSel = (TrendBackgroundMode) this.comboBoxTrendBackgroundMode.SelectedItem;
			// The cast works because initControls adds only TrendBackgroundMode items to the combo
			// box.
			this.appSettings.TrendConfig.BackgroundMode = tmSel.BackgroundMode;
		}

		/// <summary>
		/// Shared handler for every colour swatch label. The clicked label supplies the colour to
		/// edit and receives the result.
		/// </summary>
		private void labelColor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left-button release opens the picker.
			if (e.Button != MouseButtons.Left)
				return;

			// Only the colour swatch labels subscribe to this handler in InitializeComponent, so
			// the sender is always a Label.
			Label lblSender = (Label) sender;

			// A new dialog is created for each click and seeded from the swatch and the stored
			// custom colours.
			ColorDialog colDlg = new ColorDialog();
			// Preselects the swatch's current colour.
			colDlg.Color = lblSender.BackColor;
			// Lets the user open the full colour editor, where custom colours are defined. Those
			// custom colours are copied back below.
			colDlg.AllowFullOpen = true;

			// init custom colors
			int[] customColors = new int[16];
			// ColorDialog uses 16 custom colour slots, so AppSettings.CustomColors must hold at
			// most 16 entries.
			for (int n = 0; n < this.appSettings.CustomColors.Length; n++)
			{
				Color c1 = this.appSettings.CustomColors[n];
				// ColorDialog.CustomColors holds Win32 COLORREF values (0x00BBGGRR), so red and
				// blue are swapped and alpha is zero. For example, pure red (R=255) becomes
				// FromArgb(0,0,0,255).ToArgb() = 0x000000FF.
				Color c2 = Color.FromArgb(0, c1.B, c1.G, c1.R);
				int col = c2.ToArgb();
				customColors[n] = col;
			}
			// Slots at and beyond CustomColors.Length stay 0, so they show as black in the dialog.
			colDlg.CustomColors = customColors;

			// On Cancel, neither the swatch nor the stored custom colours change.
			if (colDlg.ShowDialog(this) == DialogResult.OK)
			{
				// Only the swatch changes here; the setting itself is written in storeAttributes.
				lblSender.BackColor = colDlg.Color;

				// Custom colours are saved at this point, even if the settings dialog is later
				// cancelled.
				for (int n = 0; n < this.appSettings.CustomColors.Length; n++)
				{
					// Only the first CustomColors.Length slots are read back. For example,
					// 0x000000FF gives A=0, R=0, G=0, B=255, and the swap below turns it back into
					// R=255, pure red.
					Color c1 = Color.FromArgb(colDlg.CustomColors[n]);
					// Reverses the swap and forces alpha to 255, because COLORREF carries no alpha
					// and 0 would make the colour transparent.
					Color c2 = Color.FromArgb(255, c1.B, c1.G, c1.R);
					this.appSettings.CustomColors[n] = c2;
				}
			}
		}

		/// <summary>
		/// Disposes the designer's component container, if present, before the base form cleans up
		/// its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the control tree and applies texts and layout from the form's resources. It sets
		/// the NumericUpDown ranges that initControls relies on, gives the OK and Cancel buttons
		/// their DialogResult values, and wires each swatch's MouseUp and the form's FormClosing
		/// and Load handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
			System.Windows.Forms.Label labelRefreshTime;
			System.Windows.Forms.Label labelRefreshTimeSeconds;
			System.Windows.Forms.Label labelDefaultResolution2;
			System.Windows.Forms.Label labelDefaultResolution;
			System.Windows.Forms.GroupBox groupBoxUser;
			System.Windows.Forms.Label labelUserName;
			System.Windows.Forms.GroupBox groupBoxUseNativeText;
			System.Windows.Forms.GroupBox groupBoxProjectDescr;
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Label labelScanTimeoutSeconds;
			System.Windows.Forms.Label labelScanTimeout;
			System.Windows.Forms.GroupBox groupBoxGenerallyDatelist;
			System.Windows.Forms.Label labelGenerallyDatelistEffectivePeriod;
			System.Windows.Forms.GroupBox groupBoxGenerallyGrid;
			System.Windows.Forms.Label labelGenerallyListBackColorOddRows;
			System.Windows.Forms.GroupBox groupBoxObjectStateMultistate;
			System.Windows.Forms.Label labelObjectStateMsState10;
			System.Windows.Forms.Label labelObjectStateMsState12;
			System.Windows.Forms.Label labelObjectStateMsState11;
			System.Windows.Forms.Label labelObjectStateMsState7;
			System.Windows.Forms.Label labelObjectStateMsState9;
			System.Windows.Forms.Label labelObjectStateMsState8;
			System.Windows.Forms.Label labelObjectStateMsState4;
			System.Windows.Forms.Label labelObjectStateMsState6;
			System.Windows.Forms.Label labelObjectStateMsState5;
			System.Windows.Forms.Label labelObjectStateMsState1;
			System.Windows.Forms.Label labelObjectStateMsState3;
			System.Windows.Forms.Label labelObjectStateMsState2;
			System.Windows.Forms.GroupBox groupBoxObjectStateBinary;
			System.Windows.Forms.Label labelObjectStateBinaryActive;
			System.Windows.Forms.Label labelObjectStateBinaryInactive;
			System.Windows.Forms.GroupBox groupBoxObjectStateSpecial;
			System.Windows.Forms.Label labelObjectStateSpecialUnspecified;
			System.Windows.Forms.Label labelObjectStateSpecialNull;
			System.Windows.Forms.Label labelObjectStateSpecialDefault;
			System.Windows.Forms.Label labelTrendBackgroundMode;
			System.Windows.Forms.Label labelTrendGrid;
			System.Windows.Forms.Label labelTrendBack2;
			System.Windows.Forms.Label labelTrendBack1;
			System.Windows.Forms.Label label9;
			System.Windows.Forms.Label label11;
			System.Windows.Forms.Label label13;
			System.Windows.Forms.Label label15;
			System.Windows.Forms.Label label17;
			System.Windows.Forms.Label label7;
			System.Windows.Forms.Label label5;
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label labelTrendCurve1;
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.radioButtonUseNativeTextNo = new System.Windows.Forms.RadioButton();
			this.radioButtonUseNativeTextYes = new System.Windows.Forms.RadioButton();
			this.textBoxProjectDescr = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGenerally = new System.Windows.Forms.TabPage();
			this.checkBoxScanAlways = new System.Windows.Forms.CheckBox();
			this.numericUpDownScanTimeout = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownDefaultResolution = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownRefreshTime = new System.Windows.Forms.NumericUpDown();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.labelGenerallyDatelistColorEffectivePeriod = new System.Windows.Forms.Label();
			this.labelGenerallyListColorBackColorOddRows = new System.Windows.Forms.Label();
			this.tabPageObjectState = new System.Windows.Forms.TabPage();
			this.labelObjectStateMsColorState12 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState10 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState11 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState9 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState7 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState8 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState6 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState4 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState5 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState3 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState1 = new System.Windows.Forms.Label();
			this.labelObjectStateMsColorState2 = new System.Windows.Forms.Label();
			this.labelObjectStateBinaryColorActive = new System.Windows.Forms.Label();
			this.labelObjectStateBinaryColorInactive = new System.Windows.Forms.Label();
			this.labelObjectStateSpecialColorUnspecified = new System.Windows.Forms.Label();
			this.labelObjectStateSpecialColorNull = new System.Windows.Forms.Label();
			this.labelObjectStateSpecialColorDefault = new System.Windows.Forms.Label();
			this.tabPageTrendConfig = new System.Windows.Forms.TabPage();
			this.groupBoxTrendCurveColors = new System.Windows.Forms.GroupBox();
			this.labelTrendCurveColor10 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor9 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor8 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor7 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor6 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor5 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor4 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor3 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor2 = new System.Windows.Forms.Label();
			this.labelTrendCurveColor1 = new System.Windows.Forms.Label();
			this.groupBoxTrendExt = new System.Windows.Forms.GroupBox();
			this.checkBoxTrendPrintTrackingData = new System.Windows.Forms.CheckBox();
			this.checkBoxTrendPrintBackground = new System.Windows.Forms.CheckBox();
			this.checkBoxTrendShowWidgets = new System.Windows.Forms.CheckBox();
			this.groupBoxTrendLayout = new System.Windows.Forms.GroupBox();
			this.comboBoxTrendBackgroundMode = new System.Windows.Forms.ComboBox();
			this.labelTrendGridColor = new System.Windows.Forms.Label();
			this.labelTrendBackColor2 = new System.Windows.Forms.Label();
			this.labelTrendBackColor1 = new System.Windows.Forms.Label();
			labelRefreshTime = new System.Windows.Forms.Label();
			labelRefreshTimeSeconds = new System.Windows.Forms.Label();
			labelDefaultResolution2 = new System.Windows.Forms.Label();
			labelDefaultResolution = new System.Windows.Forms.Label();
			groupBoxUser = new System.Windows.Forms.GroupBox();
			labelUserName = new System.Windows.Forms.Label();
			groupBoxUseNativeText = new System.Windows.Forms.GroupBox();
			groupBoxProjectDescr = new System.Windows.Forms.GroupBox();
			label1 = new System.Windows.Forms.Label();
			labelScanTimeoutSeconds = new System.Windows.Forms.Label();
			labelScanTimeout = new System.Windows.Forms.Label();
			groupBoxGenerallyDatelist = new System.Windows.Forms.GroupBox();
			labelGenerallyDatelistEffectivePeriod = new System.Windows.Forms.Label();
			groupBoxGenerallyGrid = new System.Windows.Forms.GroupBox();
			labelGenerallyListBackColorOddRows = new System.Windows.Forms.Label();
			groupBoxObjectStateMultistate = new System.Windows.Forms.GroupBox();
			labelObjectStateMsState10 = new System.Windows.Forms.Label();
			labelObjectStateMsState12 = new System.Windows.Forms.Label();
			labelObjectStateMsState11 = new System.Windows.Forms.Label();
			labelObjectStateMsState7 = new System.Windows.Forms.Label();
			labelObjectStateMsState9 = new System.Windows.Forms.Label();
			labelObjectStateMsState8 = new System.Windows.Forms.Label();
			labelObjectStateMsState4 = new System.Windows.Forms.Label();
			labelObjectStateMsState6 = new System.Windows.Forms.Label();
			labelObjectStateMsState5 = new System.Windows.Forms.Label();
			labelObjectStateMsState1 = new System.Windows.Forms.Label();
			labelObjectStateMsState3 = new System.Windows.Forms.Label();
			labelObjectStateMsState2 = new System.Windows.Forms.Label();
			groupBoxObjectStateBinary = new System.Windows.Forms.GroupBox();
			labelObjectStateBinaryActive = new System.Windows.Forms.Label();
			labelObjectStateBinaryInactive = new System.Windows.Forms.Label();
			groupBoxObjectStateSpecial = new System.Windows.Forms.GroupBox();
			labelObjectStateSpecialUnspecified = new System.Windows.Forms.Label();
			labelObjectStateSpecialNull = new System.Windows.Forms.Label();
			labelObjectStateSpecialDefault = new System.Windows.Forms.Label();
			labelTrendBackgroundMode = new System.Windows.Forms.Label();
			labelTrendGrid = new System.Windows.Forms.Label();
			labelTrendBack2 = new System.Windows.Forms.Label();
			labelTrendBack1 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			labelTrendCurve1 = new System.Windows.Forms.Label();
			groupBoxUser.SuspendLayout();
			groupBoxUseNativeText.SuspendLayout();
			groupBoxProjectDescr.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageGenerally.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultResolution)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshTime)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			groupBoxGenerallyDatelist.SuspendLayout();
			groupBoxGenerallyGrid.SuspendLayout();
			this.tabPageObjectState.SuspendLayout();
			groupBoxObjectStateMultistate.SuspendLayout();
			groupBoxObjectStateBinary.SuspendLayout();
			groupBoxObjectStateSpecial.SuspendLayout();
			this.tabPageTrendConfig.SuspendLayout();
			this.groupBoxTrendCurveColors.SuspendLayout();
			this.groupBoxTrendExt.SuspendLayout();
			groupBoxTrendLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelRefreshTime
			// 
			resources.ApplyResources(labelRefreshTime, "labelRefreshTime");
			labelRefreshTime.Name = "labelRefreshTime";
			// 
			// labelRefreshTimeSeconds
			// 
			resources.ApplyResources(labelRefreshTimeSeconds, "labelRefreshTimeSeconds");
			labelRefreshTimeSeconds.Name = "labelRefreshTimeSeconds";
			// 
			// labelDefaultResolution2
			// 
			resources.ApplyResources(labelDefaultResolution2, "labelDefaultResolution2");
			labelDefaultResolution2.Name = "labelDefaultResolution2";
			// 
			// labelDefaultResolution
			// 
			resources.ApplyResources(labelDefaultResolution, "labelDefaultResolution");
			labelDefaultResolution.Name = "labelDefaultResolution";
			// 
			// groupBoxUser
			// 
			groupBoxUser.Controls.Add(this.textBoxUserName);
			groupBoxUser.Controls.Add(labelUserName);
			resources.ApplyResources(groupBoxUser, "groupBoxUser");
			groupBoxUser.Name = "groupBoxUser";
			groupBoxUser.TabStop = false;
			// 
			// textBoxUserName
			// 
			resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
			this.textBoxUserName.Name = "textBoxUserName";
			// 
			// labelUserName
			// 
			resources.ApplyResources(labelUserName, "labelUserName");
			labelUserName.Name = "labelUserName";
			// 
			// groupBoxUseNativeText
			// 
			groupBoxUseNativeText.Controls.Add(this.radioButtonUseNativeTextNo);
			groupBoxUseNativeText.Controls.Add(this.radioButtonUseNativeTextYes);
			resources.ApplyResources(groupBoxUseNativeText, "groupBoxUseNativeText");
			groupBoxUseNativeText.Name = "groupBoxUseNativeText";
			groupBoxUseNativeText.TabStop = false;
			// 
			// radioButtonUseNativeTextNo
			// 
			resources.ApplyResources(this.radioButtonUseNativeTextNo, "radioButtonUseNativeTextNo");
			this.radioButtonUseNativeTextNo.Name = "radioButtonUseNativeTextNo";
			this.radioButtonUseNativeTextNo.TabStop = true;
			this.radioButtonUseNativeTextNo.UseVisualStyleBackColor = true;
			// 
			// radioButtonUseNativeTextYes
			// 
			resources.ApplyResources(this.radioButtonUseNativeTextYes, "radioButtonUseNativeTextYes");
			this.radioButtonUseNativeTextYes.Checked = true;
			this.radioButtonUseNativeTextYes.Name = "radioButtonUseNativeTextYes";
			this.radioButtonUseNativeTextYes.TabStop = true;
			this.radioButtonUseNativeTextYes.UseVisualStyleBackColor = true;
			// 
			// groupBoxProjectDescr
			// 
			groupBoxProjectDescr.Controls.Add(this.textBoxProjectDescr);
			groupBoxProjectDescr.Controls.Add(label1);
			resources.ApplyResources(groupBoxProjectDescr, "groupBoxProjectDescr");
			groupBoxProjectDescr.Name = "groupBoxProjectDescr";
			groupBoxProjectDescr.TabStop = false;
			// 
			// textBoxProjectDescr
			// 
			resources.ApplyResources(this.textBoxProjectDescr, "textBoxProjectDescr");
			this.textBoxProjectDescr.Name = "textBoxProjectDescr";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// labelScanTimeoutSeconds
			// 
			resources.ApplyResources(labelScanTimeoutSeconds, "labelScanTimeoutSeconds");
			labelScanTimeoutSeconds.Name = "labelScanTimeoutSeconds";
			// 
			// labelScanTimeout
			// 
			resources.ApplyResources(labelScanTimeout, "labelScanTimeout");
			labelScanTimeout.Name = "labelScanTimeout";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageGenerally);
			this.tabControl.Controls.Add(this.tabPage1);
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			// 
			// tabPageGenerally
			// 
			this.tabPageGenerally.Controls.Add(this.checkBoxScanAlways);
			this.tabPageGenerally.Controls.Add(labelScanTimeoutSeconds);
			this.tabPageGenerally.Controls.Add(this.numericUpDownScanTimeout);
			this.tabPageGenerally.Controls.Add(labelScanTimeout);
			this.tabPageGenerally.Controls.Add(groupBoxProjectDescr);
			this.tabPageGenerally.Controls.Add(groupBoxUseNativeText);
			this.tabPageGenerally.Controls.Add(groupBoxUser);
			this.tabPageGenerally.Controls.Add(labelDefaultResolution2);
			this.tabPageGenerally.Controls.Add(this.numericUpDownDefaultResolution);
			this.tabPageGenerally.Controls.Add(labelDefaultResolution);
			this.tabPageGenerally.Controls.Add(labelRefreshTimeSeconds);
			this.tabPageGenerally.Controls.Add(this.numericUpDownRefreshTime);
			this.tabPageGenerally.Controls.Add(labelRefreshTime);
			resources.ApplyResources(this.tabPageGenerally, "tabPageGenerally");
			this.tabPageGenerally.Name = "tabPageGenerally";
			this.tabPageGenerally.UseVisualStyleBackColor = true;
			// 
			// checkBoxScanAlways
			// 
			resources.ApplyResources(this.checkBoxScanAlways, "checkBoxScanAlways");
			this.checkBoxScanAlways.Name = "checkBoxScanAlways";
			this.checkBoxScanAlways.UseVisualStyleBackColor = true;
			// 
			// numericUpDownScanTimeout
			// 
			resources.ApplyResources(this.numericUpDownScanTimeout, "numericUpDownScanTimeout");
			this.numericUpDownScanTimeout.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.numericUpDownScanTimeout.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDownScanTimeout.Name = "numericUpDownScanTimeout";
			this.numericUpDownScanTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// numericUpDownDefaultResolution
			// 
			resources.ApplyResources(this.numericUpDownDefaultResolution, "numericUpDownDefaultResolution");
			this.numericUpDownDefaultResolution.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.numericUpDownDefaultResolution.Name = "numericUpDownDefaultResolution";
			this.numericUpDownDefaultResolution.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// numericUpDownRefreshTime
			// 
			resources.ApplyResources(this.numericUpDownRefreshTime, "numericUpDownRefreshTime");
			this.numericUpDownRefreshTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.numericUpDownRefreshTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownRefreshTime.Name = "numericUpDownRefreshTime";
			this.numericUpDownRefreshTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tabControl1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPageObjectState);
			this.tabControl1.Controls.Add(this.tabPageTrendConfig);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(groupBoxGenerallyDatelist);
			this.tabPage2.Controls.Add(groupBoxGenerallyGrid);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBoxGenerallyDatelist
			// 
			groupBoxGenerallyDatelist.Controls.Add(this.labelGenerallyDatelistColorEffectivePeriod);
			groupBoxGenerallyDatelist.Controls.Add(labelGenerallyDatelistEffectivePeriod);
			resources.ApplyResources(groupBoxGenerallyDatelist, "groupBoxGenerallyDatelist");
			groupBoxGenerallyDatelist.Name = "groupBoxGenerallyDatelist";
			groupBoxGenerallyDatelist.TabStop = false;
			// 
			// labelGenerallyDatelistColorEffectivePeriod
			// 
			this.labelGenerallyDatelistColorEffectivePeriod.BackColor = System.Drawing.Color.Black;
			this.labelGenerallyDatelistColorEffectivePeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelGenerallyDatelistColorEffectivePeriod, "labelGenerallyDatelistColorEffectivePeriod");
			this.labelGenerallyDatelistColorEffectivePeriod.Name = "labelGenerallyDatelistColorEffectivePeriod";
			this.labelGenerallyDatelistColorEffectivePeriod.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelGenerallyDatelistEffectivePeriod
			// 
			resources.ApplyResources(labelGenerallyDatelistEffectivePeriod, "labelGenerallyDatelistEffectivePeriod");
			labelGenerallyDatelistEffectivePeriod.Name = "labelGenerallyDatelistEffectivePeriod";
			// 
			// groupBoxGenerallyGrid
			// 
			groupBoxGenerallyGrid.Controls.Add(this.labelGenerallyListColorBackColorOddRows);
			groupBoxGenerallyGrid.Controls.Add(labelGenerallyListBackColorOddRows);
			resources.ApplyResources(groupBoxGenerallyGrid, "groupBoxGenerallyGrid");
			groupBoxGenerallyGrid.Name = "groupBoxGenerallyGrid";
			groupBoxGenerallyGrid.TabStop = false;
			// 
			// labelGenerallyListColorBackColorOddRows
			// 
			this.labelGenerallyListColorBackColorOddRows.BackColor = System.Drawing.Color.Black;
			this.labelGenerallyListColorBackColorOddRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelGenerallyListColorBackColorOddRows, "labelGenerallyListColorBackColorOddRows");
			this.labelGenerallyListColorBackColorOddRows.Name = "labelGenerallyListColorBackColorOddRows";
			this.labelGenerallyListColorBackColorOddRows.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelGenerallyListBackColorOddRows
			// 
			resources.ApplyResources(labelGenerallyListBackColorOddRows, "labelGenerallyListBackColorOddRows");
			labelGenerallyListBackColorOddRows.Name = "labelGenerallyListBackColorOddRows";
			// 
			// tabPageObjectState
			// 
			this.tabPageObjectState.Controls.Add(groupBoxObjectStateMultistate);
			this.tabPageObjectState.Controls.Add(groupBoxObjectStateBinary);
			this.tabPageObjectState.Controls.Add(groupBoxObjectStateSpecial);
			resources.ApplyResources(this.tabPageObjectState, "tabPageObjectState");
			this.tabPageObjectState.Name = "tabPageObjectState";
			this.tabPageObjectState.UseVisualStyleBackColor = true;
			// 
			// groupBoxObjectStateMultistate
			// 
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState12);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState10);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState12);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState10);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState11);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState11);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState9);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState7);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState9);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState7);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState8);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState8);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState6);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState4);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState6);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState4);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState5);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState5);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState3);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState1);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState3);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState1);
			groupBoxObjectStateMultistate.Controls.Add(this.labelObjectStateMsColorState2);
			groupBoxObjectStateMultistate.Controls.Add(labelObjectStateMsState2);
			resources.ApplyResources(groupBoxObjectStateMultistate, "groupBoxObjectStateMultistate");
			groupBoxObjectStateMultistate.Name = "groupBoxObjectStateMultistate";
			groupBoxObjectStateMultistate.TabStop = false;
			// 
			// labelObjectStateMsColorState12
			// 
			this.labelObjectStateMsColorState12.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState12, "labelObjectStateMsColorState12");
			this.labelObjectStateMsColorState12.Name = "labelObjectStateMsColorState12";
			this.labelObjectStateMsColorState12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState10
			// 
			resources.ApplyResources(labelObjectStateMsState10, "labelObjectStateMsState10");
			labelObjectStateMsState10.Name = "labelObjectStateMsState10";
			// 
			// labelObjectStateMsState12
			// 
			resources.ApplyResources(labelObjectStateMsState12, "labelObjectStateMsState12");
			labelObjectStateMsState12.Name = "labelObjectStateMsState12";
			// 
			// labelObjectStateMsColorState10
			// 
			this.labelObjectStateMsColorState10.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState10, "labelObjectStateMsColorState10");
			this.labelObjectStateMsColorState10.Name = "labelObjectStateMsColorState10";
			this.labelObjectStateMsColorState10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsColorState11
			// 
			this.labelObjectStateMsColorState11.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState11, "labelObjectStateMsColorState11");
			this.labelObjectStateMsColorState11.Name = "labelObjectStateMsColorState11";
			this.labelObjectStateMsColorState11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState11
			// 
			resources.ApplyResources(labelObjectStateMsState11, "labelObjectStateMsState11");
			labelObjectStateMsState11.Name = "labelObjectStateMsState11";
			// 
			// labelObjectStateMsColorState9
			// 
			this.labelObjectStateMsColorState9.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState9, "labelObjectStateMsColorState9");
			this.labelObjectStateMsColorState9.Name = "labelObjectStateMsColorState9";
			this.labelObjectStateMsColorState9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState7
			// 
			resources.ApplyResources(labelObjectStateMsState7, "labelObjectStateMsState7");
			labelObjectStateMsState7.Name = "labelObjectStateMsState7";
			// 
			// labelObjectStateMsState9
			// 
			resources.ApplyResources(labelObjectStateMsState9, "labelObjectStateMsState9");
			labelObjectStateMsState9.Name = "labelObjectStateMsState9";
			// 
			// labelObjectStateMsColorState7
			// 
			this.labelObjectStateMsColorState7.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState7, "labelObjectStateMsColorState7");
			this.labelObjectStateMsColorState7.Name = "labelObjectStateMsColorState7";
			this.labelObjectStateMsColorState7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsColorState8
			// 
			this.labelObjectStateMsColorState8.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState8, "labelObjectStateMsColorState8");
			this.labelObjectStateMsColorState8.Name = "labelObjectStateMsColorState8";
			this.labelObjectStateMsColorState8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState8
			// 
			resources.ApplyResources(labelObjectStateMsState8, "labelObjectStateMsState8");
			labelObjectStateMsState8.Name = "labelObjectStateMsState8";
			// 
			// labelObjectStateMsColorState6
			// 
			this.labelObjectStateMsColorState6.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState6, "labelObjectStateMsColorState6");
			this.labelObjectStateMsColorState6.Name = "labelObjectStateMsColorState6";
			this.labelObjectStateMsColorState6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState4
			// 
			resources.ApplyResources(labelObjectStateMsState4, "labelObjectStateMsState4");
			labelObjectStateMsState4.Name = "labelObjectStateMsState4";
			// 
			// labelObjectStateMsState6
			// 
			resources.ApplyResources(labelObjectStateMsState6, "labelObjectStateMsState6");
			labelObjectStateMsState6.Name = "labelObjectStateMsState6";
			// 
			// labelObjectStateMsColorState4
			// 
			this.labelObjectStateMsColorState4.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState4, "labelObjectStateMsColorState4");
			this.labelObjectStateMsColorState4.Name = "labelObjectStateMsColorState4";
			this.labelObjectStateMsColorState4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsColorState5
			// 
			this.labelObjectStateMsColorState5.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState5, "labelObjectStateMsColorState5");
			this.labelObjectStateMsColorState5.Name = "labelObjectStateMsColorState5";
			this.labelObjectStateMsColorState5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState5
			// 
			resources.ApplyResources(labelObjectStateMsState5, "labelObjectStateMsState5");
			labelObjectStateMsState5.Name = "labelObjectStateMsState5";
			// 
			// labelObjectStateMsColorState3
			// 
			this.labelObjectStateMsColorState3.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState3, "labelObjectStateMsColorState3");
			this.labelObjectStateMsColorState3.Name = "labelObjectStateMsColorState3";
			this.labelObjectStateMsColorState3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState1
			// 
			resources.ApplyResources(labelObjectStateMsState1, "labelObjectStateMsState1");
			labelObjectStateMsState1.Name = "labelObjectStateMsState1";
			// 
			// labelObjectStateMsState3
			// 
			resources.ApplyResources(labelObjectStateMsState3, "labelObjectStateMsState3");
			labelObjectStateMsState3.Name = "labelObjectStateMsState3";
			// 
			// labelObjectStateMsColorState1
			// 
			this.labelObjectStateMsColorState1.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState1, "labelObjectStateMsColorState1");
			this.labelObjectStateMsColorState1.Name = "labelObjectStateMsColorState1";
			this.labelObjectStateMsColorState1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsColorState2
			// 
			this.labelObjectStateMsColorState2.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateMsColorState2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateMsColorState2, "labelObjectStateMsColorState2");
			this.labelObjectStateMsColorState2.Name = "labelObjectStateMsColorState2";
			this.labelObjectStateMsColorState2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateMsState2
			// 
			resources.ApplyResources(labelObjectStateMsState2, "labelObjectStateMsState2");
			labelObjectStateMsState2.Name = "labelObjectStateMsState2";
			// 
			// groupBoxObjectStateBinary
			// 
			groupBoxObjectStateBinary.Controls.Add(this.labelObjectStateBinaryColorActive);
			groupBoxObjectStateBinary.Controls.Add(labelObjectStateBinaryActive);
			groupBoxObjectStateBinary.Controls.Add(this.labelObjectStateBinaryColorInactive);
			groupBoxObjectStateBinary.Controls.Add(labelObjectStateBinaryInactive);
			resources.ApplyResources(groupBoxObjectStateBinary, "groupBoxObjectStateBinary");
			groupBoxObjectStateBinary.Name = "groupBoxObjectStateBinary";
			groupBoxObjectStateBinary.TabStop = false;
			// 
			// labelObjectStateBinaryColorActive
			// 
			this.labelObjectStateBinaryColorActive.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateBinaryColorActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateBinaryColorActive, "labelObjectStateBinaryColorActive");
			this.labelObjectStateBinaryColorActive.Name = "labelObjectStateBinaryColorActive";
			this.labelObjectStateBinaryColorActive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateBinaryActive
			// 
			resources.ApplyResources(labelObjectStateBinaryActive, "labelObjectStateBinaryActive");
			labelObjectStateBinaryActive.Name = "labelObjectStateBinaryActive";
			// 
			// labelObjectStateBinaryColorInactive
			// 
			this.labelObjectStateBinaryColorInactive.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateBinaryColorInactive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateBinaryColorInactive, "labelObjectStateBinaryColorInactive");
			this.labelObjectStateBinaryColorInactive.Name = "labelObjectStateBinaryColorInactive";
			this.labelObjectStateBinaryColorInactive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateBinaryInactive
			// 
			resources.ApplyResources(labelObjectStateBinaryInactive, "labelObjectStateBinaryInactive");
			labelObjectStateBinaryInactive.Name = "labelObjectStateBinaryInactive";
			// 
			// groupBoxObjectStateSpecial
			// 
			groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialColorUnspecified);
			groupBoxObjectStateSpecial.Controls.Add(labelObjectStateSpecialUnspecified);
			groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialColorNull);
			groupBoxObjectStateSpecial.Controls.Add(labelObjectStateSpecialNull);
			groupBoxObjectStateSpecial.Controls.Add(this.labelObjectStateSpecialColorDefault);
			groupBoxObjectStateSpecial.Controls.Add(labelObjectStateSpecialDefault);
			resources.ApplyResources(groupBoxObjectStateSpecial, "groupBoxObjectStateSpecial");
			groupBoxObjectStateSpecial.Name = "groupBoxObjectStateSpecial";
			groupBoxObjectStateSpecial.TabStop = false;
			// 
			// labelObjectStateSpecialColorUnspecified
			// 
			this.labelObjectStateSpecialColorUnspecified.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateSpecialColorUnspecified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateSpecialColorUnspecified, "labelObjectStateSpecialColorUnspecified");
			this.labelObjectStateSpecialColorUnspecified.Name = "labelObjectStateSpecialColorUnspecified";
			this.labelObjectStateSpecialColorUnspecified.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateSpecialUnspecified
			// 
			resources.ApplyResources(labelObjectStateSpecialUnspecified, "labelObjectStateSpecialUnspecified");
			labelObjectStateSpecialUnspecified.Name = "labelObjectStateSpecialUnspecified";
			// 
			// labelObjectStateSpecialColorNull
			// 
			this.labelObjectStateSpecialColorNull.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateSpecialColorNull.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateSpecialColorNull, "labelObjectStateSpecialColorNull");
			this.labelObjectStateSpecialColorNull.Name = "labelObjectStateSpecialColorNull";
			this.labelObjectStateSpecialColorNull.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateSpecialNull
			// 
			resources.ApplyResources(labelObjectStateSpecialNull, "labelObjectStateSpecialNull");
			labelObjectStateSpecialNull.Name = "labelObjectStateSpecialNull";
			// 
			// labelObjectStateSpecialColorDefault
			// 
			this.labelObjectStateSpecialColorDefault.BackColor = System.Drawing.Color.Black;
			this.labelObjectStateSpecialColorDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelObjectStateSpecialColorDefault, "labelObjectStateSpecialColorDefault");
			this.labelObjectStateSpecialColorDefault.Name = "labelObjectStateSpecialColorDefault";
			this.labelObjectStateSpecialColorDefault.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelObjectStateSpecialDefault
			// 
			resources.ApplyResources(labelObjectStateSpecialDefault, "labelObjectStateSpecialDefault");
			labelObjectStateSpecialDefault.Name = "labelObjectStateSpecialDefault";
			// 
			// tabPageTrendConfig
			// 
			this.tabPageTrendConfig.Controls.Add(this.groupBoxTrendCurveColors);
			this.tabPageTrendConfig.Controls.Add(this.groupBoxTrendExt);
			this.tabPageTrendConfig.Controls.Add(groupBoxTrendLayout);
			resources.ApplyResources(this.tabPageTrendConfig, "tabPageTrendConfig");
			this.tabPageTrendConfig.Name = "tabPageTrendConfig";
			this.tabPageTrendConfig.UseVisualStyleBackColor = true;
			// 
			// groupBoxTrendCurveColors
			// 
			this.groupBoxTrendCurveColors.Controls.Add(label9);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor10);
			this.groupBoxTrendCurveColors.Controls.Add(label11);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor9);
			this.groupBoxTrendCurveColors.Controls.Add(label13);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor8);
			this.groupBoxTrendCurveColors.Controls.Add(label15);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor7);
			this.groupBoxTrendCurveColors.Controls.Add(label17);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor6);
			this.groupBoxTrendCurveColors.Controls.Add(label7);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor5);
			this.groupBoxTrendCurveColors.Controls.Add(label5);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor4);
			this.groupBoxTrendCurveColors.Controls.Add(label3);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor3);
			this.groupBoxTrendCurveColors.Controls.Add(label2);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor2);
			this.groupBoxTrendCurveColors.Controls.Add(labelTrendCurve1);
			this.groupBoxTrendCurveColors.Controls.Add(this.labelTrendCurveColor1);
			resources.ApplyResources(this.groupBoxTrendCurveColors, "groupBoxTrendCurveColors");
			this.groupBoxTrendCurveColors.Name = "groupBoxTrendCurveColors";
			this.groupBoxTrendCurveColors.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			// 
			// labelTrendCurveColor10
			// 
			this.labelTrendCurveColor10.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor10, "labelTrendCurveColor10");
			this.labelTrendCurveColor10.Name = "labelTrendCurveColor10";
			this.labelTrendCurveColor10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// labelTrendCurveColor9
			// 
			this.labelTrendCurveColor9.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor9, "labelTrendCurveColor9");
			this.labelTrendCurveColor9.Name = "labelTrendCurveColor9";
			this.labelTrendCurveColor9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label13
			// 
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			// 
			// labelTrendCurveColor8
			// 
			this.labelTrendCurveColor8.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor8, "labelTrendCurveColor8");
			this.labelTrendCurveColor8.Name = "labelTrendCurveColor8";
			this.labelTrendCurveColor8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label15
			// 
			resources.ApplyResources(label15, "label15");
			label15.Name = "label15";
			// 
			// labelTrendCurveColor7
			// 
			this.labelTrendCurveColor7.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor7, "labelTrendCurveColor7");
			this.labelTrendCurveColor7.Name = "labelTrendCurveColor7";
			this.labelTrendCurveColor7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label17
			// 
			resources.ApplyResources(label17, "label17");
			label17.Name = "label17";
			// 
			// labelTrendCurveColor6
			// 
			this.labelTrendCurveColor6.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor6, "labelTrendCurveColor6");
			this.labelTrendCurveColor6.Name = "labelTrendCurveColor6";
			this.labelTrendCurveColor6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// labelTrendCurveColor5
			// 
			this.labelTrendCurveColor5.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor5, "labelTrendCurveColor5");
			this.labelTrendCurveColor5.Name = "labelTrendCurveColor5";
			this.labelTrendCurveColor5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// labelTrendCurveColor4
			// 
			this.labelTrendCurveColor4.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor4, "labelTrendCurveColor4");
			this.labelTrendCurveColor4.Name = "labelTrendCurveColor4";
			this.labelTrendCurveColor4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// labelTrendCurveColor3
			// 
			this.labelTrendCurveColor3.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor3, "labelTrendCurveColor3");
			this.labelTrendCurveColor3.Name = "labelTrendCurveColor3";
			this.labelTrendCurveColor3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// labelTrendCurveColor2
			// 
			this.labelTrendCurveColor2.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor2, "labelTrendCurveColor2");
			this.labelTrendCurveColor2.Name = "labelTrendCurveColor2";
			this.labelTrendCurveColor2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelTrendCurve1
			// 
			resources.ApplyResources(labelTrendCurve1, "labelTrendCurve1");
			labelTrendCurve1.Name = "labelTrendCurve1";
			// 
			// labelTrendCurveColor1
			// 
			this.labelTrendCurveColor1.BackColor = System.Drawing.Color.Black;
			this.labelTrendCurveColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendCurveColor1, "labelTrendCurveColor1");
			this.labelTrendCurveColor1.Name = "labelTrendCurveColor1";
			this.labelTrendCurveColor1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// groupBoxTrendExt
			// 
			this.groupBoxTrendExt.Controls.Add(this.checkBoxTrendPrintTrackingData);
			this.groupBoxTrendExt.Controls.Add(this.checkBoxTrendPrintBackground);
			this.groupBoxTrendExt.Controls.Add(this.checkBoxTrendShowWidgets);
			resources.ApplyResources(this.groupBoxTrendExt, "groupBoxTrendExt");
			this.groupBoxTrendExt.Name = "groupBoxTrendExt";
			this.groupBoxTrendExt.TabStop = false;
			// 
			// checkBoxTrendPrintTrackingData
			// 
			resources.ApplyResources(this.checkBoxTrendPrintTrackingData, "checkBoxTrendPrintTrackingData");
			this.checkBoxTrendPrintTrackingData.Name = "checkBoxTrendPrintTrackingData";
			this.checkBoxTrendPrintTrackingData.UseVisualStyleBackColor = true;
			// 
			// checkBoxTrendPrintBackground
			// 
			resources.ApplyResources(this.checkBoxTrendPrintBackground, "checkBoxTrendPrintBackground");
			this.checkBoxTrendPrintBackground.Name = "checkBoxTrendPrintBackground";
			this.checkBoxTrendPrintBackground.UseVisualStyleBackColor = true;
			// 
			// checkBoxTrendShowWidgets
			// 
			resources.ApplyResources(this.checkBoxTrendShowWidgets, "checkBoxTrendShowWidgets");
			this.checkBoxTrendShowWidgets.Name = "checkBoxTrendShowWidgets";
			this.checkBoxTrendShowWidgets.UseVisualStyleBackColor = true;
			// 
			// groupBoxTrendLayout
			// 
			groupBoxTrendLayout.Controls.Add(this.comboBoxTrendBackgroundMode);
			groupBoxTrendLayout.Controls.Add(labelTrendBackgroundMode);
			groupBoxTrendLayout.Controls.Add(labelTrendGrid);
			groupBoxTrendLayout.Controls.Add(this.labelTrendGridColor);
			groupBoxTrendLayout.Controls.Add(labelTrendBack2);
			groupBoxTrendLayout.Controls.Add(this.labelTrendBackColor2);
			groupBoxTrendLayout.Controls.Add(labelTrendBack1);
			groupBoxTrendLayout.Controls.Add(this.labelTrendBackColor1);
			resources.ApplyResources(groupBoxTrendLayout, "groupBoxTrendLayout");
			groupBoxTrendLayout.Name = "groupBoxTrendLayout";
			groupBoxTrendLayout.TabStop = false;
			// 
			// comboBoxTrendBackgroundMode
			// 
			this.comboBoxTrendBackgroundMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTrendBackgroundMode.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxTrendBackgroundMode, "comboBoxTrendBackgroundMode");
			this.comboBoxTrendBackgroundMode.Name = "comboBoxTrendBackgroundMode";
			// 
			// labelTrendBackgroundMode
			// 
			resources.ApplyResources(labelTrendBackgroundMode, "labelTrendBackgroundMode");
			labelTrendBackgroundMode.Name = "labelTrendBackgroundMode";
			// 
			// labelTrendGrid
			// 
			resources.ApplyResources(labelTrendGrid, "labelTrendGrid");
			labelTrendGrid.Name = "labelTrendGrid";
			// 
			// labelTrendGridColor
			// 
			this.labelTrendGridColor.BackColor = System.Drawing.Color.Black;
			this.labelTrendGridColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendGridColor, "labelTrendGridColor");
			this.labelTrendGridColor.Name = "labelTrendGridColor";
			this.labelTrendGridColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelTrendBack2
			// 
			resources.ApplyResources(labelTrendBack2, "labelTrendBack2");
			labelTrendBack2.Name = "labelTrendBack2";
			// 
			// labelTrendBackColor2
			// 
			this.labelTrendBackColor2.BackColor = System.Drawing.Color.Black;
			this.labelTrendBackColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendBackColor2, "labelTrendBackColor2");
			this.labelTrendBackColor2.Name = "labelTrendBackColor2";
			this.labelTrendBackColor2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// labelTrendBack1
			// 
			resources.ApplyResources(labelTrendBack1, "labelTrendBack1");
			labelTrendBack1.Name = "labelTrendBack1";
			// 
			// labelTrendBackColor1
			// 
			this.labelTrendBackColor1.BackColor = System.Drawing.Color.Black;
			this.labelTrendBackColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labelTrendBackColor1, "labelTrendBackColor1");
			this.labelTrendBackColor1.Name = "labelTrendBackColor1";
			this.labelTrendBackColor1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseUp);
			// 
			// SettingsForm
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.SettingsForm_Load);
			groupBoxUser.ResumeLayout(false);
			groupBoxUser.PerformLayout();
			groupBoxUseNativeText.ResumeLayout(false);
			groupBoxUseNativeText.PerformLayout();
			groupBoxProjectDescr.ResumeLayout(false);
			groupBoxProjectDescr.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabPageGenerally.ResumeLayout(false);
			this.tabPageGenerally.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultResolution)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshTime)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			groupBoxGenerallyDatelist.ResumeLayout(false);
			groupBoxGenerallyDatelist.PerformLayout();
			groupBoxGenerallyGrid.ResumeLayout(false);
			groupBoxGenerallyGrid.PerformLayout();
			this.tabPageObjectState.ResumeLayout(false);
			groupBoxObjectStateMultistate.ResumeLayout(false);
			groupBoxObjectStateMultistate.PerformLayout();
			groupBoxObjectStateBinary.ResumeLayout(false);
			groupBoxObjectStateBinary.PerformLayout();
			groupBoxObjectStateSpecial.ResumeLayout(false);
			groupBoxObjectStateSpecial.PerformLayout();
			this.tabPageTrendConfig.ResumeLayout(false);
			this.groupBoxTrendCurveColors.ResumeLayout(false);
			this.groupBoxTrendCurveColors.PerformLayout();
			this.groupBoxTrendExt.ResumeLayout(false);
			this.groupBoxTrendExt.PerformLayout();
			groupBoxTrendLayout.ResumeLayout(false);
			groupBoxTrendLayout.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
