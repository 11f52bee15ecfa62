// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: the grid's event arguments and handler delegates.
using System;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
  /// <summary>A click on a body cell.</summary>
  public class iGCellClickEventArgs : EventArgs
  {
    internal iGCellClickEventArgs(int rowIndex, int colIndex)
    {
      RowIndex = rowIndex;
      ColIndex = colIndex;
    }

    public int RowIndex { get; private set; }
    public int ColIndex { get; private set; }
  }

  public delegate void iGCellClickEventHandler(object sender, iGCellClickEventArgs e);

  /// <summary>A double click on a body cell.</summary>
  public class iGCellDoubleClickEventArgs : EventArgs
  {
    internal iGCellDoubleClickEventArgs()
    {
    }

  }

  public delegate void iGCellDoubleClickEventHandler(object sender, iGCellDoubleClickEventArgs e);

  /// <summary>A mouse button pressed on a body cell.</summary>
  public class iGCellMouseDownEventArgs : EventArgs
  {
    internal iGCellMouseDownEventArgs(int rowIndex, int colIndex, MouseButtons button)
    {
      RowIndex = rowIndex;
      ColIndex = colIndex;
      Button = button;
    }

    public int RowIndex { get; private set; }
    public int ColIndex { get; private set; }
    public MouseButtons Button { get; private set; }
  }

  public delegate void iGCellMouseDownEventHandler(object sender, iGCellMouseDownEventArgs e);

  /// <summary>The mouse entering or leaving a body cell.</summary>
  public class iGCellMouseEnterLeaveEventArgs : EventArgs
  {
    internal iGCellMouseEnterLeaveEventArgs(int rowIndex, int colIndex)
    {
      RowIndex = rowIndex;
      ColIndex = colIndex;
    }

    public int RowIndex { get; private set; }
    public int ColIndex { get; private set; }
  }

  public delegate void iGCellMouseEnterLeaveEventHandler(object sender, iGCellMouseEnterLeaveEventArgs e);

  /// <summary>A click on a column header; DoDefault false stops the sort.</summary>
  public class iGColHdrClickEventArgs : EventArgs
  {
    internal iGColHdrClickEventArgs(int colIndex)
    {
      ColIndex = colIndex;
      DoDefault = true;
    }

    public int ColIndex { get; private set; }
    public bool DoDefault { get; set; }
  }

  public delegate void iGColHdrClickEventHandler(object sender, iGColHdrClickEventArgs e);

  /// <summary>A mouse button pressed on a column header (RowIndex is the header row); DoDefault false stops the header's own handling.</summary>
  public class iGColHdrMouseDownEventArgs : EventArgs
  {
    internal iGColHdrMouseDownEventArgs(int rowIndex, MouseButtons button)
    {
      RowIndex = rowIndex;
      Button = button;
      DoDefault = true;
    }

    public int RowIndex { get; private set; }
    public MouseButtons Button { get; private set; }
    public bool DoDefault { get; set; }
  }

  public delegate void iGColHdrMouseDownEventHandler(object sender, iGColHdrMouseDownEventArgs e);

  /// <summary>A cell about to be edited; DoDefault false keeps it from editing.</summary>
  public class iGRequestEditEventArgs : EventArgs
  {
    internal iGRequestEditEventArgs()
    {
      DoDefault = true;
    }

    public bool DoDefault { get; set; }
  }

  public delegate void iGRequestEditEventHandler(object sender, iGRequestEditEventArgs e);

  /// <summary>A click on a cell's ellipsis button.</summary>
  public class iGEllipsisButtonClickEventArgs : EventArgs
  {
    internal iGEllipsisButtonClickEventArgs(int rowIndex, int colIndex)
    {
      RowIndex = rowIndex;
      ColIndex = colIndex;
    }

    public int RowIndex { get; private set; }
    public int ColIndex { get; private set; }
  }

  public delegate void iGEllipsisButtonClickEventHandler(object sender, iGEllipsisButtonClickEventArgs e);

  /// <summary>A cell whose edited value has been stored.</summary>
  public class iGAfterCommitEditEventArgs : EventArgs
  {
    internal iGAfterCommitEditEventArgs(int rowIndex, int colIndex)
    {
      RowIndex = rowIndex;
      ColIndex = colIndex;
    }

    public int RowIndex { get; private set; }
    public int ColIndex { get; private set; }
  }

  public delegate void iGAfterCommitEditEventHandler(object sender, iGAfterCommitEditEventArgs e);

  /// <summary>Asks for the text a cell shows in place of its value's text.</summary>
  public class iGCellDynamicContentsEventArgs : EventArgs
  {
    internal iGCellDynamicContentsEventArgs(int rowIndex, int colIndex, string text)
    {
      RowIndex = rowIndex;
      ColIndex = colIndex;
      Text = text;
    }

    public int RowIndex { get; private set; }
    public int ColIndex { get; private set; }
    public string Text { get; set; }
  }

  public delegate void iGCellDynamicContentsEventHandler(object sender, iGCellDynamicContentsEventArgs e);

  /// <summary>Asks for the tooltip of a body cell; an empty text shows none.</summary>
  public class iGRequestCellToolTipTextEventArgs : EventArgs
  {
    internal iGRequestCellToolTipTextEventArgs(int rowIndex, int colIndex, string text)
    {
      RowIndex = rowIndex;
      ColIndex = colIndex;
      Text = text;
    }

    public int RowIndex { get; private set; }
    public int ColIndex { get; private set; }
    public string Text { get; set; }
  }

  public delegate void iGRequestCellToolTipTextEventHandler(object sender, iGRequestCellToolTipTextEventArgs e);

  /// <summary>Asks for the tooltip of a column header.</summary>
  public class iGRequestColHdrToolTipTextEventArgs : EventArgs
  {
    internal iGRequestColHdrToolTipTextEventArgs(int colIndex, string text)
    {
      ColIndex = colIndex;
      Text = text;
    }

    public int ColIndex { get; private set; }
    public string Text { get; set; }
  }

  public delegate void iGRequestColHdrToolTipTextEventHandler(object sender, iGRequestColHdrToolTipTextEventArgs e);

  /// <summary>An edited value about to be stored; Result Cancel keeps the old value.</summary>
  public class iGBeforeCommitEditEventArgs : EventArgs
  {
    internal iGBeforeCommitEditEventArgs(int rowIndex, int colIndex, object newValue, Exception exception)
    {
      RowIndex = rowIndex;
      ColIndex = colIndex;
      NewValue = newValue;
      Exception = exception;
      Result = iGEditResult.Proceed;
    }

    public int RowIndex { get; private set; }
    public int ColIndex { get; private set; }
    public object NewValue { get; set; }

    /// <summary>Why the edited text did not convert to the cell's value type, else null.</summary>
    public Exception Exception { get; private set; }

    public iGEditResult Result { get; set; }
  }

  public delegate void iGBeforeCommitEditEventHandler(object sender, iGBeforeCommitEditEventArgs e);

  /// <summary>
  /// Compares two cells of a column whose SortType is Custom. Result is negative, zero or positive
  /// as the first row sorts before, with or after the second, for ascending order.
  /// </summary>
  public class iGCustomSortEventArgs : EventArgs
  {
    internal iGCustomSortEventArgs(int colIndex, int rowIndex1, object value1, int rowIndex2, object value2)
    {
      ColIndex = colIndex;
      RowIndex1 = rowIndex1;
      Value1 = value1;
      RowIndex2 = rowIndex2;
      Value2 = value2;
    }

    public int ColIndex { get; private set; }
    public int RowIndex1 { get; private set; }
    public int RowIndex2 { get; private set; }
    public object Value1 { get; private set; }
    public object Value2 { get; private set; }
    public int Result { get; set; }
  }

  public delegate void iGCustomSortEventHandler(object sender, iGCustomSortEventArgs e);
}
