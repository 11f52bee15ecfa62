using System.Drawing;

namespace ValbeRix
{
  /// <summary>
  /// Holds one flat colour table: five fixed slots at indexes 0 to 4, then twelve multistate slots
  /// at indexes 5 to 16.
  /// </summary>
  public class ObjectStateColors
  {
    #region Constants

    public const int ColorDefaultValue = 0;
    public const int ColorNullValue = 1;
    public const int ColorUnspecifiedValue = 2;
    public const int ColorBinaryInactiveValue = 3;
    public const int ColorBinaryActiveValue = 4;

    public const int FixedColorCount = 5;
    public const int MultistateColorCount = 12;
    #endregion Constants

    #region Public methods

    /// <summary>
    /// Multistate states are 1-based: state 1 maps to index 5 and state 12 to index 16. State 0, or
    /// any state above 12, is outside the table and throws IndexOutOfRangeException.
    /// </summary>
    public Color GetMultistateColor(int state)
    {
      return Colors[state - 1 + FixedColorCount];
    } // GetMultistateColor()

    /// <summary>
    /// Uses the same 1-based mapping as GetMultistateColor, so valid states are 1 to 12.
    /// </summary>
    public void SetMultistateColor(int state, Color color)
    {
      Colors[state - 1 + FixedColorCount] = color;
    } // SetMultistateColor()

    #endregion Public methods

    #region Read/Write Properties

    public Color SpecialDefaultColor { get { return Colors[ColorDefaultValue]; }
      set { Colors[ColorDefaultValue] = value; } 
    } // SpecialDefaultColor

    public Color SpecialNullColor { get { return Colors[ColorNullValue]; }
      set { Colors[ColorNullValue] = value; } 
    } // SpecialNullColor

    public Color SpecialUnspecifiedColor { get { return Colors[ColorUnspecifiedValue]; } 
      set { Colors[ColorUnspecifiedValue] = value; } 
    } // SpecialUnspecifiedColor

    public Color BinaryInactiveColor { get { return Colors[ColorBinaryInactiveValue]; } 
      set { Colors[ColorBinaryInactiveValue] = value; } 
    } // BinaryInactiveColor

    public Color BinaryActiveColor { get { return Colors[ColorBinaryActiveValue]; } 
      set { Colors[ColorBinaryActiveValue] = value; } 
    } // BinaryActiveColor

    /// <summary>
    /// Entry order must match the Color* index constants and FixedColorCount; the table needs 5 +
    /// 12 = 17 entries.
    /// </summary>
    static public readonly Color[] DefaultColors =
    {
      Color.White, // ColorDefaultValue
      Color.Tan,   // ColorNullValue
      Color.Bisque,// ColorUnspecifiedValue
      Color.FromArgb(180,180,180), // ColorBinaryInactiveValue
      Color.FromArgb(0,255,0),     // ColorBinaryActiveValue

      Color.FromArgb(180,180,180), // Multistate Value 1
      Color.FromArgb(0,255,0),     // Multistate Value 2
      Color.FromArgb(0,128,0),     // Multistate Value 3
      Color.FromArgb(0,255,255),   // Multistate Value 4
      Color.FromArgb(0,128,255),   // Multistate Value 5
      Color.FromArgb(0,0,255),     // Multistate Value 6
      Color.FromArgb(255,0,255),   // Multistate Value 7
      Color.FromArgb(128,0,128),   // Multistate Value 8
      Color.FromArgb(255,255,0),   // Multistate Value 9
      Color.FromArgb(128,128,0),   // Multistate Value 10
      Color.FromArgb(255,128,64),  // Multistate Value 11
      Color.FromArgb(128,64,0),    // Multistate Value 12
    }; // DefaultColors
    /// <summary>
    /// Starts as a copy of the static DefaultColors, so setters change only this instance.
    /// </summary>
    public Color[] Colors = (Color[])DefaultColors.Clone();
    #endregion Read/Write Properties
  } // ObjectStateColors class

} // namespace ValbeRix
