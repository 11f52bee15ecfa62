using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet array or list of Lannonex values of one type. Its AppDataType is the type of its
    /// items, also while it is empty.
    /// </summary>
    [Serializable]
    public sealed class LannonexArray<T> : LannonexType, ILannonexArray<T>, ILannonexCloneable, ILannonexCloneable<LannonexArray<T>>
        where T : LannonexType, new() {
        private List<T> items;

        public LannonexArray() {
            items = new List<T>();
        }

        /// <summary>
        /// An empty array with room for capacity items.
        /// </summary>
        public LannonexArray(int capacity) {
            items = new List<T>(Math.Max(0, capacity));
        }

        public LannonexArray(IEnumerable<T> items) {
            this.items = new List<T>(items);
        }

        /// <summary>
        /// The items, in order; callers add, remove and replace them here.
        /// </summary>
        [XmlArray("items")]
        public List<T> Items {
            get { return items; }
            set {
                if (value == null) throw new ArgumentNullException();
                items = value;
            }
        }

        IEnumerable<T> ILannonexArray<T>.Items {
            get { return items; }
        }

        [XmlIgnore]
        public int Count {
            get { return items.Count; }
        }

        public T this[int index] {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public override BasicTypes BasicType {
            get { return BasicTypes.Array; }
        }

        /// <summary>
        /// The type of the items: taken from the first item, or from a new item while the array is
        /// empty.
        /// </summary>
        public override BACnetAppDataType AppDataType {
            get {
                if (items.Count > 0 && items[0] != null) return items[0].AppDataType;
                return new T().AppDataType;
            }
        }

        /// <summary>
        /// A deep copy: each item that can clone itself is copied.
        /// </summary>
        public LannonexArray<T> Clone() {
            var copy = new LannonexArray<T>(items.Count);
            foreach (T item in items) {
                var cloneable = item as ILannonexCloneable;
                copy.items.Add(cloneable != null ? (T)cloneable.CloneType() : item);
            }
            return copy;
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexArray<T>;
            if (other == null || other.items.Count != items.Count) return false;
            for (int i = 0; i < items.Count; i++) {
                if (!Equals(items[i], other.items[i])) return false;
            }
            return true;
        }

        public override int GetHashCode() {
            return items.Count;
        }

        /// <summary>
        /// The display strings of the items in braces, for example "{1,2,3}".
        /// </summary>
        public override string FormatDisplayString() {
            var sb = new StringBuilder();
            sb.Append('{');
            for (int i = 0; i < items.Count; i++) {
                if (i > 0) sb.Append(',');
                if (items[i] != null) sb.Append(items[i].FormatDisplayString());
            }
            sb.Append('}');
            return sb.ToString();
        }

        public override string ToString() {
            return FormatDisplayString();
        }
    }
}
