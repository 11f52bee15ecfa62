/*
 * Pairs a string key with an integer reference id and orders instances by the key alone, so the id
 * never affects sorting.
 */
using System;

namespace BACnet.UI
{
    internal class EdeStateTextReference : IComparable<EdeStateTextReference>
    {
        private string key = null;
        private int refId;

        public EdeStateTextReference(string key, int refId)
        {
            this.key = key;
            this.refId = refId;
        }

        public EdeStateTextReference(string key)
        {
            this.key = key;
        }

        public int RefId
        {
            get
            {
                return refId;
            }
        }

        /// <summary>
        /// Case-sensitive, culture-aware comparison: a null key sorts before any non-null key, and
        /// a null other throws.
        /// </summary>
        public int CompareTo(EdeStateTextReference other)
        {
            return String.Compare(this.key, other.key, false);
        }
    }
}
