namespace Lannonex.Data
{
    /// <summary>
    /// Which properties the properties window shows: all, the standard ones or the proprietary ones.
    /// </summary>
    public enum LannonexPropertyFilter
    {
        All,
        Standard,
        Proprietary
    }
}
