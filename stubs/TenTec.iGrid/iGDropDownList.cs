// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: the drop-down list a cell offers for choosing its value.
using System.Collections;
using System.Collections.Generic;

namespace TenTec.Windows.iGridLib
{
  /// <summary>One entry of a drop-down list: the value a cell takes and the text shown for it.</summary>
  public class iGDropDownListItem
  {
    internal iGDropDownListItem(object value, string text)
    {
      Value = value;
      Text = text;
    }

    public object Value { get; set; }
    internal string Text { get; set; }

    public override string ToString()
    {
      return Text ?? (Value == null ? "" : Value.ToString());
    }
  }

  /// <summary>The entries of a drop-down list.</summary>
  public class iGDropDownListItemCollection : IEnumerable
  {
    private readonly List<iGDropDownListItem> items = new List<iGDropDownListItem>();

    internal iGDropDownListItemCollection() { }

    public iGDropDownListItem this[int index] { get { return items[index]; } }

    /// <summary>Adds a value; its text is the value's own text.</summary>
    public iGDropDownListItem Add(object value)
    {
      return Add(value, value == null ? "" : value.ToString());
    }

    public iGDropDownListItem Add(object value, string text)
    {
      iGDropDownListItem item = value as iGDropDownListItem ?? new iGDropDownListItem(value, text);
      items.Add(item);
      return item;
    }

    /// <summary>The entry whose value equals the given value, or null.</summary>
    internal iGDropDownListItem FindByValue(object value)
    {
      foreach (iGDropDownListItem item in items)
        if (Equals(item.Value, value))
          return item;
      return null;
    }

    /// <summary>The entry shown with the given text, or null.</summary>
    internal iGDropDownListItem FindByText(string text)
    {
      foreach (iGDropDownListItem item in items)
        if (item.ToString() == text)
          return item;
      return null;
    }

    public IEnumerator GetEnumerator()
    {
      return items.GetEnumerator();
    }
  }

  /// <summary>A list of values a cell can take; the grid shows it as the cell's combo box.</summary>
  public class iGDropDownList
  {
    private readonly iGDropDownListItemCollection items = new iGDropDownListItemCollection();

    public iGDropDownListItemCollection Items { get { return items; } }

    /// <summary>The entry last chosen from this list.</summary>
    public iGDropDownListItem SelectedItem { get; set; }
  }
}
