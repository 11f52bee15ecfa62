/*
 * Holds four settable status flags: in alarm, fault, overridden and out of service.
 */
namespace Lannonex.Data
{
    public interface ILannonexStatusFlagsBits
    {
        bool InAlarm { get; set; }

        bool Fault { get; set; }

        bool Overridden { get; set; }

        bool OutOfService { get; set; }
    }
}
