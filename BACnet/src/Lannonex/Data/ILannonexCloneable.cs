namespace Lannonex.Data {
    /// <summary>
    /// A Lannonex value that can hand out a deep copy of itself as its base type.
    /// </summary>
    public interface ILannonexCloneable {
        LannonexType CloneType();
    }

    /// <summary>
    /// A Lannonex value that can hand out a deep copy of itself as its own type.
    /// </summary>
    public interface ILannonexCloneable<T> {
        T Clone();
    }
}
