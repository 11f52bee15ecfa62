/*
 * Holds three settable flags marking whether a returned range has first, last or more items.
 */
namespace Lannonex.Data
{
    public interface ILannonexRangeFlagsBits
    {
        bool FirstItem { get; set; }

        bool LastItem { get; set; }

        bool MoreItems { get; set; }
    }
}
