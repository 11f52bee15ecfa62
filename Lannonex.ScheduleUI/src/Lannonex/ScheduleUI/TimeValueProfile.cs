using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using ALROREN.Collections.Generic;
using Lannonex.ScheduleUI;

namespace Lannonex.ScheduleUI
{
    class TimeValueProfile
    {
        public TimeValueProfile()
        { }

        /// <summary>
        /// Builds the ordered list of value changes: each pass picks the entry whose resolved time
        /// is the earliest at or after minTime, then moves minTime just past it. Entries that fail
        /// IsValidTime(true) or carry a type scheduleData rejects are never considered.
        /// </summary>
        public SortedArrayList<LannonexTimeValue> Process(ScheduleData scheduleData, List<LannonexTimeValue> timeValueList)
        {
            SortedArrayList<LannonexTimeValue> timeValueSortedList = new SortedArrayList<LannonexTimeValue>(true, new TimeValueComparer(), false);
            LannonexTime minTime = new LannonexTime(0, 0, 0, 0);
            // Starts as a NULL value, so a leading NULL entry is skipped by the same-type check
            // below and the first listed change is never a NULL.
            LannonexType previousValue = new LannonexNull();
            bool endReached = false;

            do
            {
                LannonexTimeValue indexFound = null;
                foreach (LannonexTimeValue tv in timeValueList)
                {
                    if (tv.Time.IsValidTime(true) && scheduleData.IsValidAppDataType(tv.Value.AppDataType))
                    {
                        // Resolves wildcard (255) fields to the earliest concrete time not before
                        // minTime; null means the entry cannot occur at or after minTime.
                        LannonexTime checkTime = getNextTime(tv.Time, minTime);
                        if (checkTime != null)
                        {   // correct time value Hour > 23 (255)
                            if (indexFound == null || checkTime.ToMilliseconds() < indexFound.Time.ToMilliseconds())
                            {   // get the next time
                                // check if preceding TimeValue must be omitted because it has the same value
                                if (tv.Value.AppDataType == previousValue.AppDataType)
                                {   // e.g. Real == Real but Real != Interger 
                                    // A NULL entry following a NULL is dropped without comparing
                                    // display values, so consecutive NULLs collapse into one
                                    // change.
                                    if (tv.Value.AppDataType == LannonexType.BACnetAppDataType.ApplicationTagNumberTAG_NULL)
                                    {   // do not check heterogenous values
                                        continue;   // compare all TimeValues parameter in the TimeValueList
                                    }
                                    object oi = scheduleData.GetDisplayValueNative(tv.Value);
                                    object o = scheduleData.GetDisplayValueNative(previousValue);
                                    // An entry repeating the previous value is skipped here,
                                    // before it can become the candidate, so an earlier entry with
                                    // the same value never hides a later entry with a different
                                    // value.
                                    if (oi.Equals(o))
                                    {
                                        continue;   // compare all TimeValues parameter in the TimeValueList
                                    }
                                    // else do not skip value (explicit declared equal values will not skipped)
                                }
                                // else do not skip value

                                // set minimum time value
                                indexFound = new LannonexTimeValue(tv.Time, tv.Value);
                                // The copy gets the resolved time, so the stored entry holds a
                                // concrete time instead of the wildcard pattern; the entry in
                                // timeValueList keeps its original time.
                                indexFound.Time = checkTime;// otherwise TimeRange.Range_Start == 255:255:255:255 if e.g. TimeValue exists "255:25:59:12"->"255:25:59:..."!!!
                            }
                        }
                    }
                }
                if (indexFound != null)
                {   // add at last because this is a reference type
                    timeValueSortedList.Add(indexFound);    // do not update index since IsEqual check shall be ignored
                    previousValue = indexFound.Value;
                    // Steps 10 ms past the found time so the next pass cannot pick the same
                    // instant again; 10 ms is one hundredth, the finest LannonexTime field.
                    minTime = LannonexTime.FromMilliseconds(indexFound.Time.ToMilliseconds() + 10);
                    // Relies on FromMilliseconds wrapping to zero once the step passes the last
                    // representable time; without this check the loop would restart at midnight
                    // and never end.
                    if (minTime.ToMilliseconds() == 0)
                    {   // overflow by adding 10 milliseconds to 24:59:59:99
                        endReached = true;
                    }
                }
                else
                {
                    // No entry resolves to a time at or after minTime, so the day is finished.
                    endReached = true;
                }

            } while (!endReached);
            return timeValueSortedList;
        }

