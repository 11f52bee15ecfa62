using System;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// A value editor of the find/replace dialog. ValidateAttributes turns the input into a
    /// value of the given type and says whether that worked; Value then holds it.
    /// </summary>
    public interface IFindReplaceValue
    {
        bool Enabled { get; set; }

        LannonexType Value { get; }

        bool ValidateAttributes(Type type);
    }
}
