/*
 * Pairs enum values with display text looked up by their integer value, and builds arrays of items
 * for every enum member except those excluded.
 */
using System;
using System.Collections.Generic;
using Lannonex.Data;

namespace ValbeRix
{
    public class LannonexEnumListItem<T>
    {
        public LannonexEnumListItem(T itemValue)
        {
            Value = itemValue;
            // The lookup is keyed by the converted integer, not the member name, so T must convert
            // to int.
            Text = LannonexEnumerated.GetDisplayStringForType(typeof(T), Convert.ToInt32(itemValue));
        }


        public T Value { get; private set; }
        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }

        public static LannonexEnumListItem<T>[] CreateEnumItems()
        {
            return CreateEnumItems((IEnumerable<T>)null);
        }

        public static LannonexEnumListItem<T>[] CreateEnumItems(IEnumerable<T> excludeList)
        {
            Array values = Enum.GetValues(typeof(T));
            List<LannonexEnumListItem<T>> transformList = new List<LannonexEnumListItem<T>>(values.Length);
            // Items keep the order Enum.GetValues returns, sorted by underlying value; a null
            // exclude list keeps every member.
            foreach (T value in values)
                if (excludeList == null || !System.Linq.Enumerable.Contains(excludeList, value))
                    transformList.Add(new LannonexEnumListItem<T>(value));
            return transformList.ToArray();
        }

    }
}