        /// <summary>
        /// Creates a list which returns the last defined TimeValue in fixed time intervall
        /// </summary>
        /// <param name="scheduleData">The object data compatible to TimeValues ((Bac)Real, (Bac)Enum, ...).</param>
        /// <param name="timeValueList">The list of TimeValue items only containing TimeValues of intervall [00:00:00:00 .. maxTime].</param>
        /// <param name="allowSameValue">Set to true if all peer TimeValue items shall be added else a changing TimeValue is added only.</param>
        /// <returns>A sorted list of applicable TimeValues allowed to fixed intervall of 5min to check.</returns>
        public SortedArrayList<LannonexTimeValueDerived> ProcessFixedIntervall(ScheduleData scheduleData, List<LannonexTimeValue> timeValueList, bool allowSameValue = false)
        {
            // Samples the profile every 5 minutes from 00:00 up to 23:55, 288 samples. At each
            // sample the latest entry at or before the sample time is taken.
            SortedArrayList<LannonexTimeValueDerived> timeValueSortedList = new SortedArrayList<LannonexTimeValueDerived>(true, new TimeValueComparer(), false);
            LannonexTime minTime = new LannonexTime(0, 0, 0, 0);
            // The error value lets the first found entry differ from it in AreValuesEqual.
            LannonexTimeValue previousValue = new LannonexTimeValue(new LannonexTime(0, 0, 0, 0), new LannonexError());

            do
            {
                LannonexTimeValueDerived indexFound = null;
                foreach (LannonexTimeValue tv in timeValueList)
                {
                    if (tv.Time.IsValidTime(true) && scheduleData.IsValidAppDataType(tv.Value.AppDataType))
                    {
                        // Resolves wildcard fields to the latest concrete time not after the
                        // sample time; null means the entry only occurs later.
                        LannonexTime checkTime = getPreviousTime(tv.Time, minTime);
                        if (checkTime != null)
                        {   // correct time value Hour > 23 (255)
                            // Only entries later than the last added change are candidates;
                            // before the first change every entry is.
                            if (timeValueSortedList.Count == 0 || checkTime.ToMilliseconds() > previousValue.Time.ToMilliseconds())
                            {   // time(tv) does not exceed previous time(tv).time
                                if (indexFound == null || checkTime.ToMilliseconds() > indexFound.Time.ToMilliseconds())
                                {   // get the last time
                                    indexFound = new LannonexTimeValueDerived(tv);// otherwise TimeRange.Range_Start == 255:255:255:255 if e.g. TimeValue exists "255:25:59:12"->"255:25:59:..."!!!
                                    indexFound.Time = checkTime;
                                }   // else ignore Timevalue
                            }
                            // else time(tv) exceeds previous time(tv).time
                            // all equal TimeValues already evaluated and added
                            // or an error exists in TimeValueList.Sort
                        }
                    }
                }
                if (indexFound != null)
                {   // check wheter TimeValue is different to the last TimeValue
                    // An entry equal in value to the last added change is dropped unless
                    // allowSameValue is set; previousValue then keeps the earlier change and its
                    // time.
                    if (allowSameValue || !scheduleData.AreValuesEqual(indexFound.Value, previousValue.Value))
                    {
                        timeValueSortedList.Add(indexFound);
                        previousValue = indexFound;
                    }   // else previous equal TimeValue considered, check next indexFound.Time
                }

                // Example: the last sample, 23:55 = 86 100 000 ms, plus 300 000 is 86 400 000, a
                // full day, so the loop stops there.
                int overflowCheck = minTime.ToMilliseconds() + 5 * 60 * 1000;   // +5 minutes
                if (overflowCheck >= 24 * 60 * 60 * 1000)
                {   // check overflow
                    break;
                }
                minTime = LannonexTime.FromMilliseconds(overflowCheck);
            } while (true);

            return timeValueSortedList;
        }

