namespace BACnet.Types
{
    /// <summary>
    /// Selects AddListElement (0) or RemoveListElement (1).
    /// </summary>
    public enum BACnetChangeListType
    {
        Add = 0,
        add = 0,
        Remove = 1
    }
}
