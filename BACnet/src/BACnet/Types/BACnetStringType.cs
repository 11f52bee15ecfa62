namespace BACnet.Types
{
    /// <summary>
    /// Character set of a BACnet character string, numbered as the standard's character sets (UTF8 is
    /// also ANSI X3.4, 0); ANSI is ISO 8859-1. Unknown (-1) is a set not read yet, Nothing (255) no string
    /// at all.
    /// </summary>
    public enum BACnetStringType
    {
        Unknown = -1,
        Invalid = -1,
        UnknownOrReadFailed = -1,
        CharacterString = 0,
        ANSIX34 = 0,
        ANSI_X34 = 0,
        CHARACTER_ANSI_X34 = 0,
        CHARACTER_STRING = 0,
        CharacterANSIX34 = 0,
        UTF8 = 0,
        MS_DBCS = 1,
        MS_DOS = 2,
        UCS4 = 3,
        UCS2 = 4,
        ANSI = 5,
        ISO8859 = 5,
        Nothing = 255
    }
}