        /// <summary>
        /// Returns the nearest time matching checkTime that is greater or equal refTime
        /// </summary>
        /// <param name="checkTime">the time to check; if checkTime("hh:mm:ss:cs") does not containing 255 fields the method returns either checkTime or null</param>
        /// <param name="refTime">reference time</param>
        /// <returns>the nearest matching time or null if checkTime lies before refTime</returns>
        private LannonexTime getNextTime(LannonexTime checkTime, LannonexTime refTime)
        {   // searches the nearest following time: "if 1 then 5" returns "5", "32 then 37"->37 otherwise null or checkTime (no value evaluated)
            // Every wildcard field is first set just past refTime (or to 0 once a higher field is
            // already later), which gives a match at or after refTime. The loops below then lower
            // the fields again, as long as the result stays at or after refTime.
            LannonexTime nearest = checkTime.Clone();    // returns [hh:mm:ss:cs] or [255, 255, 255, 255] with minimal distance between refTime
            bool hourIsUndefined = (checkTime.Hour == 255);
            bool minuteIsUndefined = (checkTime.Minute == 255);
            bool secondIsUndefined = (checkTime.Second == 255);
            bool hundredthIsUndefined = (checkTime.Hundredths == 255);
            bool TimeGreaterThanRefTime = false;    // set to 'true' if greater applicable time is found in order to get the nearest time
            if (hourIsUndefined)
            {
                // Capped at 23; with refTime in hour 23 a wildcard hour stays 23 and the refTime
                // minute decides the result.
                nearest.Hour = Convert.ToByte(Math.Min(Convert.ToInt32(refTime.Hour) + 1, 23));
            }
            if (nearest.Hour > refTime.Hour)
            {
                TimeGreaterThanRefTime = true;
            }
            if (minuteIsUndefined)
            {
                if (TimeGreaterThanRefTime)
                {
                    nearest.Minute = 0;
                }
                else
                {
                    nearest.Minute = Convert.ToByte(Math.Min(Convert.ToInt32(refTime.Minute) + 1, 59));
                }
            }
            // These weighted sums are only used to tell whether the higher fields already put
            // nearest past refTime.
            if ((nearest.Hour * 24 + nearest.Minute) > (refTime.Hour * 24 + refTime.Minute))
            {
                TimeGreaterThanRefTime = true;
            }
            if (secondIsUndefined)
            {
                if (TimeGreaterThanRefTime)
                {
                    nearest.Second = 0;
                }
                else
                {
                    nearest.Second = Convert.ToByte(Math.Min(Convert.ToInt32(refTime.Second) + 1, 59));
                }
            }
            if ((nearest.Hour * 24 * 60 + nearest.Minute * 60 + nearest.Second) > (refTime.Hour * 24 * 60 + refTime.Minute * 60 + refTime.Second))
            {
                TimeGreaterThanRefTime = true;
            }
            if (hundredthIsUndefined)
            {
                if (TimeGreaterThanRefTime)
                {
                    nearest.Hundredths = 0;
                }
                else
                {
                    nearest.Hundredths = Convert.ToByte(Math.Min(Convert.ToInt32(refTime.Hundredths) + 1, 99));
                }
            }

            // A fully fixed checkTime comes through unchanged, so it is returned only when it is
            // not before refTime.
            int cmp = nearest.CompareTo(refTime);
            if (cmp < 0)
            {   // checkTime lies before refTime
                return null;
            }
            if (cmp == 0)
            {
                return nearest;
            }
            //else nearest > refTime

            // undefined 'hh' is decreased as long as the time does not fall below refTime
            while (hourIsUndefined && nearest.Hour > 0)
            {
                LannonexTime decHour = nearest.Clone();
                decHour.Hour = (byte)(nearest.Hour - 1);
                if (minuteIsUndefined) decHour.Minute = (byte)59;
                if (secondIsUndefined) decHour.Second = (byte)59;
                if (hundredthIsUndefined) decHour.Hundredths = (byte)99;
                if (decHour.CompareTo(refTime) >= 0)
                {
                    nearest = decHour;
                }
                else
                {   // decHour < refTime
                    break;
                }
            }

            // undefined 'mm:ss:cs' are decreased as long as the time does not fall below refTime
            while (minuteIsUndefined && nearest.Minute > 0)
            {
                LannonexTime decMin = nearest.Clone();
                decMin.Minute = Convert.ToByte(Convert.ToInt32(decMin.Minute) - 1);
                if (secondIsUndefined) decMin.Second = (byte)59;
                if (hundredthIsUndefined) decMin.Hundredths = (byte)99;
                if (decMin.CompareTo(refTime) >= 0)
                {
                    nearest = decMin;
                }
                else
                {   // decMin < refTime
                    break;
                }
            }
            while (secondIsUndefined && nearest.Second > 0)
            {
                LannonexTime decSec = nearest.Clone();
                decSec.Second = Convert.ToByte(Convert.ToInt32(decSec.Second) - 1);
                if (hundredthIsUndefined) decSec.Hundredths = (byte)99;
                if (decSec.CompareTo(refTime) >= 0)
                {
                    nearest = decSec;
                }
                else
                {   // decSec < refTime
                    break;
                }
            }
            while (hundredthIsUndefined && nearest.Hundredths > 0)
            {
                LannonexTime decCs = nearest.Clone();
                decCs.Hundredths = Convert.ToByte(Convert.ToInt32(decCs.Hundredths) - 1);
                if (decCs.CompareTo(refTime) >= 0)
                {
                    nearest = decCs;
                }
                else
                {   // decCs < refTime
                    break;
                }
            }

            return nearest;
        }

