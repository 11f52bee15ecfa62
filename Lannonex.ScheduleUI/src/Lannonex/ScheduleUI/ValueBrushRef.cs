/*
 * Pairs a numeric key with an optional display text and a settable brush, and orders instances by
 * that key. The constructor accepts only boxed int or double keys, and comparing instances whose
 * key types differ throws.
 */
using System;
using System.Drawing;

namespace Lannonex.ScheduleUI
{
    class ValueBrushRef : IComparable<ValueBrushRef>
    {
        private object key;
        private string text;
        private Brush brush;

        public ValueBrushRef(object key)
        {
            // The check is on the exact type, so a boxed long, float or byte is rejected even
            // though it is numeric.
            if (key.GetType() != typeof(System.Int32) && key.GetType() != typeof(System.Double))
            {
                throw new ArgumentException("only int or double as key allowed");
            }
            this.key = key;
        }
        public ValueBrushRef(object key, string text) : this(key)
        {
            this.text = text;
        }
        public ValueBrushRef(object key, string text, Brush brush) : this(key, text)
        {
            this.brush = brush;
        }
        public Brush Brush
        {
            get { return brush; }
            set { brush = value; }
        }
        public string Text
        {
            get { return text; }
        }

        public int CompareTo(ValueBrushRef other)
        {
            // An int key 5 and a double key 5.0 are never compared, so any sorted set of these
            // must use one key type.
            if (key.GetType() != other.key.GetType())
            {
                throw new ArgumentException("type of keys are different");
            }
            if (key.GetType() == typeof(System.Int32))
            {
                return ((int)key).CompareTo((int)other.key);
            }
            if (key.GetType() == typeof(System.Double))
            {
                return ((double)key).CompareTo((double)other.key);
            }
            throw new ArgumentException("use only keys of type int, uint or double");
        }
    }
}
