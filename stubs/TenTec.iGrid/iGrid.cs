// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: the grid control. It holds its columns, rows, cells, styles and sort criteria itself
// and hands display, selection and editing on to a DataGridView in virtual mode that it keeps in
// step with them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
  /// <summary>The cell style of the text column of group rows.</summary>
  public class iGRowTextCol
  {
    internal iGRowTextCol()
    {
      CellStyle = new iGCellStyle();
    }

    public iGCellStyle CellStyle { get; set; }
  }

  /// <summary>The tree lines drawn for grouped rows.</summary>
  public class iGTreeLines
  {
    internal iGTreeLines()
    {
      Color = SystemColors.WindowText;
    }

    public Color Color { get; set; }
  }

  /// <summary>The grid's horizontal scroll bar.</summary>
  public class iGScrollBar
  {
    private readonly iGrid grid;
    private bool enabled = true;

    internal iGScrollBar(iGrid grid)
    {
      this.grid = grid;
    }

    public bool Enabled
    {
      get { return enabled; }
      set { enabled = value; grid.OnScrollBarChanged(); }
    }
  }

  /// <summary>The footer area under the rows.</summary>
  public class iGFooter
  {
    internal iGFooter() { }

    public int Height { get; set; }
  }

  /// <summary>A grid of rows and columns of typed cells, with sorting, selection and editing.</summary>
  public class iGrid : UserControl, ISupportInitialize
  {
    private const int EllipsisWidth = 18;

    private readonly DataGridView view;
    private int updateCount;
    private bool viewDirty = true;
    private bool syncing;
    private bool hdrDoDefault = true;
    private int hdrDownCol = -1;
    private int hdrDownWidth;
    private bool rowMode;
    private bool singleClickEdit;
    private iGSelectionMode selectionMode = iGSelectionMode.One;
    private ImageList imageList;
    private Color backColorOddRows = Color.Empty;
    private iGBorderStyle borderStyle;
    private iGCellStyle[] groupRowLevelStyles;
    private bool grouped;

    public iGrid()
    {
      Cols = new iGColCollection(this);
      Rows = new iGRowCollection(this);
      Cells = new iGCellCollection(this);
      Header = new iGHeader(this);
      SortObject = new iGSortObject(this);
      GroupObject = new iGSortObject(this);
      SelectedRows = new iGSelectedRowsCollection(this);
      SelectedCells = new iGSelectedCellsCollection(this);
      GridLines = new iGGridLines();
      DefaultCol = new iGColPattern();
      DefaultRow = new iGRowPattern();
      DefaultAutoGroupRow = new iGRowPattern { Type = iGRowType.AutoGroupRow };
      RowTextCol = new iGRowTextCol();
      TreeLines = new iGTreeLines();
      Footer = new iGFooter();
      HScrollBar = new iGScrollBar(this);
      HighlightSelCells = true;

      view = new DataGridView();
      view.Dock = DockStyle.Fill;
      view.VirtualMode = true;
      view.AllowUserToAddRows = false;
      view.AllowUserToDeleteRows = false;
      view.AllowUserToResizeRows = false;
      view.AllowUserToOrderColumns = true;
      view.RowHeadersVisible = false;
      view.ShowCellToolTips = true;
      view.BorderStyle = System.Windows.Forms.BorderStyle.None;
      view.BackgroundColor = SystemColors.Window;
      view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      view.ColumnHeadersHeight = Header.Height;
      view.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
      view.MultiSelect = false;
      view.SelectionMode = DataGridViewSelectionMode.CellSelect;

      view.CellValueNeeded += view_CellValueNeeded;
      view.CellValuePushed += view_CellValuePushed;
      view.CellFormatting += view_CellFormatting;
      view.CellPainting += view_CellPainting;
      view.CellBeginEdit += view_CellBeginEdit;
      view.CellMouseDown += view_CellMouseDown;
      view.CellMouseClick += view_CellMouseClick;
      view.CellMouseDoubleClick += view_CellMouseDoubleClick;
      view.CellMouseEnter += view_CellMouseEnter;
      view.CellMouseLeave += view_CellMouseLeave;
      view.CellToolTipTextNeeded += view_CellToolTipTextNeeded;
      view.SelectionChanged += view_SelectionChanged;
      view.CurrentCellChanged += view_CurrentCellChanged;
      view.ColumnWidthChanged += view_ColumnWidthChanged;
      view.ColumnDisplayIndexChanged += view_ColumnDisplayIndexChanged;
      view.CurrentCellDirtyStateChanged += view_CurrentCellDirtyStateChanged;
      view.DataError += (s, e) => e.ThrowException = false;
      view.MouseDown += view_MouseDown;
      view.MouseUp += view_MouseUp;
      view.Click += (s, e) => OnClick(e);
      view.DoubleClick += (s, e) => OnDoubleClick(e);
      view.KeyDown += (s, e) => OnKeyDown(e);
      view.KeyPress += (s, e) => OnKeyPress(e);
      // The view holds no context menu: a right click on it is passed up to the grid, which
      // opens its ContextMenuStrip with itself as the menu's SourceControl.
      Controls.Add(view);
    }

    #region Content

    public iGColCollection Cols { get; private set; }
    public iGRowCollection Rows { get; private set; }
    public iGCellCollection Cells { get; private set; }
    public iGHeader Header { get; private set; }
    public iGFooter Footer { get; private set; }

    /// <summary>Criteria Sort() orders the rows by.</summary>
    public iGSortObject SortObject { get; private set; }

    /// <summary>Columns the rows are grouped by; Sort() orders by them before SortObject.</summary>
    public iGSortObject GroupObject { get; private set; }

    public iGSelectedRowsCollection SelectedRows { get; private set; }
    public iGSelectedCellsCollection SelectedCells { get; private set; }

    /// <summary>The pattern new columns are made from.</summary>
    public iGColPattern DefaultCol { get; set; }

    /// <summary>The pattern new rows are made from.</summary>
    public iGRowPattern DefaultRow { get; set; }

    public iGRowPattern DefaultAutoGroupRow { get; set; }
    public iGGridLines GridLines { get; private set; }
    public iGRowTextCol RowTextCol { get; private set; }
    public iGTreeLines TreeLines { get; private set; }
    public iGCol TreeCol { get; set; }
    public iGScrollBar HScrollBar { get; private set; }

    /// <summary>One style per group level for the group rows Group() makes.</summary>
    public iGCellStyle[] GroupRowLevelStyles
    {
      get
      {
        if (groupRowLevelStyles == null || groupRowLevelStyles.Length < GroupObject.Count)
        {
          iGCellStyle[] styles = new iGCellStyle[Math.Max(1, GroupObject.Count)];
          for (int i = 0; i < styles.Length; i++)
            styles[i] = groupRowLevelStyles != null && i < groupRowLevelStyles.Length ? groupRowLevelStyles[i] : new iGCellStyle();
          groupRowLevelStyles = styles;
        }
        return groupRowLevelStyles;
      }
      set { groupRowLevelStyles = value; view.Invalidate(); }
    }

    #endregion

    #region Behaviour and look

    /// <summary>Whole rows are selected rather than single cells.</summary>
    public bool RowMode
    {
      get { return rowMode; }
      set
      {
        rowMode = value;
        view.SelectionMode = value ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
      }
    }

    public iGSelectionMode SelectionMode
    {
      get { return selectionMode; }
      set
      {
        selectionMode = value;
        view.MultiSelect = value != iGSelectionMode.One;
      }
    }

    /// <summary>No cell of the grid can be edited.</summary>
    public bool ReadOnly { get; set; }

    /// <summary>A click on a cell starts editing it at once.</summary>
    public bool SingleClickEdit
    {
      get { return singleClickEdit; }
      set
      {
        singleClickEdit = value;
        view.EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
      }
    }

    /// <summary>Whether the Enter key is handled by the grid (held only).</summary>
    public bool ProcessEnter { get; set; }

    public Color BorderColor { get; set; }

    /// <summary>An edited text that does not convert to the cell's value type is dropped without a message.</summary>
    public bool SilentValidation { get; set; }

    /// <summary>
    /// In this stub the value is only kept and nothing reads it, so the view highlights selected
    /// cells either way. In iGrid, setting it to false stops selected cells being highlighted.
    /// </summary>
    public bool HighlightSelCells { get; set; }
    /// <summary>
    /// In this stub the colour is only kept and never passed to the view. iGrid uses it to paint
    /// selected cells while the grid does not have focus.
    /// </summary>
    public Color SelCellsBackColorNoFocus { get; set; }
    public iGRowSelectionInCellModeTypes RowSelectionInCellMode { get; set; }
    public iGControlPaintAppearance Appearance { get; set; }

    /// <summary>
    /// The value is only kept here: the view always gets a single fixed border, whatever style is
    /// set. In iGrid, by contrast, the border is drawn by this style.
    /// </summary>
    public new iGBorderStyle BorderStyle
    {
      get { return borderStyle; }
      set
      {
        borderStyle = value;
        view.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      }
    }

    /// <summary>The images cells show by ImageIndex.</summary>
    public ImageList ImageList
    {
      get { return imageList; }
      set { imageList = value; view.Invalidate(); }
    }

    public Color BackColorOddRows
    {
      get { return backColorOddRows; }
      set
      {
        backColorOddRows = value;
        // The odd rows are the first, third, ... (index 0, 2, 4): the history compare puts its saved rows there
        // and its legend shows them in this colour.
        view.RowsDefaultCellStyle.BackColor = value;
        view.AlternatingRowsDefaultCellStyle.BackColor = view.DefaultCellStyle.BackColor;
      }
    }

    #endregion

    #region Current cell and selection

    internal void ClearSelection(bool raise)
    {
      bool any = false;
      foreach (iGRow row in Rows.rows)
      {
        any |= row.selected;
        row.selected = false;
      }
      if (!viewDirty)
      {
        syncing = true;
        try { view.ClearSelection(); }
        finally { syncing = false; }
      }
      if (raise && any)
        OnSelectionChanged(EventArgs.Empty);
    }

    internal List<iGCell> GetSelectedCells()
    {
      List<iGCell> list = new List<iGCell>();
      if (rowMode || viewDirty)
      {
        foreach (iGRow row in Rows.rows)
          if (row.selected)
            foreach (iGCell cell in row.Cells)
              list.Add(cell);
      }
      else
      {
        foreach (DataGridViewCell vc in view.SelectedCells)
          if (vc.RowIndex < Rows.Count && vc.ColumnIndex < Cols.Count)
            list.Add(Rows[vc.RowIndex].Cells[vc.ColumnIndex]);
        list.Sort((a, b) => a.RowIndex != b.RowIndex ? a.RowIndex - b.RowIndex : a.ColIndex - b.ColIndex);
      }
      return list;
    }

    internal void SelectCell(iGCell cell, bool value)
    {
      if (rowMode || cell.Col == null)
      {
        cell.Row.Selected = value;
        return;
      }
      if (!ViewInStep())
      {
        cell.Row.selected = value;
        return;
      }
      if (value && selectionMode == iGSelectionMode.One)
        ClearSelection(false);
      syncing = true;
      try { view[cell.ColIndex, cell.RowIndex].Selected = value; }
      finally { syncing = false; }
      view_SelectionChanged(view, EventArgs.Empty);
    }

    internal bool IsCellSelected(iGCell cell)
    {
      if (rowMode || viewDirty || cell.Col == null)
        return cell.Row.selected;
      int r = cell.RowIndex, c = cell.ColIndex;
      return r < view.RowCount && c < view.ColumnCount && view[c, r].Selected;
    }

    /// <summary>Carries out one of the grid's own commands.</summary>
    public void PerformAction(iGActions action)
    {
      switch (action)
      {
        case iGActions.ClearSelection:
          ClearSelection(true);
          break;
        case iGActions.CommitEdit:
        case iGActions.EndEdit:
          if (view.IsCurrentCellInEditMode)
            view.EndEdit();
          break;
      }
    }

    /// <summary>Starts editing the current cell.</summary>
    public void RequestEditCurCell()
    {
      if (view.CurrentCell != null)
        view.BeginEdit(true);
    }

    /// <summary>Starts editing the current cell; selectAll selects its whole text.</summary>
    public void RequestEditCurCell(bool selectAll)
    {
      if (view.CurrentCell != null)
        view.BeginEdit(selectAll);
    }

    #endregion

    #region Updates

    /// <summary>Stops showing changes until the matching EndUpdate.</summary>
    public void BeginUpdate()
    {
      updateCount++;
    }

    public void EndUpdate()
    {
      if (updateCount > 0)
        updateCount--;
      if (updateCount == 0)
      {
        if (viewDirty)
          RebuildView();
        view.Invalidate();
      }
    }

    void ISupportInitialize.BeginInit()
    {
      BeginUpdate();
    }

    void ISupportInitialize.EndInit()
    {
      EndUpdate();
    }

    #endregion

    #region Sorting

    /// <summary>
    /// Orders the rows by SortObject (within their groups, once Group() has grouped them); rows
    /// equal in all criteria keep their order.
    /// </summary>
    public void Sort()
    {
      if (grouped)
      {
        Group();
        return;
      }
      List<iGSortItem> items = SortItems(SortObject);
      if (items.Count > 0 && Rows.Count > 1)
      {
        PerformAction(iGActions.CommitEdit);
        List<iGRow> sorted = SortRows(Rows.rows, items);
        Rows.rows.Clear();
        Rows.rows.AddRange(sorted);
        viewDirty = true;
        if (updateCount == 0)
          RebuildView();
      }
      else
        ShowSortMarks();
    }

    /// <summary>
    /// Groups the rows by the GroupObject columns: the data rows are sorted by them and then by
    /// SortObject, and before each run of equal values a group row (Type AutoGroupRow) is put
    /// whose Level is the group's and whose RowTextCell holds the column text and the value. Data
    /// rows get the level under the last group. Former group rows are dropped first.
    /// </summary>
    public void Group()
    {
      PerformAction(iGActions.CommitEdit);
      List<iGSortItem> groupItems = SortItems(GroupObject);
      List<iGSortItem> items = new List<iGSortItem>(groupItems);
      items.AddRange(SortItems(SortObject));
      List<iGRow> data = Rows.rows.FindAll(r => r.Type != iGRowType.AutoGroupRow);
      List<iGRow> sorted = items.Count > 0 ? SortRows(data, items) : data;
      grouped = groupItems.Count > 0;
      List<iGRow> result = new List<iGRow>(sorted.Count);
      string[] keys = new string[groupItems.Count];
      for (int i = 0; i < sorted.Count; i++)
      {
        iGRow row = sorted[i];
        bool changed = i == 0;
        for (int level = 0; level < groupItems.Count; level++)
        {
          iGCol col = Cols[groupItems[level].ColIndex];
          string key = row.GetCell(col.Index).Text;
          if (changed || key != keys[level])
          {
            changed = true;
            keys[level] = key;
            iGRow groupRow = new iGRow(this, DefaultAutoGroupRow);
            groupRow.Type = iGRowType.AutoGroupRow;
            groupRow.Level = level;
            groupRow.RowTextCell.Value = (col.Text == null ? "" : col.Text + ": ") + key;
            result.Add(groupRow);
          }
        }
        if (grouped)
          row.Level = groupItems.Count;
        result.Add(row);
      }
      Rows.rows.Clear();
      Rows.rows.AddRange(result);
      viewDirty = true;
      if (updateCount == 0)
        RebuildView();
    }

    private List<iGSortItem> SortItems(iGSortObject sortObject)
    {
      List<iGSortItem> items = new List<iGSortItem>(sortObject);
      items.RemoveAll(i => i.SortOrder == iGSortOrder.None || i.ColIndex < 0 || i.ColIndex >= Cols.Count
                           || Cols[i.ColIndex].SortType == iGSortType.None);
      return items;
    }

    /// <summary>A stable sort of the rows by the items; CustomSort gets the rows' present indices.</summary>
    private List<iGRow> SortRows(List<iGRow> rows, List<iGSortItem> items)
    {
      Dictionary<iGRow, int> before = new Dictionary<iGRow, int>(Rows.Count);
      for (int i = 0; i < Rows.rows.Count; i++)
        before[Rows.rows[i]] = i;
      Dictionary<iGRow, int> position = new Dictionary<iGRow, int>(rows.Count);
      for (int i = 0; i < rows.Count; i++)
        position[rows[i]] = i;
      iGRow[] sorted = rows.ToArray();
      Array.Sort(sorted, (a, b) =>
      {
        if (a == b)
          return 0;
        foreach (iGSortItem item in items)
        {
          int result = CompareCells(a, before[a], b, before[b], item.ColIndex);
          if (item.SortOrder == iGSortOrder.Descending)
            result = -result;
          if (result != 0)
            return result;
        }
        return position[a].CompareTo(position[b]);
      });
      return new List<iGRow>(sorted);
    }

    private int CompareCells(iGRow rowA, int indexA, iGRow rowB, int indexB, int colIndex)
    {
      iGCell a = rowA.PeekCell(colIndex);
      iGCell b = rowB.PeekCell(colIndex);
      object va = a == null ? null : a.Value;
      object vb = b == null ? null : b.Value;
      switch (Cols[colIndex].SortType)
      {
        case iGSortType.Custom:
          iGCustomSortEventArgs args = new iGCustomSortEventArgs(colIndex, indexA, va, indexB, vb);
          if (CustomSort != null)
            CustomSort(this, args);
          return args.Result;
        case iGSortType.ByImageIndex:
          return (a == null ? -1 : a.ImageIndex).CompareTo(b == null ? -1 : b.ImageIndex);
        case iGSortType.ByText:
        case iGSortType.String:
        case iGSortType.AlphaNumeric:
          return string.Compare(a == null ? "" : a.Text, b == null ? "" : b.Text, StringComparison.CurrentCultureIgnoreCase);
        default:
          return CompareValues(va, vb);
      }
    }

    /// <summary>Nulls first; numbers by value; values of one comparable type by their own order; else by text.</summary>
    private static int CompareValues(object a, object b)
    {
      if (a == null || b == null)
        return (a == null ? 0 : 1) - (b == null ? 0 : 1);
      if (IsNumber(a) && IsNumber(b))
        return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
      if (a.GetType() == b.GetType() && a is IComparable)
        return ((IComparable)a).CompareTo(b);
      return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
    }

    private static bool IsNumber(object value)
    {
      return value is int || value is uint || value is long || value is ulong || value is short || value is ushort
        || value is byte || value is sbyte || value is float || value is double || value is decimal;
    }

    /// <summary>A header click: sorts by the column, or turns the order round if it already sorts by it.</summary>
    private void SortByHeader(int colIndex)
    {
      if (Cols[colIndex].SortType == iGSortType.None)
        return;
      iGSortOrder order = iGSortOrder.Ascending;
      if (SortObject.Count > 0 && SortObject[0].ColIndex == colIndex && SortObject[0].SortOrder == iGSortOrder.Ascending)
        order = iGSortOrder.Descending;
      SortObject.Clear();
      SortObject.Add(colIndex, order);
      Sort();
    }

    private void ShowSortMarks()
    {
      if (viewDirty)
        return;
      for (int c = 0; c < view.ColumnCount; c++)
        view.Columns[c].HeaderCell.SortGlyphDirection = SortOrder.None;
      if (SortObject.Count > 0 && SortObject[0].ColIndex < view.ColumnCount
          && Header.Cells[0, SortObject[0].ColIndex].SortInfoVisible == iGBool.True
          && Cols[SortObject[0].ColIndex].ColHdrStyle.SortInfoVisible == iGBool.True)
      {
        view.Columns[SortObject[0].ColIndex].HeaderCell.SortGlyphDirection =
          SortObject[0].SortOrder == iGSortOrder.Descending ? SortOrder.Descending
          : SortObject[0].SortOrder == iGSortOrder.Ascending ? SortOrder.Ascending : SortOrder.None;
      }
    }

    #endregion

    #region Events

    public event iGCellClickEventHandler CellClick;
    public event iGCellDoubleClickEventHandler CellDoubleClick;
    public event iGCellMouseDownEventHandler CellMouseDown;
    public event iGCellMouseEnterLeaveEventHandler CellMouseEnter;
    public event iGCellMouseEnterLeaveEventHandler CellMouseLeave;
    public event iGColHdrClickEventHandler ColHdrClick;
    public event iGColHdrMouseDownEventHandler ColHdrMouseDown;
    public event iGRequestEditEventHandler RequestEdit;
    public event iGBeforeCommitEditEventHandler BeforeCommitEdit;
    public event iGAfterCommitEditEventHandler AfterCommitEdit;
    public event iGEllipsisButtonClickEventHandler CellEllipsisButtonClick;
    public event iGRequestCellToolTipTextEventHandler RequestCellToolTipText;
    public event iGRequestColHdrToolTipTextEventHandler RequestColHdrToolTipText;
    public event iGCustomSortEventHandler CustomSort;
    public event iGCellDynamicContentsEventHandler CellDynamicContents;
    public event EventHandler SelectionChanged;
    public event EventHandler CurCellChanged;

    protected virtual void OnCellClick(iGCellClickEventArgs e)
    {
      if (CellClick != null)
        CellClick(this, e);
    }

    private void OnSelectionChanged(EventArgs e)
    {
      if (SelectionChanged != null)
        SelectionChanged(this, e);
    }

    #endregion

    #region Model to view

    internal void OnColAdded(iGCol col)
    {
      MarkDirty();
    }

    internal void OnColsCleared()
    {
      SortObject.Clear();
      GroupObject.Clear();
      foreach (iGRow row in Rows.rows)
        row.cells.Clear();
      MarkDirty();
    }

    internal void OnColRemoved(iGCol col, int index)
    {
      foreach (iGRow row in Rows.rows)
        if (index < row.cells.Count)
          row.cells.RemoveAt(index);
      SortObject.OnColRemoved(index);
      GroupObject.OnColRemoved(index);
      List<iGCol> byOrder = new List<iGCol>(Cols);
      byOrder.Sort((a, b) => a.Order.CompareTo(b.Order));
      for (int i = 0; i < byOrder.Count; i++)
        byOrder[i].SetOrder(i);
      MarkDirty();
    }

    internal void OnColChanged(iGCol col)
    {
      int c = col.Index;
      if (c < 0 || viewDirty || updateCount > 0 || c >= view.ColumnCount)
        return;
      DataGridViewColumn vc = view.Columns[c];
      if ((vc is DataGridViewCheckBoxColumn) != IsCheckCol(col))
      {
        MarkDirty();
        return;
      }
      syncing = true;
      try { ApplyCol(col, vc); }
      finally { syncing = false; }
    }

    internal void OnColOrderChanged()
    {
      if (viewDirty || updateCount > 0)
        return;
      syncing = true;
      try { ApplyColOrder(); }
      finally { syncing = false; }
    }

    internal void OnScrollBarChanged()
    {
      view.ScrollBars = HScrollBar.Enabled ? ScrollBars.Both : ScrollBars.Vertical;
    }

    internal void OnHeaderChanged()
    {
      int height = Math.Max(Header.Height, Header.Rows.Count > 1 ? Header.Rows.Count * (Font.Height + 6) : 0);
      if (height > 0)
        view.ColumnHeadersHeight = Math.Max(4, height);
    }

    internal void OnRowInserted(int index)
    {
      if (!ViewInStep())
        return;
      syncing = true;
      try
      {
        view.RowTemplate.Height = Math.Max(DefaultRow.Height, 2);
        if (index >= view.RowCount)
          view.Rows.Add();
        else
          view.Rows.Insert(index, 1);
        ApplyRow(index);
      }
      finally { syncing = false; }
    }

    internal void OnRowRemoved(int index)
    {
      if (!ViewInStep())
        return;
      syncing = true;
      try
      {
        LeaveCurrentRow(index);
        view.Rows.RemoveAt(index);
      }
      finally { syncing = false; }
      view_SelectionChanged(view, EventArgs.Empty);
    }

    internal void OnRowsCleared()
    {
      if (!ViewInStep())
        return;
      syncing = true;
      try
      {
        LeaveCurrentRow(0);
        view.Rows.Clear();
      }
      finally { syncing = false; }
      OnSelectionChanged(EventArgs.Empty);
    }

    internal void OnRowStateChanged(iGRow row, bool selection)
    {
      if (ViewInStep())
      {
        syncing = true;
        try { ApplyRow(row.Index); }
        finally { syncing = false; }
      }
      if (selection)
        OnSelectionChanged(EventArgs.Empty);
    }

    internal void OnCellTypeChanged(iGCell cell)
    {
      if (cell.Col != null && ViewInStep())
      {
        syncing = true;
        try { ApplyCellTemplates(cell.RowIndex); }
        finally { syncing = false; }
      }
    }

    internal void InvalidateCell(iGCell cell)
    {
      if (viewDirty || updateCount > 0)
        return;
      int r = cell.RowIndex;
      if (cell.Col == null)
      {
        if (r >= 0 && r < view.RowCount)
          view.InvalidateRow(r);
        return;
      }
      int c = cell.ColIndex;
      if (r >= 0 && c >= 0 && r < view.RowCount && c < view.ColumnCount)
        view.InvalidateCell(c, r);
    }

    internal void InvalidateRow(iGRow row)
    {
      int r = row.Index;
      if (!viewDirty && updateCount == 0 && r >= 0 && r < view.RowCount)
        view.InvalidateRow(r);
    }

    internal int GetColX(iGCol col)
    {
      EnsureView();
      int c = col.Index;
      Rectangle rect = c < view.ColumnCount ? view.GetColumnDisplayRectangle(c, false) : Rectangle.Empty;
      return rect.Width > 0 ? view.Left + rect.X : 0;
    }

    internal int GetRowY(iGRow row)
    {
      EnsureView();
      int r = row.Index;
      Rectangle rect = r < view.RowCount ? view.GetRowDisplayRectangle(r, false) : Rectangle.Empty;
      return rect.Height > 0 ? view.Top + rect.Y : 0;
    }

    /// <summary>Fits the row's height to the most lines any of its cells shows.</summary>
    internal void AutoHeightRow(iGRow row)
    {
      int lines = 1;
      foreach (iGCell cell in row.Cells)
        lines = Math.Max(lines, cell.Text.Split('\n').Length);
      row.Height = lines * Font.Height + 6;
    }

    /// <summary>The text a cell shows: the dynamic text, the drop-down entry's text, or the formatted value.</summary>
    internal string GetCellText(iGCell cell)
    {
      string text = FormatValue(cell);
      if (CellDynamicContents != null && cell.Col != null)
      {
        iGCellDynamicContentsEventArgs args = new iGCellDynamicContentsEventArgs(cell.RowIndex, cell.ColIndex, text);
        CellDynamicContents(this, args);
        text = args.Text;
      }
      return text ?? "";
    }

    private string FormatValue(iGCell cell)
    {
      object value = cell.Value;
      if (value == null)
        return "";
      iGDropDownList list = DropDownOf(cell);
      if (list != null)
      {
        iGDropDownListItem item = list.Items.FindByValue(value);
        if (item != null)
          return item.ToString();
      }
      string format = cell.OwnStyle != null && !string.IsNullOrEmpty(cell.OwnStyle.FormatString) ? cell.OwnStyle.FormatString
        : cell.Col != null ? cell.Col.CellStyle.FormatString : null;
      if (!string.IsNullOrEmpty(format))
      {
        try { return string.Format(format, value); }
        catch (FormatException) { }
      }
      return value.ToString();
    }

    private iGDropDownList DropDownOf(iGCell cell)
    {
      if (cell.DropDownControl != null)
        return cell.DropDownControl;
      if (cell.OwnStyle != null && cell.OwnStyle.DropDownControl != null)
        return cell.OwnStyle.DropDownControl;
      return cell.Col == null ? null : cell.Col.CellStyle.DropDownControl;
    }

    private bool IsCheckCol(iGCol col)
    {
      return col.CellStyle.Type == iGCellType.Check;
    }

    private bool IsCheckCell(iGCell cell)
    {
      iGCellType? type = cell.type ?? (cell.OwnStyle == null ? null : cell.OwnStyle.type);
      return (type ?? cell.Col.CellStyle.Type) == iGCellType.Check;
    }

    /// <summary>Whether the cell takes no edit: the grid's, the cell's, its style's or its column's flag.</summary>
    private bool IsReadOnly(iGCell cell)
    {
      if (ReadOnly)
        return true;
      if (cell.readOnly.HasValue)
        return cell.readOnly == iGBool.True;
      if (cell.OwnStyle != null && cell.OwnStyle.readOnly.HasValue)
        return cell.OwnStyle.readOnly == iGBool.True;
      iGCellStyle rowStyle = cell.Row.OwnCellStyle;
      if (rowStyle != null && rowStyle.readOnly.HasValue)
        return rowStyle.readOnly == iGBool.True;
      return cell.Col.CellStyle.ReadOnly == iGBool.True;
    }

    private iGCellTypeFlags TypeFlagsOf(iGCell cell)
    {
      if (cell.typeFlags.HasValue)
        return cell.typeFlags.Value;
      if (cell.OwnStyle != null && cell.OwnStyle.typeFlags.HasValue)
        return cell.OwnStyle.typeFlags.Value;
      return cell.Col.CellStyle.TypeFlags;
    }

    /// <summary>Whether the view stands for the model now; else it is marked for a rebuild.</summary>
    private bool ViewInStep()
    {
      if (viewDirty || updateCount > 0 || view.ColumnCount != Cols.Count || Cols.Count == 0)
      {
        MarkDirty();
        return false;
      }
      return true;
    }

    private void MarkDirty()
    {
      viewDirty = true;
      if (updateCount == 0)
        RebuildView();
    }

    private void EnsureView()
    {
      if (viewDirty && updateCount == 0)
        RebuildView();
    }

    /// <summary>Drops the view's current cell before rows from the given one on go away.</summary>
    private void LeaveCurrentRow(int firstRemoved)
    {
      if (view.IsCurrentCellInEditMode)
        view.CancelEdit();
      if (view.CurrentCell != null && view.CurrentCell.RowIndex >= firstRemoved)
        view.CurrentCell = null;
    }

    /// <summary>Makes the view's columns and rows anew from the model.</summary>
    private void RebuildView()
    {
      syncing = true;
      try
      {
        int firstRow = view.RowCount > 0 ? view.FirstDisplayedScrollingRowIndex : -1;
        LeaveCurrentRow(0);
        view.Rows.Clear();
        if (view.ColumnCount != Cols.Count || HasColTypeChange())
        {
          view.Columns.Clear();
          foreach (iGCol col in Cols)
          {
            DataGridViewColumn vc = IsCheckCol(col) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                                                     : new DataGridViewTextBoxColumn();
            vc.SortMode = DataGridViewColumnSortMode.Programmatic;
            view.Columns.Add(vc);
          }
        }
        for (int c = 0; c < Cols.Count; c++)
          ApplyCol(Cols[c], view.Columns[c]);
        ApplyColOrder();
        OnHeaderChanged();
        if (!GridLines.Horizontal.Color.IsEmpty)
          view.GridColor = GridLines.Horizontal.Color;
        if (Cols.Count > 0 && Rows.Count > 0)
        {
          view.RowTemplate.Height = Math.Max(DefaultRow.Height, 2);
          view.RowCount = Rows.Count;
          for (int r = 0; r < Rows.Count; r++)
            ApplyRow(r);
          if (firstRow >= 0 && firstRow < view.RowCount)
            view.FirstDisplayedScrollingRowIndex = firstRow;
        }
        viewDirty = false;
        ShowSortMarks();
      }
      finally { syncing = false; }
    }

    private bool HasColTypeChange()
    {
      for (int c = 0; c < Cols.Count; c++)
        if ((view.Columns[c] is DataGridViewCheckBoxColumn) != IsCheckCol(Cols[c]))
          return true;
      return false;
    }

    private void ApplyCol(iGCol col, DataGridViewColumn vc)
    {
      vc.Name = col.Key;
      vc.HeaderText = col.Text == null ? "" : col.Text.ToString();
      vc.MinimumWidth = Math.Max(2, col.MinWidth);
      vc.Width = Math.Max(col.Width, vc.MinimumWidth);
      vc.Visible = col.Visible;
      vc.Resizable = col.AllowSizing ? DataGridViewTriState.True : DataGridViewTriState.False;
      vc.ValueType = IsCheckCol(col) ? typeof(bool) : typeof(string);
      vc.HeaderCell.Style.Alignment = ToView(col.ColHdrStyle.TextAlign);
      if (col.ColHdrStyle.Font != null)
        vc.HeaderCell.Style.Font = col.ColHdrStyle.Font;
    }

    private void ApplyColOrder()
    {
      List<iGCol> byOrder = new List<iGCol>(Cols);
      byOrder.Sort((a, b) => a.Order != b.Order ? a.Order.CompareTo(b.Order) : a.Index.CompareTo(b.Index));
      for (int i = 0; i < byOrder.Count; i++)
        view.Columns[byOrder[i].Index].DisplayIndex = i;
    }

    /// <summary>Puts one row's height, selection and cell kinds into the view.</summary>
    private void ApplyRow(int r)
    {
      iGRow row = Rows[r];
      DataGridViewElementStates state = view.Rows.GetRowState(r);
      if (row.Height != view.RowTemplate.Height)
        view.Rows[r].Height = Math.Max(row.Height, 2);
      if (rowMode)
      {
        if (((state & DataGridViewElementStates.Selected) != 0) != row.selected)
          view.Rows[r].Selected = row.selected;
      }
      else if (row.selected || (state & DataGridViewElementStates.Selected) != 0)
      {
        for (int c = 0; c < view.ColumnCount; c++)
          view[c, r].Selected = row.selected;
      }
      ApplyCellTemplates(r);
    }

    /// <summary>
    /// Gives the view a combo box cell where a cell offers a drop-down list, and a check box or
    /// text cell where a cell's type differs from its column's.
    /// </summary>
    private void ApplyCellTemplates(int r)
    {
      iGRow row = Rows[r];
      bool unshared = view.Rows.SharedRow(r).Index >= 0;
      for (int c = 0; c < Cols.Count; c++)
      {
        iGCell cell = row.PeekCell(c);
        iGDropDownList list = row.Type != iGRowType.Normal ? null
          : cell != null ? DropDownOf(cell) : Cols[c].CellStyle.DropDownControl;
        bool check = cell != null && row.Type == iGRowType.Normal && IsCheckCell(cell);
        DataGridViewCell vc = null;
        if (list != null)
        {
          DataGridViewComboBoxCell combo = new DataGridViewComboBoxCell();
          combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
          combo.FlatStyle = FlatStyle.Flat;
          foreach (iGDropDownListItem item in list.Items)
            combo.Items.Add(item.ToString());
          vc = combo;
        }
        else if (check != IsCheckCol(Cols[c]))
          vc = check ? (DataGridViewCell)new DataGridViewCheckBoxCell() : new DataGridViewTextBoxCell();
        else if (unshared && view[c, r].GetType() != view.Columns[c].CellTemplate.GetType())
          vc = (DataGridViewCell)view.Columns[c].CellTemplate.Clone();
        if (vc != null)
        {
          vc.ValueType = check ? typeof(bool) : typeof(string);
          view[c, r] = vc;
          unshared = true;
        }
      }
    }

    private static DataGridViewContentAlignment ToView(iGContentAlignment a)
    {
      switch (a)
      {
        case iGContentAlignment.TopLeft: return DataGridViewContentAlignment.TopLeft;
        case iGContentAlignment.TopCenter: return DataGridViewContentAlignment.TopCenter;
        case iGContentAlignment.TopRight: return DataGridViewContentAlignment.TopRight;
        case iGContentAlignment.MiddleCenter: return DataGridViewContentAlignment.MiddleCenter;
        case iGContentAlignment.MiddleRight: return DataGridViewContentAlignment.MiddleRight;
        case iGContentAlignment.BottomLeft: return DataGridViewContentAlignment.BottomLeft;
        case iGContentAlignment.BottomCenter: return DataGridViewContentAlignment.BottomCenter;
        case iGContentAlignment.BottomRight: return DataGridViewContentAlignment.BottomRight;
        default: return DataGridViewContentAlignment.MiddleLeft;
      }
    }

    #endregion

    #region View to model

    private bool IsBodyCell(int r, int c)
    {
      return r >= 0 && c >= 0 && r < Rows.Count && c < Cols.Count;
    }

    private void view_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
      if (!IsBodyCell(e.RowIndex, e.ColumnIndex))
        return;
      iGCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
      if (cell.Row.Type != iGRowType.Normal)
        e.Value = IsCheckCol(cell.Col) ? (object)false : "";
      else if (IsCheckCell(cell))
        e.Value = cell.Value is bool && (bool)cell.Value;
      else
        e.Value = GetCellText(cell);
    }

    /// <summary>An edit ends: the text becomes a value of the cell's type, and the commit events run.</summary>
    private void view_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
    {
      if (!IsBodyCell(e.RowIndex, e.ColumnIndex))
        return;
      iGCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
      // An edit that leaves the shown text as it was changes nothing and commits nothing; nor
      // does a drop-down cell left without one of its entries chosen.
      string text = e.Value == null ? "" : e.Value.ToString();
      if (!IsCheckCell(cell) && text == GetCellText(cell))
        return;
      iGDropDownList list = DropDownOf(cell);
      if (list != null && list.Items.FindByText(text) == null)
        return;
      Exception error;
      object newValue = ConvertEdited(cell, e.Value, out error);
      iGBeforeCommitEditEventArgs before = new iGBeforeCommitEditEventArgs(e.RowIndex, e.ColumnIndex, newValue, error);
      if (BeforeCommitEdit != null)
        BeforeCommitEdit(this, before);
      if (before.Result == iGEditResult.Cancel)
        return;
      if (error != null)
      {
        if (!SilentValidation)
          MessageBox.Show(this, error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      cell.Value = before.NewValue;
      if (AfterCommitEdit != null)
        AfterCommitEdit(this, new iGAfterCommitEditEventArgs(e.RowIndex, e.ColumnIndex));
    }

    /// <summary>The edited text as a value: a drop-down entry's value, or the text converted to the cell's type.</summary>
    private object ConvertEdited(iGCell cell, object edited, out Exception error)
    {
      error = null;
      if (IsCheckCell(cell))
        return edited is bool && (bool)edited;
      string text = edited == null ? "" : edited.ToString();
      iGDropDownList list = DropDownOf(cell);
      if (list != null)
      {
        iGDropDownListItem item = list.Items.FindByText(text);
        if (item != null)
        {
          list.SelectedItem = item;
          return item.Value;
        }
      }
      Type type = cell.ValueType;
      if (type == null || type == typeof(string) || type == typeof(object))
        return text;
      try
      {
        return TypeDescriptor.GetConverter(type).ConvertFromString(text);
      }
      catch (Exception ex)
      {
        error = ex.InnerException ?? ex;
        return null;
      }
    }

    /// <summary>Check boxes commit at once, as a click on them is the whole edit.</summary>
    private void view_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell)
        view.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }

    private void view_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      if (!IsBodyCell(e.RowIndex, e.ColumnIndex))
        return;
      iGCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
      bool listCell = DropDownOf(cell) != null;
      if (cell.Row.Type == iGRowType.Normal && IsHandleCreated)
      {
        // A style changed after the row was shown may want another kind of cell: the view gets it
        // first, and the edit starts again on it.
        Type kind = listCell ? typeof(DataGridViewComboBoxCell)
          : IsCheckCell(cell) ? typeof(DataGridViewCheckBoxCell) : view.Columns[e.ColumnIndex].CellTemplate.GetType();
        if (view[e.ColumnIndex, e.RowIndex].GetType() != kind)
        {
          e.Cancel = true;
          int r = e.RowIndex, c = e.ColumnIndex;
          BeginInvoke((MethodInvoker)delegate
          {
            if (r >= Rows.Count || c >= Cols.Count || viewDirty)
              return;
            syncing = true;
            try { ApplyCellTemplates(r); }
            finally { syncing = false; }
            if (view[c, r].GetType() == kind)
            {
              view.CurrentCell = view[c, r];
              view.BeginEdit(true);
            }
          });
          return;
        }
      }
      if (cell.Row.Type != iGRowType.Normal || IsReadOnly(cell) || cell.Enabled == iGBool.False
          || (!listCell && (TypeFlagsOf(cell) & iGCellTypeFlags.NoTextEdit) != 0))
      {
        e.Cancel = true;
        return;
      }
      iGRequestEditEventArgs args = new iGRequestEditEventArgs();
      if (RequestEdit != null)
        RequestEdit(this, args);
      if (!args.DoDefault)
        e.Cancel = true;
    }

    private void view_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (!IsBodyCell(e.RowIndex, e.ColumnIndex))
        return;
      if (Rows[e.RowIndex].Type != iGRowType.Normal)
      {
        iGCellStyle groupStyle = GroupStyle(Rows[e.RowIndex]);
        e.CellStyle.BackColor = groupStyle.BackColor.IsEmpty ? SystemColors.ControlLight : groupStyle.BackColor;
        return;
      }
      iGCell cell = Rows[e.RowIndex].PeekCell(e.ColumnIndex);
      iGCol col = Cols[e.ColumnIndex];
      iGCellStyle own = cell == null ? null : cell.OwnStyle;
      iGCellStyle rowStyle = Rows[e.RowIndex].OwnCellStyle;
      iGCellStyle colStyle = col.CellStyle;

      iGContentAlignment? align = cell == null ? null : cell.textAlign;
      align = align ?? (own == null ? null : own.textAlign) ?? (rowStyle == null ? null : rowStyle.textAlign) ?? colStyle.textAlign;
      e.CellStyle.Alignment = ToView(align ?? iGContentAlignment.MiddleLeft);

      Color? fore = cell == null ? null : cell.foreColor;
      fore = fore ?? (own == null ? null : own.foreColor) ?? (rowStyle == null ? null : rowStyle.foreColor) ?? colStyle.foreColor;
      if (cell != null && cell.Enabled == iGBool.False)
        fore = SystemColors.GrayText;
      if (fore.HasValue && !fore.Value.IsEmpty)
        e.CellStyle.ForeColor = fore.Value;

      Color? back = cell == null ? null : cell.backColor;
      back = back ?? (own == null ? null : own.backColor) ?? (rowStyle == null ? null : rowStyle.backColor) ?? colStyle.backColor;
      if (back.HasValue && !back.Value.IsEmpty)
        e.CellStyle.BackColor = back.Value;

      Font font = (cell == null ? null : cell.Font) ?? (own == null ? null : own.Font) ?? (rowStyle == null ? null : rowStyle.Font) ?? colStyle.Font;
      if (font != null)
        e.CellStyle.Font = font;

      iGStringFormatFlags flags = (own != null && own.textFormatFlags.HasValue) ? own.TextFormatFlags : colStyle.TextFormatFlags;
      e.CellStyle.WrapMode = (flags & iGStringFormatFlags.WordWrap) != 0 ? DataGridViewTriState.True : DataGridViewTriState.False;

      Image image = ImageOf(cell);
      int left = image != null ? image.Width + 4 : 0;
      int right = cell != null && (TypeFlagsOf(cell) & iGCellTypeFlags.HasEllipsisButton) != 0 ? EllipsisWidth : 0;
      if (left > 0 || right > 0)
        e.CellStyle.Padding = new Padding(left, 0, right, 0);
    }

    private iGCellStyle GroupStyle(iGRow row)
    {
      iGCellStyle[] styles = GroupRowLevelStyles;
      return styles[Math.Max(0, Math.Min(row.Level, styles.Length - 1))];
    }

    private bool HasGroupEllipsis(iGRow row)
    {
      return (GroupStyle(row).TypeFlags & iGCellTypeFlags.HasEllipsisButton) != 0;
    }

    /// <summary>The left and right edge of a row's cells in the view, and where its ellipsis button starts.</summary>
    private void GroupRowEdges(out int left, out int right)
    {
      left = (view.RowHeadersVisible ? view.RowHeadersWidth : 0) - view.HorizontalScrollingOffset;
      right = left;
      foreach (DataGridViewColumn column in view.Columns)
        if (column.Visible)
          right += column.Width;
      right = Math.Min(right, view.ClientSize.Width);
    }

    /// <summary>
    /// Paints one cell's part of a group row: the row shows its RowTextCell across all its cells,
    /// indented by its level, with an ellipsis button at its right end where its style has one.
    /// </summary>
    private void PaintGroupCell(DataGridViewCellPaintingEventArgs e, iGRow row)
    {
      bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
      using (Brush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
        e.Graphics.FillRectangle(back, e.CellBounds);
      iGCellStyle style = GroupStyle(row);
      int left, right;
      GroupRowEdges(out left, out right);
      Rectangle b = e.CellBounds;
      // Each cell draws the whole text at the row's position (no clip: the view's graphics do not
      // keep one here); the next cell's background covers what runs over, and draws it again.
      if (HasGroupEllipsis(row))
      {
        right -= EllipsisWidth;
        if (b.X <= right && b.Right > right)
        {
          Rectangle button = new Rectangle(right, b.Y + 1, EllipsisWidth - 1, b.Height - 3);
          ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
          TextRenderer.DrawText(e.Graphics, "...", view.Font, button, SystemColors.ControlText,
                                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
      }
      int x = left + 4 + row.Level * 16;
      Rectangle text = new Rectangle(x, b.Y, Math.Max(0, Math.Min(right, b.Right) - x), b.Height);
      Color fore = selected ? e.CellStyle.SelectionForeColor
        : style.ForeColor.IsEmpty ? e.CellStyle.ForeColor : style.ForeColor;
      using (Font bold = new Font(view.Font, FontStyle.Bold))
        TextRenderer.DrawText(e.Graphics, row.RowTextCell.Text, style.Font ?? bold, text, fore,
                              TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
      e.Handled = true;
    }

    /// <summary>Left edge of a column in the view, counting the shown columns before it.</summary>
    private int ColumnLeft(int colIndex)
    {
      int left, right;
      GroupRowEdges(out left, out right);
      int displayIndex = view.Columns[colIndex].DisplayIndex;
      foreach (DataGridViewColumn column in view.Columns)
        if (column.Visible && column.DisplayIndex < displayIndex)
          left += column.Width;
      return left;
    }

    /// <summary>
    /// Paints a column's part of a header of several rows. Row 0 is the lowest and holds the
    /// column text, over as many rows as its SpanRows; a cell of an upper row shows its value
    /// over the columns its SpanCols covers.
    /// </summary>
    private void PaintHeaderCell(DataGridViewCellPaintingEventArgs e, int c)
    {
      int rows = Header.Rows.Count;
      Rectangle b = e.CellBounds;
      int rowHeight = b.Height / rows;
      e.PaintBackground(b, false);
      Region clip = e.Graphics.Clip;
      e.Graphics.SetClip(b);
      TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
      int textRows = Math.Min(rows, Math.Max(1, Header.Cells[0, c].SpanRows));
      int textTop = textRows >= rows ? b.Y : b.Bottom - textRows * rowHeight;
      iGContentAlignment align = Cols[c].ColHdrStyle.TextAlign;
      TextFormatFlags horizontal = align == iGContentAlignment.MiddleCenter || align == iGContentAlignment.TopCenter
        || align == iGContentAlignment.BottomCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
      TextRenderer.DrawText(e.Graphics, Cols[c].Text == null ? "" : Cols[c].Text.ToString(), e.CellStyle.Font,
                            new Rectangle(b.X + 2, textTop, b.Width - 4, b.Bottom - textTop), e.CellStyle.ForeColor, flags | horizontal);
      int lineTop = textTop;
      for (int r = textRows; r < rows; r++)
      {
        int top = r == rows - 1 ? b.Y : b.Bottom - (r + 1) * rowHeight;
        int bottom = b.Bottom - r * rowHeight;
        bool spanEnds = true;
        for (int k = c; k >= 0; k--)
        {
          iGColHdr cell = Header.Cells[r, k];
          int span = Math.Max(1, cell.SpanCols);
          if (cell.Value == null && span == 1)
            continue;
          if (k + span > c)
          {
            spanEnds = k + span - 1 == c;
            int left = ColumnLeft(k);
            int right = ColumnLeft(Math.Min(k + span, Cols.Count) - 1) + view.Columns[Math.Min(k + span, Cols.Count) - 1].Width;
            Rectangle area = new Rectangle(left, top, right - left, bottom - top);
            if (!cell.BackColor.IsEmpty)
              using (Brush back = new SolidBrush(cell.BackColor))
                e.Graphics.FillRectangle(back, Rectangle.Intersect(area, b));
            TextRenderer.DrawText(e.Graphics, cell.Value == null ? "" : cell.Value.ToString(), e.CellStyle.Font,
                                  area, e.CellStyle.ForeColor, flags | TextFormatFlags.HorizontalCenter);
            e.Graphics.DrawLine(SystemPens.ControlDark, b.X, bottom - 1, b.Right, bottom - 1);
          }
          break;
        }
        if (spanEnds)
          lineTop = Math.Min(lineTop, top);
      }
      e.Graphics.DrawLine(SystemPens.ControlDark, b.Right - 1, lineTop, b.Right - 1, b.Bottom);
      e.Graphics.Clip = clip;
      e.Handled = true;
    }

    private Image ImageOf(iGCell cell)
    {
      if (cell == null || imageList == null || cell.ImageIndex < 0 || cell.ImageIndex >= imageList.Images.Count)
        return null;
      return imageList.Images[cell.ImageIndex];
    }

    /// <summary>Draws a cell's image and ellipsis button over the view's own painting.</summary>
    private void view_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      if (e.RowIndex == -1 && e.ColumnIndex >= 0 && e.ColumnIndex < Cols.Count && Header.Rows.Count > 1)
      {
        PaintHeaderCell(e, e.ColumnIndex);
        return;
      }
      if (!IsBodyCell(e.RowIndex, e.ColumnIndex))
        return;
      if (Rows[e.RowIndex].Type != iGRowType.Normal)
      {
        PaintGroupCell(e, Rows[e.RowIndex]);
        return;
      }
      iGCell cell = Rows[e.RowIndex].PeekCell(e.ColumnIndex);
      Image image = ImageOf(cell);
      bool ellipsis = cell != null && (TypeFlagsOf(cell) & iGCellTypeFlags.HasEllipsisButton) != 0;
      if (image == null && !ellipsis)
        return;
      e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
      Rectangle b = e.CellBounds;
      if (image != null)
      {
        bool centered = cell.Text.Length == 0 && cell.Col.CellStyle.ImageAlign == iGContentAlignment.MiddleCenter;
        int x = centered ? b.X + (b.Width - image.Width) / 2 : b.X + 2;
        e.Graphics.DrawImage(image, x, b.Y + (b.Height - image.Height) / 2, image.Width, image.Height);
      }
      if (ellipsis)
      {
        Rectangle button = new Rectangle(b.Right - EllipsisWidth, b.Y + 1, EllipsisWidth - 1, b.Height - 3);
        ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
        TextRenderer.DrawText(e.Graphics, "...", view.Font, button, SystemColors.ControlText,
                              TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
      }
      e.Handled = true;
    }

    private MouseEventArgs ToGrid(MouseEventArgs e)
    {
      return new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);
    }

    /// <summary>
    /// Mouse down outside the body cells: the grid's own MouseDown, and on a column header its
    /// ColHdrMouseDown (headers are found by hit test, as not every view reports them as cells).
    /// </summary>
    private void view_MouseDown(object sender, MouseEventArgs e)
    {
      DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
      if (hit.Type == DataGridViewHitTestType.Cell)
        return;
      OnMouseDown(ToGrid(e));
      if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0 && hit.ColumnIndex < Cols.Count)
      {
        iGColHdrMouseDownEventArgs args = new iGColHdrMouseDownEventArgs(0, e.Button);
        if (ColHdrMouseDown != null)
          ColHdrMouseDown(this, args);
        hdrDoDefault = args.DoDefault;
        hdrDownCol = hit.ColumnIndex;
        hdrDownWidth = view.Columns[hit.ColumnIndex].Width;
      }
    }

    /// <summary>A press and release on one column header that did not size it is a header click; a left one sorts.</summary>
    private void view_MouseUp(object sender, MouseEventArgs e)
    {
      OnMouseUp(ToGrid(e));
      int col = hdrDownCol;
      bool doDefault = hdrDoDefault;
      hdrDownCol = -1;
      hdrDoDefault = true;
      DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
      if (col < 0 || col >= Cols.Count || hit.Type != DataGridViewHitTestType.ColumnHeader || hit.ColumnIndex != col
          || view.Columns[col].Width != hdrDownWidth)
        return;
      iGColHdrClickEventArgs args = new iGColHdrClickEventArgs(col);
      if (ColHdrClick != null)
        ColHdrClick(this, args);
      if (args.DoDefault && doDefault && Header.AllowPress && e.Button == MouseButtons.Left)
        SortByHeader(col);
    }

    private void view_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (!IsBodyCell(e.RowIndex, e.ColumnIndex))
        return;
      Rectangle cellRect = view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
      OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, cellRect.X + e.X + view.Left, cellRect.Y + e.Y + view.Top, e.Delta));
      if (CellMouseDown != null)
        CellMouseDown(this, new iGCellMouseDownEventArgs(e.RowIndex, e.ColumnIndex, e.Button));
    }

    private void view_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (!IsBodyCell(e.RowIndex, e.ColumnIndex))
        return;
      iGCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
      Rectangle bounds = view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
      bool ellipsis;
      if (cell.Row.Type != iGRowType.Normal)
      {
        int left, right;
        GroupRowEdges(out left, out right);
        ellipsis = HasGroupEllipsis(cell.Row) && bounds.X + e.X >= right - EllipsisWidth;
      }
      else
        ellipsis = (TypeFlagsOf(cell) & iGCellTypeFlags.HasEllipsisButton) != 0 && e.X >= bounds.Width - EllipsisWidth;
      if (ellipsis)
      {
        if (CellEllipsisButtonClick != null)
          CellEllipsisButtonClick(this, new iGEllipsisButtonClickEventArgs(e.RowIndex, e.ColumnIndex));
        return;
      }
      OnCellClick(new iGCellClickEventArgs(e.RowIndex, e.ColumnIndex));
    }

    private void view_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (IsBodyCell(e.RowIndex, e.ColumnIndex) && CellDoubleClick != null)
        CellDoubleClick(this, new iGCellDoubleClickEventArgs());
    }

    private void view_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
      if (IsBodyCell(e.RowIndex, e.ColumnIndex) && CellMouseEnter != null)
        CellMouseEnter(this, new iGCellMouseEnterLeaveEventArgs(e.RowIndex, e.ColumnIndex));
    }

    private void view_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
      if (IsBodyCell(e.RowIndex, e.ColumnIndex) && CellMouseLeave != null)
        CellMouseLeave(this, new iGCellMouseEnterLeaveEventArgs(e.RowIndex, e.ColumnIndex));
    }

    private void view_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
    {
      if (IsBodyCell(e.RowIndex, e.ColumnIndex) && RequestCellToolTipText != null)
      {
        iGRequestCellToolTipTextEventArgs args = new iGRequestCellToolTipTextEventArgs(e.RowIndex, e.ColumnIndex, null);
        RequestCellToolTipText(this, args);
        e.ToolTipText = args.Text ?? "";
      }
      else if (e.RowIndex < 0 && e.ColumnIndex >= 0 && e.ColumnIndex < Cols.Count && RequestColHdrToolTipText != null)
      {
        iGRequestColHdrToolTipTextEventArgs args = new iGRequestColHdrToolTipTextEventArgs(e.ColumnIndex, null);
        RequestColHdrToolTipText(this, args);
        e.ToolTipText = args.Text ?? "";
      }
    }

    /// <summary>The user changed the selection: the rows take it over, then SelectionChanged runs.</summary>
    private void view_SelectionChanged(object sender, EventArgs e)
    {
      if (syncing || viewDirty)
        return;
      bool changed = !rowMode;
      for (int r = 0; r < Rows.Count && r < view.RowCount; r++)
      {
        bool selected = rowMode && (view.Rows.GetRowState(r) & DataGridViewElementStates.Selected) != 0;
        changed |= selected != Rows[r].selected;
        Rows[r].selected = selected;
      }
      if (!rowMode)
        foreach (DataGridViewCell vc in view.SelectedCells)
          if (vc.RowIndex < Rows.Count)
            Rows[vc.RowIndex].selected = true;
      if (changed)
        OnSelectionChanged(EventArgs.Empty);
    }

    private void view_CurrentCellChanged(object sender, EventArgs e)
    {
      if (!syncing && CurCellChanged != null)
        CurCellChanged(this, EventArgs.Empty);
    }

    private void view_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      if (!syncing && e.Column.Index < Cols.Count)
        Cols[e.Column.Index].SetWidth(e.Column.Width);
    }

    private void view_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
    {
      if (syncing)
        return;
      for (int c = 0; c < Cols.Count && c < view.ColumnCount; c++)
        Cols[c].SetOrder(view.Columns[c].DisplayIndex);
    }

    #endregion
  }
}
