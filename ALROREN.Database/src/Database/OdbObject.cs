/*
 * Static helpers that turn BACnet object and property values into display text. GetPropValueType
 * decides each property's value kind from the object type, and GetDisplayValueText,
 * IsPropertyAnalog and IsPropertyState branch on that kind. Analog numbers are formatted from a
 * resolution and a precision, and state values are looked up in caller-supplied state texts, with
 * multistate values shifted from 1-based to 0-based first. Other helpers build property symbol
 * names such as "StatusFlags.OOS", format FILETIME timestamps, and render status flag bits. The
 * only mutable shared state is a property-name map built on first use and a culture slot set
 * through CurrentCulture.
 */
using BACnet.Types;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace ALROREN.Database
{
    public static class OdbObject
    {
        #region Fields

        private static CultureInfo cultureInfo;
        /// <summary>
        /// GetDisplayValueText returns this marker when the process value is null.
        /// </summary>
        private const string nullObjectDisplayValue = "***";

        /// <summary>
        /// Stays null until MapPropIdToText first fills it from knownPropertyIDs and
        /// knownPropertyText.
        /// </summary>
        private static SortedList<BACnetPropertyID, string> mapPropIdToText;

        /// <summary>
        /// IsAnalogObjType, IsBinaryObjType and IsMultistateObjType search these arrays with
        /// Array.BinarySearch, so each array must stay in ascending enum order; an entry added out
        /// of order can make a lookup miss.
        /// </summary>
        private static readonly BACnetObjectType[] knownAnalogObjectTypes = new BACnetObjectType[]
        {
            BACnetObjectType.OBJECT_ANALOG_INPUT,
            BACnetObjectType.OBJECT_ANALOG_OUTPUT,
            BACnetObjectType.OBJECT_ANALOG_VALUE,
            BACnetObjectType.OBJECT_PULSE_CONVERTER,
        };

        private static readonly BACnetObjectType[] knownBinaryObjectTypes = new BACnetObjectType[]
        {
            BACnetObjectType.OBJECT_BINARY_INPUT,
            BACnetObjectType.OBJECT_BINARY_OUTPUT,
            BACnetObjectType.OBJECT_BINARY_VALUE,
        };

        private static readonly BACnetObjectType[] knownMultistateObjectTypes = new BACnetObjectType[]
        {
            BACnetObjectType.OBJECT_MULTI_STATE_INPUT,
            BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT,
            BACnetObjectType.OBJECT_MULTI_STATE_VALUE,
        };
        /// <summary>
        /// GetPropertySymbolName uses this table for PropStatusFlags, where the array index is the
        /// bit position: index 0 gives "AL" and index 3 gives "OVR".
        /// </summary>
        private static readonly string[] statusFlagsBitText = new string[]
        {
            "AL",
            "FLT",
            "OOS",
            "OVR",
        };

        private static readonly string[] hdbStatusFlagsBitText = new string[]
        {
            "ACK",
            "AL",
            "FLT",
            "OOS",
            "OVR",
        };
        
        /// <summary>
        /// GetPropertySymbolName uses this table for PropEventTransitionBits, indexed by bit
        /// position.
        /// </summary>
        private static readonly string[] eventTransitionBitText = new string[]
        {
            "toOffNormal",
            "toFault",
            "toNormal",
        };

        /// <summary>
        /// Parallel to knownPropertyText: entry i of one pairs with entry i of the other, so both
        /// need the same length and order. A repeated ID would make SortedList.Add throw while the
        /// map is being built.
        /// </summary>
        private static readonly BACnetPropertyID[] knownPropertyIDs = new BACnetPropertyID[]
        {
            BACnetPropertyID.PropPresentValue,
            BACnetPropertyID.PropEventState,
            BACnetPropertyID.PropEventTransitionBits,
            BACnetPropertyID.PropReliability,
            BACnetPropertyID.PropStatusFlags,
        };
        private static readonly string[] knownPropertyText = new string[]
        {
            "PresentValue",
            "EventState",
            "EventTransitionBits",
            "Reliability",
            "StatusFlags",
        };

        #endregion

        #region Public Properties

        public static CultureInfo CurrentCulture
        {
            get { return cultureInfo; }
            set { cultureInfo= value; }
        }

        public static string NullObjectDisplayValue
        {
            get { return nullObjectDisplayValue; }
        }

        public static BACnetObjectType[] KnownBinaryObjectTypes
        {
            get { return knownBinaryObjectTypes; }
        }

        public static BACnetObjectType[] KnownAnalogObjectTypes
        {
            get { return knownAnalogObjectTypes; }
        }

        public static BACnetObjectType[] KnownMultistateObjectTypes
        {
            get { return knownMultistateObjectTypes; }

        }
        /// <summary>
        /// Builds the map on first access and then returns the same instance on every later call.
        /// </summary>
        private static SortedList<BACnetPropertyID, string> MapPropIdToText
        {
            get
            {
                if (mapPropIdToText == null)
                {
                    mapPropIdToText = new SortedList<BACnetPropertyID, string>(knownPropertyIDs.Length);
                    for (int i = 0; i < knownPropertyIDs.Length; i++)
                    {
                        mapPropIdToText.Add(knownPropertyIDs[i], knownPropertyText[i]);
                    }
                }
                return mapPropIdToText;
            }
        }
       
        #endregion

        #region Public Methods

        /// <summary>
        /// ft is a Windows FILETIME (100 ns ticks) converted to local time, and zero is rejected.
        /// The suffix is hundredths of a second: ft % 10000000 gives the ticks inside the current
        /// second, and dividing by 100000 gives 0–99. For example, 4567890 leftover ticks give
        /// ".45".
        /// </summary>
        public static string GetDisplayTime(long ft)
        {
            if (ft == 0)
            {
                throw new ArgumentException("ft");
            }
            
            DateTime dt = DateTime.FromFileTime(ft);
            return String.Format("{0}.{1:d2}", dt.ToLongTimeString(), (ft % 10000000) / 100000);
        }
        /// <summary>
        /// Applies the same zero check and returns only the date, in the current culture's short
        /// date pattern.
        /// </summary>
        public static string GetDisplayDate(long ft)
        {
            if (ft == 0)
            {
                throw new ArgumentException("ft");
            }

            DateTime dt = DateTime.FromFileTime(ft);
            return String.Format("{0}", dt.ToShortDateString());
        }

        /// <summary>
        /// Returns full date and time in the current culture with the same hundredths suffix as
        /// GetDisplayTime.
        /// </summary>
        public static string GetDisplayTimeStamp(long ft)
        {
            if (ft == 0)
            {
                throw new ArgumentException("ft");
            }

            DateTime dt = DateTime.FromFileTime(ft);
            return String.Format("{0}.{1:d2}", dt.ToString(), (ft % 10000000) / 100000);
        }

        /// <summary>
        /// Chooses a fixed-decimal format from the resolution, and switches to "G" when the
        /// estimated number of digits exceeds precision. For example, d = 1234.5 with resolution
        /// 0.5 needs 1 decimal and 5 digits: with precision 15 this gives N1, "1,234.5" in an en-US
        /// culture, and with precision 3 it gives G3, "1.23E+03". Formatting uses the thread's
        /// current culture.
        /// </summary>
        public static string GetDisplayValueTextAnalog(double d, double? resolution, int precision, bool useGroupSeparator)
        {
            if (Double.IsInfinity(d) || Double.IsNaN(d))
            {
                return d.ToString();
            }
            string format = null;

            int nrDecimals = 0;
            // A zero or negative resolution counts as no resolution, which means zero decimals.
            if (resolution.HasValue && resolution.Value <= 0)
            {
                resolution = null;
            }
            if (resolution.HasValue)
            {
                double decRes = resolution.Value;
                // Counts how many times the resolution must be multiplied by 10 to reach 1, which
                // is the number of decimals. Resolution 0.5 gives 1 and 0.01 gives 2; any
                // resolution of 1 or more gives 0.
                while (decRes < 1)
                {
                    decRes = decRes * 10;
                    nrDecimals++;
                }
            }
            else
            {
                nrDecimals = 0;
            }

            // Zero skips the digit estimate because Log10(0) is negative infinity, so zero always
            // uses the N or F format.
            if (d != 0)
            {
                // Estimates the order of magnitude. Convert.ToInt32 rounds to the nearest integer,
                // so 1234.5 (log 3.09) gives 3 and 5000 (log 3.70) gives 4.
                int decVal = Convert.ToInt32(Math.Log10(Math.Abs(d)));
                // for small values - resolution may not be big enough
                if (decVal < 0)
                {
                    // For values below about 0.3 the rounded log is negative, so its magnitude
                    // counts leading decimal places. It is raised to at least the resolution's
                    // decimals: 0.001 with resolution 0.5 gives 3.
                    decVal = -decVal;
                    if (decVal < nrDecimals)
                    {
                        decVal = nrDecimals;
                    }
                }
                else
                {
                    // For larger values the estimate is the integer digits plus the resolution's
                    // decimals.
                    decVal += nrDecimals;
                }
                // Adds one digit, then compares the total with precision to decide whether to
                // switch to "G" with precision significant digits.
                decVal++;
                if (decVal > precision)
                {
                    format = "G" + precision.ToString();
                }
            }
            if (format == null)
            {
                // Both N and F print nrDecimals fixed decimals; only N adds group separators.
                if (useGroupSeparator)
                {
                    format = "N" + nrDecimals.ToString();
                }
                else
                {
                    format = "F" + nrDecimals.ToString();
                }
            }

            return d.ToString(format);
        }

        /// <summary>
        /// Uses group separators by default.
        /// </summary>
        public static string GetDisplayValueTextAnalog(double d, double? resolution, int precision)
        {
            return GetDisplayValueTextAnalog(d, resolution, precision, true);
        }

        public static string GetDisplayValueTextAnalog(double d, double? resolution)
        {
            // A precision of 15 lets nearly every value keep its fixed-decimal format.
            return GetDisplayValueTextAnalog(d, resolution, 15, true);
        }

        /// <summary>
        /// Returns the property shown by default for an object type: the average value for
        /// averaging objects, the event state for event enrollment, and the present value for the
        /// listed types. Any other type, such as a device, returns null.
        /// </summary>
        public static BACnetPropertyID? GetDefaultBACnetPropertyID(BACnetObjectType objType)
        {
            switch (objType)
            {
                case BACnetObjectType.OBJECT_AVERAGING:
                    return BACnetPropertyID.PropAverageValue;
                case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                    return BACnetPropertyID.PropEventState;

                // present value indices
                case BACnetObjectType.OBJECT_ANALOG_INPUT:
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                case BACnetObjectType.OBJECT_CALENDAR:
                case BACnetObjectType.OBJECT_COMMAND:
                case BACnetObjectType.OBJECT_GROUP:
                case BACnetObjectType.OBJECT_LOOP:
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                case BACnetObjectType.OBJECT_SCHEDULE:
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                case BACnetObjectType.OBJECT_ACCUMULATOR:
                case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                case BACnetObjectType.OBJECT_DATE_VALUE:
                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                case BACnetObjectType.OBJECT_INTEGER_VALUE:
                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                case BACnetObjectType.OBJECT_TIME_VALUE:
                case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                    return BACnetPropertyID.PropPresentValue;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Each of these checks is a binary search in the matching known-types array.
        /// </summary>
        public static bool IsMultistateObjType(BACnetObjectType objType)
        {
            return Array.BinarySearch(KnownMultistateObjectTypes, objType) >= 0;
        }

        public static bool IsAnalogObjType(BACnetObjectType objType)
        {
            return Array.BinarySearch(KnownAnalogObjectTypes, objType) >= 0;
        }

        public static bool IsBinaryObjType(BACnetObjectType objType)
        {
            return Array.BinarySearch(KnownBinaryObjectTypes, objType) >= 0; 
        }

        /// <summary>
        /// Digital means binary or multistate; analog types are not included.
        /// </summary>
        public static bool IsDigitalObjType(BACnetObjectType objType)
        {
            return IsBinaryObjType(objType) || IsMultistateObjType(objType);
        }

        /// <summary>
        /// Multistate process values start at 1 while state indices start at 0, so process value 3
        /// becomes index 2 and back again. Any other adjustment value throws.
        /// </summary>
        public static int GetMultistateAdjustedValue(MultistateAdjustment adjustment, int state)
        {
            switch (adjustment)
            {
                case MultistateAdjustment.ProcessToStateIndex:
                    return state - 1;
                case MultistateAdjustment.StateIndexToProcess:
                    return state + 1;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Maps an object type and property to the COM variant type of its value. The present value
        /// depends on the object type; a fixed set of other properties is always VT_R8. Every other
        /// combination, including the object types that break out of the inner switch and types not
        /// listed at all, returns VT_UNKNOWN.
        /// </summary>
        public static VarEnum GetPropValueType(
            BACnetObjectType objType,
            BACnetPropertyID propertyID)
        {
            switch (propertyID)
            {
                case BACnetPropertyID.PropPresentValue:
                    {
                        switch (objType)
                        {
                            // These object types have no typed present value here; they leave the
                            // switch and end at VT_UNKNOWN.
                            case BACnetObjectType.OBJECT_DEVICE:
                            case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                            case BACnetObjectType.OBJECT_FILE:
                            case BACnetObjectType.OBJECT_GROUP:
                            case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                            case BACnetObjectType.OBJECT_PROGRAM:
                            case BACnetObjectType.OBJECT_AVERAGING:
                            case BACnetObjectType.OBJECT_TRENDLOG:
                            case BACnetObjectType.OBJECT_EVENT_LOG:
                            case BACnetObjectType.OBJECT_GLOBAL_GROUP:
                            case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                            case BACnetObjectType.LoadControl:
                            case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
                            case BACnetObjectType.AccessDoor:
                            case BACnetObjectType.Timer:
                            case BACnetObjectType.AccessCredential:
                            case BACnetObjectType.AccessPoint:
                            case BACnetObjectType.AccessRights:
                            case BACnetObjectType.AccessUser:
                            case BACnetObjectType.AccessZone:
                            case BACnetObjectType.CredentialDataInput:
                            case BACnetObjectType.NetworkSecurity:
                            case BACnetObjectType.DatePatternValue:
                            case BACnetObjectType.DateTimePatternValue:
                            case BACnetObjectType.TimePatternValue:
                                break;
                            // State-like present values: binary, multistate, life safety,
                            // calendar, command and schedule. GetDisplayValueText renders these
                            // through the states table.
                            case BACnetObjectType.OBJECT_BINARY_INPUT:
                            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                            case BACnetObjectType.OBJECT_BINARY_VALUE:
                            case BACnetObjectType.OBJECT_CALENDAR:
                            case BACnetObjectType.OBJECT_COMMAND:
                            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                            case BACnetObjectType.OBJECT_SCHEDULE:
                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                            case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                                return VarEnum.VT_UI1;
                            case BACnetObjectType.OBJECT_ANALOG_INPUT:
                            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                            case BACnetObjectType.OBJECT_ANALOG_VALUE:
                            case BACnetObjectType.OBJECT_LOOP:
                            case BACnetObjectType.OBJECT_ACCUMULATOR:
                            case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                            case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                            case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                                return VarEnum.VT_R8;
                            case BACnetObjectType.OBJECT_INTEGER_VALUE:
                                return VarEnum.VT_I4;
                            case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                                return VarEnum.VT_UI4;
                            case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                            case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                            case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                                return VarEnum.VT_UNKNOWN;
                            case BACnetObjectType.OBJECT_DATE_VALUE:
                            case BACnetObjectType.OBJECT_DATETIME_VALUE:
                            case BACnetObjectType.OBJECT_TIME_VALUE:
                                return VarEnum.VT_DATE;
                        }
                        break;
                    }
                // These properties are treated as real numbers for every object type.
                case BACnetPropertyID.PropElapsedActiveTime:
                case BACnetPropertyID.PropAverageValue:
                case BACnetPropertyID.PropTrackingValue:
                case BACnetPropertyID.PropDefaultFadeTime:
                case BACnetPropertyID.PropDefaultRampRate:
                case BACnetPropertyID.PropDefaultStepIncrement:
                case BACnetPropertyID.PropEgressTime:
                case BACnetPropertyID.PropInstantaneousPower:
                case BACnetPropertyID.PropMaxActualValue:
                case BACnetPropertyID.PropMinActualValue:
                case BACnetPropertyID.PropPower:
                    return VarEnum.VT_R8;
            }
            return VarEnum.VT_UNKNOWN;
        }

        /// <summary>
        /// Analog means the value type resolves to VT_R8, for example an analog input's present
        /// value or any object's PropAverageValue.
        /// </summary>
        public static bool IsPropertyAnalog(BACnetObjectType objType, BACnetPropertyID propertyID)
        {
            if (GetPropValueType(objType, propertyID) == VarEnum.VT_R8)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// State means the value type resolves to VT_UI1, the same case that GetDisplayValueText
        /// renders through the states table.
        /// </summary>
        public static bool IsPropertyState(BACnetObjectType objType, BACnetPropertyID propertyID)
        {
            return GetPropValueType(objType, propertyID) == VarEnum.VT_UI1; ;
        }

        /// <summary>
        /// Without an index, returns the property's name. With an index, the index selects a bit
        /// name, giving "StatusFlags.OOS" for index 2, or just "OOS" when omitPropertyName is true.
        /// Asking to omit the name without an index throws.
        /// </summary>
        public static string GetPropertySymbolName(BACnetPropertyID propertyID, int? arrayIndex = null, bool omitPropertyName = false)
        {
            StringBuilder sb = new StringBuilder();
            
            if (arrayIndex.HasValue == false && omitPropertyName == true)
            {
                throw new InvalidOperationException();
            }
            
            // append property ID
            string result;
            if (arrayIndex.HasValue == false || omitPropertyName == false)
            {
               
                // Properties missing from the name map are shown as their numeric ID in angle
                // brackets.
                if (MapPropIdToText.TryGetValue(propertyID, out result) == false)
                {
                    result = string.Format("<{0}>", (int)propertyID);
                }
            }
            else
            {
                result = string.Empty;
            }
            if (arrayIndex.HasValue)
            {
                // array index is bit index - use only known enum constants of BACnetPropertyID type
                string[] bitDefNames;
                // Only event transition bits and status flags have bit-name tables; any other
                // property with an index throws ArgumentException.
                switch (propertyID)
                {
                    case BACnetPropertyID.PropEventTransitionBits:
                        bitDefNames = eventTransitionBitText;
                        break;
                    case BACnetPropertyID.PropStatusFlags:
                        bitDefNames = statusFlagsBitText;
                        break;
                    default:
                        throw new ArgumentException();
                }
                // An index past the table throws ArgumentOutOfRangeException; a negative index
                // fails on the array access with IndexOutOfRangeException.
                if (arrayIndex.Value >= bitDefNames.Length)
                {
                    throw new ArgumentOutOfRangeException();
                }
                else
                {
                    if (omitPropertyName)
                    {
                        result = bitDefNames[arrayIndex.Value];
                    }
                    else
                    {
                        result += ".";
                        result += bitDefNames[arrayIndex.Value];
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Turns a raw process value into text according to the value type from GetPropValueType. A
        /// null value gives "***", real numbers go through GetDisplayValueTextAnalog, and state
        /// values use the states table.
        /// </summary>
        public static string GetDisplayValueText(BACnetObjectType objType, 
            BACnetPropertyID propertyId, 
            int? arrayIndex, 
            object processValue, 
            int? statesID, 
            double? resolution,
            string[] states)
        {
            if (processValue == null)
            {
                return NullObjectDisplayValue;
            }

            VarEnum valueType = GetPropValueType(objType, propertyId);  
            switch (valueType)
            {
                case VarEnum.VT_R8:
                    return GetDisplayValueTextAnalog(Convert.ToDouble(processValue), resolution);
                case VarEnum.VT_UI1:
                    {
                        // State values are converted to int; for multistate objects they are
                        // shifted to a 0-based index first.
                        int processValueInt = Convert.ToInt32(processValue);
                        int stateValue = processValueInt;
                        if (IsMultistateObjType(objType))
                        {
                            stateValue = GetMultistateAdjustedValue(MultistateAdjustment.ProcessToStateIndex, processValueInt); 
                        }
                        // A state text is used only when statesID has a value, states is non-null
                        // and the index lies inside it; the number in statesID is not otherwise
                        // read. For example, multistate value 3 with four texts returns states[2].
                        if (stateValue >= 0 &&
                            statesID.HasValue &&
                            states != null &&
                            states.Length > stateValue)
                        {
                            return states[stateValue];
                        }
                        else
                        {
                            // The fallback shows the unshifted process value, so multistate 3
                            // appears as "[3]" and not as its index 2.
                            return string.Format("[{0}]", processValueInt);
                        }
                    }
                case VarEnum.VT_I2:
                    {
                        int processValueInt = Convert.ToInt32(processValue);
                        if (propertyId == BACnetPropertyID.PropSystemStatus)
                        {
                            throw new InvalidOperationException("valueType= " + valueType.ToString() + " propertyId=" + propertyId.ToString());
                        }
                        return processValueInt.ToString();
                    }
                case VarEnum.VT_UI4:
                    {
                        // Convert.ToUInt32 throws OverflowException for negative or too-large
                        // inputs.
                        UInt32 processValueUInt = Convert.ToUInt32(processValue);
                        return processValueUInt.ToString();
                    }
                case VarEnum.VT_I4:
                    return Convert.ToInt32(processValue).ToString();
                case VarEnum.VT_BOOL | VarEnum.VT_ARRAY:
                    throw new InvalidOperationException("valueType= " + valueType.ToString() + " propertyId=" + propertyId.ToString());
                // VT_UNKNOWN and VT_DATE values fall through here and use the value's own
                // ToString.
                default:
                    return processValue.ToString();
            }
        }

        /// <summary>
        /// Reads bits 0–3 of the flags and writes letter i of "AFOS" for each set bit and '-' for
        /// each clear bit. For example, value 5 (bits 0 and 2) gives "[A-O-]"; higher bits are
        /// ignored.
        /// </summary>
        public static string GetStatusFlagsText(BACnetStatusFlags statusFlags)
        {
            string flags = "AFOS";
            StringBuilder sb = new StringBuilder("[");

            for (int i = 0; i < flags.Length; i++)
            {
                if (((int)statusFlags & 1 << i) != 0)
                {
                    sb.Append(flags[i]);
                }
                else
                {
                    sb.Append('-');
                }
            }
            sb.Append(']');
            return sb.ToString();
        }

        #endregion
    }
}
