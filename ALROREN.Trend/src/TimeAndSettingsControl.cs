/*
 * A toolbar control that lets the user choose the time window of the owning trend view and pushes
 * it to the trend control as MinTime/MaxTime in UTC. The startTime/endTime fields hold the same
 * window in local time and mirror the date and day-time pickers, and ValueChanged handlers keep
 * each date picker equal to its day-time partner. Picking a range type in the combo snaps the
 * window to a day, week, month or year. The arrow buttons shift the window through
 * adjustPickersbyUpDown and each chart area's MoveIntervalsLeftRight, and the accept button
 * applies a free from-to range capped by MaxYears.
 */
using ALROREN.Trend.TrendControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ALROREN.Trend
{
	/// <summary>
	/// Exposes ITrendNavigation through explicit members at the end that forward to the inherited
	/// Control members.
	/// </summary>
	internal class TimeAndSettingsControl : System.Windows.Forms.UserControl, ITrendNavigation
	{
		private System.Windows.Forms.ToolStripLabel labelFromDate;
		private System.Windows.Forms.ToolStripLabel labelToDate;
		private System.Windows.Forms.ToolStripContainer toolStripContainerTimeDialog;
        private System.Windows.Forms.ToolStrip toolStripTimeDialog;
		private System.Windows.Forms.ToolStripButton buttonSettings;
		private System.Windows.Forms.ToolStripButton buttonPrint;
		private System.Windows.Forms.ToolStripSeparator separatorSettingsFromTimeRange;
		private System.Windows.Forms.ToolStripButton buttonPreviousTimeInterval;
		private System.Windows.Forms.ToolStripButton buttonNextTimeInterval;
		private System.Windows.Forms.ToolStripButton buttonAccept;
		private System.Windows.Forms.ToolStripButton buttonZoomOriginal;
		private System.Windows.Forms.ToolStripButton buttonZoomOut;
		private System.Windows.Forms.ComboBox comboBoxTimeRangeType;
		private System.Windows.Forms.DateTimePicker dateTimePickerToDayTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerFromDayTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerToDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerFromDate;
        private System.Windows.Forms.ToolStripButton buttonTracking;

		/// <summary>
		/// The trend whose TrendControl receives every time, zoom and tracking change made here.
		/// </summary>
		private Trend ownerTrend;
		/// <summary>
		/// Local-time copies of the picker window; setNewIntervall reads them, so they must be
		/// assigned before it is called.
		/// </summary>
		private DateTime startTime, endTime;

		public TimeAndSettingsControl(Trend tr)
		{
			InitializeComponent();

			// Item order matters: indexes 0 to 4 are mapped to TimeRangeType by
			// ComboBoxTimeRangeTypeSelectedIndex, and buttonAccept_Click selects index 4 for a
			// free range.
			comboBoxTimeRangeType.Items.Add(ResourceStrings.IDS_DAY);
			comboBoxTimeRangeType.Items.Add(ResourceStrings.IDS_WEEK);
			comboBoxTimeRangeType.Items.Add(ResourceStrings.IDS_MONTH);
			comboBoxTimeRangeType.Items.Add(ResourceStrings.IDS_YEAR);
			comboBoxTimeRangeType.Items.Add(ResourceStrings.IDS_FROMTO);
			// Must be assigned before the selection below, because that selection raises
			// SelectedValueChanged, whose handler uses ownerTrend.
			this.ownerTrend = tr;

			// Moving from no selection to the day item raises SelectedValueChanged, which snaps
			// the pickers to a day and pushes it through setNewIntervall.
			comboBoxTimeRangeType.SelectedItem = ResourceStrings.IDS_DAY;

			comboBoxTimeRangeType.DropDownStyle = ComboBoxStyle.DropDownList;

			// The zoom buttons start with the same Enabled state as the trend's zoom menu items;
			// SetZoomOutEnabled and SetZoomOriginalEnabled keep them in step later.
			this.buttonZoomOut.Enabled = this.ownerTrend.TrendControl.menuItemZoomOut.Enabled;
			this.buttonZoomOriginal.Enabled = this.ownerTrend.TrendControl.menuItemOriginalZoom.Enabled;

			startTime = System.DateTime.Now;
			startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 0, 0, 0);
			endTime = startTime.AddDays(1);

			DateTime today = System.DateTime.Now;
			// Local midnight today is converted to UTC for the trend, e.g. at UTC+1 it becomes
			// 23:00 UTC of the previous day; the local fields are then read back from the trend so
			// both agree.
			this.ownerTrend.TrendControl.MinTime = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0).ToUniversalTime();
			this.ownerTrend.TrendControl.MaxTime = this.ownerTrend.TrendControl.MinTime.AddDays(1);
			
			endTime = this.ownerTrend.TrendControl.MaxTime.ToLocalTime();
			startTime = this.ownerTrend.TrendControl.MinTime.ToLocalTime();
			// Setting a date picker also raises its ValueChanged, which copies the value into the
			// day-time picker, so the following line repeats that copy.
			this.dateTimePickerFromDate.Value = startTime;
			this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
			this.dateTimePickerToDate.Value = endTime;
			this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;

			// Each index counts items already inserted, and two inserts at one index put the later
			// one first, giving: previous, combo, next, from label, from date, from time, to
			// label, to date, to time, accept.
			this.toolStripTimeDialog.Items.Insert(7, new ToolStripControlHost(this.comboBoxTimeRangeType));
			this.toolStripTimeDialog.Items.Insert(10, new ToolStripControlHost(this.dateTimePickerFromDayTime));
			this.toolStripTimeDialog.Items.Insert(10, new ToolStripControlHost(this.dateTimePickerFromDate));
			this.toolStripTimeDialog.Items.Insert(13, new ToolStripControlHost(this.dateTimePickerToDayTime));
			this.toolStripTimeDialog.Items.Insert(13, new ToolStripControlHost(this.dateTimePickerToDate));

			// The control is made as tall as its tool strip.
			this.Height = this.toolStripTimeDialog.Height;
			SizeF whichScale = tr.TrendControl.FactorScale;
			// When either FactorScale dimension is above 1, the width factor is reduced by 0.2
			// before scaling, e.g. 1.5 by 1.5 becomes 1.3 by 1.5.
			if (whichScale.Width > 1F || whichScale.Height > 1F)
				scale(new SizeF(whichScale.Width - .2F, whichScale.Height));
		}

		/// <summary>
		/// Owner-draws each combo entry with centered text and a right-to-left format, using the
		/// item state's colors and focus rectangle.
		/// </summary>
		private void comboBoxTimeRangeType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Index -1 means no item to draw, so nothing is painted.
			if (e.Index == -1)
				return;

			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

			ComboBox control = sender as ComboBox;
			using (SolidBrush brush = new SolidBrush(e.ForeColor))
			{
				e.DrawBackground();

				StringFormat strFmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
				strFmt.Alignment = StringAlignment.Center;
				strFmt.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(control.Items[e.Index].ToString(), e.Font, brush, e.Bounds, strFmt);
				
				e.DrawFocusRectangle();
			}
		}

		private void buttonTracking_Click(object sender, EventArgs e)
		{
			// The cast requires this control to be hosted directly in a TrendCtrl; any other
			// parent type throws here.
			TrendControl.TrendCtrl ownerTrendCtrl = (TrendControl.TrendCtrl)this.Parent;
			ownerTrendCtrl.SwitchTracking();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from the resource file and wires the picker, combo and button
		/// handlers, so code in the constructor after this call already raises them.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TimeAndSettingsControl));
			toolStripContainerTimeDialog = new ToolStripContainer();
			dateTimePickerToDayTime = new DateTimePicker();
			dateTimePickerFromDayTime = new DateTimePicker();
			dateTimePickerToDate = new DateTimePicker();
			dateTimePickerFromDate = new DateTimePicker();
			comboBoxTimeRangeType = new ComboBox();
			toolStripTimeDialog = new ToolStrip();
			buttonSettings = new ToolStripButton();
			buttonTracking = new ToolStripButton();
			buttonZoomOriginal = new ToolStripButton();
			buttonZoomOut = new ToolStripButton();
			buttonPrint = new ToolStripButton();
			separatorSettingsFromTimeRange = new ToolStripSeparator();
			buttonPreviousTimeInterval = new ToolStripButton();
			buttonNextTimeInterval = new ToolStripButton();
			labelFromDate = new ToolStripLabel();
			labelToDate = new ToolStripLabel();
			buttonAccept = new ToolStripButton();
			toolStripContainerTimeDialog.ContentPanel.SuspendLayout();
			toolStripContainerTimeDialog.TopToolStripPanel.SuspendLayout();
			toolStripContainerTimeDialog.SuspendLayout();
			toolStripTimeDialog.SuspendLayout();
			SuspendLayout();
			// 
			// toolStripContainerTimeDialog.BottomToolStripPanel
			// 
			resources.ApplyResources(toolStripContainerTimeDialog.BottomToolStripPanel, "toolStripContainerTimeDialog.BottomToolStripPanel");
			toolStripContainerTimeDialog.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainerTimeDialog.ContentPanel
			// 
			toolStripContainerTimeDialog.ContentPanel.Controls.Add(dateTimePickerToDayTime);
			toolStripContainerTimeDialog.ContentPanel.Controls.Add(dateTimePickerFromDayTime);
			toolStripContainerTimeDialog.ContentPanel.Controls.Add(dateTimePickerToDate);
			toolStripContainerTimeDialog.ContentPanel.Controls.Add(dateTimePickerFromDate);
			toolStripContainerTimeDialog.ContentPanel.Controls.Add(comboBoxTimeRangeType);
			resources.ApplyResources(toolStripContainerTimeDialog.ContentPanel, "toolStripContainerTimeDialog.ContentPanel");
			resources.ApplyResources(toolStripContainerTimeDialog, "toolStripContainerTimeDialog");
			// 
			// toolStripContainerTimeDialog.LeftToolStripPanel
			// 
			resources.ApplyResources(toolStripContainerTimeDialog.LeftToolStripPanel, "toolStripContainerTimeDialog.LeftToolStripPanel");
			toolStripContainerTimeDialog.LeftToolStripPanelVisible = false;
			toolStripContainerTimeDialog.Name = "toolStripContainerTimeDialog";
			// 
			// toolStripContainerTimeDialog.RightToolStripPanel
			// 
			resources.ApplyResources(toolStripContainerTimeDialog.RightToolStripPanel, "toolStripContainerTimeDialog.RightToolStripPanel");
			toolStripContainerTimeDialog.RightToolStripPanelVisible = false;
			// 
			// toolStripContainerTimeDialog.TopToolStripPanel
			// 
			resources.ApplyResources(toolStripContainerTimeDialog.TopToolStripPanel, "toolStripContainerTimeDialog.TopToolStripPanel");
			toolStripContainerTimeDialog.TopToolStripPanel.Controls.Add(toolStripTimeDialog);
			// 
			// dateTimePickerToDayTime
			// 
			resources.ApplyResources(dateTimePickerToDayTime, "dateTimePickerToDayTime");
			dateTimePickerToDayTime.Format = DateTimePickerFormat.Custom;
			dateTimePickerToDayTime.Name = "dateTimePickerToDayTime";
			dateTimePickerToDayTime.ShowUpDown = true;
			dateTimePickerToDayTime.ValueChanged += dateTimePickerToDayTime_ValueChanged;
			// 
			// dateTimePickerFromDayTime
			// 
			resources.ApplyResources(dateTimePickerFromDayTime, "dateTimePickerFromDayTime");
			dateTimePickerFromDayTime.Format = DateTimePickerFormat.Custom;
			dateTimePickerFromDayTime.Name = "dateTimePickerFromDayTime";
			dateTimePickerFromDayTime.ShowUpDown = true;
			dateTimePickerFromDayTime.ValueChanged += dateTimePickerFromDayTime_ValueChanged;
			// 
			// dateTimePickerToDate
			// 
			resources.ApplyResources(dateTimePickerToDate, "dateTimePickerToDate");
			dateTimePickerToDate.Format = DateTimePickerFormat.Short;
			dateTimePickerToDate.Name = "dateTimePickerToDate";
			dateTimePickerToDate.Value = new DateTime(2005, 11, 22, 1, 0, 0, 0);
			dateTimePickerToDate.ValueChanged += dateTimePickerToDate_ValueChanged;
			// 
			// dateTimePickerFromDate
			// 
			resources.ApplyResources(dateTimePickerFromDate, "dateTimePickerFromDate");
			dateTimePickerFromDate.Format = DateTimePickerFormat.Short;
			dateTimePickerFromDate.Name = "dateTimePickerFromDate";
			dateTimePickerFromDate.Value = new DateTime(2005, 11, 22, 0, 0, 0, 0);
			dateTimePickerFromDate.ValueChanged += dateTimePickerFromDate_ValueChanged;
			// 
			// comboBoxTimeRangeType
			// 
			comboBoxTimeRangeType.DrawMode = DrawMode.OwnerDrawFixed;
			resources.ApplyResources(comboBoxTimeRangeType, "comboBoxTimeRangeType");
			comboBoxTimeRangeType.Name = "comboBoxTimeRangeType";
			comboBoxTimeRangeType.DrawItem += comboBoxTimeRangeType_DrawItem;
			comboBoxTimeRangeType.SelectionChangeCommitted += comboBoxTimeRangeType_SelectionChangeCommitted;
			comboBoxTimeRangeType.SelectedValueChanged += comboBoxTimeRangeType_SelectedValueChanged;
			// 
			// toolStripTimeDialog
			// 
			resources.ApplyResources(toolStripTimeDialog, "toolStripTimeDialog");
			toolStripTimeDialog.ImageScalingSize = new Size(32, 32);
			toolStripTimeDialog.Items.AddRange(new ToolStripItem[] {
            buttonSettings,
            buttonTracking,
            buttonZoomOriginal,
            buttonZoomOut,
            buttonPrint,
            separatorSettingsFromTimeRange,
            buttonPreviousTimeInterval,
            buttonNextTimeInterval,
            labelFromDate,
            labelToDate,
            buttonAccept});
			toolStripTimeDialog.Name = "toolStripTimeDialog";
			toolStripTimeDialog.Stretch = true;
			// 
			// buttonSettings
			// 
			buttonSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
			buttonSettings.Image = ResourceStrings.Settings;
			resources.ApplyResources(buttonSettings, "buttonSettings");
			buttonSettings.Name = "buttonSettings";
			buttonSettings.Click += buttonSettings_Click;
			// 
			// buttonTracking
			// 
			buttonTracking.DisplayStyle = ToolStripItemDisplayStyle.Image;
			buttonTracking.Image = ResourceStrings.TrendTracking;
			resources.ApplyResources(buttonTracking, "buttonTracking");
			buttonTracking.Name = "buttonTracking";
			buttonTracking.Click += buttonTracking_Click;
			// 
			// buttonZoomOriginal
			// 
			buttonZoomOriginal.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(buttonZoomOriginal, "buttonZoomOriginal");
			buttonZoomOriginal.Image = ResourceStrings.ZoomOriginal;
			buttonZoomOriginal.Name = "buttonZoomOriginal";
			buttonZoomOriginal.Click += buttonsZooming_Click;
			// 
			// buttonZoomOut
			// 
			buttonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(buttonZoomOut, "buttonZoomOut");
			buttonZoomOut.Image = ResourceStrings.ZoomOut;
			buttonZoomOut.Name = "buttonZoomOut";
			buttonZoomOut.Click += buttonsZooming_Click;
			// 
			// buttonPrint
			// 
			buttonPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			buttonPrint.Image = ResourceStrings.Print;
			resources.ApplyResources(buttonPrint, "buttonPrint");
			buttonPrint.Name = "buttonPrint";
			buttonPrint.Click += buttonPrint_Click;
			// 
			// separatorSettingsFromTimeRange
			// 
			separatorSettingsFromTimeRange.Name = "separatorSettingsFromTimeRange";
			resources.ApplyResources(separatorSettingsFromTimeRange, "separatorSettingsFromTimeRange");
			// 
			// buttonPreviousTimeInterval
			// 
			buttonPreviousTimeInterval.DisplayStyle = ToolStripItemDisplayStyle.Image;
			buttonPreviousTimeInterval.Image = ResourceStrings.ArrowLeft;
			resources.ApplyResources(buttonPreviousTimeInterval, "buttonPreviousTimeInterval");
			buttonPreviousTimeInterval.Name = "buttonPreviousTimeInterval";
			buttonPreviousTimeInterval.Click += buttonPreviousTimeInterval_Click;
			// 
			// buttonNextTimeInterval
			// 
			buttonNextTimeInterval.DisplayStyle = ToolStripItemDisplayStyle.Image;
			buttonNextTimeInterval.Image = ResourceStrings.ArrowRight;
			resources.ApplyResources(buttonNextTimeInterval, "buttonNextTimeInterval");
			buttonNextTimeInterval.Name = "buttonNextTimeInterval";
			buttonNextTimeInterval.Click += buttonNextTimeInterval_Click;
			// 
			// labelFromDate
			// 
			labelFromDate.Name = "labelFromDate";
			resources.ApplyResources(labelFromDate, "labelFromDate");
			// 
			// labelToDate
			// 
			labelToDate.Name = "labelToDate";
			resources.ApplyResources(labelToDate, "labelToDate");
			// 
			// buttonAccept
			// 
			buttonAccept.DisplayStyle = ToolStripItemDisplayStyle.Image;
			buttonAccept.Image = ResourceStrings.Refresh;
			resources.ApplyResources(buttonAccept, "buttonAccept");
			buttonAccept.Name = "buttonAccept";
			buttonAccept.Click += buttonAccept_Click;
			// 
			// TimeAndSettingsControl
			// 
			this.Controls.Add(toolStripContainerTimeDialog);
			this.Name = "TimeAndSettingsControl";
			resources.ApplyResources(this, "$this");
			toolStripContainerTimeDialog.ContentPanel.ResumeLayout(false);
			toolStripContainerTimeDialog.TopToolStripPanel.ResumeLayout(false);
			toolStripContainerTimeDialog.TopToolStripPanel.PerformLayout();
			toolStripContainerTimeDialog.ResumeLayout(false);
			toolStripContainerTimeDialog.PerformLayout();
			toolStripTimeDialog.ResumeLayout(false);
			toolStripTimeDialog.PerformLayout();
			ResumeLayout(false);

		}

		#region RemoveFocus, GetTimeDialogHeight...
		public void RemoveFocus()
		{
			// Clearing the active control takes keyboard focus off the pickers and the combo.
			this.ActiveControl = null;
		}
		public int GetTimeDialogToolStripHeight()
		{
			return this.toolStripTimeDialog.Height;
		}
		public void SetZoomOriginalEnabled(Boolean enabledState)
		{
			this.buttonZoomOriginal.Enabled = enabledState;
		}
		public void SetZoomOutEnabled(Boolean enabledState)
		{
			this.buttonZoomOut.Enabled = enabledState;
		}
		public bool GetButtonNextTimeState()
		{
			return this.buttonNextTimeInterval.Enabled;
		}
		public bool GetButtonPreviousTimeState()
		{
			return this.buttonPreviousTimeInterval.Enabled;
		}

		/// <summary>
		/// Returns true regardless of the next button's Enabled state, unlike
		/// GetButtonNextTimeState.
		/// </summary>
		public bool GetButtonNextTimeStateEnabled()
		{
			return true;
		}
		/// <summary>
		/// Translates the combo index 0 to 4 into a TimeRangeType; any other index, such as -1 with
		/// nothing selected, yields FromTo.
		/// </summary>
		public TimeRangeType ComboBoxTimeRangeTypeSelectedIndex
		{
			get
			{
				TimeRangeType timeRange = TimeRangeType.FromTo;
				switch (this.comboBoxTimeRangeType.SelectedIndex)
				{
					case 0:
						timeRange = TimeRangeType.Day;
						break;
					case 1:
						timeRange = TimeRangeType.Week;
						break;
					case 2:
						timeRange = TimeRangeType.Month;
						break;
					case 3:
						timeRange = TimeRangeType.Year;
						break;
					case 4:
						timeRange = TimeRangeType.FromTo;
						break;
				}
				return timeRange;
			}
			set
			{
				// Unknown and FromTo both select index 4; a changed index raises
				// SelectedValueChanged, which realigns the pickers and pushes the window.
				int timeRange = 0;
				switch (value)
				{
					case TimeRangeType.Day:
						timeRange = 0;
						break;
					case TimeRangeType.Week:
						timeRange = 1;
						break;
					case TimeRangeType.Month:
						timeRange = 2;
						break;
					case TimeRangeType.Year:
						timeRange = 3;
						break;
					case TimeRangeType.FromTo:
						timeRange = 4;
						break;
					case TimeRangeType.Unknown:
						timeRange = 4;
						break;
				}
				this.comboBoxTimeRangeType.SelectedIndex = timeRange;
			}
		}

		/// <summary>
		/// Cap for buttonAccept_Click, turned into days as MaxYears times 366 truncated, e.g. the
		/// default 2.0 allows 732 days.
		/// </summary>
		private double maxYears = 2.0;
		public double MaxYears
		{
			get { return maxYears; }
			set { maxYears = value; }
		}

		/// <summary>
		/// Scales this control's bounds and then each direct child control by the same factor.
		/// </summary>
		private void scale(SizeF factor)
		{
			this.ScaleControl(factor, BoundsSpecified.All);
			foreach (Control c in this.Controls)
			{
				c.Scale(factor);
			}
		}

		/// <summary>
		/// Normalizes startTime/endTime, writes them to the trend as UTC, starts its refresh timer
		/// and notifies it of the time change.
		/// </summary>
		private void setNewIntervall()
		{
			// An empty window is widened by one minute, e.g. 10:00 to 10:00 becomes 10:00 to
			// 10:01, and the to pickers show the new end.
			if (startTime == endTime)
			{
				endTime = endTime.AddMinutes(1);
				this.dateTimePickerToDate.Value = endTime;
				this.dateTimePickerToDayTime.Value = endTime;
			}
			else if (startTime > endTime)
			{
				// A reversed window is swapped, e.g. from 12:00 to 08:00 becomes 08:00 to 12:00,
				// and all four pickers are rewritten.
				DateTime tempTime = startTime;
				startTime = endTime;
				endTime = tempTime;
				this.dateTimePickerFromDate.Value = startTime;
				this.dateTimePickerFromDayTime.Value = startTime;
				this.dateTimePickerToDate.Value = endTime;
				this.dateTimePickerToDayTime.Value = endTime;
			}
			
			this.ownerTrend.TrendControl.MinTime = startTime.ToUniversalTime();
			this.ownerTrend.TrendControl.MaxTime = endTime.ToUniversalTime();
			this.ownerTrend.TrendControl.timerRefreshControl.Start();						
			this.ownerTrend.TrendControl.LaunchOnTimeChange();
		}

		/// <summary>
		/// Mode 1 moves the window one step earlier and mode 2 one step later; the step follows the
		/// selected range type, and the click handlers pass only these two values.
		/// </summary>
		private void adjustPickersbyUpDown(int mode)
		{
			DateTime tmpMinTime, tmpMaxTime;

			// Zoom stacks of every area are cleared first, so the step applies to the unzoomed
			// window.
			for (int i = 0; i < this.ownerTrend.TrendControl.AreaCount; i++)
			{
				this.ownerTrend.TrendControl.GetAreaByAreaIndex(i).ClearZoomStackOnly();
			}
			
			if (mode == 1)
			{
				if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_DAY)
				{
					// The start is cut to midnight and moved back one day, and the end is one day
					// after it, e.g. 14:30 on the 10th gives the 9th 00:00 to the 10th 00:00.
					this.dateTimePickerFromDate.Value = this.dateTimePickerFromDate.Value.Date.AddDays(-1);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
					this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddDays(1);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
				}
				else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_WEEK)
				{
					this.dateTimePickerFromDate.Value = this.dateTimePickerFromDate.Value.Date.AddDays(-7);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
					this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddDays(7);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
				}
				else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_MONTH)
				{
					this.dateTimePickerFromDate.Value = this.dateTimePickerFromDate.Value.Date.AddMonths(-1);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
					this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddMonths(1);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
				}
				else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_YEAR)
				{
					this.dateTimePickerFromDate.Value = this.dateTimePickerFromDate.Value.Date.AddYears(-1);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
					this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddYears(1);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
				}
				else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_FROMTO)
				{
					// The start is reset to the trend's current MinTime, then the window moves
					// back by its own length in ticks, e.g. 08:00 to 12:00 becomes 04:00 to 08:00.
					this.dateTimePickerFromDate.Value = this.ownerTrend.TrendControl.MinTime.ToLocalTime();
					long l = this.dateTimePickerToDate.Value.Ticks - this.dateTimePickerFromDate.Value.Ticks;
					this.dateTimePickerFromDate.Value = this.dateTimePickerFromDate.Value.AddTicks(-l);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
					this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddTicks(l);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
				}
			} // adjustButtonPressed: -1
			else if (mode == 2)
			{
				if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_DAY)
				{
					this.dateTimePickerToDate.Value = this.dateTimePickerToDate.Value.Date.AddDays(1);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
					this.dateTimePickerFromDate.Value = this.dateTimePickerToDate.Value.AddDays(-1);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				}
				else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_WEEK)
				{
					this.dateTimePickerToDate.Value = this.dateTimePickerToDate.Value.AddDays(7);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
					this.dateTimePickerFromDate.Value = this.dateTimePickerToDate.Value.AddDays(-7);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				}
				else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_MONTH)
				{
					this.dateTimePickerToDate.Value = this.dateTimePickerToDate.Value.Date.AddMonths(1);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
					this.dateTimePickerFromDate.Value = this.dateTimePickerToDate.Value.AddMonths(-1);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				}
				else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_YEAR)
				{
					this.dateTimePickerToDate.Value = this.dateTimePickerToDate.Value.Date.AddYears(1);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
					this.dateTimePickerFromDate.Value = this.dateTimePickerToDate.Value.AddYears(-1);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				}
				else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStringsTrendCtrl.IDS_FROMTO)
				{
					// The end moves forward by the window length and the start follows it, e.g.
					// 08:00 to 12:00 becomes 12:00 to 16:00.
					this.dateTimePickerFromDate.Value = this.ownerTrend.TrendControl.MinTime.ToLocalTime();
					long l = this.dateTimePickerToDate.Value.Ticks - this.dateTimePickerFromDate.Value.Ticks;
					this.dateTimePickerToDate.Value = this.dateTimePickerToDate.Value.AddTicks(l);
					this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
					this.dateTimePickerFromDate.Value = this.dateTimePickerToDate.Value.AddTicks(-l);
					this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				}
			}

			// The fields take the new picker values; this path does not call setNewIntervall, and
			// the trend window comes from the area results below instead.
			this.endTime = this.dateTimePickerToDate.Value;
			this.startTime = this.dateTimePickerFromDate.Value;

			// Calendar navigation changes
			tmpMinTime = this.ownerTrend.TrendControl.MinTime;
			// The trend's UTC window is captured once, so every non-compare area shifts the same
			// starting window even after the loop has overwritten MinTime/MaxTime.
			tmpMaxTime = this.ownerTrend.TrendControl.MaxTime;
			for (int i = 0; i < ownerTrend.TrendControl.Areas.Length; i++)
			{
				TrendControl.ChartArea tmpArea = (TrendControl.ChartArea)this.ownerTrend.TrendControl.Areas[i];

				DateTime tmpCompareAreaMinTime, tmpCompareAreaMaxTime;
				// Compare areas shift their own compare window; other areas shift the trend
				// window, converted to local time.
				if (tmpArea.IsCompareArea)
				{
					tmpCompareAreaMinTime = tmpArea.CompareBeginTime;
					tmpCompareAreaMaxTime = tmpArea.CompareEndTime;
				}
				else
				{
					tmpCompareAreaMinTime = tmpMinTime.ToLocalTime();
					tmpCompareAreaMaxTime = tmpMaxTime.ToLocalTime();
				}
				DateTime[] tmpReturn = new DateTime[2];
				// The direction of -1 or 1 and the selected combo text tell the area how far to
				// move; tmpReturn holds the new start and end.
				if (mode == 1)
					tmpReturn = tmpArea.MoveIntervalsLeftRight(tmpCompareAreaMinTime, tmpCompareAreaMaxTime, -1, (string)this.comboBoxTimeRangeType.SelectedItem);
				else if (mode == 2)
					tmpReturn = tmpArea.MoveIntervalsLeftRight(tmpCompareAreaMinTime, tmpCompareAreaMaxTime, 1, (string)this.comboBoxTimeRangeType.SelectedItem);

				// Only non-compare results are written back as UTC; with several such areas the
				// last one's result is kept.
				if (!tmpArea.IsCompareArea)
				{
					this.ownerTrend.TrendControl.MinTime = tmpReturn[0].ToUniversalTime();
					this.ownerTrend.TrendControl.MaxTime = tmpReturn[1].ToUniversalTime();
				}
			} // end for

			// The trend is notified after all areas have moved.
			this.ownerTrend.TrendControl.LaunchOnTimeChange();
		} // end private void adjustPickersbyUpDown(int mode)

		#endregion

		/// <summary>
		/// Takes local times, sets pickers and fields, then lets setNewIntervall normalize and push
		/// them; the combo selection is left unchanged.
		/// </summary>
		public void SetTimePickerTimesDirectlyFromTo(DateTime fromTime, DateTime toTime)
		{
			this.dateTimePickerFromDate.Value = fromTime;
			this.dateTimePickerFromDayTime.Value = fromTime;
			this.dateTimePickerToDate.Value = toTime;
			this.dateTimePickerToDayTime.Value = toTime;
			this.startTime = fromTime;
			this.endTime = toTime;
			setNewIntervall();
		}

		/// <summary>
		/// Converts UTC inputs to local time for pickers and fields, then selects the from-to item;
		/// if that changes the selection, its handler pushes the window through setNewIntervall.
		/// </summary>
		public void SetTimePickerTimesUTCLocalFromTo(DateTime fromTime, DateTime toTime)
		{
			this.dateTimePickerFromDate.Value = fromTime.ToLocalTime();
			this.dateTimePickerFromDayTime.Value = fromTime.ToLocalTime();
			this.dateTimePickerToDate.Value = toTime.ToLocalTime();
			this.dateTimePickerToDayTime.Value = toTime.ToLocalTime();
			this.startTime = fromTime.ToLocalTime();
			this.endTime = toTime.ToLocalTime();
			this.comboBoxTimeRangeType.SelectedItem = ResourceStrings.IDS_FROMTO;
		}

		public void SetTimePickerCompareAreaTimesUTCLocalFromTo(DateTime fromTime, DateTime toTime)
		{
		}

		/// <summary>
		/// Returns from date, from time, to date and to time in that order; the synchronized pairs
		/// normally hold equal values.
		/// </summary>
		public DateTime[] GetTimePickerTimes()
		{
			DateTime[] arrTimePickerTimes = new DateTime[] 
			{	this.dateTimePickerFromDate.Value, 
				this.dateTimePickerFromDayTime.Value,
				this.dateTimePickerToDate.Value,
				this.dateTimePickerToDayTime.Value
			};
			return arrTimePickerTimes;
		}

		public void SetTimeIntervalArrowsDisableState(bool leftArrDisable, bool rightArrDisable)
		{
			// Each argument disables its arrow when true and enables it when false.
			if (leftArrDisable)
				this.buttonPreviousTimeInterval.Enabled = false;
			else
				this.buttonPreviousTimeInterval.Enabled = true;

			if (rightArrDisable)
				this.buttonNextTimeInterval.Enabled = false;
			else
				this.buttonNextTimeInterval.Enabled = true;
		}
		
		public void SetTrackingButtonState(bool state)
		{
			this.buttonTracking.CheckState = CheckState.Unchecked;		// first remove set-button state, otherwise no change event will fire
			// The button ends up Checked only when state is true.
			if (state)
				this.buttonTracking.CheckState = CheckState.Checked;
		}

		public void SetTrackingButtonEnabled(bool enable)
		{
			this.buttonTracking.Enabled = enable;
		}

		#region ButtonClicks
		private void buttonSettings_Click(object sender, EventArgs e)
		{
			// Track-line refresh is switched off while the configuration menu action runs and
			// switched back on once it returns.
			this.ownerTrend.TrendControl.RefreshTrackLine = false;
			this.ownerTrend.menuItemConfiguration.PerformClick();
			this.ownerTrend.TrendControl.RefreshTrackLine = true;
		}
		/// <summary>
		/// These four handlers keep each date picker and its day-time picker equal; the echo stops
		/// because setting an unchanged Value raises no further ValueChanged.
		/// </summary>
		private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
		{
			dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
		}
		private void dateTimePickerFromDayTime_ValueChanged(object sender, EventArgs e)
		{
			dateTimePickerFromDate.Value = dateTimePickerFromDayTime.Value;
		}
		private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
		{
			dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
		}
		private void dateTimePickerToDayTime_ValueChanged(object sender, EventArgs e)
		{
			dateTimePickerToDate.Value = dateTimePickerToDayTime.Value;
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			// Track-line refresh is switched off for the duration of printing the trend control.
			this.ownerTrend.TrendControl.RefreshTrackLine = false;
			this.ownerTrend.Print(this.ownerTrend.TrendControl);
			this.ownerTrend.TrendControl.RefreshTrackLine = true;
		}
		private void buttonsZooming_Click(object sender, EventArgs e)
		{
			// One handler serves both zoom buttons: zoom out calls Unzoom on every area, and
			// original zoom calls UnzoomAll on every area.
			if ((ToolStripButton)sender == buttonZoomOut)
			{
				for (int i = 0; i < this.ownerTrend.TrendControl.AreaCount; i++)
				{
					this.ownerTrend.TrendControl.GetAreaByAreaIndex(i).Unzoom();
				}
			}
			else if ((ToolStripButton)sender == buttonZoomOriginal)
			{
				for (int i = 0; i < this.ownerTrend.TrendControl.AreaCount; i++)
				{
					this.ownerTrend.TrendControl.GetAreaByAreaIndex(i).UnzoomAll();
				}
			}
		}
		private void buttonPreviousTimeInterval_Click(object sender, EventArgs e)
		{
			adjustPickersbyUpDown(1);
		}

		private void buttonNextTimeInterval_Click(object sender, EventArgs e)
		{
			adjustPickersbyUpDown(2);
		}

		#endregion

		/// <summary>
		/// Runs only for a selection made by the user, clearing each area's zoom stack;
		/// programmatic changes reach only SelectedValueChanged.
		/// </summary>
		private void comboBoxTimeRangeType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			for (int i = 0; i < this.ownerTrend.TrendControl.AreaCount; i++)
			{
				this.ownerTrend.TrendControl.GetAreaByAreaIndex(i).ClearZoomStackOnly();
			}
		}
		/// <summary>
		/// Snaps the pickers to whole periods for the selected range type, then pushes the window
		/// and resets every area's compare window.
		/// </summary>
		private void comboBoxTimeRangeType_SelectedValueChanged(object sender, System.EventArgs e)
		{
			DayOfWeek tmpDayOfWeek = DayOfWeek.Sunday;
			int dayshift = 0;
			if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStrings.IDS_DAY)
			{
				// The day containing the current start is used, e.g. 15:20 on the 10th gives the
				// 10th 00:00 to the 11th 00:00.
				this.dateTimePickerToDate.Value = new DateTime(dateTimePickerFromDate.Value.Year, dateTimePickerFromDate.Value.Month, dateTimePickerFromDate.Value.Day, 0, 0, 0);
				this.dateTimePickerFromDate.Value = this.dateTimePickerToDate.Value;
				this.dateTimePickerFromDate.Value = new DateTime(dateTimePickerFromDate.Value.Year, dateTimePickerFromDate.Value.Month, dateTimePickerFromDate.Value.Day, 0, 0, 0);
				this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddDays(1);
				this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
			}
			else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStrings.IDS_WEEK)
			{
				// The start moves back to the Monday of its week, with Sunday going back six days,
				// and the window runs seven days from that Monday's midnight.
				tmpDayOfWeek = this.dateTimePickerFromDate.Value.DayOfWeek;
				switch (tmpDayOfWeek)
				{
					case DayOfWeek.Monday:
						dayshift = 0;
						break;
					case DayOfWeek.Tuesday:
						dayshift = -1;
						break;
					case DayOfWeek.Wednesday:
						dayshift = -2;
						break;
					case DayOfWeek.Thursday:
						dayshift = -3;
						break;
					case DayOfWeek.Friday:
						dayshift = -4;
						break;
					case DayOfWeek.Saturday:
						dayshift = -5;
						break;
					case DayOfWeek.Sunday:
						dayshift = -6;
						break;
				}
				this.dateTimePickerFromDate.Value = this.dateTimePickerFromDate.Value.AddDays(dayshift);
				this.dateTimePickerFromDate.Value = new DateTime(dateTimePickerFromDate.Value.Year, dateTimePickerFromDate.Value.Month, dateTimePickerFromDate.Value.Day, 0, 0, 0);
				this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddDays(7);
				this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
			}
			else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStrings.IDS_MONTH)
			{	// set from which month was selected
				// A start on the 20th of a month becomes the 1st of that month, ending on the 1st
				// of the next month.
				this.dateTimePickerFromDate.Value = new DateTime(dateTimePickerFromDate.Value.Year, dateTimePickerFromDate.Value.Month, 1, 0, 0, 0);
				this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddMonths(1);
				this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
			}
			else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStrings.IDS_YEAR)
			{
				// The window becomes the whole calendar year of the current start.
				this.dateTimePickerFromDate.Value = new DateTime(dateTimePickerFromDate.Value.Year, 1, 1, 0, 0, 0);
				this.dateTimePickerToDate.Value = this.dateTimePickerFromDate.Value.AddYears(1);
				this.dateTimePickerFromDayTime.Value = dateTimePickerFromDate.Value;
				this.dateTimePickerToDayTime.Value = dateTimePickerToDate.Value;
			}
			else if ((string)this.comboBoxTimeRangeType.SelectedItem == ResourceStrings.IDS_FROMTO)
			{
				// do nothing
			}
			// Every branch, including from-to, pushes the picker window; afterwards each area's
			// compare window is reset to the new trend window in local time.
			this.endTime = dateTimePickerToDate.Value;
			this.startTime = dateTimePickerFromDate.Value;
			this.setNewIntervall();
			for (int i = 0; i < ownerTrend.TrendControl.Areas.Length; i++)
			{
				TrendControl.ChartArea tmpArea = (TrendControl.ChartArea)this.ownerTrend.TrendControl.Areas[i];
				tmpArea.CompareBeginTime = ownerTrend.TrendControl.MinTime.ToLocalTime();
				tmpArea.CompareEndTime = ownerTrend.TrendControl.MaxTime.ToLocalTime();
			}
		}
		private void buttonAccept_Click(object sender, System.EventArgs e)
		{
			// If the end is before the start nothing happens; a span longer than maxDays only
			// shows the warning with MaxYears filled in.
			int maxDays = (int)(this.MaxYears * 366);
			if (this.dateTimePickerToDate.Value >= this.dateTimePickerFromDate.Value)
			{
				endTime = this.dateTimePickerToDate.Value;
				startTime = this.dateTimePickerFromDate.Value;
				if ((endTime-startTime).TotalDays <= maxDays)
				{
					this.ownerTrend.TrendControl.MinTime = this.dateTimePickerFromDate.Value.ToUniversalTime();
					this.ownerTrend.TrendControl.MaxTime = this.dateTimePickerToDate.Value.ToUniversalTime();
					for (int i = 0; i < ownerTrend.TrendControl.AreaCount; i++)
					{
						// Each area loses its zoom stack and gets the new window as its compare
						// window.
						TrendControl.ChartArea tmpArea = (TrendControl.ChartArea)this.ownerTrend.TrendControl.Areas[i];
						tmpArea.ClearZoomStackOnly();
						tmpArea.CompareBeginTime = ownerTrend.TrendControl.MinTime.ToLocalTime();
						tmpArea.CompareEndTime = ownerTrend.TrendControl.MaxTime.ToLocalTime();
					}
					// Index 4 is the from-to item; if this changes the selection, its handler also
					// runs setNewIntervall before the explicit call below.
					this.comboBoxTimeRangeType.SelectedIndex = 4;
					setNewIntervall();
				} else
					MessageBox.Show(this, string.Format(ResourceStrings.IDS_TIMESPAN_EXCEEDED, this.MaxYears), ResourceStrings.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				
			}
		}

		/// <summary>
		/// The interface members forward to the inherited Control members of the same names.
		/// </summary>
		void ITrendNavigation.BringToFront() { BringToFront(); }
		bool ITrendNavigation.Visible { get => this.Visible; set => this.Visible = value; }
		int ITrendNavigation.Height { get => this.Height; set => this.Height = value; }
		System.Drawing.Point ITrendNavigation.Location { get => this.Location; set => this.Location = value; }
		int ITrendNavigation.Width { get => this.Width; set => this.Width = value; }
	}
}
