/*
 * Assigns each distinct schedule value its own scheduler background color. Refresh fills a value
 * list from the schedule data: the distinct analog values found in the named schedules, or the
 * multistate state values. The list holds at most MaxValueColors entries.
 * RefreshSchedulerBackgrounds registers one background per profile color, starting at id 100 and
 * styled like the scheduler's first background. GetBackgroundId turns a value's list position into
 * an id in that range, which only shows a color once those backgrounds exist.
 */
using System;
using System.Drawing;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using ALROREN.Collections.Generic;
using Telerik.WinControls.UI;


namespace Lannonex.ScheduleUI
{
	internal class ColorMapper
	{
		/// <summary>
		/// First id of the custom backgrounds. Ids 100, 101 and 102 are the default, null and
		/// unspecified backgrounds, and value colors start at 103.
		/// </summary>
		private const int CustomBgId = 100;
		
		private Color[] profileColors = ScheduleBrushes.defaultColors;
		
		private SortedArrayList<object> valueArray;
		
		public ColorMapper(Color[] profileColors)
		{
			if (profileColors != null) {
				this.profileColors = profileColors;
			}
			this.valueArray = new SortedArrayList<object>(true);
		}
		
		public int MaxValueColors {
			// Three colors go to the reserved ids 100 to 102. For example, 10 profile colors give
			// ids 100 to 109, leaving 7 value slots at 103 to 109.
			get { return this.profileColors.Length - 3; }
		}
		
		public int BackgroundIdNull {
			get { return 101; }
		}
		
		public int BackgroundIdDefault {
			get { return CustomBgId; }
		}
		
		public int BackgroundIdUnspecified {
			get { return 102; }
		}
		
		public void Refresh(ScheduleData scheduleData)
		{
			if (scheduleData.IsAppDataTypeAnalog()) {
				this.refreshValueArrayAnalog(scheduleData);
			} else{
				this.refreshValueArrayMultistate(scheduleData);
			}
		}
		
		public void RefreshSchedulerBackgrounds(RadScheduler scheduler)
		{
			//
			// Remove the custom backgrounds.
			//
			for (int i = scheduler.Backgrounds.Count - 1; i >= 0; i--) {
				if (scheduler.Backgrounds[i].Id >= ColorMapper.CustomBgId) {
					scheduler.Backgrounds.RemoveAt(i);
				}
			}
			//
			// Add custom backgrounds.
			//
			int newId = ColorMapper.CustomBgId;
			foreach (var value in this.profileColors) {
				// After the removal, index 0 must still hold a built-in background, whose styling
				// is copied to each custom one.
				var basicColors = scheduler.Backgrounds[0];
				var newBg = new AppointmentBackgroundInfo(
					newId++, "custom" + newId.ToString(), value);
				newBg.GradientStyle = Telerik.WinControls.GradientStyles.OfficeGlass;
				newBg.BackColor2 = basicColors.BackColor2;
				newBg.BorderBoxStyle = basicColors.BorderBoxStyle;
				newBg.BorderColor = basicColors.BorderColor;
				newBg.BorderColor2 = basicColors.BorderColor2;
				newBg.SelectedBorderColor = basicColors.SelectedBorderColor;
				newBg.ForeColor = basicColors.ForeColor;
				newBg.DateTimeColor = Color.DarkSlateGray;
				newBg.GradientAngle = basicColors.GradientAngle;
				newBg.GradientPercentage = basicColors.GradientPercentage;
				newBg.ShadowColor = basicColors.ShadowColor;
				newBg.ShadowStyle = basicColors.ShadowStyle;
				newBg.ShadowWidth = basicColors.ShadowWidth;
				scheduler.Backgrounds.Add(newBg);
			}
		}
		
		/// <summary>
		/// Get backgarund color index with the given native
		/// value. Returns -1 if not found.
		/// </summary>
		/// <returns>
		/// The value index.
		/// </returns>
		/// <param name='nativeDisplayValue'>
		/// Native display value.
		/// </param>
		public int GetValueIndex(object nativeDisplayValue)
		{
			return this.valueArray.IndexOf(nativeDisplayValue);
		}
		
		/// <summary>
		/// Gets the background id with the given native
		/// display value to be used with the scheduler items.
		/// Will fall back to BackgroundIdUnspecified for not
		/// found native values.
		/// </summary>
		/// <returns>
		/// The background identifier.
		/// </returns>
		/// <param name='nativeDisplayValue'>
		/// Native display value.
		/// </param>
		public int GetBackgroundId(object nativeDisplayValue)
		{
			int valueIndex = this.GetValueIndex(nativeDisplayValue);
			if (valueIndex < 0) {
				return this.BackgroundIdUnspecified;
			}
			// For example, the value at index 0 gets id 103, the fourth profile color registered
			// above.
			return 103 + valueIndex;
		}
		
		
		/// <summary>
		/// Collects display values from the named schedules in order of appearance. It skips
		/// invalid times, invalid or NULL data types, and values already listed.
		/// </summary>
		private void refreshValueArrayAnalog(ScheduleData scheduleData)
		{
			var namedSchedules = scheduleData.GetAllNamedSchedules();
			if (namedSchedules == null) {
				return;
			}
			
			foreach (var namedSchedule in namedSchedules) {
				// The inner break only leaves the inner loop, so this check ends the outer loop
				// once the slots are full.
				if (this.valueArray.Count >= this.MaxValueColors) {
					break;
				}
				
				foreach (var timeValue in namedSchedule.ScheduleArray.Items) {
					if (!timeValue.Time.IsValidTime(false)) {
						continue;
					}
					if (!scheduleData.IsValidAppDataType(timeValue.Value.AppDataType)) {
						continue;
					}
					if (timeValue.Value.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.NULL) {
						continue;
					}
					
					var valueProcess = scheduleData.GetDisplayValueNative(timeValue.Value);
					if (this.valueArray.IndexOf(valueProcess) >= 0) {
						continue;
					}
					
					this.valueArray.Add(valueProcess);
					if (this.valueArray.Count >= this.MaxValueColors) {
						break;
					}
				}
			}
		}
		
		private void refreshValueArrayMultistate(ScheduleData scheduleData)
		{
			this.valueArray.Clear();
			
			int numberOfStates = scheduleData.GetCountOfStates();
			if (scheduleData.IsAppDataTypeBinary()) {
				// Binary data has at most two states, so any further states are ignored.
				numberOfStates = Math.Min(numberOfStates, 2);
			}

			for (int i = 0; i < numberOfStates; i++) {
				// A state without text gets no color slot, so later states move up one index.
				if (String.IsNullOrEmpty(scheduleData.GetStateText(i))) {
					continue;
				}
				// Stops once every value slot is taken.
				if (this.valueArray.Count >= this.MaxValueColors) {
					break;
				}
				
				var valueProcess = scheduleData.GetStateValueProcess(i);
				this.valueArray.Add(valueProcess);
			}
		}
	}
}
