/*
 * Shows and edits a BACnet schedule object: editable weekly and exception schedule grids, its
 * present value, effective period, priority for writing, schedule default and list of object
 * property references. initControls builds the schedule data objects and grid controls and reads
 * state texts, resolution and unit from the first referenced object; updateControls then copies
 * the current property list into the controls on each call, skipping any control that has focus so
 * that user input is not overwritten. The first entry of the reference list, cached in
 * refDevObjProp, decides how present value and schedule default are shown and how the write
 * handlers parse them. Each Write button builds a Lannonex value and passes it to
 * iObjAttrForm.WriteProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lannonex.Data.Schedule;
using Lannonex.ScheduleUI;

namespace ValbeRix
{
  public partial class ObjAttrScheduleUC : ObjAttrUserControl
  {
    public ObjAttrScheduleUC()
    {
      InitializeComponent();
    }

    /// <summary>
    /// True only while the exception schedule page is the selected tab; it is also false after
    /// updateControls has removed that page because the object has no PROP_EXCEPTION_SCHEDULE.
    /// </summary>
    public bool IsExceptionScheduleTabSelected
    {
      get
      {
        return (this.tabControl.SelectedTab == this.tabPageExceptionSchedule);
      }
    }

    /// <summary>
    /// Created in initControls and used by updateControls without a null check, so initControls
    /// must have run before the first update.
    /// </summary>
    private Lannonex.ScheduleUI.ScheduleDataWeekly weeklyScheduleData;
    private Lannonex.ScheduleUI.ScheduleDataException exceptionScheduleData;
    /// <summary>
    /// Added to the two tab pages at run time by initControls; updateControls checks them for null
    /// before enabling or disabling them.
    /// </summary>
    private Lannonex.ScheduleUI.ScheduleControl weeklyScheduleControl;
    private Lannonex.ScheduleUI.ScheduleControl exceptionScheduleControl;
    /// <summary>
    /// Snapshot of every calendar object in the device at init time (identifier, name,
    /// description), passed to the exception schedule data on each fill.
    /// </summary>
    private List<Lannonex.Data.LannonexObjPropValues> calendarNames;
    /// <summary>
    /// First entry of the reference list as last shown in the list box, or null when that list is
    /// empty; initControls does not set it, so the first update that sees a non-empty list marks
    /// the schedules for reinitialisation.
    /// </summary>
    private Lannonex.Data.LannonexDevObjPropReference refDevObjProp;

    /// <summary>
    /// Runs once before any update: selects the weekly tab, resolves the first property reference
    /// to its local object for state texts, resolution and unit, then creates both schedule data
    /// objects and grids, fills the priority combo and applies the license check.
    /// </summary>
    protected override void initControls()
    {
      this.ActiveControl = this.tabControl;
      this.tabControl.SelectedTab = this.tabPageWeeklySchedule;
      this.periodGridControl.Init(Properties.Resources.IDS_APP_TITLE);

      BACnetObject boactWeekly = this.objAttrInfo.BACnetObject;
      List<BACnetProperty> plProps = this.objAttrInfo.PropertyList;

      Lannonex.Data.LannonexDevObjPropReference prop = null;
      string[] strStateTexts = null;
      double? resolution = null;
      string strUnit = null;

      // Search key holding only the property ID; List.BinarySearch finds the real entry only if
      // PropertyList is sorted by the same ordering BACnetProperty compares with.
      BACnetProperty bacProp = new BACnetProperty(BACnet.Types.BACnetPropertyID.PROP_LIST_OF_OBJECT_PROPERTY_REFERENCES);
      int idx = plProps.BinarySearch(bacProp);
      if (idx >= 0)
      {
        bacProp = plProps[idx];
        Lannonex.Data.LannonexType lannonexType = bacProp.Value;
        // Only a device-object-property array is accepted; any other type leaves prop null, so the
        // schedules are set up with no object type, unit or state texts.
        if (lannonexType != null && (lannonexType.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.devObjProperty && lannonexType.BasicType == Lannonex.Data.LannonexType.BasicTypes.lannonexArray))
        {
          Lannonex.Data.LannonexArray<Lannonex.Data.LannonexDevObjPropReference> ppr = (Lannonex.Data.LannonexArray<Lannonex.Data.LannonexDevObjPropReference>)lannonexType;
          if (ppr.Count > 0)
          {
            // Only the first reference is used to describe the scheduled values; further entries
            // do not affect display or parsing.
            prop = ppr.Items[0];
          }
        }
      }

      this.weeklyScheduleData = new Lannonex.ScheduleUI.ScheduleDataWeekly();
      this.exceptionScheduleData = new Lannonex.ScheduleUI.ScheduleDataException();
      this.calendarNames = new List<Lannonex.Data.LannonexObjPropValues>();

      // Every calendar object of this device is collected, not only those the exception schedule
      // refers to.
      foreach (BACnetObject bacObj in this.bacnetDevice.BACnetObjectList)
      {
        if (bacObj.ObjId.Type == BACnet.Types.BACnetObjectType.OBJECT_CALENDAR)
        {
          List<Lannonex.Data.LannonexPropValue> propVals = new List<Lannonex.Data.LannonexPropValue>(); ;
          propVals.Add(new Lannonex.Data.LannonexPropValue(BACnet.Types.BACnetPropertyID.PROP_OBJECT_IDENTIFIER, bacObj.ObjId));
          propVals.Add(new Lannonex.Data.LannonexPropValue(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, new Lannonex.Data.LannonexCharString(bacObj.ObjName)));
          propVals.Add(new Lannonex.Data.LannonexPropValue(BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION, new Lannonex.Data.LannonexCharString(bacObj.Descr)));
          Lannonex.Data.LannonexObjPropValues objPropVals = new Lannonex.Data.LannonexObjPropValues(bacObj.ObjId, propVals);
          this.calendarNames.Add(objPropVals);
        }
      }

      // A reference to a device object, or one not found in this device's object list, leaves
      // state texts, resolution and unit at null.
      if (prop != null && prop.ObjectID.Type != BACnet.Types.BACnetObjectType.OBJECT_DEVICE)
      {
        BACnetProcessObject propObj = new BACnetProcessObject(prop.ObjectID);
        idx = this.bacnetDevice.BACnetObjectList.BinarySearch(propObj);
        if (idx >= 0)
        {
          propObj = (BACnetProcessObject)(this.bacnetDevice.BACnetObjectList[idx]);

          if (propObj.StateTextList != null)
          {
            strStateTexts = propObj.StateTextList.ToArray();
          }
          // falls keine stateText-Property vorhanden ist, evtl. default-stateTexts zuweisen
          if (strStateTexts == null || strStateTexts.Length == 0)
          {
            // State texts from the object win; defaults are created only for binary and multistate
            // types when the object has none or an empty list.
            if (ALROREN.Database.OdbObject.IsBinaryObjType(propObj.ObjId.Type) ||
                ALROREN.Database.OdbObject.IsMultistateObjType(propObj.ObjId.Type))
            {
              strStateTexts = MainForm.CreateDefaultStateTextArray(propObj);
            }
          }
          resolution = propObj.Resolution;

          // The unit text comes from the application unit list, looked up by the object's unit ID;
          // an ID missing from that list leaves strUnit null.
          if (propObj.UnitId != null)
          {
            OdbUnit unit = new OdbUnit(propObj.UnitId.Value);
            int idxUnit = MainForm.Current.OdbUnitList.BinarySearch(unit);
            if (idxUnit >= 0)
            {
              unit = MainForm.Current.OdbUnitList[idxUnit];
              strUnit = unit.TextS1;
            }
          }
        }
      }

      BACnet.Types.BACnetObjectType? objType = null;
      if (prop != null)
      {
        objType = prop.ObjectID.Type;
      }

      // Both schedule data objects get the same object type, unit, resolution and state texts, so
      // weekly and exception entries are shown the same way.
      this.weeklyScheduleData.InitObjData(objType, strUnit, resolution, strStateTexts);
      this.exceptionScheduleData.InitObjData(objType, strUnit, resolution, strStateTexts);

      this.weeklyScheduleControl = new ScheduleControl();
      this.weeklyScheduleControl.Dock = DockStyle.Fill;
      this.tabPageWeeklySchedule.Controls.Add(this.weeklyScheduleControl);
      this.weeklyScheduleControl.TextColWidth = 140;
      // The schedule column takes the grid's client width at this point minus the 140-pixel text
      // column and a 5-pixel margin; for example a client width of 600 gives 455.
      this.weeklyScheduleControl.ScheduleColWidth = this.weeklyScheduleControl.ClientSize.Width - this.weeklyScheduleControl.TextColWidth - 5;
      this.weeklyScheduleControl.Init(this.weeklyScheduleData);

      this.exceptionScheduleControl = new ScheduleControl();
      this.exceptionScheduleControl.Dock = DockStyle.Fill;
      this.tabPageExceptionSchedule.Controls.Add(this.exceptionScheduleControl);
      this.exceptionScheduleControl.TextColWidth = 140;
      this.exceptionScheduleControl.ScheduleColWidth = this.exceptionScheduleControl.ClientSize.Width - this.exceptionScheduleControl.TextColWidth - 5;
      this.exceptionScheduleControl.Init(this.exceptionScheduleData);

      this.textBoxPresentValue.TextAlign = HorizontalAlignment.Right;
      if (prop != null)
      {
        // Binary and multistate values are state texts, so they are centred; every other value
        // stays right-aligned.
        if (ALROREN.Database.OdbObject.IsBinaryObjType(prop.ObjectID.Type) || ALROREN.Database.OdbObject.IsMultistateObjType(prop.ObjectID.Type))
        {
          this.textBoxPresentValue.TextAlign = HorizontalAlignment.Center;
        }
      }
      this.textBoxPresentValue.BackColor = MainForm.Current.AppSettings.ValueBackColor;
      this.groupBoxPresentValue.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE, null);
      this.groupBoxPrioForWriting.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_PRIORITY_FOR_WRITING, null);
      this.groupBoxScheduleDefault.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_SCHEDULE_DEFAULT, null);
      this.groupBoxListOfObjPropRefs.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_LIST_OF_OBJECT_PROPERTY_REFERENCES, null);
      this.groupBoxPresentValueUnit.Text = MainForm.Current.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE, null);

      // Adds exactly 16 items in priority order 1 to 16, using the project's entry where one
      // exists and a bare OdbCmdPrio otherwise, so combo index is always priority minus 1;
      // updateControls relies on this when it selects an index.
      for (int iPriority = 1; iPriority <= 16; iPriority++)
      {
        OdbCmdPrio cmdPrio = new OdbCmdPrio(iPriority);
        idx = MainForm.Current.PrjSettings.OdbCmdPrioList.BinarySearch(cmdPrio);
        if (idx >= 0)
        {
          cmdPrio = MainForm.Current.PrjSettings.OdbCmdPrioList[idx];
        }
        this.comboBoxPrioForWriting.Items.Add(cmdPrio);
      }

      this.toolTip.SetToolTip(this.buttonWritePrioForWriting, Properties.Resources.IDS_SEND);
      this.toolTip.SetToolTip(this.buttonWriteScheduleDefault, Properties.Resources.IDS_SEND);
      this.toolTip.SetToolTip(this.buttonWriteListOfObjPropRefs, Properties.Resources.IDS_SEND);
      this.toolTip.SetToolTip(this.buttonWritePresentValue, Properties.Resources.IDS_SEND);

      // Without the WriteProperties license bit all five Write buttons are disabled; the add and
      // delete buttons for the reference list stay enabled because they only change the local list
      // box.
      if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
      {
        this.buttonWriteEffectivePeriod.Enabled = false;
        this.buttonWritePrioForWriting.Enabled = false;
        this.buttonWriteScheduleDefault.Enabled = false;
        this.buttonWriteListOfObjPropRefs.Enabled = false;
        this.buttonWritePresentValue.Enabled = false;
      }
    }

    /// <summary>
    /// Called on each refresh: removes or reinserts the schedule tabs, walks the property list once
    /// to update the controls and collect present value and schedule default, reinitialises the
    /// schedules when the reference changed, then rebuilds the present value and schedule default
    /// controls from the referenced object.
    /// </summary>
    protected override void updateControls()
    {
      BACnetObject boact = this.objAttrInfo.BACnetObject;
      List<BACnetProperty> plProps = this.objAttrInfo.PropertyList;

      Lannonex.Data.LannonexType presentValue = null;
      string resolutionUnit = "";
      string[] strStateTexts = null;
      double? resolution = null;

      Lannonex.Data.LannonexType defaultValue = null;

      // remove tab-pages, falls weeklySchedule- oder exceptionSchedule-property nicht vorhanden ist
      bool reinitSchedule = false;
      // Tabs are removed before the loop below so that a schedule property that is present can put
      // its page back at a fixed position.
      BACnetProperty bacProp = new BACnetProperty(BACnet.Types.BACnetPropertyID.PROP_WEEKLY_SCHEDULE);
      if (plProps.BinarySearch(bacProp) < 0)
      {
        if (this.tabControl.TabPages.Contains(this.tabPageWeeklySchedule))
        {
          this.tabControl.TabPages.Remove(this.tabPageWeeklySchedule);
        }
      }
      bacProp = new BACnetProperty(BACnet.Types.BACnetPropertyID.PROP_EXCEPTION_SCHEDULE);
      if (plProps.BinarySearch(bacProp) < 0)
      {
        if (this.tabControl.TabPages.Contains(this.tabPageExceptionSchedule))
        {
          this.tabControl.TabPages.Remove(this.tabPageExceptionSchedule);
        }
      }

      // Every property is handled independently; present value and schedule default are only
      // stored here and shown after the loop, once refDevObjProp and the state texts are known.
      foreach (BACnetProperty prop in this.objAttrInfo.PropertyList)
      {
        Lannonex.Data.LannonexType val = prop.Value;

        switch (prop.PropertyId)
        {
          case BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE:
            presentValue = val;
            break;

          // The present value edit group is enabled while the object is out of service and
          // disabled otherwise; a value of another type leaves it unchanged.
          case BACnet.Types.BACnetPropertyID.PROP_OUT_OF_SERVICE:
            if (val != null && val.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetBoolean)
            {
              this.groupBoxPresentValue.Enabled = ((Lannonex.Data.LannonexBoolean)val).Value;
            }
            break;

          case BACnet.Types.BACnetPropertyID.PROP_EFFECTIVE_PERIOD:
            if (val != null && val.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetDateRange)
            {
              this.groupBoxEffectivePeriod.Enabled = true;
              // The grid is not refilled while it has focus, so an edit in progress is kept;
              // PrepareControl gets a clone of the date range rather than the property's own
              // value.
              if (this.ActiveControl != this.periodGridControl)
              {
                Lannonex.Data.LannonexDateRange effectivePeriod = (Lannonex.Data.LannonexDateRange)val;
                this.periodGridControl.PrepareControl(new LannonexCalendarEntry(effectivePeriod.Clone()));
              }
            }
            break;

          case BACnet.Types.BACnetPropertyID.PROP_WEEKLY_SCHEDULE:
            if (val != null && val.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetDailySchedule && val.BasicType == Lannonex.Data.LannonexType.BasicTypes.lannonexArray)
            {
              Lannonex.Data.LannonexArray<LannonexDailySchedule> dayScheduleList = (Lannonex.Data.LannonexArray<LannonexDailySchedule>)val;

              // The weekly page always goes back to the first position and is selected when it
              // reappears.
              if (!this.tabControl.TabPages.Contains(this.tabPageWeeklySchedule))
              {
                this.tabControl.TabPages.Insert(0, this.tabPageWeeklySchedule);
                this.tabControl.SelectedTab = this.tabPageWeeklySchedule;
              }

              // An exception while filling the schedule data is discarded so the loop still goes
              // on to the remaining properties and the grid is still enabled.
              try
              {
                this.weeklyScheduleData.FillData(dayScheduleList);
                this.weeklyScheduleData.OnContentChanged(null);
              }
              catch (Exception)
              {
              }

              if (this.weeklyScheduleControl != null)
              {
                this.weeklyScheduleControl.Enabled = true;
              }
            }
            else
            {
              if (this.weeklyScheduleControl != null)
              {
                this.weeklyScheduleControl.Enabled = false;
              }
            }
            break;

          case BACnet.Types.BACnetPropertyID.PROP_EXCEPTION_SCHEDULE:
            if (val != null && val.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetSpecialEvent && val.BasicType == Lannonex.Data.LannonexType.BasicTypes.lannonexArray)
            {
              Lannonex.Data.LannonexArray<LannonexSpecialEvent> dayScheduleList = (Lannonex.Data.LannonexArray<LannonexSpecialEvent>)val;

              // The exception page goes after the weekly page when that page is shown, otherwise
              // at the first position; it is not selected.
              if (!this.tabControl.TabPages.Contains(this.tabPageExceptionSchedule))
              {
                if (this.tabControl.TabPages.Contains(this.tabPageWeeklySchedule))
                {
                  this.tabControl.TabPages.Insert(1, this.tabPageExceptionSchedule);
                }
                else
                {
                  this.tabControl.TabPages.Insert(0, this.tabPageExceptionSchedule);
                }
              }

              try
              {
                // The calendar list lets the exception schedule data show entries that refer to
                // calendar objects of this device.
                this.exceptionScheduleData.FillData(dayScheduleList, this.calendarNames);
                this.exceptionScheduleData.OnContentChanged(null);
              }
              catch (Exception)
              {
              }

              if (this.exceptionScheduleControl != null)
              {
                this.exceptionScheduleControl.Enabled = true;
              }
            }
            else
            {
              if (this.exceptionScheduleControl != null)
              {
                this.exceptionScheduleControl.Enabled = false;
              }
            }
            break;

          case BACnet.Types.BACnetPropertyID.PROP_LIST_OF_OBJECT_PROPERTY_REFERENCES:
            if (val != null && val.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.devObjProperty && val.BasicType == Lannonex.Data.LannonexType.BasicTypes.lannonexArray)
            {
              this.groupBoxListOfObjPropRefs.Enabled = true;

              Lannonex.Data.LannonexArray<Lannonex.Data.LannonexDevObjPropReference> ppr = (Lannonex.Data.LannonexArray<Lannonex.Data.LannonexDevObjPropReference>)val;
              // reinitSchedule becomes true when a first reference appears, when the first
              // reference differs from the cached one, or when the list becomes empty while one is
              // cached; an unchanged first reference leaves it false.
              Lannonex.Data.LannonexDevObjPropReference newRefDevObjProp = null;
              if (ppr.Count > 0)
              {
                newRefDevObjProp = ppr.Items[0];
                if (this.refDevObjProp == null)
                {
                  reinitSchedule = true;
                }
                else
                {
                  if (!newRefDevObjProp.Equals(this.refDevObjProp))
                  {
                    reinitSchedule = true;
                  }
                }
              }
              else
              {
                if (this.refDevObjProp != null)
                {
                  reinitSchedule = true;
                }
              }
              // The list box is not rebuilt while the list or its add and delete buttons have
              // focus, so unsent local additions and deletions are kept; refDevObjProp and the
              // state texts are then not refreshed either.
              if (this.ActiveControl != this.listBoxListOfObjPropRefs &&
                  this.ActiveControl != this.buttonAddObjPropRef &&
                  this.ActiveControl != this.buttonDeleteObjPropRef)
              {
                this.listBoxListOfObjPropRefs.BeginUpdate();
                this.listBoxListOfObjPropRefs.Items.Clear();
                for (int i = 0; i < ppr.Count; i++)
                {
                  Lannonex.Data.LannonexDevObjPropReference item = ppr.Items[i];
                  this.listBoxListOfObjPropRefs.Items.Add(new DevObjPropRef(item));
                }
                this.listBoxListOfObjPropRefs.EndUpdate();
                if (ppr.Count > 0)
                {
                  // Only here does the cached reference change, and the state texts, resolution
                  // and unit collected below feed the reinitialisation after the loop and the
                  // present value and schedule default controls.
                  this.refDevObjProp = newRefDevObjProp;

                  // alle wichtigen Infos aus dem referenzierten Objekt bereitstellen
                  BACnetProcessObject propObj = new BACnetProcessObject(newRefDevObjProp.ObjectID);

                  int idx = this.bacnetDevice.BACnetObjectList.BinarySearch(propObj);
                  if (idx >= 0)
                  {
                    BACnetObject bacProcObj = this.bacnetDevice.BACnetObjectList[idx];
                    // A reference that resolves to the device object yields no state texts,
                    // resolution or unit, which avoids the cast to BACnetProcessObject below.
                    if (bacProcObj.ObjId.Type != BACnet.Types.BACnetObjectType.OBJECT_DEVICE)
                    {
                      propObj = (BACnetProcessObject)bacProcObj;

                      if (propObj.StateTextList != null)
                      {
                        strStateTexts = propObj.StateTextList.ToArray();
                      }
                      // falls keine stateText-Property vorhanden ist, evtl. default-stateTexts zuweisen
                      if (strStateTexts == null || strStateTexts.Length == 0)
                      {
                        if (ALROREN.Database.OdbObject.IsBinaryObjType(propObj.ObjId.Type) ||
                            ALROREN.Database.OdbObject.IsMultistateObjType(propObj.ObjId.Type))
                        {
                          strStateTexts = MainForm.CreateDefaultStateTextArray(propObj);
                        }
                      }
                      resolution = propObj.Resolution;

                      if (propObj.UnitId != null)
                      {
                        OdbUnit unit = new OdbUnit(propObj.UnitId.Value);
                        int idxUnit = MainForm.Current.OdbUnitList.BinarySearch(unit);
                        if (idxUnit >= 0)
                        {
                          unit = MainForm.Current.OdbUnitList[idxUnit];
                          resolutionUnit = unit.TextS1;
                        }
                      }
                    }
                  }
                }
                else
                {
                  resolutionUnit = "";
                  strStateTexts = null;
                  this.refDevObjProp = null;
                }
              }
            }
            break;

          case BACnet.Types.BACnetPropertyID.PROP_PRIORITY_FOR_WRITING:
            if (val != null && val.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetUnsignedInteger)
            {
              this.groupBoxPrioForWriting.Enabled = true;

              Lannonex.Data.LannonexUnsigned priority = (Lannonex.Data.LannonexUnsigned)val;
              // Values outside 1 to 16 select nothing and leave the previous selection; with the
              // combo built in initControls, priority 8 selects index 7.
              if (priority.Value >= 1 && priority.Value <= 16 && this.ActiveControl != this.comboBoxPrioForWriting)
              {
                this.comboBoxPrioForWriting.SelectedIndex = ((int)priority.Value) - 1;
              }
            }
            break;

          case BACnet.Types.BACnetPropertyID.PROP_SCHEDULE_DEFAULT:
            defaultValue = val;
            break;
        }
      }

      // weeklySchedule-, exceptionSchedule-Daten muessen neu bereitgestellt werden
      if (reinitSchedule)
      {
        // A null object type is used when the reference list is empty, clearing the type-specific
        // display in both schedules.
        BACnet.Types.BACnetObjectType? objType = null;
        if (this.refDevObjProp != null)
        {
          objType = this.refDevObjProp.ObjectID.Type;
        }

        this.weeklyScheduleData.InitObjData(objType, resolutionUnit, resolution, strStateTexts);
        this.exceptionScheduleData.InitObjData(objType, resolutionUnit, resolution, strStateTexts);
      }

      // referenziertes Objekt ermitteln
      BACnetObject propObj1 = null;
      if (this.refDevObjProp != null)
      {
        BACnetProcessObject propObj = new BACnetProcessObject(refDevObjProp.ObjectID);
        // A reference without a device ID is looked up in this device; otherwise the scanned
        // devices are searched for the matching instance number, and the search ends at the first
        // such device whether or not the object is found there, leaving propObj1 null in that
        // case.
        if (!this.refDevObjProp.HasDeviceID)
        {
          int idx = this.bacnetDevice.BACnetObjectList.BinarySearch(propObj);
          if (idx >= 0)
          {
            propObj1 = this.bacnetDevice.BACnetObjectList[idx];
          }
        }
        else
        {
          foreach (BACnetDeviceTreeNode bdTreeNode in MainForm.Current.ScanTreeNode.Nodes)
          {
            BACnetDevice bdScan = (BACnetDevice)bdTreeNode.Tag;
            if (this.refDevObjProp.DeviceID.InstNum == bdScan.DeviceNumber)
            {
              int idx = bdScan.BACnetObjectList.BinarySearch(propObj);
              if (idx < 0)
              {
                break;
              }
              propObj1 = bdScan.BACnetObjectList[idx];
              break;
            }
          }
        }
      }


      // Each refresh resets the combo to an empty Simple box; only a present value reference to a
      // binary or multistate object turns it into a state list. The write handler uses this
      // DropDownStyle to choose between index mapping and text parsing.
      if (this.ActiveControl != this.comboBoxPresentValue)
      {
        this.comboBoxPresentValue.BeginUpdate();

        if (this.comboBoxPresentValue.Items.Count > 0)
        {
          this.comboBoxPresentValue.Items.Clear();
        }
        this.comboBoxPresentValue.Text = "";
        this.comboBoxPresentValue.DropDownStyle = ComboBoxStyle.Simple;

        string strPresentValue = "";
        if (presentValue != null)
        {
          BACnetProperty bacPropVal = new BACnetProperty(BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE, presentValue);
          strPresentValue = presentValue.FormatDisplayString();
          // Formatting through the referenced object applies its own display rules when the
          // schedule writes that object's present value; otherwise the value's plain display
          // string is used.
          if (propObj1 != null && this.refDevObjProp.PropertyID == BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE)
          {
            strPresentValue = (boact.FormatDisplayObject(bacPropVal, (BACnetProcessObject)propObj1)).ToString();
          }

          this.textBoxPresentValue.Text = strPresentValue;
          if (this.refDevObjProp != null && this.refDevObjProp.PropertyID == BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE)
          {
            if (ALROREN.Database.OdbObject.IsAnalogObjType(this.refDevObjProp.ObjectID.Type))
            {
              // An analog reference shows the unit after the value, for example "21.5" with unit
              // "K" becomes "21.5 K"; resolutionUnit is empty unless the reference list was read
              // in this call.
              this.textBoxPresentValue.Text = String.Format("{0} {1}", strPresentValue, resolutionUnit);
            }
            else if (ALROREN.Database.OdbObject.IsBinaryObjType(this.refDevObjProp.ObjectID.Type) ||
                     ALROREN.Database.OdbObject.IsMultistateObjType(this.refDevObjProp.ObjectID.Type))
            {
              this.comboBoxPresentValue.DropDownStyle = ComboBoxStyle.DropDownList;
              // The LannonexNull item at index 0 stands for a null value. The state texts follow from
              // index 1.
              this.comboBoxPresentValue.Items.Add(new Lannonex.Data.LannonexNull());
              if (strStateTexts != null)
              {
                foreach (string strText in strStateTexts)
                {
                  this.comboBoxPresentValue.Items.Add(strText);
                }
              }
              // An unsigned (multistate) value N selects index N, the Nth state text; values 0 or
              // beyond the last state text leave nothing selected. For example 2 selects the
              // second state text.
              if (presentValue.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetUnsignedInteger)
              {
                Lannonex.Data.LannonexUnsigned pv = (Lannonex.Data.LannonexUnsigned)presentValue;
                if (pv.Value >= 1 && (this.comboBoxPresentValue.Items.Count - 1) >= pv.Value)
                {
                  this.comboBoxPresentValue.SelectedIndex = (int)pv.Value;
                }
              }
              else if (presentValue.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetEnumerated)
              {
                // An enumerated (binary) value is zero-based, so 0 selects index 1, the first
                // state text, and 1 selects index 2.
                Lannonex.Data.LannonexEnumerated pv = (Lannonex.Data.LannonexEnumerated)presentValue;
                if ((this.comboBoxPresentValue.Items.Count - 1) >= (pv.EnumValue + 1))
                {
                  this.comboBoxPresentValue.SelectedIndex = pv.EnumValue + 1;
                }
              }
              else
              {
                // Any other value type, including a null value, selects the LannonexNull entry at
                // index 0.
                this.comboBoxPresentValue.SelectedIndex = 0;
              }
            }
          }
          else if (presentValue is Lannonex.Data.LannonexNull)
          {
            this.comboBoxPresentValue.Text = "";
          }
          else if (propObj1 != null)
          {
            this.comboBoxPresentValue.Text = (propObj1.FormatDisplayObject(bacPropVal, null)).ToString();
          }
          else
          {
            this.comboBoxPresentValue.Text = presentValue.FormatDisplayString();
          }
          if (this.ActiveControl != this.comboBoxPresentValue)
          {
            this.comboBoxPresentValue.Text = strPresentValue;
          }
        }
        else
        {
          this.textBoxPresentValue.Text = strPresentValue;
          this.comboBoxPresentValue.Text = strPresentValue;
        }
        this.comboBoxPresentValue.EndUpdate();
      }

      // Built the same way as the present value combo, with the same index mapping; the group is
      // enabled only for a present value reference to a binary, multistate or analog object.
      if (this.ActiveControl != this.comboBoxScheduleDefault)
      {
        this.comboBoxScheduleDefault.BeginUpdate();

        if (this.comboBoxScheduleDefault.Items.Count > 0)
        {
          this.comboBoxScheduleDefault.Items.Clear();
        }
        this.comboBoxScheduleDefault.Text = "";
        this.comboBoxScheduleDefault.DropDownStyle = ComboBoxStyle.Simple;

        if (this.refDevObjProp != null && defaultValue != null)
        {
          BACnetProperty bacPropVal = new BACnetProperty(BACnet.Types.BACnetPropertyID.PROP_SCHEDULE_DEFAULT, defaultValue);
          if (this.refDevObjProp.PropertyID == BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE)
          {
            if (ALROREN.Database.OdbObject.IsBinaryObjType(this.refDevObjProp.ObjectID.Type) ||
                ALROREN.Database.OdbObject.IsMultistateObjType(this.refDevObjProp.ObjectID.Type))
            {
              this.groupBoxScheduleDefault.Enabled = true;

              this.comboBoxScheduleDefault.DropDownStyle = ComboBoxStyle.DropDownList;
              // As with the present value combo, the LannonexNull item at index 0 stands for a
              // null default and the state texts follow from index 1.
              this.comboBoxScheduleDefault.Items.Add(new Lannonex.Data.LannonexNull());
              if (strStateTexts != null)
              {
                foreach (string strText in strStateTexts)
                {
                  this.comboBoxScheduleDefault.Items.Add(strText);
                }
              }

              if (defaultValue.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetUnsignedInteger)
              {
                Lannonex.Data.LannonexUnsigned scheduleDefault = (Lannonex.Data.LannonexUnsigned)defaultValue;
                if (scheduleDefault.Value >= 1 && (this.comboBoxScheduleDefault.Items.Count - 1) >= scheduleDefault.Value)
                {
                  this.comboBoxScheduleDefault.SelectedIndex = (int)scheduleDefault.Value;
                }
              }
              else if (defaultValue.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.bacnetEnumerated)
              {
                Lannonex.Data.LannonexEnumerated scheduleDefault = (Lannonex.Data.LannonexEnumerated)defaultValue;
                if ((this.comboBoxScheduleDefault.Items.Count - 1) >= (scheduleDefault.EnumValue + 1))
                {
                  this.comboBoxScheduleDefault.SelectedIndex = scheduleDefault.EnumValue + 1;
                }
              }
              else
              {
                this.comboBoxScheduleDefault.SelectedIndex = 0;
              }
            }
            else
            {
              if (ALROREN.Database.OdbObject.IsAnalogObjType(this.refDevObjProp.ObjectID.Type))
              {
                this.groupBoxScheduleDefault.Enabled = true;

              }
              if (defaultValue is Lannonex.Data.LannonexNull)
              {
                this.comboBoxScheduleDefault.Text = "";
              }
              else if (propObj1 != null)
              {
                this.comboBoxScheduleDefault.Text = (propObj1.FormatDisplayObject(bacPropVal, null)).ToString();
              }
              else
              {
                this.comboBoxScheduleDefault.Text = defaultValue.FormatDisplayString();
              }
            }
          }
          else
          {
            // A reference to any property other than present value disables editing but still
            // shows the default as text.
            this.groupBoxScheduleDefault.Enabled = false;
            if (defaultValue is Lannonex.Data.LannonexNull)
            {
              this.comboBoxScheduleDefault.Text = "";
            }
            else if (propObj1 != null)
            {
              this.comboBoxScheduleDefault.Text = (propObj1.FormatDisplayObject(bacPropVal, null)).ToString();
            }
            else
            {
              this.comboBoxScheduleDefault.Text = defaultValue.FormatDisplayString();
            }
          }
        }
        else
        {
          // Without a reference or without a schedule default property there is nothing to edit,
          // so the group is disabled and the combo stays empty.
          this.groupBoxScheduleDefault.Enabled = false;
        }

        this.comboBoxScheduleDefault.EndUpdate();
      }
    }

    /// <summary>
    /// Communication is stopped while the selection dialog is open and started again afterwards,
    /// whether or not a reference was chosen; the dialog offers only the listed commandable and
    /// value object types of the scanned devices.
    /// </summary>
    private void buttonAddObjPropRef_Click(object sender, EventArgs e)
    {
      MainForm.Current.StopCommunication();

      List<BACnetDevice> bdList = new List<BACnetDevice>();
      foreach (BACnetDeviceTreeNode bdTreeNode in MainForm.Current.ScanTreeNode.Nodes)
      {
        BACnetDevice bdScan = (BACnetDevice)bdTreeNode.Tag;
        bdList.Add(bdScan);
      }
      SelectDevObjPropForm fm = new SelectDevObjPropForm(
                                  bdList, this.bacnetDevice.DeviceNumber, null,
                                  new HashSet<BACnet.Types.BACnetObjectType>() {
                                      BACnet.Types.BACnetObjectType.OBJECT_ANALOG_OUTPUT,
                                      BACnet.Types.BACnetObjectType.OBJECT_ANALOG_VALUE,
                                      BACnet.Types.BACnetObjectType.OBJECT_BINARY_OUTPUT,
                                      BACnet.Types.BACnetObjectType.OBJECT_BINARY_VALUE,
                                      BACnet.Types.BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT,
                                      BACnet.Types.BACnetObjectType.OBJECT_MULTI_STATE_VALUE,
                                      BACnet.Types.BACnetObjectType.OBJECT_COMMAND,
                                      BACnet.Types.BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE,
                                      BACnet.Types.BACnetObjectType.OBJECT_INTEGER_VALUE,
                                      BACnet.Types.BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE
                                  },
                                  false);
      if (fm.ShowDialog(this) == DialogResult.OK)
      {
        SelectDevObjPropForm.DevObjProp item = fm.GetSelectedItem();
        Lannonex.Data.LannonexDevObjPropReference devObjProp = null;

        // A reference to this device is stored without a device identifier; a reference to another
        // device carries a device object identifier with that device's instance number.
        if (item.DevInstNum == this.bacnetDevice.DeviceNumber)
        {
          devObjProp = new Lannonex.Data.LannonexDevObjPropReference(item.ObjId, item.Property);
        }
        else
        {
          devObjProp = new Lannonex.Data.LannonexDevObjPropReference(new Lannonex.Data.LannonexObjectIdentifier(BACnet.Types.BACnetObjectType.OBJECT_DEVICE, item.DevInstNum), item.ObjId, item.Property);
        }
        // The new reference only goes into the list box; the device is changed only when the list
        // is written with the send button.
        this.listBoxListOfObjPropRefs.Items.Add(new DevObjPropRef(devObjProp));
      }

      MainForm.Current.StartCommunication();
    }

    /// <summary>
    /// The delete button is enabled only while an item is selected, so SelectedIndex is valid here;
    /// focus goes back to the list box so that the next refresh leaves the edited list alone.
    /// </summary>
    private void buttonDeleteObjPropRef_Click(object sender, EventArgs e)
    {
      this.listBoxListOfObjPropRefs.Items.RemoveAt(this.listBoxListOfObjPropRefs.SelectedIndex);
      this.ActiveControl = this.listBoxListOfObjPropRefs;
    }

    private void buttonWriteEffectivePeriod_Click(object sender, EventArgs e)
    {
      // Writes the date range currently held by the period grid.
      this.iObjAttrForm.WriteProperty(BACnet.Types.BACnetPropertyID.PROP_EFFECTIVE_PERIOD, this.periodGridControl.CalendarEntry.DateRange);
    }

    private void buttonWritePrioForWriting_Click(object sender, EventArgs e)
    {
      // Null only when no priority is selected; then nothing is written.
      OdbCmdPrio cmdPrio = (OdbCmdPrio)this.comboBoxPrioForWriting.SelectedItem;
      if (cmdPrio == null)
      {
        return;
      }
      Lannonex.Data.LannonexUnsigned lannonexPrio = new Lannonex.Data.LannonexUnsigned((uint)cmdPrio.Priority);

      this.iObjAttrForm.WriteProperty(BACnet.Types.BACnetPropertyID.PROP_PRIORITY_FOR_WRITING, lannonexPrio);
    }

    /// <summary>
    /// Turns the combo content into a value typed for the referenced object and writes it as
    /// PROP_SCHEDULE_DEFAULT; without a cached reference nothing is written.
    /// </summary>
    private void buttonWriteScheduleDefault_Click(object sender, EventArgs e)
    {
      Lannonex.Data.LannonexType scheduleDefaultValue = null;
      try
      {
        if (this.refDevObjProp != null)
        {
          // DropDownList is only set by updateControls for binary or multistate present value
          // references, so the index is mapped back to a state value here.
          if (this.comboBoxScheduleDefault.DropDownStyle == ComboBoxStyle.DropDownList)
          {
            // ComboBox bildet States des referenzierten Objekts ab
            if (ALROREN.Database.OdbObject.IsBinaryObjType(this.refDevObjProp.ObjectID.Type))
            {
              if (this.comboBoxScheduleDefault.SelectedIndex == 0)
              {
                scheduleDefaultValue = new Lannonex.Data.LannonexNull();
              }
              else
              {
                // Index 1 becomes enumerated 0, the inverse of the display mapping in
                // updateControls.
                scheduleDefaultValue = new Lannonex.Data.LannonexEnumerated(this.comboBoxScheduleDefault.SelectedIndex - 1);
              }
            }
            else if (ALROREN.Database.OdbObject.IsMultistateObjType(this.refDevObjProp.ObjectID.Type))
            {
              if (this.comboBoxScheduleDefault.SelectedIndex == 0)
              {
                scheduleDefaultValue = new Lannonex.Data.LannonexNull();
              }
              else
              {
                // Multistate states are one-based, so the index is written as is: index 3 becomes
                // unsigned 3.
                scheduleDefaultValue = new Lannonex.Data.LannonexUnsigned((uint)this.comboBoxScheduleDefault.SelectedIndex);
              }
            }
          }
          else
          {
            // Empty or blank text writes a LannonexNull. Otherwise the text is parsed by the referenced
            // object type. A parse failure or overflow lands in the catch below, which shows a
            // message and writes nothing.
            if (!String.IsNullOrWhiteSpace(this.comboBoxScheduleDefault.Text.Trim()))
            {
              // The value type follows the referenced object type; every type not listed here, for
              // example analog output or value, is written as a real. For a positive integer value
              // the text "-5" makes Convert.ToUInt32 throw, so nothing is written.
              switch (this.refDevObjProp.ObjectID.Type)
              {
                case BACnet.Types.BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                  scheduleDefaultValue = new Lannonex.Data.LannonexDouble(Convert.ToDouble(this.comboBoxScheduleDefault.Text.Trim()));
                  break;

                case BACnet.Types.BACnetObjectType.OBJECT_INTEGER_VALUE:
                  scheduleDefaultValue = new Lannonex.Data.LannonexInteger(Convert.ToInt32(this.comboBoxScheduleDefault.Text.Trim()));
                  break;

                case BACnet.Types.BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                  scheduleDefaultValue = new Lannonex.Data.LannonexUnsigned(Convert.ToUInt32(this.comboBoxScheduleDefault.Text.Trim()));
                  break;

                default:
                  scheduleDefaultValue = new Lannonex.Data.LannonexReal(Convert.ToDouble(this.comboBoxScheduleDefault.Text.Trim()));
                  break;
              }
            }
            else
            {
              scheduleDefaultValue = new Lannonex.Data.LannonexNull();
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      if (scheduleDefaultValue != null)
      {
        this.iObjAttrForm.WriteProperty(BACnet.Types.BACnetPropertyID.PROP_SCHEDULE_DEFAULT, scheduleDefaultValue);
      }
    }

    /// <summary>
    /// Writes the whole list in list box order, one entry per item; an empty list box writes an
    /// empty array.
    /// </summary>
    private void buttonWriteListOfObjPropRefs_Click(object sender, EventArgs e)
    {
      Lannonex.Data.LannonexArray<Lannonex.Data.LannonexDevObjPropReference> lannonexDOPR = new Lannonex.Data.LannonexArray<Lannonex.Data.LannonexDevObjPropReference>();
      foreach (DevObjPropRef item in this.listBoxListOfObjPropRefs.Items)
      {
        lannonexDOPR.Items.Add(item.LannonexDevObjPropRef);
      }
      this.iObjAttrForm.WriteProperty(BACnet.Types.BACnetPropertyID.PROP_LIST_OF_OBJECT_PROPERTY_REFERENCES, lannonexDOPR);
    }

    private void listBoxListOfObjPropRefs_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Keeps the delete button usable only while an item is selected.
      this.buttonDeleteObjPropRef.Enabled = (this.listBoxListOfObjPropRefs.SelectedIndex >= 0);
    }

    /// <summary>
    /// Mirrors the schedule default write: converts the combo content by the referenced object type
    /// and writes PROP_PRESENT_VALUE; without a cached reference nothing is written.
    /// </summary>
    private void buttonWritePresentValue_Click(object sender, EventArgs e)
    {
      Lannonex.Data.LannonexType presValue = null;
      try
      {
        if (this.refDevObjProp != null)
        {
          if (this.comboBoxPresentValue.DropDownStyle == ComboBoxStyle.DropDownList)
          {
            // ComboBox bildet States des referenzierten Objekts ab
            if (ALROREN.Database.OdbObject.IsBinaryObjType(this.refDevObjProp.ObjectID.Type))
            {
              if (this.comboBoxPresentValue.SelectedIndex == 0)
              {
                presValue = new Lannonex.Data.LannonexNull();
              }
              else
              {
                // Binary states are written zero-based: index 1, the first state text, becomes
                // enumerated 0.
                presValue = new Lannonex.Data.LannonexEnumerated(this.comboBoxPresentValue.SelectedIndex - 1);
              }
            }
            else if (ALROREN.Database.OdbObject.IsMultistateObjType(this.refDevObjProp.ObjectID.Type))
            {
              if (this.comboBoxPresentValue.SelectedIndex == 0)
              {
                presValue = new Lannonex.Data.LannonexNull();
              }
              else
              {
                // Multistate states are one-based, so index 2 is written as unsigned 2.
                presValue = new Lannonex.Data.LannonexUnsigned((uint)this.comboBoxPresentValue.SelectedIndex);
              }
            }
          }
          else
          {
            // Blank text writes a LannonexNull. Text that cannot be parsed is reported in the catch
            // below.
            if (!String.IsNullOrWhiteSpace(this.comboBoxPresentValue.Text.Trim()))
            {
              // Parsing uses Convert with the current culture, so the decimal separator the user
              // types must match it; types not listed here are written as a real.
              switch (this.refDevObjProp.ObjectID.Type)
              {
                case BACnet.Types.BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                  presValue = new Lannonex.Data.LannonexDouble(Convert.ToDouble(this.comboBoxPresentValue.Text.Trim()));
                  break;

                case BACnet.Types.BACnetObjectType.OBJECT_INTEGER_VALUE:
                  presValue = new Lannonex.Data.LannonexInteger(Convert.ToInt32(this.comboBoxPresentValue.Text.Trim()));
                  break;

                case BACnet.Types.BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                  presValue = new Lannonex.Data.LannonexUnsigned(Convert.ToUInt32(this.comboBoxPresentValue.Text.Trim()));
                  break;

                default:
                  presValue = new Lannonex.Data.LannonexReal(Convert.ToDouble(this.comboBoxPresentValue.Text.Trim()));
                  break;
              }
            }
            else
            {
              presValue = new Lannonex.Data.LannonexNull();
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      if (presValue != null)
      {
        this.iObjAttrForm.WriteProperty(BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE, presValue);
      }
    }
  }
}
