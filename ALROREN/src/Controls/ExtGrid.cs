/*
 * Extends the iGrid control with row-mode defaults, a right-click column-visibility menu, an
 * optional filter header row, a single click that a double click can cancel, and saving and
 * restoring of column layout and sort order as a comma-separated string. The standard context menu
 * is remembered so that OnMouseDown can restore it after a header right-click has swapped in the
 * column menu. Cell clicks are delayed 300 ms on a BackgroundWorker, and a double click in that
 * window marks the click canceled so the base click is never raised. GetLayout produces the text
 * that SetLayout parses.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;

using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.ComponentModel;
using ALROREN.Utils.Shared;

namespace ALROREN.Controls
{
  /// <summary>
  /// DES grid for using layout and filter functionality.
  /// </summary>
  [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public partial class ExtGrid : iGrid
  {
    /// <summary>
    /// Defines the backcolor of filter header cells.
    /// </summary> 
    public static readonly Color FilterBackColor = System.Drawing.Color.Beige;
    /// <summary>
    /// Defines the backcolor of filter header cells
    /// if they are active.
    /// </summary>
    public static readonly Color FilterActiveBackColor = System.Drawing.Color.Orange;

    /// <summary>
    /// Built once and then reused, so columns added after it is built do not appear in it.
    /// </summary>
    private ContextMenuStrip contextMenuStripColHeader = null;
    /// <summary>
    /// Holds the normal menu so it can be put back after the column menu was shown.
    /// </summary>
    private ContextMenuStrip contextMenuStripStd = null;
    private ColHdrMouseDownDelegate colHdrMouseDownDelegate;
    /// <summary>
    /// -1 means no filter row has been added; SetFilterText throws in that state.
    /// </summary>
    private int filterRowIndex = -1;
    private bool enableContextMenuStripColHeader = true;
    /// <summary>
    /// Starts as Idle, the enum's first member, so the first cell click is accepted.
    /// </summary>
    private ClickState clickState;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ExtGrid()
    {
      // Designer initialization runs before the handlers are attached and the defaults below are
      // set.
      InitializeComponent();
      this.ColHdrMouseDown += new iGColHdrMouseDownEventHandler(this.ExtGrid_ColHdrMouseDown);
      this.CellMouseDown += new iGCellMouseDownEventHandler(this.ExtGrid_CellMouseDown);
      this.CellDoubleClick += new iGCellDoubleClickEventHandler(this.ExtGrid_CellDoubleClick);

      iGRowPattern pattern = new iGRowPattern();
      pattern.Height = 20;
      this.DefaultRow = pattern;
      this.RowMode = true;
      this.GridLines.ExtendMode = iGGridLinesMode.Both;
      // Goes through this class's write-only setter, which applies the color to all seven
      // grid-line kinds.
      this.GridLineColor = SystemColors.ControlLight;
      this.Resize += new EventHandler(ExtGrid_Resize);
    }
    /// <see cref="TenTec.Windows.iGridLib.iGrid.ContextMenuStrip"/>
    public new ContextMenuStrip ContextMenuStrip
    {
      get { return base.ContextMenuStrip; }
      set
      {
        // Also recorded as the standard menu so that OnMouseDown restores this menu rather than
        // the column menu.
        base.ContextMenuStrip = value;
        contextMenuStripStd = value;
      }
    }
    /// <summary>
    /// When false, a header right-click shows no menu and CreateColHeaderContextMenu builds
    /// nothing.
    /// </summary>
    public bool EnableContextMenuStripColHeader
    {
      set { enableContextMenuStripColHeader = value; }
    }
    /// <summary>
    /// Invoked at the end of every column-header mouse down, after the menu handling.
    /// </summary>
    public ColHdrMouseDownDelegate ColHdrMouseDownDelegate
    {
      set { colHdrMouseDownDelegate = value; }
    }
    public Color GridLineColor
    {
      set
      {
        GridLines.GroupRows.Color =
        GridLines.Horizontal.Color =
        GridLines.HorizontalExtended.Color =
        GridLines.HorizontalLastRow.Color =
        GridLines.Vertical.Color =
        GridLines.VerticalExtended.Color =
        GridLines.VerticalLastCol.Color = value;
      }
    }

    protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
    {
      UserControl userControl = this.Parent as UserControl;
      base.ScaleControl(factor, specified);
    }

    private void ExtGrid_Resize(object sender, EventArgs e)
    {
    }

    /// <see cref="TenTec.Windows.iGridLib.iGrid.OnCreateControl"/>
    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      // Picks up a menu set directly on the base control; the column menu is built only if columns
      // already exist, otherwise it is retried on each header right-click.
      this.contextMenuStripStd = this.ContextMenuStrip;
      this.CreateColHeaderContextMenu();
    }

    /// <see cref="TenTec.Windows.iGridLib.iGrid.OnPaint"/>
    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint(pe);
    }
    /// <see cref="TenTec.Windows.iGridLib.iGrid.OnCellClick"/>
    protected override void OnCellClick(iGCellClickEventArgs e)
    {
      // Only one click is pending at a time; clicks that arrive while one is Running are dropped.
      // The base click is not raised here but from the worker's completion handler 300 ms later.
      if (clickState == ClickState.Idle)
      {
        clickState = ClickState.Running;
        BackgroundWorker cellClickWorker = new BackgroundWorker();
        cellClickWorker.DoWork += new DoWorkEventHandler(this.cellClickWorker_DoWork);
        cellClickWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.cellClickWorker_RunWorkerCompleted);
        cellClickWorker.RunWorkerAsync(e);
      }
    }
    /// <see cref="TenTec.Windows.iGridLib.iGrid.OnMouseDown"/>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      // Resets the menu on every mouse down, so the column menu set by a header right-click lasts
      // only for that click.
      this.ContextMenuStrip = contextMenuStripStd ;
      base.OnMouseDown(e);
    }

    /// <summary>
    /// Creates the ContextMenuStrip for the Columns.
    /// </summary>
    public void CreateColHeaderContextMenu()
    {
      // Builds only when enabled, not yet built and columns exist; each item is labelled with its
      // column's text, carries the column in Tag and toggles that column's visibility when
      // checked.
      if (enableContextMenuStripColHeader)
      {
        if (contextMenuStripColHeader == null)
        if (this.Cols.Count > 0)
        {
          contextMenuStripColHeader = new ContextMenuStrip();
          foreach (iGCol col in this.Cols)
          {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(col.Text as string);
            menuItem.CheckOnClick = true;
            menuItem.Tag = col;
            menuItem.CheckedChanged += new EventHandler(this.toolStripMenuItem_CheckedChanged);
            contextMenuStripColHeader.Items.Add(menuItem);
          }
          contextMenuStripColHeader.Opening += new CancelEventHandler(this.contextMenuStripColHeader_Opening);
        }
      }
    }

    /// <summary>
    /// Adds a filter column header.
    /// </summary>
    public iGHdrRow AddFilterColHeader()
    {
      // Records the index of the newly added row; calling this again makes the newest row the
      // filter row.
      iGHdrRow hdrRow = this.Header.Rows.Add();
      this.filterRowIndex = hdrRow.Index;

      for (int i = 0; i < this.Cols.Count; i++)
      {
        this.Header.Cells[hdrRow.Index, i].BackColor = FilterBackColor;
        // Hides the sort indicator in the filter cells so they show only filter text and color.
        this.Header.Cells[hdrRow.Index, i].SortInfoVisible = 0;
      }
      return hdrRow;
    }

    /// <summary>
    /// Set the filter text by column.
    /// </summary>
    /// <param name="colIndex"></param>
    /// <param name="text"></param>
    public void SetFilterText(int colIndex, string text)
    {
      if (this.filterRowIndex == -1)
        throw new System.InvalidOperationException("no filter-row defined");
      // Throws only after the check above; a column index or key that is not present is passed to
      // iGrid's indexer as given.
      iGColHdr hdrCell = this.Header.Cells[this.filterRowIndex, colIndex];
      this.setFilterText(hdrCell, text);
    }
    /// <summary>
    /// Set the filter text by key.
    /// </summary>
    /// <param name="colKey"></param>
    /// <param name="text"></param>
    public void SetFilterText(string colKey, string text)
    {
      if (this.filterRowIndex == -1)
        throw new System.InvalidOperationException("no filter-row defined");
      iGColHdr hdrCell = this.Header.Cells[this.filterRowIndex, colKey];
      this.setFilterText(hdrCell, text);
    }

    /// <summary>
    /// Null or empty text resets the cell to FilterBackColor; any other text marks the filter as
    /// active in orange.
    /// </summary>
    private void setFilterText(iGColHdr hdrCell, string text)
    {
      hdrCell.Value = text;
      if (string.IsNullOrEmpty(text))
        hdrCell.BackColor = FilterBackColor;
      else
        hdrCell.BackColor = FilterActiveBackColor;
    }

    /// <summary>
    /// Returns the column of the first sort item and its order, or null with iGSortOrder.None when
    /// the grid is not sorted.
    /// </summary>
    public iGCol GetMainSortColumn(out iGSortOrder sortOrder)
    {
      if (this.SortObject.Count > 0)
      {
        iGSortItem sortItem = this.SortObject[0];
        iGCol col = this.Cols[sortItem.ColIndex];
        sortOrder = sortItem.SortOrder;
        return col;
      }
      else
      {
        sortOrder = iGSortOrder.None;
        return null;
      }
    }

    /// <summary>
    /// Reads the layout of the grid for saving it.
    /// </summary>
    /// <returns></returns>
    public string GetLayout()
    {
      // Format: "v2", the sort item count, key/order pairs with 0 none, 1 ascending, 2 descending,
      // then key,width,visible triples in display order. For example, B (50, hidden) shown before
      // A (80, visible) and sorted by A ascending gives "v2,1,A,1,B,50,0,A,80,1".
      if (this.Cols.Count == 0)
        return "";
      iGSortObject sortObject = this.SortObject;

      System.Text.StringBuilder strb = new System.Text.StringBuilder();
      int[] indexOrder = new int[this.Cols.Count];

      foreach (iGCol col in Cols)
      {
        // Maps each display position to a column index, so the triples are written left to right
        // as the user sees them.
        indexOrder[col.Order] = col.Index;
      }

      strb.Append("v2");
      strb.Append(",");
      strb.Append("" + this.SortObject.Count);
      strb.Append(",");
      for (int iSortItem = 0; iSortItem < this.SortObject.Count; iSortItem++)
      {
        iGSortItem sortItem = this.SortObject[iSortItem];
        strb.Append(this.Cols[sortItem.ColIndex].Key);
        strb.Append(",");
        strb.Append(sortItem.SortOrder == iGSortOrder.None ? '0' :
                                sortItem.SortOrder == iGSortOrder.Ascending ? '1' : '2');
        strb.Append(",");
      }

      foreach (int iCol in indexOrder)
      {
        iGCol col = this.Cols[iCol];
        strb.Append(col.Key);
        strb.Append(',');
        strb.Append(col.Width);
        strb.Append(',');
        strb.Append(col.Visible ? '1' : '0');
        strb.Append(",");
      }
      // Drops the trailing comma, which is always present because at least one column triple was
      // written.
      strb.Remove(strb.Length - 1, 1);
      return strb.ToString();
    }
    /// <summary>
    /// Sets the column positions, width and visibility and the sort order.
    /// </summary>
    /// <param name="layoutText"></param>
    /// <returns></returns>
    public bool SetLayout(string layoutText)
    {
      // An empty layout is accepted and changes nothing.
      if (string.IsNullOrEmpty(layoutText))
        return true;

      string[] entries = layoutText.Split(new char[] { ',' });

      // Five entries is the smallest layout: either "v2" and a count plus one triple, or a legacy
      // key/order pair plus one triple.
      if (entries.Length < (2 + (1 * 3)))   // basic minimum length
        return false;
      int readIndex = 0;

      // get sort order
      try
      {
        // "v2" is matched ignoring case; any other first entry is read as the legacy single
        // key/order pair.
        if (string.Compare(entries[readIndex++].Trim(), "v2", true) == 0)
        {
          int sortItemCount = Convert.ToInt32(entries[readIndex++]);
          List<Tuple<string, iGSortOrder>> sortObject = new List<Tuple<string, iGSortOrder>>();
          for (int sortItem = 0; sortItem < sortItemCount; sortItem++)
          {
            string key = entries[readIndex++].Trim();
            int sortOrder = Convert.ToInt32(entries[readIndex++]);
            // An order of 0 or an unknown key discards the whole parsed sort and keeps the grid's
            // current sort.
            if (sortOrder != 0 && this.Cols.KeyExists(key))
            {
              iGSortOrder order = sortOrder == 1 ? iGSortOrder.Ascending : iGSortOrder.Descending;
              sortObject.Add(Tuple.Create(key, order));
            }
            else
            {
              sortObject.Clear();   // invalid layout
              // Skips the pairs not yet read so that readIndex lands on the first triple; for
              // example, with a count of 3 and a failure at item 0, it skips 2 × 2 = 4 entries.
              readIndex += ((sortItemCount - sortItem - 1) * 2);
              break;
            }
          }
          // The grid's sort is replaced only when every pair was valid.
          if (sortObject.Count > 0)
          {
            this.SortObject.Clear();
            foreach (Tuple<string, iGSortOrder> sortKey in sortObject)
            {
              this.SortObject.Add(sortKey.Item1, sortKey.Item2);
            }
          }
        }
        else
        {
          string key = entries[0].Trim();
          int sortOrder = Convert.ToInt32(entries[1]);
          if (sortOrder != 0)
          {
            if (this.Cols.KeyExists(key))
            {
              this.SortObject.Clear();
              iGSortOrder order = sortOrder == 1 ? iGSortOrder.Ascending : iGSortOrder.Descending;
              this.SortObject.Add(key, order);
            }
          }
          // In the legacy format the column triples start at entry 2.
          readIndex = 2;
        }
      }
      catch (Exception)
      {
        // A parse error in the sort section returns false before any column is changed.
        return false;
      }

      // Each known key gets the next ordinal in layout order. Unknown keys and unparsable triples
      // are skipped without using up an ordinal.
      int hiCol = 0;  // highest Index + 1
      var colHash = new Dictionary<string, int>(32);
      do
      {
        try
        {
          string key = entries[readIndex].Trim();
          int width = Convert.ToInt32(entries[readIndex + 1]);
          bool visible = (Convert.ToInt32(entries[readIndex + 2]) != 0);
          if (Cols.KeyExists(key))
          {
            iGCol col = Cols[key];
            col.Width = width;
            col.Visible = visible;
            colHash[key] = hiCol++;
          }
        }
        catch (Exception)
        { // ignore exception and take next value set
        }
        readIndex += 3;
      } while (readIndex < (entries.Length - 1));

      // set the order according to the layout
      // the cols that not in the layout are placed behind
      hiCol = colHash.Count;
      // Columns found in the layout take their ordinals; all other columns follow from
      // colHash.Count onward in collection order.
      foreach (iGCol col in Cols)
      {
        int iCol;
        if (colHash.TryGetValue(col.Key, out iCol))
          col.Order = iCol;
        else
          col.Order = hiCol++;
      }
      return true;
    }
    public void SetMinColWidth()
    {
      foreach (iGCol col in Cols)
      {
        // Gives every existing column a minimum width of 20; columns added later are not affected.
        col.MinWidth = 20;
      }
    }
    public virtual void OnColHdrMouseDown()
    {
    }
    #region Events
    private void toolStripMenuItem_CheckedChanged(object sender, EventArgs e)
    {
      ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
      iGCol col = menuItem.Tag as iGCol;
      // Setting the column's visibility from the item makes the menu the control that hides and
      // shows columns.
      col.Visible = menuItem.Checked;
    }

    private void contextMenuStripColHeader_Opening(object sender, CancelEventArgs e)
    {
      // Syncs the check marks with the current visibility before showing the menu; each set raises
      // CheckedChanged, which writes the same value back to the column.
      foreach (ToolStripItem item in contextMenuStripColHeader.Items)
      {
        ToolStripMenuItem menuItem = item as ToolStripMenuItem;
        iGCol col = item.Tag as iGCol;
        if (menuItem != null && col != null)
          menuItem.Checked = col.Visible;
      }
    }

    private void ExtGrid_ColHdrMouseDown(object sender, iGColHdrMouseDownEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        if (enableContextMenuStripColHeader)
        {
          this.CreateColHeaderContextMenu();
          // Sets the base property, so the stored standard menu is not overwritten and OnMouseDown
          // can restore it.
          base.ContextMenuStrip = contextMenuStripColHeader;
        }
        else
        {
          base.ContextMenuStrip = null;
          System.Diagnostics.Trace.WriteLine("CoreUI: ExtGrid:ExtGrid_ColHdrMouseDown(ContextMenuStrip=null)");
        }
      }

      // Mouse downs on any header row other than the first, such as the filter row, skip iGrid's
      // default processing.
      if (e.RowIndex != 0)
        e.DoDefault = false;

      if (colHdrMouseDownDelegate != null)
        colHdrMouseDownDelegate(e);
    }

    private void ExtGrid_CellMouseDown(object sender, iGCellMouseDownEventArgs e)
    {
      if(e.Button == MouseButtons.Right)
      {
        switch(this.SelectionMode)
        {
          // In multi-select modes, right-clicking a row outside the selection clears the selection
          // first, while right-clicking inside it keeps the selection.
          case iGSelectionMode.MultiExtended:
          case iGSelectionMode.MultiSimple:
            {
              bool bFound = false;
              foreach(iGRow row in SelectedRows)
                if(row.Index == e.RowIndex)
                {
                  bFound = true;
                  break;
                }
              if(!bFound)
                this.PerformAction(iGActions.ClearSelection);
            }
            break;
        }
        // In every mode the right-clicked row ends up selected.
        this.Rows[e.RowIndex].Selected = true;
      }
    }

    private enum ClickState { Idle, Running, Canceled }

    private void ExtGrid_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
    {
      // A double click during the 300 ms wait cancels the pending single click.
      if (this.clickState == ClickState.Running)
      {
        this.clickState = ClickState.Canceled;
      }
    }

    private void cellClickWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on a worker thread; the delay is the window in which a double click can cancel the
      // click. The event arguments are passed back unchanged as the result.
      System.Threading.Thread.Sleep(300);
      e.Result = e.Argument;
    }

    private void cellClickWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A worker error is rethrown here, in the completion handler, rather than swallowed.
      if (e.Error != null)
        throw e.Error;
      ClickState state = this.clickState;
      // The state goes back to Idle before the click is raised, so new clicks are accepted from
      // then on; a Canceled click is simply dropped.
      this.clickState = ClickState.Idle;
      if (state == ClickState.Running)
      {
        if (e.Result is iGCellClickEventArgs)
          base.OnCellClick((iGCellClickEventArgs)e.Result);
        else
          throw new System.ArgumentException("bad argument in cellClickWorker_RunWorkerCompleted");
      }
    }


    #endregion Events
  }

  /// <summary>
  /// Callback for a mouse down on a column header.
  /// </summary>
  /// <param name="e"></param>
  public delegate void ColHdrMouseDownDelegate(iGColHdrMouseDownEventArgs e);
}
