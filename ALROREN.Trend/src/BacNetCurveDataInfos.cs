using System;
using System.Collections.Generic;
using ALROREN.Database;
using Lannonex.Data;

namespace ALROREN.Trend
{
    // own class for storing a complete Curve Data object (Sample and Header Infos)
    class BACnetCurveDataInfos
    {
        #region Variables

        /// <summary>
        /// Used for the consumption container and the trend control, so the parent must be fully
        /// set up before AddCurve is called.
        /// </summary>
        private Trend parent;

        private List<IObjData> bACnetObjData = new List<IObjData>();
        private List<LannonexLogRecord[]> bACnetData = new List<LannonexLogRecord[]>();

        #endregion

        #region contructors

        public BACnetCurveDataInfos(Trend parentTrend)
        {
            this.parent = parentTrend;
        }

        /// <summary>
        /// Order matters: the two lists stay index-aligned, entry i of the object data belonging to
        /// entry i of the log data. An empty logData array throws when reading the first record,
        /// after both lists and the consumption container have already been updated.
        /// </summary>
        public void AddCurve(IObjData objData, LannonexLogRecord[] logData)
        {
            //fill bacnet data informations container
            this.bACnetObjData.Add(objData);
            //set the consumption data container
            parent.DataConsumptionContainer.AddKurve(objData.ObjName, objData.PropertyId, objData.ObjType, false);
            this.bACnetData.Add(logData);
            
            // get Minimum and Maximum Time of DataLogs
            DateTime startTime = logData[0].TimeStamp.ToDateTime(DateTimeKind.Local);
            // Assumes the records are in time order, so the first and last give the time range;
            // each new curve replaces the range of the previous ones instead of widening it.
            DateTime endTime = logData[logData.Length-1].TimeStamp.ToDateTime(DateTimeKind.Local);

            //set minimum and maximum time of trend's dateTimeAxis
            parent.TrendControl.MinTime = startTime;
            parent.TrendControl.MaxTime = endTime;

            //set FromTo TimeRangeType and set from and to times corresponding to curve start/stop times
            parent.TrendControl.TimeSettingsDialog.SetTimePickerTimesDirectlyFromTo(startTime, endTime);
            // The times are set before switching to the from-to range type so the dialog shows
            // this curve's range.
            parent.TrendControl.TimeSettingsDialog.ComboBoxTimeRangeTypeSelectedIndex = TrendControl.TimeRangeType.FromTo;

            // explicit call, so that first curve appears when no configuration is given
            // if there is a configuration event-subscriptions before are overridden (thats why there is no explicit call to OnTimeChange here)
            parent.TrendControl.LaunchOnTimeChange();
        }
        #endregion

        #region Properties
        internal List<IObjData> BACnetObjData
        {
            get { return this.bACnetObjData; }
        }

        internal List<LannonexLogRecord[]> BACnetData
        {
            get { return this.bACnetData; }
        }

        #endregion
    }
}
