// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: the enumerations that the project's grids use.
using System;

namespace TenTec.Windows.iGridLib
{
  public enum iGBool { False, True }

  public enum iGContentAlignment
  {
    TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
  }

  /// <summary>How a column compares its cells when the grid sorts.</summary>
  public enum iGSortType
  {
    None, Auto, Default, Standard, Basic, ByValue, ByText, String, AlphaNumeric, Integer, Boolean,
    CheckMark, ByImageIndex, ValueIndex, SortIcon, Heaps, AlphaHeaps, UseOwnValues, Custom
  }

  public enum iGSortOrder { None, Ascending, Descending }

  [Flags]
  public enum iGGridLinesMode
  {
    None = 0, Both = 1, AllRows = 2, ExtendBoth = 4, ExtendIfRowMode = 8, ExtendOnTextCol = 16,
    ExtendToBottomAndRight = 32, Filled = 64, GridAndCells = 128, LastRowOnGroup = 256,
    NotAssignedAreaColumnsRows = 512, Range = 1024, UnpopulatedArea = 2048
  }

  public enum iGSelectionMode { One, MultiSimple, MultiExtended }

  [Flags]
  public enum iGCellTypeFlags
  {
    None = 0, ComboPreferValue = 1, ComboPreferred = 2, HasEllipsisButton = 4, NoTextEdit = 8
  }

  public enum iGRowType { Normal, GroupRow, AutoGroupRow, ManualGroupRow }

  [Flags]
  public enum iGStringFormatFlags
  {
    None = 0, DirectionRightToLeft = 1, DirectionVertical = 2, Vertical = 2, LineLimit = 4, WordWrap = 8
  }

  public enum iGCellType { Text, Check }

  [Flags]
  public enum iGAutoHeightEvents
  {
    None = 0, ColMoved = 1, ColWidthChanged = 2, HeaderImageChanged = 4, HeaderTextChanged = 8,
    SizingCol = 16, TextChanged = 32
  }

  public enum iGControlPaintAppearance { StandardCustom, StyleFlat, Flat3D }

  public enum iGEditResult { Proceed, Cancel }

  public enum iGBorderStyle { Standard, ThemedNoticeArea }

  public enum iGActions { ClearSelection, CommitEdit, EndEdit }

  public enum iGRowSelectionInCellModeTypes { None, EntireRow }
}
