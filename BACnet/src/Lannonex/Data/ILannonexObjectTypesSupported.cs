/*
 * Defines a contract that exposes, as one read/write boolean per BACnet object type, which object
 * types a device supports, so callers can set or test each type by name instead of by its position
 * in a bit string.
 */
namespace Lannonex.Data
{
    /// <summary>
    /// No property depends on another, so an implementation can fill the flags one at a time while
    /// reading a device's data, and any number of them, including none or all, may be true at once.
    /// </summary>
    public interface ILannonexObjectTypesSupported
    {
        bool IsAccumulator { get; set; }

        bool IsAnalogInput { get; set; }

        bool IsAnalogOutput { get; set; }

        bool IsAnalogValue { get; set; }

        bool IsAveraging { get; set; }

        bool IsBinaryInput { get; set; }

        bool IsBinaryOutput { get; set; }

        bool IsBinaryValue { get; set; }

        bool IsCalendar { get; set; }

        bool IsCommand { get; set; }

        bool IsDevice { get; set; }

        bool IsEventEnrollment { get; set; }

        bool IsFile { get; set; }

        bool IsGroup { get; set; }

        bool IsLifeSafetyPoint { get; set; }

        bool IsLifeSafetyZone { get; set; }

        bool IsLoop { get; set; }

        bool IsMultistateInput { get; set; }

        bool IsMultistateOutput { get; set; }

        bool IsMultistateValue { get; set; }

        bool IsNotificationClass { get; set; }

        bool IsProgram { get; set; }

        bool IsPulseConverter { get; set; }

        bool IsSchedule { get; set; }

        bool IsTrendlog { get; set; }

        bool IsStructuredView { get; set; }

        bool IsLargeAnalogValue { get; set; }

        bool IsIntegerValue { get; set; }

        bool IsPositiveIntegerValue { get; set; }

        bool IsBitStringValue { get; set; }

        bool IsOctetStringValue { get; set; }

        bool IsCharacterStringValue { get; set; }

        bool IsTimeValue { get; set; }

        bool IsDateValue { get; set; }

        bool IsDateTimeValue { get; set; }

        bool IsEventlog { get; set; }

        bool IsTrendlogMultiple { get; set; }

        bool IsLightingOutput { get; set; }

        bool IsGlobalGroup { get; set; }

        bool IsNetworkPort { get; set; }
    }
}
