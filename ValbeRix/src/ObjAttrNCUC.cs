/*
 * Shows and edits one notification class object: its class number, its three transition priorities
 * and its recipient list. initControls sets captions, applies the write license and builds the
 * grid through initGrid. After that, updateControls runs on each refresh and copies property
 * values into the spinners and the grid rows, which are held in lannonexDestinationList. The two
 * write buttons send whole-property writes through iObjAttrForm. The context menu's Add, Edit and
 * Remove instead queue one change-list request per destination and report failures in
 * changeListReq_Completed. A time editor can be overlaid on the grid's time cells, but it changes
 * only the grid cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALROREN.Controls;
using TenTec.Windows.iGridLib;
using Lannonex.Data;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;

namespace ValbeRix
{
  /// <summary>
  /// Panel for one notification class object. It shows the class number, the three transition
  /// priorities and the recipient list, and sends add and remove changes for recipients to the
  /// device.
  /// </summary>
  public class ObjAttrNCUC : ObjAttrUserControl
  {
    #region Nested types

    /// <summary>
    /// Each value equals a grid column index. initGrid casts its loop index to this enum, and
    /// updateGridRecipientList indexes cells by it. The order must match arrColName, arrColumnWidth
    /// and the IDS_RECIPIENTLIST_COLS resource.
    /// </summary>
    private enum ColumnTypeGridRecipientList : int
    {
      /// <summary>
      /// FromTime and ToTime are the only columns whose ellipsis click opens the time editor.
      /// </summary>
      FromTime = 0,
      ToTime = 1,
      Mon = 2,
      Tue = 3,
      Wed = 4,
      Thu = 5,
      Fri = 6,
      Sat = 7,
      Sun = 8,
      /// <summary>
      /// Recipient sits between the day columns and the flag columns. It is the only column given
      /// explicit left alignment.
      /// </summary>
      Recipient = 9,
      ProcessId = 10,
      ConfNotif = 11,
      ToOffN = 12,
      ToFault = 13,
      ToNormal = 14
    }
    #endregion Nested types

    #region Private data

    /// <summary>
    /// A single editor is created in initGrid and reused for every time cell. It is a child of the
    /// grid only while it is open, and removeUC takes it off again.
    /// </summary>
    private TimeEditUC timeEditUC;
    #endregion Private data

    /// <summary>
    /// Builds only the designer controls. Captions, grid columns and write permissions are set in
    /// initControls, not here.
    /// </summary>
    public ObjAttrNCUC()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Sets captions from the property and enum display texts, then applies the license. Without
    /// WriteProperties, both write buttons are disabled and the grid gets no context menu, so Add,
    /// Edit and Remove cannot be reached. With the license, the priority button keeps its enabled
    /// state and depends only on groupBoxPriority being enabled later.
    /// </summary>
    protected override void initControls()
    {
      this.ActiveControl = this.tabControl;

      // These captions come from MainForm's property texts and replace the designer texts.
      this.tabPageRecipientList.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.RECIPIENT_LIST);
      this.groupBoxNotificationClass.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.NOTIFICATION_CLASS);
      this.groupBoxPriority.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PRIORITY);

      this.labelPriorityToOffNormal.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TO_OFFNORMAL);
      this.labelPriorityToFault.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TO_FAULT);
      this.labelPriorityToNormal.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TO_NORMAL);

      this.toolTip.SetToolTip(this.buttonWriteNotificationClass, Properties.Resources.IDS_SEND);
      this.toolTip.SetToolTip(this.buttonWritePriority, Properties.Resources.IDS_SEND);

      // get the current license activation
      MainForm.LicenseActivationFlags objActFlags;
      // The license is read once here. updateControls reads it again on every refresh.
      objActFlags = MainForm.Current.LicenseActivation;

      // Allow or deny writing
      if ((objActFlags & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
      {
        this.buttonWriteNotificationClass.Enabled = false;
        this.buttonWritePriority.Enabled = false;
        this.extGridRecipientList.ContextMenuStrip = null;
      }
      else
      {
        // Its Opening handler decides which items are enabled each time the menu opens.
        this.extGridRecipientList.ContextMenuStrip = this.contextMenuStripRecipientList;
      }

      // Both stay disabled until updateControls sees a writable class number, even when the
      // license allows writing.
      this.numericUpDownNotificationClass.Enabled = false;
      this.buttonWriteNotificationClass.Enabled = false;

      // The columns are built last, after the captions and permissions are in place.
      this.initGrid();
    }

    /// <summary>
    /// Builds the 15 columns from three index-aligned sources: keys from arrColName, header texts
    /// from the resource, and widths from arrColumnWidth. It sets alignment and sort mode per
    /// column, colours the grid lines, fixes FromTime as the sort key and creates the time editor.
    /// </summary>
    private void initGrid()
    {
      // The resource must hold at least 15 comma-separated headers, or the loop below indexes past
      // the end of this array.
      string[] arrRecipiCol = Properties.Resources.IDS_RECIPIENTLIST_COLS.Split(',');

      // One width per column, in the same order as arrColName and the header texts. The same array
      // is also stored in the grid's Tag below.
      int[] arrColumnWidth = new int[] { 90, 90, 30, 30, 30, 30, 30, 30, 30, 140, 70, 70, 60, 60, 60 };
      string[] arrColName = new string[] { "FromTime", "ToTime", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun", "Recipient", "ProcessId", "ConfNotif", "ToOffN", "ToFault", "ToNormal" };

      // gridRecipientList
      this.extGridRecipientList.RowMode = true;
      this.extGridRecipientList.GridLines.ExtendMode = iGGridLinesMode.Both;

      // Clearing first removes any designer columns, so this loop alone defines the 15 columns.
      this.extGridRecipientList.Cols.Clear();
      // The height applies to rows created after this point, including those made by setting
      // Rows.Count in fillGridRecipientList.
      this.extGridRecipientList.DefaultRow.Height = 19;

      // 0 FromTime, 1 ToTime, 2 Mon, 3 Tue, 4 Wed, 5 Thu, 6 Fri, 7 Sat, 8 Sun, 9 DestName, 10 ProcessId, 11 ConfNotif, 12 ToOffNormal, 13 ToFault, 14 ToNormal
      for (int indx = 0; indx < arrColName.Length; indx++)
      {
        // The key comes from arrColName and the header text from the split resource. The key
        // "FromTime" is what SortObject refers to further down.
        iGCol tempCol = extGridRecipientList.Cols.Add(arrColName[indx], arrRecipiCol[indx], arrColumnWidth[indx]);
        // ByText is set for every column first. The switch then changes it to ByImageIndex for the
        // image columns.
        tempCol.SortType = iGSortType.ByText;
        // 30 equals the narrowest preset width, which the day columns use. No column can therefore
        // be dragged narrower than a day column starts out.
        tempCol.MinWidth = 30;

        switch ((ColumnTypeGridRecipientList)indx)
        {
          case ColumnTypeGridRecipientList.FromTime:
          case ColumnTypeGridRecipientList.ToTime:
            tempCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
            tempCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            break;
          case ColumnTypeGridRecipientList.Mon:
          case ColumnTypeGridRecipientList.Tue:
          case ColumnTypeGridRecipientList.Wed:
          case ColumnTypeGridRecipientList.Thu:
          case ColumnTypeGridRecipientList.Fri:
          case ColumnTypeGridRecipientList.Sat:
          case ColumnTypeGridRecipientList.Sun:
          case ColumnTypeGridRecipientList.ConfNotif:
          case ColumnTypeGridRecipientList.ToOffN:
          case ColumnTypeGridRecipientList.ToFault:
          case ColumnTypeGridRecipientList.ToNormal:
            // These cells hold no value, only image 0 or none, so they sort by image index rather
            // than by text.
            tempCol.SortType = iGSortType.ByImageIndex;
            tempCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
            tempCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            tempCol.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
            break;
          case ColumnTypeGridRecipientList.ProcessId:
            tempCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
            tempCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            break;
          case ColumnTypeGridRecipientList.Recipient:
            tempCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
            tempCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
            break;
          default:
            tempCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
            tempCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
            break;
        }

        // Each column's tag carries its enum value, so handlers can identify a column without
        // relying on its position.
        this.extGridRecipientList.Cols[indx].Tag = (ColumnTypeGridRecipientList)indx;
      }

      // All six grid-line kinds use the same ControlLight colour.
      this.extGridRecipientList.GridLines.Horizontal.Color = SystemColors.ControlLight;
      this.extGridRecipientList.GridLines.Vertical.Color = SystemColors.ControlLight;
      this.extGridRecipientList.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
      this.extGridRecipientList.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
      this.extGridRecipientList.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
      this.extGridRecipientList.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

      // remember this for resize
      extGridRecipientList.Tag = arrColumnWidth;


      // The grid is kept sorted by FromTime, and updateGridRecipientList sorts it again after each
      // refill.
      extGridRecipientList.SortObject.Add("FromTime");
      // Sorting an empty grid only fixes the sort key. Rows added later are ordered by the Sort
      // call at the end of updateGridRecipientList.
      extGridRecipientList.Sort();

      timeEditUC = new TimeEditUC();
      // The handler is attached once. The event carries the target cell in its Tag, as set through
      // Init.
      timeEditUC.TimeChangedEvent += new EventHandler<TimeChangedEventArgs>(timeEditUC_TimeChangedEvent);
    }

    /// <summary>
    /// Called on each refresh. Only the class number, priority and recipient list are handled here;
    /// other properties in PropertyList are skipped.
    /// </summary>
    protected override void updateControls()
    {
      // The object's instance number is compared with the reported class number below.
      BACnetObject bacObj = this.objAttrInfo.BACnetObject;

      foreach (BACnetProperty bacProp in this.objAttrInfo.PropertyList)
      {
        // dispVal may be null, so each case checks it before casting.
        LannonexType dispVal = bacProp.Value;

        switch (bacProp.PropertyId)
        {
          // Notification class
          case BACnetPropertyID.NOTIFICATION_CLASS:
            if (dispVal != null && dispVal.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
              // Enabling the group only makes the value visible. The spinner and the button inside
              // stay disabled unless the instance check below passes.
              this.groupBoxNotificationClass.Enabled = true;

              LannonexUnsigned uns = (LannonexUnsigned)dispVal;
              //don't update control when it has focus
              if (this.ActiveControl != this.numericUpDownNotificationClass)
              {
                this.numericUpDownNotificationClass.Value = (decimal)uns.Value;
              }

              // Editing is enabled only when the value differs from the object's instance number
              // and writing is licensed. updateControls never disables these controls again.
              if (uns.Value != bacObj.ObjId.InstNum && (MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) == MainForm.LicenseActivationFlags.WriteProperties)
              {
                // Example: an object with instance 5 that reports class 5 keeps editing off; if it
                // reports class 7, editing turns on while the license allows writing.
                this.numericUpDownNotificationClass.Enabled = true;
                this.buttonWriteNotificationClass.Enabled = true;
              }
            }
            break;

          // Priority
          case BACnetPropertyID.PRIORITY:
            // Both the data type and the array shape are checked before the cast below.
            if (bacProp.Value != null && bacProp.Value.AppDataType == LannonexType.BACnetAppDataType.Unsigned &&
                 bacProp.Value.BasicType == LannonexType.BasicTypes.Array)
            {
              LannonexArray<LannonexUnsigned> uarray = (LannonexArray<LannonexUnsigned>)bacProp.Value;

              // Exactly three entries are expected: index 0 is to-offnormal, 1 is to-fault and 2
              // is to-normal. Any other count leaves the group disabled.
              if (uarray.Count == 3)
              {
                this.groupBoxPriority.Enabled = true;

                //don't update control when it has focus
                if (this.ActiveControl != this.numericUpDownPriorityToOffNormal &&
                    this.ActiveControl != this.numericUpDownPriorityToFault &&
                    this.ActiveControl != this.numericUpDownPriorityToNormal)
                {
                  // When none of the three spinners has focus, all three are refreshed together.
                  // If any one has focus, none is refreshed, so a partial edit across the three
                  // survives the refresh.
                  this.numericUpDownPriorityToOffNormal.Value = uarray.Items[0].Value;
                  this.numericUpDownPriorityToFault.Value = uarray.Items[1].Value;
                  this.numericUpDownPriorityToNormal.Value = uarray.Items[2].Value;
                }
              }
            }
            break;

          // Recipient List
          case BACnetPropertyID.RECIPIENT_LIST:
            if (bacProp.Value != null && bacProp.Value.AppDataType == LannonexType.BACnetAppDataType.Destination &&
                 bacProp.Value.BasicType == LannonexType.BasicTypes.Array)
            {
              // The cast follows the Destination and Array checks above.
              LannonexArray<LannonexDestination> destList = (LannonexArray<LannonexDestination>)bacProp.Value;

              bool fillGrid = false;

              // A full rebuild happens only when the grid is empty or the entry count changed.
              // Otherwise the existing rows are rewritten in place.
              if (this.extGridRecipientList.Rows.Count == 0 || destList.Items.Count != this.extGridRecipientList.Rows.Count)
                fillGrid = true;

              // The grid reads entries from this list by index, so it must be assigned before
              // either fill path runs.
              this.lannonexDestinationList = destList.Items;

              // Example: with 3 grid rows and 3 entries, the rows are rewritten in place; with 4
              // entries, the grid is rebuilt; with an empty grid, it is always rebuilt, even for 0
              // entries.
              if (fillGrid)
              {
                this.fillGridRecipientList();
              }
              else
              {
                this.updateGridRecipientList();
              }
            }
            break;
        }
      }
    }

    /// <summary>
    /// Sizes the grid to exactly one row per list entry, then fills it. With an empty list the grid
    /// stays empty, and the update only sorts.
    /// </summary>
    private void fillGridRecipientList()
    {
      this.extGridRecipientList.Rows.Clear();
      // Setting Count creates empty rows, which updateGridRecipientList then fills.
      this.extGridRecipientList.Rows.Count = this.lannonexDestinationList.Count;

      this.updateGridRecipientList();
    }

    /// <summary>
    /// Requires at least as many grid rows as list entries. updateControls guarantees equal counts
    /// before either path reaches here.
    /// </summary>
    private void updateGridRecipientList()
    {
      // Row i is rewritten from entry i regardless of the current sort order. Because every row
      // and its tag are overwritten, each row's content and tag stay matched before the grid is
      // sorted again.
      for (int i = 0; i < this.lannonexDestinationList.Count; i++)
      {
        LannonexDestination tmpDest = this.lannonexDestinationList[i];

        iGRow tmpRow = this.extGridRecipientList.Rows[i];
        // Edit and Remove read the destination from this tag to build the change request.
        tmpRow.Tag = tmpDest;

        // Both bit sets are converted once per row. The seven day columns and the three transition
        // columns read from them.
        ILannonexDayOfWeekBits validDays = tmpDest.ValidDays.AsDayOfWeekBits();
        ILannonexEventTransitionBits eventTransitions = tmpDest.EventTransitions.AsEventTransitionBits();

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.FromTime].ValueType = typeof(string);
        // Every cell is read-only. Changes come only from the time editor or from the recipient
        // dialog followed by a device refresh.
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.FromTime].ReadOnly = iGBool.True;
        // The cell keeps the time object itself, not text. The ellipsis handler casts cell.Value
        // back to LannonexTime, so the value stored here must stay that type.
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.FromTime].Value = tmpDest.FromTime;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToTime].ValueType = typeof(string);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToTime].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToTime].Value = tmpDest.ToTime;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Mon].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Mon].ReadOnly = iGBool.True;
        // The value is cleared so only the check image shows. ImageIndex 0 is the first image in
        // imageListGrid, and -1 shows nothing.
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Mon].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Mon].ImageIndex = validDays.IsMonday ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Tue].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Tue].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Tue].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Tue].ImageIndex = validDays.IsTuesday ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Wed].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Wed].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Wed].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Wed].ImageIndex = validDays.IsWednesday ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Thu].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Thu].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Thu].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Thu].ImageIndex = validDays.IsThursday ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Fri].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Fri].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Fri].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Fri].ImageIndex = validDays.IsFriday ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Sat].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Sat].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Sat].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Sat].ImageIndex = validDays.IsSaturday ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Sun].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Sun].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Sun].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Sun].ImageIndex = validDays.IsSunday ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Recipient].ValueType = typeof(string);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Recipient].ReadOnly = iGBool.True;
        // The recipient's display string is shown with its surrounding round brackets trimmed.
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.Recipient].Value = ((LannonexType)tmpDest.Recipient).FormatDisplayString().TrimRoundBrackets();

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ProcessId].ValueType = typeof(string);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ProcessId].ReadOnly = iGBool.True;
        // ProcessId is stored as a string and sorted by text, so "10" sorts before "9".
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ProcessId].Value = tmpDest.ProcessId.ToString();

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ConfNotif].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ConfNotif].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ConfNotif].Value = null;
        // The confirmed-notification flag is shown the same way as the day flags: image 0 if set,
        // nothing otherwise.
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ConfNotif].ImageIndex = tmpDest.ConfFlag ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToOffN].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToOffN].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToOffN].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToOffN].ImageIndex = eventTransitions.ToOffNormal ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToFault].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToFault].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToFault].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToFault].ImageIndex = eventTransitions.ToFault ? 0 : -1;

        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToNormal].ValueType = typeof(int);
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToNormal].ReadOnly = iGBool.True;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToNormal].Value = null;
        tmpRow.Cells[(int)ColumnTypeGridRecipientList.ToNormal].ImageIndex = eventTransitions.ToNormal ? 0 : -1;
      }

      // Sorting after the rewrite puts the rows back into FromTime order. The row order afterwards
      // follows that column, not the list order.
      this.extGridRecipientList.Sort();
    }

    /// <summary>
    /// Sends the spinner value as a single NOTIFICATION_CLASS write. The outcome is handled by
    /// iObjAttrForm, not in this class.
    /// </summary>
    private void buttonWriteNotificationClass_Click(object sender, EventArgs e)
    {
      // The control's Maximum is uint.MaxValue, because the decimal bits { -1, 0, 0, 0 } equal
      // 4294967295, and its Minimum is 0, so the cast cannot overflow.
      LannonexUnsigned uns = new LannonexUnsigned((uint)this.numericUpDownNotificationClass.Value);
      this.iObjAttrForm.WriteProperty(BACnetPropertyID.NOTIFICATION_CLASS, uns);
    }

    private void buttonWritePriority_Click(object sender, EventArgs e)
    {
      // Each spinner holds 0..255, given its designer Maximum of 255 and the default Minimum of 0,
      // so each value fits a uint.
      LannonexUnsigned uns1 = new LannonexUnsigned(Convert.ToUInt32(this.numericUpDownPriorityToOffNormal.Value));
      LannonexUnsigned uns2 = new LannonexUnsigned(Convert.ToUInt32(this.numericUpDownPriorityToFault.Value));
      LannonexUnsigned uns3 = new LannonexUnsigned(Convert.ToUInt32(this.numericUpDownPriorityToNormal.Value));

      // Items must be added in the same order they are read in updateControls: to-offnormal,
      // to-fault, to-normal.
      LannonexArray<LannonexUnsigned> uns = new LannonexArray<LannonexUnsigned>();
      uns.Items.Add(uns1);
      uns.Items.Add(uns2);
      uns.Items.Add(uns3);

      // The three-entry array replaces the whole PRIORITY property in one write. No change-list
      // request is used here.
      iObjAttrForm.WriteProperty(BACnetPropertyID.PRIORITY, uns);
    }

    /// <summary>
    /// Closes any open editor first, so at most one editor is shown at a time, even when the click
    /// lands on a column without an editor.
    /// </summary>
    private void extGridRecipientList_CellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
    {
      // remove user control
      this.removeUC();

      // The cell is looked up by the row and column indexes taken from the event.
      iGCell cell = extGridRecipientList.Cells[e.RowIndex, e.ColIndex];

      // Places the editor at the cell's left edge, 20 pixels below the top of the row.
      Point locationpoint = new Point(cell.Col.X, cell.Row.Y + 20);

      // Only the time columns open an editor. Other ellipsis clicks only close an open editor.
      switch ((ColumnTypeGridRecipientList)e.ColIndex)
      {
        case ColumnTypeGridRecipientList.FromTime:
        case ColumnTypeGridRecipientList.ToTime:
          {
            // The cell holds a LannonexTime, either from updateGridRecipientList or from an
            // earlier edit in this editor.
            LannonexTime tm = (LannonexTime)cell.Value;
            // The cell is passed in so that it comes back as the Tag of TimeChangedEvent.
            this.timeEditUC.Init(tm, SystemColors.ControlLightLight, cell, locationpoint);
            // Adding the editor to the grid's controls makes it appear over the grid. removeUC
            // takes it off again.
            this.extGridRecipientList.Controls.Add(this.timeEditUC);
          }
          break;
      }
    }

    private void timeEditUC_TimeChangedEvent(object sender, TimeChangedEventArgs e)
    {
      // The cast expects the tag to be the cell passed to Init. This changes only the grid cell;
      // nothing is sent to the device here.
      iGCell cell = (iGCell)e.Tag;
      // This change lasts only until the next updateGridRecipientList, which rewrites every cell
      // from the device's list.
      cell.Value = e.LannonexTime;
    }

    private void extGridRecipientList_Enter(object sender, EventArgs e)
    {
    }

    private void extGridRecipientList_Leave(object sender, EventArgs e)
    {
      // Moving focus out of the grid closes the editor. A time already applied stays in the cell.
      this.removeUC();
    }

    private void extGridRecipientList_Click(object sender, EventArgs e)
    {
      // A plain click on the grid closes the editor as well.
      this.removeUC();
    }

    /// <summary>
    /// The editor is added to the grid's controls when it opens. The Contains check makes a call
    /// with no editor open do nothing.
    /// </summary>
    private void removeUC()
    {
      if (this.extGridRecipientList.Controls.Contains(this.timeEditUC))
        this.extGridRecipientList.Controls.Remove(this.timeEditUC);
    }

    /// <summary>
    /// Both items are reset on every opening. Add is never changed here, so it stays enabled
    /// whenever the menu shows.
    /// </summary>
    private void contextMenuStripRecipientList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      this.toolStripMenuItemRecipientListEdit.Enabled = false;
      this.toolStripMenuItemRecipientListRemove.Enabled = false;

      // Edit and Remove act on SelectedRows[0], so they are enabled only when exactly one row is
      // selected.
      if (this.extGridRecipientList.SelectedRows.Count == 1)
      {
        this.toolStripMenuItemRecipientListEdit.Enabled = true;
        this.toolStripMenuItemRecipientListRemove.Enabled = true;
      }
    }

    private void toolStripMenuItemRecipientListEdit_Click(object sender, EventArgs e)
    {
      // Each top-level node of the scan tree holds a BACnetDevice in its Tag. These devices are
      // handed to the dialog as the list of choices.
      List<BACnetDevice> bacDevList = new List<BACnetDevice>();

      // Devices
      foreach (BACnetDeviceTreeNode netDevNode in MainForm.Current.ScanTreeNode.Nodes)
      {
        BACnetDevice bacDev = (BACnetDevice)netDevNode.Tag;
        bacDevList.Add(bacDev);
      }

      // The row's Tag was set to its destination in updateGridRecipientList. Opening has already
      // ensured that exactly one row is selected.
      LannonexDestination destination = (LannonexDestination)this.extGridRecipientList.SelectedRows[0].Tag;
      // The dialog gets the current destination, the list of scanned devices and the device that
      // owns this object.
      RecipientListEditForm dlg = new RecipientListEditForm(destination, bacDevList, this.objAttrInfo.BACnetObject.BACnetDevice);

      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        LannonexDestination newDestination = dlg.GetLannonexDestination();

        // remove old and add new
        this.changeRecipientList(BACnetChangeListType.Remove, destination);
        this.changeRecipientList(BACnetChangeListType.Add, newDestination);
      }
    }

    private void toolStripMenuItemRecipientListRemove_Click(object sender, EventArgs e)
    {
      // Any answer other than Yes cancels the removal.
      if (MessageBox.Show(this, Properties.Resources.IDS_QUERY_RECIPIENT_REMOVE,
                                Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      {
        return;
      }

      // SelectedRows[0] exists because Opening enables Remove only when exactly one row is
      // selected.
      LannonexDestination destination = (LannonexDestination)this.extGridRecipientList.SelectedRows[0].Tag;
      this.changeRecipientList(BACnetChangeListType.Remove, destination);
    }

    private void toolStripMenuItemRecipientListAdd_Click(object sender, EventArgs e)
    {
      List<BACnetDevice> bacDevList = new List<BACnetDevice>();

      // Devices
      foreach (BACnetDeviceTreeNode netDevNode in MainForm.Current.ScanTreeNode.Nodes)
      {
        BACnetDevice bacDev = (BACnetDevice)netDevNode.Tag;
        bacDevList.Add(bacDev);
      }
      // Same device list as in Edit, but with no existing destination passed in.
      RecipientListEditForm dlg = new RecipientListEditForm(null, bacDevList, this.objAttrInfo.BACnetObject.BACnetDevice);
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        LannonexDestination destination = dlg.GetLannonexDestination();
        this.changeRecipientList(BACnetChangeListType.Add, destination);
      }
    }

    /// <summary>
    /// Sends an add or remove change for one destination in RECIPIENT_LIST. The grid is not touched
    /// here; it changes when a later updateControls reads the new list.
    /// </summary>
    private void changeRecipientList(BACnetChangeListType changeListType, LannonexDestination lannonexDestination)
    {
      // A new object id is built from the type and instance number of the shown object.
      using (BACnetObjectID objId = new BACnetObjectID(this.objAttrInfo.BACnetObject.ObjId.Type, this.objAttrInfo.BACnetObject.ObjId.InstNum))
      {
        // The request is addressed to the device's address and carries the single destination as
        // its property contents.
        BACnetRequest request = new BACnetChangeListRequest(new BACnetAddress(this.objAttrInfo.BACnetObject.BACnetDevice.Address), changeListType, objId, BACnetPropertyID.RECIPIENT_LIST,
                                                            new BACnetPropContents(new BACnetDestination(lannonexDestination)));

        // APDU settings are sized to the maximum length the target device accepts.
        request.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(this.objAttrInfo.BACnetObject.BACnetDevice.MaxAPDULengthAccepted);
        request.Completed += new BACnetRequest.CompletionHandler(changeListReq_Completed);
        // The calling thread's synchronization context is stored with the request. These callers
        // are menu handlers, and the completion handler shows message boxes owned by this control.
        request.SyncContext = System.Threading.SynchronizationContext.Current;

        // Enqueuing returns at once. The result arrives later through changeListReq_Completed.
        BACnetSession.RequestHandler.EnqueueRequest(request);
      }
    }

    /// <summary>
    /// A timeout is checked before the general failure case. A successful request shows nothing.
    /// </summary>
    private void changeListReq_Completed(BACnetRequest sender)
    {
      if (sender.IsStatusTimeout)
      {
        MessageBox.Show(this, Properties.Resources.IDS_E_TIMEOUT, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      else if (sender.Succeeded == false)
      {
        // The error details are shown as their formatted display string.
        MessageBox.Show(this, sender.GetErrorDetails().FormatDisplayString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    #region Component Designer additions

    /// <summary>
    /// components owns the image list, the context menu and the tooltip, because they were created
    /// with it in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.GroupBox groupBoxNotificationClass;
    private System.Windows.Forms.NumericUpDown numericUpDownNotificationClass;
    private System.Windows.Forms.Button buttonWriteNotificationClass;
    private System.Windows.Forms.GroupBox groupBoxPriority;
    private System.Windows.Forms.Label labelPriorityToNormal;
    private System.Windows.Forms.Label labelPriorityToFault;
    private System.Windows.Forms.Label labelPriorityToOffNormal;
    private System.Windows.Forms.TabPage tabPageRecipientList;
    private System.Windows.Forms.ToolTip toolTip;
    private ExtGrid extGridRecipientList;
    private ImageList imageListGrid;
    private NumericUpDown numericUpDownPriorityToNormal;
    private NumericUpDown numericUpDownPriorityToFault;
    private NumericUpDown numericUpDownPriorityToOffNormal;
    private Button buttonWritePriority;
    private ContextMenuStrip contextMenuStripRecipientList;
    private ToolStripMenuItem toolStripMenuItemRecipientListRemove;
    private ToolStripMenuItem toolStripMenuItemRecipientListAdd;
    private ToolStripMenuItem toolStripMenuItemRecipientListEdit;
    /// <summary>
    /// These property controls carry their own PropertyId. No method in this class reads or writes
    /// them.
    /// </summary>
    private PropBitStringUC bitStringUCAckRequired;
    private PropTextBoxUC textBoxUCObjName;
    private PropTextBoxUC textBoxUCProfileName;
    private PropTextBoxUC textBoxUCDescr;
    /// <summary>
    /// Holds the last RECIPIENT_LIST items. updateControls replaces it by assignment on each
    /// refresh, and each row's Tag refers to one of its entries.
    /// </summary>
    private List<LannonexDestination> lannonexDestinationList = new List<LannonexDestination>();
    private PropTextBoxUC textBoxUCProfileLocation;

    /// <summary>
    /// Both group boxes start disabled here. Only updateControls enables them, and only when a
    /// value of the expected shape arrives. The class-number spinner goes up to uint.MaxValue and
    /// each priority spinner up to 255.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjAttrNCUC));
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
      this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
      this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
      this.bitStringUCAckRequired = new ValbeRix.PropBitStringUC();
      this.groupBoxNotificationClass = new System.Windows.Forms.GroupBox();
      this.numericUpDownNotificationClass = new System.Windows.Forms.NumericUpDown();
      this.buttonWriteNotificationClass = new System.Windows.Forms.Button();
      this.groupBoxPriority = new System.Windows.Forms.GroupBox();
      this.buttonWritePriority = new System.Windows.Forms.Button();
      this.numericUpDownPriorityToNormal = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownPriorityToFault = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownPriorityToOffNormal = new System.Windows.Forms.NumericUpDown();
      this.labelPriorityToNormal = new System.Windows.Forms.Label();
      this.labelPriorityToFault = new System.Windows.Forms.Label();
      this.labelPriorityToOffNormal = new System.Windows.Forms.Label();
      this.tabPageRecipientList = new System.Windows.Forms.TabPage();
      this.extGridRecipientList = new ALROREN.Controls.ExtGrid();
      this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
      this.contextMenuStripRecipientList = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItemRecipientListEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemRecipientListAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemRecipientListRemove = new System.Windows.Forms.ToolStripMenuItem();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
      this.tabControl.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBoxNotificationClass.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNotificationClass)).BeginInit();
      this.groupBoxPriority.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriorityToNormal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriorityToFault)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriorityToOffNormal)).BeginInit();
      this.tabPageRecipientList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.extGridRecipientList)).BeginInit();
      this.contextMenuStripRecipientList.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.tabPage1);
      this.tabControl.Controls.Add(this.tabPageRecipientList);
      this.tabControl.Location = new System.Drawing.Point(2, 2);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(897, 360);
      this.tabControl.TabIndex = 25;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.textBoxUCProfileLocation);
      this.tabPage1.Controls.Add(this.textBoxUCDescr);
      this.tabPage1.Controls.Add(this.textBoxUCProfileName);
      this.tabPage1.Controls.Add(this.textBoxUCObjName);
      this.tabPage1.Controls.Add(this.bitStringUCAckRequired);
      this.tabPage1.Controls.Add(this.groupBoxNotificationClass);
      this.tabPage1.Controls.Add(this.groupBoxPriority);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(889, 334);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Ereignisbehandlung";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // textBoxUCDescr
      // 
      this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
      this.textBoxUCDescr.Name = "textBoxUCDescr";
      this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.DESCRIPTION;
      this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
      this.textBoxUCDescr.TabIndex = 56;
      // 
      // textBoxUCProfileName
      // 
      this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
      this.textBoxUCProfileName.Name = "textBoxUCProfileName";
      this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROFILE_NAME;
      this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
      this.textBoxUCProfileName.TabIndex = 55;
      // 
      // textBoxUCObjName
      // 
      this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
      this.textBoxUCObjName.Name = "textBoxUCObjName";
      this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.OBJECT_NAME;
      this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
      this.textBoxUCObjName.TabIndex = 53;
      // 
      // bitStringUCAckRequired
      // 
      this.bitStringUCAckRequired.Location = new System.Drawing.Point(6, 62);
      this.bitStringUCAckRequired.Name = "bitStringUCAckRequired";
      this.bitStringUCAckRequired.PropertyId = BACnet.Types.BACnetPropertyID.ACK_REQUIRED;
      this.bitStringUCAckRequired.Size = new System.Drawing.Size(200, 106);
      this.bitStringUCAckRequired.TabIndex = 36;
      // 
      // groupBoxNotificationClass
      // 
      this.groupBoxNotificationClass.BackColor = System.Drawing.Color.Transparent;
      this.groupBoxNotificationClass.Controls.Add(this.numericUpDownNotificationClass);
      this.groupBoxNotificationClass.Controls.Add(this.buttonWriteNotificationClass);
      this.groupBoxNotificationClass.Enabled = false;
      this.groupBoxNotificationClass.Location = new System.Drawing.Point(6, 6);
      this.groupBoxNotificationClass.Name = "groupBoxNotificationClass";
      this.groupBoxNotificationClass.Size = new System.Drawing.Size(200, 50);
      this.groupBoxNotificationClass.TabIndex = 2;
      this.groupBoxNotificationClass.TabStop = false;
      this.groupBoxNotificationClass.Text = "Notification-Class";
      // 
      // numericUpDownNotificationClass
      // 
      this.numericUpDownNotificationClass.Location = new System.Drawing.Point(7, 20);
      this.numericUpDownNotificationClass.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
      this.numericUpDownNotificationClass.Name = "numericUpDownNotificationClass";
      this.numericUpDownNotificationClass.Size = new System.Drawing.Size(153, 20);
      this.numericUpDownNotificationClass.TabIndex = 0;
      this.numericUpDownNotificationClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // buttonWriteNotificationClass
      // 
      this.buttonWriteNotificationClass.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
      this.buttonWriteNotificationClass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.buttonWriteNotificationClass.Location = new System.Drawing.Point(166, 14);
      this.buttonWriteNotificationClass.Name = "buttonWriteNotificationClass";
      this.buttonWriteNotificationClass.Size = new System.Drawing.Size(28, 28);
      this.buttonWriteNotificationClass.TabIndex = 1;
      this.buttonWriteNotificationClass.UseVisualStyleBackColor = true;
      this.buttonWriteNotificationClass.Click += new System.EventHandler(this.buttonWriteNotificationClass_Click);
      // 
      // groupBoxPriority
      // 
      this.groupBoxPriority.BackColor = System.Drawing.Color.Transparent;
      this.groupBoxPriority.Controls.Add(this.buttonWritePriority);
      this.groupBoxPriority.Controls.Add(this.numericUpDownPriorityToNormal);
      this.groupBoxPriority.Controls.Add(this.numericUpDownPriorityToFault);
      this.groupBoxPriority.Controls.Add(this.numericUpDownPriorityToOffNormal);
      this.groupBoxPriority.Controls.Add(this.labelPriorityToNormal);
      this.groupBoxPriority.Controls.Add(this.labelPriorityToFault);
      this.groupBoxPriority.Controls.Add(this.labelPriorityToOffNormal);
      this.groupBoxPriority.Enabled = false;
      this.groupBoxPriority.Location = new System.Drawing.Point(212, 62);
      this.groupBoxPriority.Name = "groupBoxPriority";
      this.groupBoxPriority.Size = new System.Drawing.Size(200, 106);
      this.groupBoxPriority.TabIndex = 4;
      this.groupBoxPriority.TabStop = false;
      this.groupBoxPriority.Text = "Priority";
      // 
      // buttonWritePriority
      // 
      this.buttonWritePriority.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
      this.buttonWritePriority.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.buttonWritePriority.Location = new System.Drawing.Point(166, 12);
      this.buttonWritePriority.Name = "buttonWritePriority";
      this.buttonWritePriority.Size = new System.Drawing.Size(28, 28);
      this.buttonWritePriority.TabIndex = 3;
      this.buttonWritePriority.UseVisualStyleBackColor = true;
      this.buttonWritePriority.Click += new System.EventHandler(this.buttonWritePriority_Click);
      // 
      // numericUpDownPriorityToNormal
      // 
      this.numericUpDownPriorityToNormal.Location = new System.Drawing.Point(7, 65);
      this.numericUpDownPriorityToNormal.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.numericUpDownPriorityToNormal.Name = "numericUpDownPriorityToNormal";
      this.numericUpDownPriorityToNormal.Size = new System.Drawing.Size(44, 20);
      this.numericUpDownPriorityToNormal.TabIndex = 36;
      // 
      // numericUpDownPriorityToFault
      // 
      this.numericUpDownPriorityToFault.Location = new System.Drawing.Point(7, 42);
      this.numericUpDownPriorityToFault.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.numericUpDownPriorityToFault.Name = "numericUpDownPriorityToFault";
      this.numericUpDownPriorityToFault.Size = new System.Drawing.Size(44, 20);
      this.numericUpDownPriorityToFault.TabIndex = 35;
      // 
      // numericUpDownPriorityToOffNormal
      // 
      this.numericUpDownPriorityToOffNormal.Location = new System.Drawing.Point(7, 18);
      this.numericUpDownPriorityToOffNormal.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.numericUpDownPriorityToOffNormal.Name = "numericUpDownPriorityToOffNormal";
      this.numericUpDownPriorityToOffNormal.Size = new System.Drawing.Size(44, 20);
      this.numericUpDownPriorityToOffNormal.TabIndex = 34;
      // 
      // labelPriorityToNormal
      // 
      this.labelPriorityToNormal.AutoSize = true;
      this.labelPriorityToNormal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelPriorityToNormal.Location = new System.Drawing.Point(57, 67);
      this.labelPriorityToNormal.Name = "labelPriorityToNormal";
      this.labelPriorityToNormal.Size = new System.Drawing.Size(53, 13);
      this.labelPriorityToNormal.TabIndex = 5;
      this.labelPriorityToNormal.Text = "ToNormal";
      // 
      // labelPriorityToFault
      // 
      this.labelPriorityToFault.AutoSize = true;
      this.labelPriorityToFault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelPriorityToFault.Location = new System.Drawing.Point(57, 44);
      this.labelPriorityToFault.Name = "labelPriorityToFault";
      this.labelPriorityToFault.Size = new System.Drawing.Size(43, 13);
      this.labelPriorityToFault.TabIndex = 3;
      this.labelPriorityToFault.Text = "ToFault";
      // 
      // labelPriorityToOffNormal
      // 
      this.labelPriorityToOffNormal.AutoSize = true;
      this.labelPriorityToOffNormal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelPriorityToOffNormal.Location = new System.Drawing.Point(57, 21);
      this.labelPriorityToOffNormal.Name = "labelPriorityToOffNormal";
      this.labelPriorityToOffNormal.Size = new System.Drawing.Size(67, 13);
      this.labelPriorityToOffNormal.TabIndex = 1;
      this.labelPriorityToOffNormal.Text = "ToOffNormal";
      // 
      // tabPageRecipientList
      // 
      this.tabPageRecipientList.Controls.Add(this.extGridRecipientList);
      this.tabPageRecipientList.Location = new System.Drawing.Point(4, 22);
      this.tabPageRecipientList.Name = "tabPageRecipientList";
      this.tabPageRecipientList.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageRecipientList.Size = new System.Drawing.Size(889, 334);
      this.tabPageRecipientList.TabIndex = 1;
      this.tabPageRecipientList.Text = "Recipient_List";
      this.tabPageRecipientList.UseVisualStyleBackColor = true;
      // 
      // extGridRecipientList
      // 
      this.extGridRecipientList.ImageList = this.imageListGrid;
      this.extGridRecipientList.Location = new System.Drawing.Point(6, 6);
      this.extGridRecipientList.Name = "extGridRecipientList";
      this.extGridRecipientList.RowMode = true;
      this.extGridRecipientList.Size = new System.Drawing.Size(877, 322);
      this.extGridRecipientList.TabIndex = 21;
      this.extGridRecipientList.CellEllipsisButtonClick += new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.extGridRecipientList_CellEllipsisButtonClick);
      this.extGridRecipientList.Click += new System.EventHandler(this.extGridRecipientList_Click);
      this.extGridRecipientList.Enter += new System.EventHandler(this.extGridRecipientList_Enter);
      this.extGridRecipientList.Leave += new System.EventHandler(this.extGridRecipientList_Leave);
      // 
      // imageListGrid
      // 
      this.imageListGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
      this.imageListGrid.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");
      // 
      // contextMenuStripRecipientList
      // 
      this.contextMenuStripRecipientList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRecipientListEdit,
            this.toolStripMenuItemRecipientListAdd,
            this.toolStripMenuItemRecipientListRemove});
      this.contextMenuStripRecipientList.Name = "contextMenuStripRecipientList";
      this.contextMenuStripRecipientList.Size = new System.Drawing.Size(186, 70);
      this.contextMenuStripRecipientList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRecipientList_Opening);
      // 
      // toolStripMenuItemRecipientListEdit
      // 
      this.toolStripMenuItemRecipientListEdit.Name = "toolStripMenuItemRecipientListEdit";
      this.toolStripMenuItemRecipientListEdit.Size = new System.Drawing.Size(185, 22);
      this.toolStripMenuItemRecipientListEdit.Text = "&Eigenschaften...";
      this.toolStripMenuItemRecipientListEdit.Click += new System.EventHandler(this.toolStripMenuItemRecipientListEdit_Click);
      // 
      // toolStripMenuItemRecipientListAdd
      // 
      this.toolStripMenuItemRecipientListAdd.Name = "toolStripMenuItemRecipientListAdd";
      this.toolStripMenuItemRecipientListAdd.Size = new System.Drawing.Size(185, 22);
      this.toolStripMenuItemRecipientListAdd.Text = "In &Liste eintragen...";
      this.toolStripMenuItemRecipientListAdd.Click += new System.EventHandler(this.toolStripMenuItemRecipientListAdd_Click);
      // 
      // toolStripMenuItemRecipientListRemove
      // 
      this.toolStripMenuItemRecipientListRemove.Name = "toolStripMenuItemRecipientListRemove";
      this.toolStripMenuItemRecipientListRemove.Size = new System.Drawing.Size(185, 22);
      this.toolStripMenuItemRecipientListRemove.Text = "Aus Liste &austragen...";
      this.toolStripMenuItemRecipientListRemove.Click += new System.EventHandler(this.toolStripMenuItemRecipientListRemove_Click);
      // 
      // textBoxUCProfileLocation
      // 
      this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
      this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
      this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROFILE_LOCATION;
      this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
      this.textBoxUCProfileLocation.TabIndex = 60;
      // 
      // ObjAttrNCUC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControl);
      this.Name = "ObjAttrNCUC";
      this.Size = new System.Drawing.Size(900, 364);
      this.tabControl.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBoxNotificationClass.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNotificationClass)).EndInit();
      this.groupBoxPriority.ResumeLayout(false);
      this.groupBoxPriority.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriorityToNormal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriorityToFault)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriorityToOffNormal)).EndInit();
      this.tabPageRecipientList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.extGridRecipientList)).EndInit();
      this.contextMenuStripRecipientList.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion Component Designer additions
  }
}
