using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// The colours of the schedule values: the first three are the default, NULL and unspecified
    /// values (as ColorMapper numbers them), the rest one per value or state. LegendArray holds the
    /// legend entries: NULL first, then the values of the schedules.
    /// </summary>
    internal class ScheduleBrushes
    {
        internal static readonly Color[] defaultColors = new Color[] {
            Color.White, Color.LightGray, Color.Gainsboro,
            Color.LightSkyBlue, Color.LightGreen, Color.Khaki, Color.LightSalmon, Color.Plum,
            Color.Aquamarine, Color.Wheat, Color.LightPink, Color.PaleTurquoise, Color.YellowGreen };

        private readonly ColorMapper colorMapper;
        private readonly Color[] colors;
        private ValueBrushRef[] legendArray;

        public ScheduleBrushes(Color[] colors)
        {
            this.colors = colors ?? defaultColors;
            this.colorMapper = new ColorMapper(this.colors);
        }

        public ValueBrushRef[] LegendArray
        {
            get { return legendArray; }
        }

        /// <summary>
        /// Assigns the colours to the values of the schedules and builds the legend.
        /// </summary>
        public void Refresh(ScheduleData scheduleData)
        {
            colorMapper.Refresh(scheduleData);
            var legend = new List<ValueBrushRef>();
            legend.Add(new ValueBrushRef(-1, Strings.IDS_NULL ?? "NULL", new SolidBrush(colors[1])));
            if (scheduleData.IsAppDataTypeAnalog())
            {
                var values = new SortedDictionary<double, string>();
                foreach (NamedSchedule ns in scheduleData.GetAllNamedSchedules())
                {
                    foreach (LannonexTimeValue tv in ns.ScheduleArray.Items)
                    {
                        if (tv.Value == null || tv.Value.AppDataType == LannonexType.BACnetAppDataType.Null
                            || !scheduleData.IsValidAppDataType(tv.Value.AppDataType))
                        {
                            continue;
                        }
                        double d = (double)scheduleData.GetDisplayValueNative(tv.Value);
                        if (!values.ContainsKey(d)) values.Add(d, scheduleData.GetDisplayValueText(tv.Value));
                    }
                }
                foreach (var value in values)
                {
                    legend.Add(new ValueBrushRef(value.Key, value.Value, GetBrush(value.Key)));
                }
            }
            else
            {
                for (int i = 0; i < scheduleData.GetCountOfStates(); i++)
                {
                    object state = scheduleData.GetStateValueProcess(i);
                    string text = scheduleData.GetStateText(i);
                    legend.Add(new ValueBrushRef(state, string.IsNullOrEmpty(text) ? state.ToString() : text, GetBrush(state)));
                }
            }
            legendArray = legend.ToArray();
        }

        /// <summary>
        /// The brush of a native value (as ScheduleData.GetDisplayValueNative gives it); values without
        /// a colour of their own get the unspecified colour.
        /// </summary>
        public Brush GetBrush(object nativeValue)
        {
            int index = colorMapper.GetValueIndex(nativeValue);
            return new SolidBrush(index < 0 ? colors[2] : colors[3 + index]);
        }

        public Brush NullValueBrush
        {
            get { return new SolidBrush(colors[1]); }
        }
    }
}
