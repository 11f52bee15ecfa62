using System.Collections.Generic;

namespace Lannonex.Data {
    /// <summary>
    /// Read view of a LannonexArray. It is covariant, so an array of LannonexUnsigned is seen as
    /// an array of LannonexType.
    /// </summary>
    public interface ILannonexArray<out T> where T : LannonexType {
        /// <summary>The items, in order.</summary>
        IEnumerable<T> Items { get; }

        /// <summary>The number of items.</summary>
        int Count { get; }
    }
}
