/*
 * Pairs a numeric key, limited to a boxed int or double, with an optional display text and brush,
 * and orders instances by that key alone.
 */
using System.Drawing;

namespace ValbeRix
{
    /// <summary>
    /// Text, Color and Data-Type (Key) of a Value
    /// </summary>
   internal class ValueBrushRef : System.IComparable<ValueBrushRef>
   {
      private object key;
      private string text;
      private SolidBrush brush;

      /// <summary>
      /// A null key throws NullReferenceException from GetType; any other type, such as uint or
      /// float, throws ArgumentException.
      /// </summary>
      public ValueBrushRef(object key)
      {
         if((key.GetType() != typeof(int)) && (key.GetType() != typeof(double)))
         {
            throw new System.ArgumentException("only int or double as key allowed");
         }
         this.key = key;            
      }

      public ValueBrushRef(object key, string text) : this(key)
      {
         this.text = text;
      }

      public ValueBrushRef(object key, string text, SolidBrush brush) : this(key, text)
      {
         this.brush = brush;
      }

      public SolidBrush Brush
      {
         get { return this.brush; }
         // Brush is the only value settable after construction; key and text stay fixed.
         set { brush = value; }
      }

      public string Text
      {
         get { return this.text; }
      }

      /// <summary>
      /// Compares keys numerically, so keys 3 and 7 give a negative result and 2.5 and 2.5 give
      /// zero. An int key compared with a double key throws rather than converting.
      /// </summary>
      public int CompareTo(ValueBrushRef other)
      {
         if(this.key.GetType() != other.key.GetType())
         {
            throw new System.ArgumentException("type of keys are different");
         }
         if(this.key.GetType() == typeof(int))
         {
            return ((int)this.key).CompareTo((int)other.key);
         }
         else if(this.key.GetType() == typeof(double))
         {
            return ((double)this.key).CompareTo((double)other.key);
         }
         else
         {
            // Reached only if the key is neither int nor double, which the constructor already
            // prevents.
            throw new System.ArgumentException("use only keys of type int, uint or double");                  
         }

      }

   }
}