        /// <summary>
        /// Mirror of getNextTime: wildcard fields start just below refTime (floored at 0) and are
        /// then raised as long as the result stays at or before refTime. Example: ":30" with
        /// refTime 10:37 first gives 09:36:30, then the hour loop raises it to 10:00:30 and the
        /// minute loop to 10:37:30 if that is not after refTime.
        /// </summary>
        private LannonexTime getPreviousTime(LannonexTime checkTime, LannonexTime refTime)
        {   // searches the nearest previous time: "if 5 then 1" returns "1", "32 then 37"->null otherwise checkTime (no value evaluated)
            LannonexTime previous = checkTime.Clone();    // returns [hh:mm:ss:cs] or [255, 255, 255, 255] with minimal distance between refTime
            bool hourIsUndefined = (checkTime.Hour == 255);
            bool minuteIsUndefined = (checkTime.Minute == 255);
            bool secondIsUndefined = (checkTime.Second == 255);
            bool hundredthIsUndefined = (checkTime.Hundredths == 255);
            if (hourIsUndefined)
            {
                previous.Hour = Convert.ToByte(Math.Max(Convert.ToInt32(refTime.Hour) - 1, 0));
            }
            if (minuteIsUndefined)
            {
                previous.Minute = Convert.ToByte(Math.Max(Convert.ToInt32(refTime.Minute) - 1, 0));
            }
            if (secondIsUndefined)
            {
                previous.Second = Convert.ToByte(Math.Max(Convert.ToInt32(refTime.Second) - 1, 0));
            }
            if (hundredthIsUndefined)
            {
                previous.Hundredths = Convert.ToByte(Math.Max(Convert.ToInt32(refTime.Hundredths) - 1, 0));
            }

            int cmp = previous.CompareTo(refTime);
            // A fully fixed checkTime later than refTime has no earlier match.
            if (cmp > 0)
            {   // checkTime lies after refTime
                return null;
            }
            if (cmp == 0)
            {
                return previous;
            }
            //else previous < refTime

            // undefined 'hh' is increased as long as the time does not exceed refTime
            while (hourIsUndefined && previous.Hour < 23)
            {
                LannonexTime incHour = previous.Clone();
                incHour.Hour = (byte)(previous.Hour + 1);
                // Raising a higher field resets the lower wildcard fields to 0, so the value tried
                // is the earliest one within that raised hour or minute.
                if (minuteIsUndefined) incHour.Minute = (byte)0;
                if (secondIsUndefined) incHour.Second = (byte)0;
                if (hundredthIsUndefined) incHour.Hundredths = (byte)0;
                if (incHour.CompareTo(refTime) <= 0)
                {
                    previous = incHour;
                }
                else
                {   // incHour > refTime
                    break;
                }
            }

            // undefined 'mm:ss:cs' are increased as long as the time does not exceed refTime
            while (minuteIsUndefined && previous.Minute < 59)
            {
                LannonexTime incMin = previous.Clone();
                incMin.Minute = Convert.ToByte(Convert.ToInt32(incMin.Minute) + 1);
                if (secondIsUndefined) incMin.Second = (byte)0;
                if (hundredthIsUndefined) incMin.Hundredths = (byte)0;
                if (incMin.CompareTo(refTime) <= 0)
                {
                    previous = incMin;
                }
                else
                {   // incMin > refTime
                    break;
                }
            }
            while (secondIsUndefined && previous.Second < 59)
            {
                LannonexTime incSec = previous.Clone();
                incSec.Second = Convert.ToByte(Convert.ToInt32(incSec.Second) + 1);
                if (hundredthIsUndefined) incSec.Hundredths = (byte)0;
                if (incSec.CompareTo(refTime) <= 0)
                {
                    previous = incSec;
                }
                else
                {   // incSec > refTime
                    break;
                }
            }
            while (hundredthIsUndefined && previous.Hundredths < 99)
            {
                LannonexTime incCs = previous.Clone();
                incCs.Hundredths = Convert.ToByte(Convert.ToInt32(incCs.Hundredths) + 1);
                if (incCs.CompareTo(refTime) <= 0)
                {
                    previous = incCs;
                }
                else
                {   // incCs > refTime
                    break;
                }
            }

            return previous;
        }
    }
}
